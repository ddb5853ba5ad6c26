// Stand-in for .NET Framework's Microsoft.VisualBasic.FileIO.TextFieldParser, which Debian's Mono lacks.
// Only the members policyViewer calls; it parses delimited lines for real: quoted fields may hold the
// delimiter and "", blank lines are skipped, a quote that does not close where it should throws MalformedLineException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic.FileIO
{
    public enum FieldType
    {
        Delimited,
        FixedWidth
    }

    public class MalformedLineException : Exception
    {
        public MalformedLineException(string message, long lineNumber) : base(message)
        {
            LineNumber = lineNumber;
        }

        public long LineNumber { get; private set; }
    }

    public class TextFieldParser : IDisposable
    {
        private readonly StreamReader reader;
        private string nextLine;
        private long lineNumber = 1;

        public TextFieldParser(string path)
        {
            reader = new StreamReader(path);
        }

        public TextFieldParser(Stream stream)
        {
            reader = new StreamReader(stream);
        }

        public string[] Delimiters { get; set; }
        public bool HasFieldsEnclosedInQuotes { get; set; } = true;
        /// <summary>
        /// This stub ignores TextFieldType and always splits on Delimiters; the library class reads
        /// fixed-width fields when the type is set to FixedWidth.
        /// </summary>
        public FieldType TextFieldType { get; set; } = FieldType.Delimited;
        public bool TrimWhiteSpace { get; set; } = true;

        public bool EndOfData
        {
            get { return !ReadAhead(); }
        }

        /// <summary>The number of the line that ReadFields reads next; -1 past the end.</summary>
        public long LineNumber
        {
            get { return ReadAhead() ? lineNumber : -1; }
        }

        public string[] ReadFields()
        {
            if (!ReadAhead()) { return null; }
            string line = nextLine;
            nextLine = null;
            return Split(line, lineNumber++);
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private bool ReadAhead()
        {
            while (nextLine == null)
            {
                string line = reader.ReadLine();
                if (line == null) { return false; }
                if (line.Trim().Length == 0) { lineNumber++; continue; }
                nextLine = line;
            }
            return true;
        }

        private string DelimiterAt(string line, int index)
        {
            // With Delimiters null this stub finds no delimiter, so each line comes back as a
            // single field; the library instead throws when asked to read delimited fields with no
            // delimiters set.
            foreach (string delimiter in Delimiters ?? new string[0])
            {
                if (!string.IsNullOrEmpty(delimiter) && string.CompareOrdinal(line, index, delimiter, 0, delimiter.Length) == 0) { return delimiter; }
            }
            return null;
        }

        private string[] Split(string line, long number)
        {
            List<string> fields = new List<string>();
            int start = 0;
            while (true)
            {
                int index = start;
                string field;
                if (TrimWhiteSpace)
                {
                    while (index < line.Length && char.IsWhiteSpace(line[index]) && DelimiterAt(line, index) == null) { index++; }
                }
                if (HasFieldsEnclosedInQuotes && index < line.Length && line[index] == '"')
                {
                    StringBuilder quoted = new StringBuilder();
                    index++;
                    while (true)
                    {
                        // In this stub a quoted field must close on its own line; the library
                        // reads on into the following lines to finish a quoted field that holds a
                        // line break.
                        if (index >= line.Length) { throw new MalformedLineException("Line " + number + " cannot be parsed: a quoted field does not close.", number); }
                        if (line[index] == '"')
                        {
                            if (index + 1 < line.Length && line[index + 1] == '"') { quoted.Append('"'); index += 2; continue; }
                            index++;
                            break;
                        }
                        quoted.Append(line[index++]);
                    }
                    while (index < line.Length && DelimiterAt(line, index) == null)
                    {
                        if (!char.IsWhiteSpace(line[index])) { throw new MalformedLineException("Line " + number + " cannot be parsed: text follows a closing quote.", number); }
                        index++;
                    }
                    field = quoted.ToString();
                }
                else
                {
                    while (index < line.Length && DelimiterAt(line, index) == null) { index++; }
                    field = line.Substring(start, index - start);
                }
                fields.Add(TrimWhiteSpace ? field.Trim() : field);

                string found = DelimiterAt(line, index);
                if (found == null) { return fields.ToArray(); }
                start = index + found.Length;
            }
        }
    }
}

/*
 * Supplies the shared harness for the UI tests. Viewer starts the main form, reaches its private
 * fields and handlers by reflection, and builds backup and feedback inputs from the files under
 * data/storage, while Dialogs closes the modal windows the handlers open. A test queues its
 * answers in Dialogs, starts the form with Viewer.Start, then calls handlers through Viewer.Click.
 * The answers are consumed by a UI timer while the handler's dialog runs its own message loop.
 * Parallel execution is switched off for the assembly because the tests share user settings, files
 * in the program folder and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using ICSharpCode.SharpZipLib.Tar;
using policyViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace policyViewer.Tests
{
    /// <summary>
    /// Starts policyViewerForm as Program.Main does, reaches its private parts by reflection,
    /// and builds backups and feedback zips from data/storage (FORMATS.md).
    /// </summary>
    static class Viewer
    {
        /// <summary>
        /// Instance members of any visibility, used by every reflective lookup below; static
        /// members are not found with these flags.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A storage path segment written both into the backup's co_file name and into the feedback
        /// zip's folder entries.
        /// </summary>
        public const string CO = "default/2024-01-02_03-04-05-000_+0000";
        /// <summary>
        /// Node ids written into the backup's generator and node list and used as folder names in
        /// the feedback zip; Node1 is also the machine UUID in versionAndSystem.txt.
        /// </summary>
        public const string Node1 = "11111111-2222-3333-4444-555555555555";
        public const string Node2 = "aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee";
        /// <summary>
        /// Set once per test process, so the transform beside the program is deleted only before
        /// the first form and later forms read the one it wrote.
        /// </summary>
        static bool started;

        public static string ProgramFolder { get { return Path.GetDirectoryName(Application.ExecutablePath); } }
        public static string Storage { get { return Data("storage"); } }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static string TempPath(string name)
        {
            // Each call makes a fresh GUID folder, so equal file names from different calls never
            // collide; the folders are left in place.
            string dir = Path.Combine(Path.GetTempPath(), "policyViewer.Tests", Guid.NewGuid().ToString("n"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>The form as Program.Main starts it; Xvfb has no window manager to activate it, so the test does.</summary>
        public static policyViewerForm Start(string file = null)
        {
            if (!started)
            {
                // the program writes its transform beside itself when missing: let this build's be the one it reads
                File.Delete(Path.Combine(ProgramFolder, "policyViewer.xslt"));
                started = true;
            }
            policyViewerForm form = file == null ? new policyViewerForm() : new policyViewerForm(file);
            form.Show();
            Call(form, "OnActivated", EventArgs.Empty);
            return form;
        }

        /// <summary>File > Open with the filter of the file's kind, the file typed into the open dialog.</summary>
        public static void Open(policyViewerForm form, string file, Dialogs dialogs = null)
        {
            // Picks the open dialog's filter index from the extension: .backup gives 1, .zip gives
            // 3, and anything else, such as library.xml, gives 2.
            Properties.Settings.Default.defaultOpenFilter = file.EndsWith(".backup") ? 1 : file.EndsWith(".zip") ? 3 : 2;
            // When the caller passes no Dialogs, a temporary one answers the open dialog and is
            // disposed after the click; a using over a null resource is legal and disposes
            // nothing.
            using (Dialogs own = dialogs == null ? new Dialogs() : null)
            {
                (dialogs ?? own).AnswerFile(file, true);
                Click(form, "openToolStripButton_Click");
            }
        }

        public static T Get<T>(object target, string field)
        {
            // GetField returns null for a misspelled or static field, so a wrong name surfaces
            // here as a NullReferenceException; a wrong T gives an InvalidCastException.
            return (T)target.GetType().GetField(field, Members).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Members).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Matches by name and parameter count only and takes the first such method, so
            // overloads with equal counts are not told apart.
            MethodInfo info = target.GetType().GetMethods(Members).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            // Unwraps the reflection wrapper, so tests see the handler's own exception.
            try { return info.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string handler)
        {
            // A null sender and empty event args fill the two parameters of an event handler, so
            // Call finds the handler by count.
            Call(form, handler, null, EventArgs.Empty);
        }

        public static TreeView Tree(policyViewerForm form, string name)
        {
            return Get<TreeView>(form, name);
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Depth-first pre-order: each node comes before its children, so Texts lists a
            // parent's text ahead of its descendants' at every level.
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes)) { yield return child; }
            }
        }

        public static string[] Texts(policyViewerForm form, string tree)
        {
            return All(Tree(form, tree).Nodes).Select(n => n.Text).ToArray();
        }

        public static TreeNode Find(policyViewerForm form, string tree, string text)
        {
            // First throws InvalidOperationException when no node has exactly this text.
            return All(Tree(form, tree).Nodes).First(n => n.Text == text);
        }

        /// <summary>Runs the form's own HTML transform over the library it holds, as TransformOutput does.</summary>
        public static string Html(policyViewerForm form, string xpath, string showDetails = "true", string showDisabled = "true")
        {
            // Reads the library and stylesheet documents the form holds privately, so the output
            // follows whatever the form has loaded.
            XmlDocument library = Get<XmlDocument>(form, "ruleLibraryXml");
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(Get<XmlDocument>(form, "xslTransformXml"));
            XsltArgumentList args = new XsltArgumentList();
            // XPath is passed as the node set the expression selects in the library, and Tag as
            // the expression text; Id is empty and Title is fixed.
            args.AddParam("XPath", "", library.CreateNavigator().Select(xpath));
            args.AddParam("Tag", "", xpath);
            args.AddParam("Id", "", "");
            args.AddParam("Title", "", "Title");
            args.AddParam("showDetails", "", showDetails);
            args.AddParam("showDisabled", "", showDisabled);
            using (StringWriter output = new StringWriter())
            {
                transform.Transform(library, args, output);
                return output.ToString();
            }
        }

        public static byte[] Tgz(params string[] skip)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
                using (TarOutputStream tar = new TarOutputStream(gzip, Encoding.ASCII))
                {
                    // Sorting by full path makes the entry order the same on every run.
                    foreach (string file in Directory.GetFiles(Storage, "*", SearchOption.AllDirectories).OrderBy(f => f))
                    {
                        // Entry names are relative to Storage, with backslashes turned into
                        // forward slashes; for example Storage\default\x becomes default/x.
                        string name = file.Substring(Storage.Length + 1).Replace('\\', '/');
                        // skip drops files by name suffix, so a test can build a backup that lacks
                        // particular files.
                        if (skip.Any(s => name.EndsWith(s))) { continue; }
                        byte[] data = File.ReadAllBytes(file);
                        TarEntry entry = TarEntry.CreateTarEntry(name);
                        entry.Size = data.Length;
                        tar.PutNextEntry(entry);
                        tar.Write(data, 0, data.Length);
                        tar.CloseEntry();
                    }
                }
                // ToArray comes after the tar and gzip streams are disposed, which writes the gzip
                // trailer; MemoryStream.ToArray still works once the stream is closed.
                return output.ToArray();
            }
        }

        /// <summary>A .backup of data/storage; with a password, encrypted as Program.Decrypt undoes it.</summary>
        public static string Backup(string password = null, params string[] skip)
        {
            byte[] data = Tgz(skip);
            // Stays empty without a password, so the definition then has no salt element and its
            // data is the plain tgz.
            string salt = "";
            if (password != null)
            {
                // A fixed salt keeps the key, and so the encrypted bytes, the same on every run.
                byte[] saltBytes = Encoding.ASCII.GetBytes("0123456789abcdef");
                byte[] passKey = Program.GenerateAPassKey(password, saltBytes);
                // The derived bytes are split: the first 32 are the AES key and the rest the IV,
                // so exactly 16 must follow the key or CreateEncryptor rejects the IV. Aes.Create
                // defaults to CBC with PKCS7 padding.
                using (Aes aes = Aes.Create())
                using (ICryptoTransform encryptor = aes.CreateEncryptor(passKey.Take(32).ToArray(), passKey.Skip(32).ToArray()))
                {
                    data = encryptor.TransformFinalBlock(data, 0, data.Length);
                }
                salt = "<co_backup_salt>" + Convert.ToBase64String(saltBytes) + "</co_backup_salt>";
            }
            string path = TempPath("sample.backup");
            // Names Node1 as the generator, lists both nodes and points co_file at the storage
            // path in CO; the salt element, when present, comes just before the base64 data.
            File.WriteAllText(path, "<co_backup_definition file_format_version=\"1\">" +
                "<co_generator><co_node id=\"" + Node1 + "\"><co_version major=\"7\" minor=\"8\" micro=\"2\" hotfix=\"0\" customerhotfix=\"0\" build=\"12345\"/></co_node></co_generator>" +
                "<co_file name=\"/opt/mwg/storage/" + CO + "\"/>" +
                "<co_backup_node_list><co_node id=\"" + Node1 + "\"/><co_node id=\"" + Node2 + "\"/></co_backup_node_list>" +
                salt + "<co_backup_data>" + Convert.ToBase64String(data) + "</co_backup_data></co_backup_definition>");
            return path;
        }

        /// <summary>A feedback zip of data/storage under the folder top/, its folder entries first.</summary>
        public static string Feedback(string top = "feedback_20240102")
        {
            string path = TempPath("feedback.zip");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // The empty name yields the top/ entry itself, and each deeper folder follows its
                // parent, so every folder precedes the files written into it.
                foreach (string folder in new[] { "", "storage/", "storage/default/", "storage/" + CO + "/", "storage/" + CO + "/global/",
                    "storage/" + CO + "/global/" + Node1 + "/", "storage/" + CO + "/global/" + Node2 + "/" })
                {
                    zip.CreateEntry(top + "/" + folder);
                }
                foreach (string file in Directory.GetFiles(Storage, "*", SearchOption.AllDirectories).OrderBy(f => f))
                {
                    // Files keep their Storage-relative paths, with forward slashes, under
                    // top/storage/.
                    zip.CreateEntryFromFile(file, top + "/storage/" + file.Substring(Storage.Length + 1).Replace('\\', '/'));
                }
                using (StreamWriter version = new StreamWriter(zip.CreateEntry(top + "/versionAndSystem.txt").Open()))
                {
                    // Uses \n line endings on every platform; the version and build match the
                    // backup's co_version, 7.8.2 build 12345.
                    version.Write("Machine UUID: " + Node1 + "\nMcAfee Web Gateway Core version: 7.8.2 build: 12345\n");
                }
            }
            return path;
        }
    }

    /// <summary>
    /// Answers the modal dialogs the form opens, from a timer that ticks inside their message loops:
    /// each answer is used once, in order; message boxes are read and closed.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Holds the text of every message box seen, plus an "unanswered" entry for each dialog
        /// cancelled on timeout; tests assert on it.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Pending answers in the order they are tried, each a predicate that recognises a dialog
        /// and the action that answers it.
        /// </summary>
        readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// When each unmatched dialog was first seen, kept for the five-second timeout.
        /// </summary>
        readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal dialog's
        /// message loop, which is how answers reach dialogs that a handler opens synchronously.
        /// </summary>
        readonly Timer timer = new Timer() { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public Dialogs Answer<T>(Action<T> answer) where T : Form
        {
            // Matches by runtime type, so a subclass of T matches as well.
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => answer((T)f)));
            return this;
        }

        /// <summary>Mono's file dialogs: types the path and presses Save / Open; first, for the dialog open now.</summary>
        public Dialogs AnswerFile(string path, bool first = false)
        {
            // The predicate accepts any form holding a ComboBox, so file answers are taken
            // strictly in queue order; first puts this one at index 0.
            answers.Insert(first ? 0 : answers.Count, new KeyValuePair<Func<Form, bool>, Action<Form>>(f => Find<ComboBox>(f).Any(), f =>
            {
                // The editable combo box is the file name field; the click goes to whichever of
                // Save or Open the dialog shows.
                Find<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(f).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }));
            return this;
        }

        /// <summary>Mono's folder dialog: OK on the folder it opened in.</summary>
        public Dialogs AnswerFolder()
        {
            // Matched by the window title alone.
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.Text == "Browse For Folder", f => Find<Button>(f).First(b => b.Text == "OK").PerformClick()));
            return this;
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Recurses into every control, depth first, so controls inside panels and group
                // boxes are found too.
                if (control is T) { yield return (T)control; }
                foreach (T child in Find<T>(control)) { yield return child; }
            }
        }

        void Tick(object sender, EventArgs e)
        {
            // ToList takes a snapshot, because closing a form by setting DialogResult may change
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                string type = form.GetType().Name;
                // Message boxes never consume an answer: their text is read from a private field
                // by reflection and they are closed with OK.
                if (type == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = DialogResult.OK;
                    continue;
                }
                // Takes the first pending answer whose predicate accepts this form; since every
                // file answer accepts any ComboBox form, queue order decides.
                int next = answers.FindIndex(a => a.Key(form));
                if (next < 0)
                {
                    // a dialog the test did not expect: record it and cancel it rather than hang
                    if (!seen.ContainsKey(form)) { seen[form] = DateTime.Now; }
                    // Five seconds is about 100 ticks at the 50 ms interval.
                    if (DateTime.Now - seen[form] > TimeSpan.FromSeconds(5)) { Messages.Add("unanswered " + type); form.DialogResult = DialogResult.Cancel; }
                    continue;
                }
                Action<Form> answer = answers[next].Value;
                // Removed before the action runs, so each answer is used once even if its dialog
                // is still open at the next tick.
                answers.RemoveAt(next);
                // out of this tick, so that the timer still ticks for the dialogs the answer opens
                form.BeginInvoke((Action)(() => answer(form)));
            }
        }

        public void Dispose()
        {
            // Disposing stops the timer; dialogs opened after this get no answer and are not
            // cancelled.
            timer.Dispose();
        }
    }
}

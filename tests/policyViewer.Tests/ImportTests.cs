/*
 * Drives the viewer's import paths end to end: logging in to a separately started appliance
 * process over HTTP, importing a rule usage log in plain and gzipped form, and extending the
 * engine catalogue with files in a handshake folder beside the program. Each test queues its
 * dialog answers in a Dialogs instance before the form starts, because the menu handlers open
 * modal dialogs that only those timer-driven answers can close. Some state lives outside the
 * tests: a child process, temp files, and folders under the program's own directory, each removed
 * in a finally block when the test made it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace policyViewer.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Fills the import dialog's address, user and password fields through their private fields
        /// and presses OK; it is the body of each queued importForm answer, so one call handles one
        /// appearance of the dialog.
        /// </summary>
        static void Login(importForm import, string address, string password)
        {
            Viewer.Get<TextBox>(import, "textBoxAddress").Text = address;
            Viewer.Get<TextBox>(import, "textBoxUser").Text = "admin";
            Viewer.Get<TextBox>(import, "textBoxPassword").Text = password;
            Dialogs.Find<Button>(import).First(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void ApplianceImportFetchesTheBackupAfterLogin()
        {
            // Binding to port 0 lets the OS pick an unused port; the listener is stopped at once
            // so the appliance process can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string appliance = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mwgAppliance.exe");
            // Under Mono the executable is run through the mono launcher with its path quoted;
            // elsewhere it runs directly. The arguments are the port, the user, the password and
            // the backup file.
            ProcessStartInfo start = Type.GetType("Mono.Runtime") != null
                ? new ProcessStartInfo("mono", "\"" + appliance + "\" " + port + " admin s3cret \"" + Viewer.Backup() + "\"")
                : new ProcessStartInfo(appliance, port + " admin s3cret \"" + Viewer.Backup() + "\"");
            // Redirecting output requires UseShellExecute to be false; the output is read to learn
            // when the server is ready.
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process server = Process.Start(start))
            {
                try
                {
                    // ReadLine blocks until the appliance writes its first line, so the form does
                    // not connect before the port is bound.
                    Assert.StartsWith("listening", server.StandardOutput.ReadLine());
                    string address = "http://127.0.0.1:" + port;
                    // The two importForm answers are used in order, wrong password first, so the
                    // form must show the login dialog again after a refused login.
                    using (Dialogs dialogs = new Dialogs()
                        .Answer<importForm>(i => Login(i, address, "wrong"))
                        .Answer<importForm>(i => Login(i, address, "s3cret")))
                    using (policyViewerForm form = Viewer.Start())
                    {
                        Viewer.Click(form, "applianceImportToolStripMenuItem_Click");
                        // Single proves exactly one message box appeared: the refusal, with
                        // nothing after the successful login.
                        Assert.Contains("Login refused: 401", dialogs.Messages.Single());
                        Assert.Contains("Block media types", Viewer.Texts(form, "treeViewRuleSets"));
                        Assert.Contains("mwg2.example", Viewer.Texts(form, "treeViewConfiguration"));
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so a failed test does not leave the child
                    // process running.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void RuleUsageLogCountsShowInTheTree()
        {
            string log = Viewer.TempPath("rules.log");
            // The expected counts below come from these lines alone; the blank line must be passed
            // over without a message box, as the empty Messages check requires.
            File.WriteAllLines(log, new[]
            {
                "#time \"rules evaluated\" \"rules fired\"",
                "\"[02/Jan/2024:03:04:05 +0000]\" \"RG1 R1 RG1A R3 RG1 R1\" \"R1\"",
                "",
                "\"[02/Jan/2024:03:04:06 +0000]\" \"RG1|R1\" R1",
                "\"[02/Jan/2024:03:04:07 +0000]\" \"RG2|R4 R4",
            });
            // The same content gzipped beside the plain file, so both import routes must give
            // equal counts.
            string gz = log + ".gz";
            using (FileStream input = File.OpenRead(log))
            using (GZipStream output = new GZipStream(File.Create(gz), CompressionMode.Compress))
            {
                input.CopyTo(output);
            }
            // The two file answers serve the import dialog on successive passes; Open inserts its
            // own answer ahead of them for the open dialog each time.
            using (Dialogs dialogs = new Dialogs().AnswerFile(log).AnswerFile(gz))
            using (policyViewerForm form = Viewer.Start())
            {
                foreach (string file in new[] { log, gz })
                {
                    // The backup is reopened each pass and the same counts are expected, which
                    // shows the second import does not add onto the first.
                    Viewer.Open(form, Viewer.Backup(), dialogs);
                    Viewer.Click(form, "importRuleUsageLogToolStripMenuItem_Click");
                    Assert.Empty(dialogs.Messages);
                    string[] tree = Viewer.Texts(form, "treeViewRuleSets");
                    Assert.Contains("Block list [2/1/0]", tree);
                    Assert.Contains("Block if host in list [2(2)/1(0)/0(0)]", tree);
                    Assert.Contains("Block media types [1/0/0]", tree);
                    // the line with the broken quote counts for nothing
                    Assert.Contains("Allow list", tree);
                }
            }
        }

        [Fact]
        public void HandshakeFilesBesideTheProgramExtendTheCatalogue()
        {
            string engines = Path.Combine(Viewer.ProgramFolder, "handshake", "engines");
            string engine = Path.Combine(engines, "policyViewer.Tests.engine.xml");
            string library = Viewer.TempPath("custom.xml");
            // A copy of library.xml in which one id is replaced by an engine id that no catalogue
            // file names yet.
            File.WriteAllText(library, File.ReadAllText(Viewer.Data("library.xml")).Replace("com.scur.mainaction.block\" defaultRights", "com.example.engine.custom\" defaultRights"));
            // Records whether the handshake folder existed, so cleanup deletes it only when this
            // test created it.
            bool created = !Directory.Exists(Path.Combine(Viewer.ProgramFolder, "handshake"));
            try
            {
                using (Dialogs dialogs = new Dialogs())
                using (policyViewerForm form = Viewer.Start())
                {
                    Viewer.Open(form, library, dialogs);
                    // With no catalogue entry for the replaced id, opening the library must end in
                    // an error message box.
                    Assert.Contains("An error occured", dialogs.Messages.Single());
                }
                Directory.CreateDirectory(engines);
                // This id differs from the one in the library only in letter case, yet the tree is
                // expected to show the engine's name.
                File.WriteAllText(engine, "<engine><id>com.example.engine.Custom</id><name>Custom Engine</name></engine>");
                using (policyViewerForm form = Viewer.Start())
                {
                    Viewer.Open(form, library);
                    Assert.Contains("Custom Engine", Viewer.Texts(form, "treeViewSettings"));
                }
                // Start deleted this transform before the run's first form, so its presence shows
                // the program wrote it back beside itself.
                Assert.True(File.Exists(Path.Combine(Viewer.ProgramFolder, "policyViewer.xslt")));
            }
            finally
            {
                File.Delete(engine);
                if (created) { Directory.Delete(Path.Combine(Viewer.ProgramFolder, "handshake"), true); }
            }
        }
    }
}

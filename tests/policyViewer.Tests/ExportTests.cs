/*
 * Drives the viewer's export commands end to end. Each test starts a form, opens the sample backup
 * and selects a tree node. It then calls the menu handler by name and checks what was written.
 * Dialogs answers the dialogs the handler opens, through a callback per form type, a folder or a
 * file name, and collects messages; every test expects that collection to be empty. The output is
 * checked by parsing its XML, by reopening it in the viewer, or by comparing its bytes with the
 * files under Viewer.Storage.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace policyViewer.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Fills in the file name and clicks OK, so exportForm's own OK handler runs as it would
        /// for a user. The button is found by its text "OK", so renaming that text breaks every
        /// caller.
        /// </summary>
        static void Save(exportForm export, string fileName)
        {
            export.textBoxFileName.Text = fileName;
            Dialogs.Find<Button>(export).First(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void ExtractFilesWritesTheBackupsTarIntoTheChosenFolder()
        {
            // The target folder is the directory of a fresh temp path. lastExportFolder is pointed
            // at that same folder, which the assertions after the using block read back.
            string folder = Path.GetDirectoryName(Viewer.TempPath("extract"));
            Properties.Settings.Default.lastExportFolder = folder;
            using (Dialogs dialogs = new Dialogs().AnswerFolder())
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup(), dialogs);
                Viewer.Click(form, "extractFilesToolStripMenuItem_Click");
                Assert.Empty(dialogs.Messages);
            }
            // Stripping the root prefix makes both lists relative: with a Storage of "/tmp/s", the
            // file "/tmp/s/x/gwrs.xml" becomes "/x/gwrs.xml". Sorting both lists makes the
            // comparison independent of the order in which files are enumerated.
            string[] expected = Directory.GetFiles(Viewer.Storage, "*", SearchOption.AllDirectories).Select(f => f.Substring(Viewer.Storage.Length)).OrderBy(f => f).ToArray();
            Assert.Equal(expected, Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length)).OrderBy(f => f).ToArray());
            // The file lists only prove names and layout; comparing one file byte for byte proves
            // that contents were copied unchanged.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Viewer.Storage, Viewer.CO, "gwrs.xml")), File.ReadAllBytes(Path.Combine(folder, Viewer.CO, "gwrs.xml")));
        }

        [Fact]
        public void ExportRuleSetTakesWhatTheRuleSetUses()
        {
            string file = Viewer.TempPath("block.lists");
            // Appending " & <more>" to the rule name checks escaping: the file must still load as
            // XML, and InnerText must return the raw characters.
            using (Dialogs dialogs = new Dialogs().Answer<exportForm>(e => { e.textBoxRuleName.Text += " & <more>"; Save(e, file); }))
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup(), dialogs);
                Viewer.Tree(form, "treeViewRuleSets").SelectedNode = Viewer.Find(form, "treeViewRuleSets", "Block list");
                Viewer.Click(form, "exportRuleSetToolStripMenuItem_Click");

                XmlDocument library = new XmlDocument();
                library.Load(file);
                Assert.Equal("Block list & <more>", library.SelectSingleNode("/libraryContent/libraryObject/name").InnerText);
                // Each Assert.Equal compares the exact sequence. The library must hold the rule
                // set, the Media group, the lists L1 and L2, the settings CFG1 and the property
                // the rule uses, and any extra item also fails.
                Assert.Equal(new[] { "Block list", "Media" }, library.SelectNodes("//ruleGroup/@name").Cast<XmlNode>().Select(n => n.Value));
                Assert.Equal(new[] { "L1", "L2" }, library.SelectNodes("/libraryContent/lists/entry/string").Cast<XmlNode>().Select(n => n.InnerText));
                Assert.Equal(new[] { "CFG1" }, library.SelectNodes("/libraryContent/configurations/configuration/@id").Cast<XmlNode>().Select(n => n.Value));
                Assert.Equal(new[] { "user-defined.blocked" }, library.SelectNodes("/libraryContent/userDefinedPropertys/userDefinedProperty/@id").Cast<XmlNode>().Select(n => n.Value));

                // Reopening the exported file proves it loads back as a library; the expected tree
                // texts come in node order, and the disabled "Old rule" is kept.
                Viewer.Open(form, file, dialogs);
                Assert.Equal(new[] { "Block list", "Block if host in list", "Old rule", "Media", "Block media types" }, Viewer.Texts(form, "treeViewRuleSets"));
                Assert.Empty(dialogs.Messages);
            }
        }

        [Fact]
        public void ExportListWritesALibraryWithThatList()
        {
            string file = Viewer.TempPath("list.xml");
            using (Dialogs dialogs = new Dialogs().Answer<exportForm>(e => { e.textBoxDescription.Text = "hosts & <more>"; Save(e, file); }))
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup(), dialogs);
                // Selects the tab at index 1 before picking a node in treeViewLists; index 3 is
                // used the same way below for treeViewConfiguration.
                Viewer.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Viewer.Tree(form, "treeViewLists").SelectedNode = Viewer.Find(form, "treeViewLists", "Blocked hosts");
                Viewer.Click(form, "exportListsToolStripMenuItem_Click");
                XmlDocument library = new XmlDocument();
                library.Load(file);
                // The description goes through the same & and < escaping round trip as the rule
                // name in the test above.
                Assert.Equal("hosts & <more>", library.SelectSingleNode("/libraryContent/libraryObject/description").InnerText);

                Viewer.Open(form, file, dialogs);
                Assert.Equal(new[] { "Custom Lists", "String", "Blocked hosts" }, Viewer.Texts(form, "treeViewLists"));
                // Rendering the list XPath of the reopened file and finding "worse.example" shows
                // that the list entries survived the export, not only the list's name.
                Assert.Contains("worse.example", Viewer.Html(form, "/libraryContent/lists/entry/list"));
                Assert.Empty(dialogs.Messages);
            }
        }

        [Fact]
        public void ExportToConfigZipTakesTheChosenApplianceFiles()
        {
            string file = Viewer.TempPath("config.zip");
            // Two answers are chained: the configExport callback accepts the default choice with
            // OK, and AnswerFile supplies the zip path for the save step.
            using (Dialogs dialogs = new Dialogs()
                .Answer<configExport>(c => Dialogs.Find<Button>(c).First(b => b.Text == "OK").PerformClick())
                .AnswerFile(file))
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup(), dialogs);
                Viewer.Get<TabControl>(form, "tabControl1").SelectedIndex = 3;
                Viewer.Tree(form, "treeViewConfiguration").SelectedNode = Viewer.Find(form, "treeViewConfiguration", "mwg2.example");
                Viewer.Click(form, "exportToConfigzipToolStripMenuItem_Click");
                Assert.Empty(dialogs.Messages);
            }
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                // Entry names are sorted so the archive's own entry order does not matter, and the
                // exact pair must match, so an extra entry fails.
                Assert.Equal(new[] { "com.scur.engine.network.configuration.xml", "com.scur.engine.proxy.configuration.xml" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    MemoryStream data = new MemoryStream();
                    using (Stream stream = entry.Open()) { stream.CopyTo(data); }
                    // Each entry must equal, byte for byte, the file of the same name under the
                    // cfg folder of Viewer.Node2.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(Viewer.Storage, Viewer.CO, "global", Viewer.Node2, "cfg", entry.FullName)), data.ToArray());
                }
            }
        }
    }
}

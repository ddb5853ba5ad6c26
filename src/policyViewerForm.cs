/*
 * Runs a Windows Forms viewer that loads a backup file, a library or list file, or a feedback zip,
 * turns it into one in-memory library document, fills the tree views from it and renders the
 * selected part to HTML through an XSLT stylesheet. Every load starts with clearAll. A loader then
 * fills backupXml, ruleLibraryXml and cfgXml, snapshots the library into originalRuleLibraryXml,
 * appends the handshake definitions and sorts. doRender then expands inline lists, annotates
 * certificates and builds the trees. The scratch document workXml is reloaded by nearly every
 * step, so call order matters. Tree selections pass a node's XPath tag to TransformOutput, and the
 * export handlers copy nodes from the snapshot.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;

using Microsoft.VisualBasic.FileIO;
using ICSharpCode.SharpZipLib.Tar;

using System.IO.Compression;
using System.Text;
using System.Security;

namespace policyViewer
{
    public partial class policyViewerForm : Form
    {
        /// <summary>
        /// Holds the backup definition. After loading, its root has one co_backup_file element per
        /// extracted file, named by the file's path and holding its content in base64. Every later
        /// file lookup matches on that name, and feedback archives are converted into the same
        /// shape.
        /// </summary>
        private XmlDocument backupXml = new XmlDocument() { XmlResolver = null };
        /// <summary>
        /// Shared scratch document reused by the loaders, the sorting steps and the handshake
        /// merge. Each user clears or reloads it, so nothing in it survives between those methods.
        /// The one exception is the gwrs.xml content, which the backup*2Xml helpers read in a fixed
        /// sequence.
        /// </summary>
        private XmlDocument workXml = new XmlDocument() { XmlResolver = null };
        /// <summary>
        /// Type, action and engine definitions, built from an embedded resource and overlaid with
        /// loose files. A copy is appended to ruleLibraryXml after each load so sorting and the
        /// stylesheet can look up names by id.
        /// </summary>
        private XmlDocument handshakeXml = new XmlDocument();
        /// <summary>
        /// The document every tree and every transform reads: metadata, lists, configurations,
        /// handlers, rule groups and accounts. After loading it also holds the handshake and
        /// co_nodes sections. Sorting, inline-list expansion, certificate annotation and rule
        /// counts all change it in place.
        /// </summary>
        private XmlDocument ruleLibraryXml = new XmlDocument() { XmlResolver = null };
        /// <summary>
        /// Snapshot of ruleLibraryXml taken before the handshake is appended and before sorting and
        /// expansion. Exports and the Xml tab read from it, so every tree tag must address the same
        /// path in both documents.
        /// </summary>
        private XmlDocument originalRuleLibraryXml = new XmlDocument();
        /// <summary>
        /// Rebuilt from a fixed skeleton by each export handler and then saved to the chosen file.
        /// </summary>
        private XmlDocument exportRuleLibraryXml = new XmlDocument();

        /// <summary>
        /// Id of the node that produced the loaded file. When it is empty, the per-node
        /// configuration section is not built.
        /// </summary>
        private string co_node = "";
        /// <summary>
        /// Storage folder prefix that every co_backup_file name of the current file starts with,
        /// such as default/abc. Lookups like co_file plus /gwrs.xml are built from it.
        /// </summary>
        private string co_file = "";

        /// <summary>
        /// Per-node configuration tree built by backupConfiguration2Xml. It stays empty for library
        /// files, and addTreeViewConfiguration uses that to show a placeholder instead.
        /// </summary>
        private XmlDocument cfgXml = new XmlDocument();
        /// <summary>
        /// Rendering stylesheet, read once at startup and compiled again on every TransformOutput
        /// call.
        /// </summary>
        private XmlDocument xslTransformXml = new XmlDocument();
        /// <summary>
        /// File named on the command line. The first Activated event takes it and clears it.
        /// </summary>
        private string startup_file_to_open = null;

        /// <summary>
        /// Detached containers that the export helpers fill during a rule-set export. Each one is
        /// inserted into the export document only if it received children.
        /// </summary>
        private XmlNode listsNode;
        private XmlNode configurationsNode;
        private XmlNode userDefinedPropertysNode;

        /// <summary>
        /// Reused by sortLists for each of its stylesheets. Each Load replaces the previously
        /// compiled stylesheet, so only one is active at a time.
        /// </summary>
        private XslCompiledTransform xslCompiledTransform = new XslCompiledTransform();

        /// <summary>
        /// Set when an appliance node is selected in the configuration tree and read by the
        /// config.zip export: the node's id, its XPath tag and its displayed hostname.
        /// </summary>
        private string selected_appliance_name = "";
        private string selected_appliance_tag = "";
        private string selected_appliance_text = "";

        /// <summary>
        /// Version text written into libraryObject and into exported files. clearAll resets it to
        /// this marker; it is later replaced from the backup header, the feedback version line or
        /// the library's own version element.
        /// </summary>
        string mwgVersion = "NO_VERSION_SET";
        /// <summary>
        /// Stylesheet path beside the executable. loadTransform writes the file from an embedded
        /// resource when it is missing.
        /// </summary>
        string transformPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "policyViewer.xslt");

        public policyViewerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file name is stored before InitializeComponent. It is opened in Form1_Activated,
        /// which runs after Form1_Load has loaded the handshake and the stylesheet.
        /// </summary>
        public policyViewerForm(string filename)
        {
            startup_file_to_open = filename;
            InitializeComponent();
        }

        /// <summary>
        /// Empties every document and tree, disables the output buttons and restores the plain
        /// product title.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            clearAll();
            this.Text = Application.ProductName;
        }

        /// <summary>
        /// The stylesheet file is written from the embedded base64 resource only when absent, so a
        /// copy already on disk is used instead of the built-in one. PreserveWhitespace keeps the
        /// stylesheet's text nodes exactly as written.
        /// </summary>
        private void loadTransform(string transformPath)
        {
            toolStripStatusLabel1.Text = "Loading:Transform";
            xslTransformXml.PreserveWhitespace = true;

            if (!File.Exists(transformPath))
            {
                File.WriteAllText(transformPath, Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.policyViewer_b64)));
            }

            if(File.Exists(transformPath))
            {
                xslTransformXml.RemoveAll();
                xslTransformXml.Load(transformPath);
            }

            toolStripStatusLabel1.Text = "Loading:Transform:Done";
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {

            // Clamps the saved filter index to the three entries of the dialog filter: a stored 0
            // becomes 1 and a stored 5 becomes 3. The chosen index then selects the loader, so
            // reordering the filter string changes which loader each file type reaches.
            openFileDialog1.FilterIndex = Properties.Settings.Default.defaultOpenFilter < 1 ? 1 : Properties.Settings.Default.defaultOpenFilter > 3 ? 3 : Properties.Settings.Default.defaultOpenFilter;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.defaultOpenFilter = openFileDialog1.FilterIndex;
                if (openFileDialog1.FilterIndex == 1) { openBackup(openFileDialog1.FileName); }
                if (openFileDialog1.FilterIndex == 2) { openRuleSet(openFileDialog1.FileName); }
                if (openFileDialog1.FilterIndex == 3) { openFeedback(openFileDialog1.FileName); }
            }
        }

        /// <summary>
        /// Backup files also enable extraction and get the rule context menu on the log and error
        /// handler trees. Library and feedback opens do neither.
        /// </summary>
        private void openBackup(string filename)
        {
            bool loaded = loadBackupXml(filename);
            extractFilesToolStripMenuItem.Enabled = true;
            treeViewRuleSets.ContextMenuStrip = contextMenuStripRules;
            treeViewLogHandlers.ContextMenuStrip = contextMenuStripRules;
            treeViewErrorHandlers.ContextMenuStrip = contextMenuStripRules;
            treeViewLists.ContextMenuStrip = contextMenuStripLists;
            // A failed load passes true, which skips all rendering but still sets the title and
            // enables the save and report buttons.
            doRender(!loaded);
        }
        private void openRuleSet(string filename)
        {
            bool loaded = loadRuleSetXml(filename);
            treeViewRuleSets.ContextMenuStrip = contextMenuStripRules;
            treeViewLists.ContextMenuStrip = contextMenuStripLists;
            doRender(!loaded);
        }
        private void openFeedback(string filename)
        {
            bool loaded = loadFeedback(filename);
            treeViewRuleSets.ContextMenuStrip = contextMenuStripRules;
            treeViewLists.ContextMenuStrip = contextMenuStripLists;
            doRender(!loaded);
        }

        /// <summary>
        /// Order matters here. Inline lists and certificate text are rewritten inside
        /// ruleLibraryXml before the trees are built, and the user-defined properties tree is
        /// sorted only after it is filled. TransformOutput with an empty id renders the default
        /// section of the current tab.
        /// </summary>
        private void doRender(bool clear_only)
        {
            if (!clear_only)
            {
                inlineLists(ruleLibraryXml.SelectNodes("//*[@type='com.scur.type.inlinelist' or starts-with(@value,'<list')]"));
                certificates();
                ruleLibrary2GUI();
                treeViewUserDefinedProperties.Sort();
                TransformOutput("");
            }
            this.Text = Application.ProductName + " - " + openFileDialog1.FileName;

            saveToolStripButton.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            printPreviewToolStripButton.Enabled = true;
            printPreviewToolStripMenuItem.Enabled = true;
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            // Saves the HTML currently in the browser, not a fresh transform. The proposed name is
            // the opened file's name without its extension.
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, webBrowser1.DocumentText);
                toolStripStatusLabel1.Text = "Saved:" + saveFileDialog1.FileName;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Repeats the backup-open and render steps inline for a file produced by importForm. The
        /// file name is copied into openFileDialog1 because titles, status messages and export
        /// paths read the loaded file's name from there.
        /// </summary>
        private void applianceImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importForm fi = new importForm();
            fi.backupFileName = "";
            if (fi.ShowDialog() != DialogResult.OK) { toolStripStatusLabel1.Text = "Import Cancelled"; return; }
            toolStripStatusLabel1.Text = "Imported: " + fi.backupFileName;
            openFileDialog1.FileName = fi.backupFileName;
            loadBackupXml(fi.backupFileName);
            extractFilesToolStripMenuItem.Enabled =true ;
            treeViewRuleSets.ContextMenuStrip = contextMenuStripRules;
            treeViewLogHandlers.ContextMenuStrip = contextMenuStripRules;
            treeViewErrorHandlers.ContextMenuStrip = contextMenuStripRules;
            treeViewLists.ContextMenuStrip = contextMenuStripLists;

            inlineLists(ruleLibraryXml.SelectNodes("//*[@type='com.scur.type.inlinelist' or starts-with(@value,'<list')]"));
            certificates();
            ruleLibrary2GUI();
            treeViewUserDefinedProperties.Sort();
            TransformOutput("");
            this.Text = Application.ProductName + " - " + fi.backupFileName;

            saveToolStripButton.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            printPreviewToolStripButton.Enabled = true;
            printPreviewToolStripMenuItem.Enabled = true;

            toolStripStatusLabel1.Text = "Imported: " + fi.backupFileName;
        }

        private void extractFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DocumentElement stays null until a backup or feedback file has been loaded, because
            // clearAll empties backupXml.
            if (backupXml.DocumentElement == null)
            {
                MessageBox.Show("You must first load a .backup\r\nbefore you may extract the files.");
                return;
            }
            extractBackup();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            AboutBox AboutBox1 = new AboutBox();
            AboutBox1.ShowDialog();
        }

        private void printPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            // The report dialog hands back an XPath in ruletree. An empty value renders nothing
            // and leaves the current output in place.
            printPreviewForm pf = new printPreviewForm();
            if (pf.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(pf.ruletree)) { TransformOutput("", pf.ruletree); }
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tree options, such as showing rules or disabled entries, only take effect when the
            // trees are rebuilt, so accepting the dialog rebuilds them from ruleLibraryXml.
            optionsForm of = new optionsForm();
            if (of.ShowDialog() == DialogResult.OK)
            {
                ruleLibrary2GUI();
            }
        }

        private void importRuleUsageLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Temporarily turns the open dialog into a multi-select log picker. The previous file
            // name is saved and restored because other code reads openFileDialog1.FileName as the
            // loaded file's name. addRuleCounts reads FileNames, so the dialog is only reset after
            // it has run.
            openFileDialog1.Filter = "Rules.log|*.log;*.log.gz";
            string tmpFilename = openFileDialog1.FileName;
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                addRuleCounts();

                ruleLibrary2GUI();
            }
            openFileDialog1.Filter = "MWG7 Backup File|*.backup|MWG7 Rule Library|*.xml|MWG7 Feedback|*.zip";
            openFileDialog1.FileName = tmpFilename;
            openFileDialog1.Multiselect = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Handshake definitions and the stylesheet are loaded before any file can open. The
            // command-line file waits for Activated, which follows Load.
            this.Text = Application.ProductName;
            loadHandshakeXml(Application.ExecutablePath);
            loadTransform(transformPath);
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Activated fires on every focus change, so the pending name is taken and cleared
            // first and only the first activation opens it. The extension test is case-sensitive:
            // a name ending in .ZIP falls through to the error message.
            string file = startup_file_to_open;
            startup_file_to_open = null;

            if (file != null)
            {
                openFileDialog1.FileName = file;
                if (file.EndsWith(".zip"))
                {
                    openFeedback(file);
                    return;
                }
                if (file.EndsWith(".backup"))
                {
                    openBackup(file);
                    return;
                }
                if (file.EndsWith(".xml") || file.EndsWith(".lists"))
                {
                    openRuleSet(file);
                    return;
                }
                MessageBox.Show("Unrecognized file extension from argument (expecting .zip, .backup, .xml, or .lists): " + file);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void toolStripRuleSetsExpandAll_Click(object sender, EventArgs e)
        {
            // Acts only on whichever of the first three stacked trees is checked. The user-defined
            // properties tree is not expanded or collapsed by these buttons.
            if (radioRuleSets.Checked) { treeViewRuleSets.ExpandAll(); }
            if (radioLogHandlers.Checked) { treeViewLogHandlers.ExpandAll(); }
            if (radioErrorHandlers.Checked) { treeViewErrorHandlers.ExpandAll(); }
        }

        private void toolStripRuleSetsCollapseExpandAll_Click(object sender, EventArgs e)
        {
            if (radioRuleSets.Checked) { treeViewRuleSets.CollapseAll(); }
            if (radioLogHandlers.Checked) { treeViewLogHandlers.CollapseAll(); }
            if (radioErrorHandlers.Checked) { treeViewErrorHandlers.CollapseAll(); }
        }

        private void toolStripRuleSetsDisplayAll_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes later radio and tab switches render the whole section
            // instead of the last selected node. The empty tag lets TransformOutput pick the
            // section for the checked radio button.
            treeViewRuleSets.SelectedNode = null;
            TransformOutput("");
        }

        private void toolStripListsExpandAll_Click(object sender, EventArgs e)
        {
            treeViewLists.ExpandAll();
        }

        private void toolStripListsCollapseAll_Click(object sender, EventArgs e)
        {
            treeViewLists.CollapseAll();
        }

        private void toolStripListsDisplayAll_Click(object sender, EventArgs e)
        {
            // The path passed here is the same default that TransformOutput and the tab handler
            // use when the Lists tab has no selection.
            treeViewLists.SelectedNode = null;
            TransformOutput("", "/libraryContent/lists/entry/list");
        }

        private void toolStripSettingsExpandAll_Click(object sender, EventArgs e)
        {
            treeViewSettings.ExpandAll();
        }

        private void toolStripSettingsCollapseAll_Click(object sender, EventArgs e)
        {
            treeViewSettings.CollapseAll();
        }

        private void toolStripSettingsDisplayAll_Click(object sender, EventArgs e)
        {
            treeViewSettings.SelectedNode = null;
            TransformOutput("", "/libraryContent/configurations");
        }

        private void toolStripConfigurationExpandAll_Click(object sender, EventArgs e)
        {
            treeViewConfiguration.ExpandAll();
        }

        private void toolStripConfigurationCollapseAll_Click(object sender, EventArgs e)
        {
            treeViewConfiguration.CollapseAll();
        }

        private void toolStripConfigurationDisplayAll_Click(object sender, EventArgs e)
        {
            treeViewConfiguration.SelectedNode = null;
            TransformOutput("", "/libraryContent/co_nodes");
        }

        private void toolStripAccountsExpandAll_Click(object sender, EventArgs e)
        {
            treeViewAccounts.ExpandAll();
        }

        private void toolStripAccountsCollapseAll_Click(object sender, EventArgs e)
        {
            treeViewAccounts.CollapseAll();
        }

        private void toolStripAccountsDisplayAll_Click(object sender, EventArgs e)
        {
            // TransformOutput has no default path for the Accounts tab, so the accounts path is
            // always passed explicitly here and in the tab handler.
            treeViewAccounts.SelectedNode = null;
            TransformOutput("", "/libraryContent/accounts");
        }

        private void radioRuleSets_Click(object sender, EventArgs e)
        {
            // Called by the radio button itself and, with null arguments, by the tab handler. Only
            // one of the four stacked trees stays visible, and the output follows that tree's
            // selection, or its whole section when nothing is selected.
            treeViewRuleSets.Visible = true;
            treeViewLogHandlers.Visible = false;
            treeViewErrorHandlers.Visible = false;
            treeViewUserDefinedProperties.Visible = false;
            if (radioRuleSets.Checked)
            {
                if (treeViewRuleSets.SelectedNode != null)
                {
                    TransformOutput(treeViewRuleSets.SelectedNode.Name, treeViewRuleSets.SelectedNode.Tag.ToString());
                }
                else
                {
                    TransformOutput("");
                }
            }
        }

        private void radioLogHandlers_Click(object sender, EventArgs e)
        {
            treeViewRuleSets.Visible = false;
            treeViewLogHandlers.Visible = true;
            treeViewErrorHandlers.Visible = false;
            treeViewUserDefinedProperties.Visible = false;
            if (radioLogHandlers.Checked)
            {
                if (treeViewLogHandlers.SelectedNode != null)
                {
                    TransformOutput(treeViewLogHandlers.SelectedNode.Name, treeViewLogHandlers.SelectedNode.Tag.ToString());
                }
                else
                {
                    TransformOutput("");
                }
            }
        }

        private void radioErrorHandlers_Click(object sender, EventArgs e)
        {
            treeViewRuleSets.Visible = false;
            treeViewLogHandlers.Visible = false;
            treeViewErrorHandlers.Visible = true;
            treeViewUserDefinedProperties.Visible = false;
            if (radioErrorHandlers.Checked)
            {
                if (treeViewErrorHandlers.SelectedNode != null)
                {
                    TransformOutput(treeViewErrorHandlers.SelectedNode.Name, treeViewErrorHandlers.SelectedNode.Tag.ToString());
                }
                else
                {
                    TransformOutput("");
                }
            }
        }

        private void radioUserDefinedProperties_Click(object sender, EventArgs e)
        {
            treeViewRuleSets.Visible = false;
            treeViewLogHandlers.Visible = false;
            treeViewErrorHandlers.Visible = false;
            treeViewUserDefinedProperties.Visible = true;
            if (radioUserDefinedProperties.Checked)
            {
                if (treeViewUserDefinedProperties.SelectedNode != null)
                {
                    TransformOutput(treeViewUserDefinedProperties.SelectedNode.Name, treeViewUserDefinedProperties.SelectedNode.Tag.ToString());
                }
                else
                {
                    TransformOutput("");
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dispatches on the tab caption, so renaming a tab in the designer silently stops its
            // refresh. Each branch re-renders the tab's selected node, or the tab's whole section
            // when nothing is selected.
            switch (tabControl1.SelectedTab.Text)
            {
                case "Rule Sets":
                    if (radioRuleSets.Checked) { radioRuleSets_Click(null, null); }
                    if (radioLogHandlers.Checked) { radioLogHandlers_Click(null, null); }
                    if (radioErrorHandlers.Checked) { radioErrorHandlers_Click(null, null); }
                    if (radioUserDefinedProperties.Checked) { radioUserDefinedProperties_Click(null, null); }
                    break;
                case "Lists":
                    if (treeViewLists.SelectedNode != null)
                    {
                        TransformOutput(treeViewLists.SelectedNode.Name, treeViewLists.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        TransformOutput("", "/libraryContent/lists/entry/list");
                    }
                    break;
                case "Settings":
                    if (treeViewSettings.SelectedNode != null)
                    {
                        TransformOutput(treeViewSettings.SelectedNode.Name, treeViewSettings.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        TransformOutput("", "/libraryContent/configurations");
                    }
                    break;
                case "Configuration":
                    if (treeViewConfiguration.SelectedNode != null)
                    {
                        TransformOutput(treeViewConfiguration.SelectedNode.Name, treeViewConfiguration.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        TransformOutput("", "/libraryContent/co_nodes");
                    }
                    break;
                case "Accounts":
                    if (treeViewAccounts.SelectedNode != null)
                    {
                        TransformOutput(treeViewAccounts.SelectedNode.Name, treeViewAccounts.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        TransformOutput("", "/libraryContent/accounts");
                    }
                    break;
            }
        }

        private void exportToConfigzipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists the selected appliance's global configurations, leaving out three engine
            // configurations by id, and lets the user choose in configExport. Each chosen entry's
            // bytes are read from the store under co_file/global/<appliance id>/cfg/<configuration
            // id>.xml, the location backupConfiguration2Xml reads them from.
            ArrayList configList = new ArrayList();

            foreach (XmlNode node in ruleLibraryXml.SelectNodes(selected_appliance_tag + "/globalConfiguration"))
            {
                if (node.Attributes["id"].Value == "com.scur.engine.kerberos.configuration") { continue; }
                if (node.Attributes["id"].Value == "com.scur.engine.license.configuration") { continue; }
                if (node.Attributes["id"].Value == "com.scur.engine.domainship.configuration") { continue; }

                configList.Add(new exportItem(node.Attributes["name"].Value, node.Attributes["id"].Value));
            }

            configExport ce = new configExport();
            ce.appliance_text = selected_appliance_text;
            ce.configExportList = configList;

            if (ce.ShowDialog() != DialogResult.OK) { return; }

            if (ce.configExportList.Count < 1) { return; }

            saveFileDialog1.FileName = "config.zip";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) { return; }

            // The archive is disposed first, which writes the zip directory. Its leaveOpen flag
            // leaves closing the file to the outer using block.
            using (var fileStream = File.Create(saveFileDialog1.FileName))
            using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Create, true))
            {
                foreach (exportItem ei in ce.configExportList)
                {
                    byte[] buffer = Convert.FromBase64String(backupXml.SelectSingleNode("//co_backup_file[@name='" + co_file + "/global/" + selected_appliance_name + "/cfg/" + ei.id + ".xml']").InnerText);
                    using (Stream zipEntry = archive.CreateEntry(ei.id + ".xml").Open())
                    using (MemoryStream buff = new MemoryStream(buffer))
                        buff.CopyTo(zipEntry);
                }
            }
        }

        private void exportRuleSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a standalone library from the selected rule group plus everything it
            // references. The group is copied from originalRuleLibraryXml by its tree tag, so it
            // carries no sortId attributes, inline-list rewrites, certificate text or handshake
            // data.
            exportRuleLibraryXml.RemoveAll();
            exportRuleLibraryXml.LoadXml("<?xml version='1.0' encoding='iso-8859-1'?>\n" +
                    "<libraryContent>\n" +
                        "<libraryObject>\n" +
                        "<name>exportRuleLibraryXml</name>\n" +
                        "<version></version>\n" +
                        "<description/>\n" +
                        "</libraryObject>\n" +
                    "</libraryContent>"
                    );

            // Created detached. The export helpers fill them below, and each is inserted only if
            // it ends up non-empty.
            listsNode = exportRuleLibraryXml.CreateElement("lists");
            configurationsNode = exportRuleLibraryXml.CreateElement("configurations");
            userDefinedPropertysNode = exportRuleLibraryXml.CreateElement("userDefinedPropertys");


            // add originalRuleLibraryXml rule selected node to exportRuleLibraryXml
            exportRuleLibraryXml.DocumentElement.AppendChild(exportRuleLibraryXml.ImportNode(originalRuleLibraryXml.SelectSingleNode(treeViewRuleSets.SelectedNode.Tag.ToString()), true));
            // Name, version and description default to the group's own values and are shown in
            // exportForm for editing. Converting line endings both ways keeps the stored
            // description with plain line feeds while the text box shows CRLF.
            exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText = exportRuleLibraryXml.DocumentElement["ruleGroup"].Attributes["name"].InnerText;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = mwgVersion;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText = exportRuleLibraryXml.DocumentElement["ruleGroup"]["description"].InnerText;

            exportForm fe = new exportForm();
            fe.textBoxRuleName.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText;
            fe.textBoxVersion.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText;
            fe.textBoxDescription.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText.Replace("\n", "\r\n");
            fe.lastPath = Path.GetDirectoryName(openFileDialog1.FileName);
            // The default file name is a timestamp prefix plus the rule name, with a .lists
            // extension.
            fe.textBoxFileName.Text = DateTime.Now.ToString("yyyy-MM-dd_hh_mm_") + fe.textBoxRuleName.Text + ".lists";
            if (fe.ShowDialog() != DialogResult.OK) { return; }
            exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText = fe.textBoxRuleName.Text;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = fe.textBoxVersion.Text;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText = fe.textBoxDescription.Text.Replace("\r\n", "\n");


            //get lists
            toolStripStatusLabel1.Text = "Exporting: <lists>";
            Application.DoEvents();
            // The leading // searches the whole export document. At this point that document holds
            // only libraryObject and the imported group, so every list reference inside the group,
            // nested groups included, is found. Empty ids are skipped and exportList ignores
            // repeats.
            foreach (XmlNode node in exportRuleLibraryXml.DocumentElement["ruleGroup"].SelectNodes("//listValue[@id]"))
            {
                string listId = node.Attributes["id"].Value;
                if (string.IsNullOrEmpty(listId)) { continue; }
                exportList(listId);
            }

            //get userDefinedProperties
            toolStripStatusLabel1.Text = "Exporting <userDefinedPropertys>";
            Application.DoEvents();
            // Property references come from both propertyInstance and setActionContainer elements.
            // Ids that are not user-defined properties in the snapshot are skipped inside
            // exportUserDefinedProperty.
            foreach (XmlNode node in exportRuleLibraryXml.DocumentElement["ruleGroup"].SelectNodes("//propertyInstance[@propertyId] | //setActionContainer[@propertyId]"))
            {
                string userDefinedPropertyId = node.Attributes["propertyId"].Value;
                if (string.IsNullOrEmpty(userDefinedPropertyId)) { continue; }
                exportUserDefinedProperty(userDefinedPropertyId);
            }

            //get configurationId
            toolStripStatusLabel1.Text = "Exporting <configurations>";
            Application.DoEvents();
            // Each configurationId attribute pulls in its configuration and any lists that
            // configuration references. Repeated ids are filtered inside exportConfiguration.
            foreach (XmlNode node in exportRuleLibraryXml.DocumentElement["ruleGroup"].SelectNodes("//@configurationId"))
            {
                string configurationId = node.Value;
                exportConfiguration(configurationId);
            }

            //put all the pieces back together again
            //libraryContent/{userDefinedPropertys | error/logHandlers | lists | configurations }/{ ruleGroup/[userDefinedProperty|errorHandler|logHandler|entry|configuration] }
            if (listsNode != null && listsNode.HasChildNodes)
            {
                // Each block is inserted directly before the ruleGroup element, so the final order
                // is lists, configurations, userDefinedPropertys, then ruleGroup.
                exportRuleLibraryXml.DocumentElement.InsertBefore(listsNode, exportRuleLibraryXml.DocumentElement["ruleGroup"]);
            }
            if (configurationsNode != null && configurationsNode.HasChildNodes)
            {
                exportRuleLibraryXml.DocumentElement.InsertBefore(configurationsNode, exportRuleLibraryXml.DocumentElement["ruleGroup"]);
            }
            if (userDefinedPropertysNode != null && userDefinedPropertysNode.HasChildNodes)
            {
                exportRuleLibraryXml.DocumentElement.InsertBefore(userDefinedPropertysNode, exportRuleLibraryXml.DocumentElement["ruleGroup"]);
            }

            // resetRights strips ids and rewrites version and rights attributes before the file is
            // saved.
            resetRights(exportRuleLibraryXml);

            //save the rule library
            exportRuleLibraryXml.Save(fe.textBoxFileName.Text);
            toolStripStatusLabel1.Text = "Exported Rule Set: " + fe.textBoxFileName.Text;
        }

        private void exportListsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Builds a library holding a single list. The entry's string child is set to the list
            // id, matching the entry layout that backupLists2Xml produces.
            exportRuleLibraryXml.RemoveAll();
            exportRuleLibraryXml.LoadXml("<libraryContent>\n" +
                     "<libraryObject>\n" +
                     "<name>exportListXml</name>\n" +
                     "<version></version>\n" +
                     "<description/>\n" +
                     "</libraryObject>\n" +
                     "<lists>\n" +
                         "<entry>\n" +
                            "<string/>\n" +
                         "</entry>\n" +
                     "</lists>\n" +
                     "</libraryContent>");

            XmlNode entryNode = exportRuleLibraryXml.SelectSingleNode("/libraryContent/lists/entry");
            // A list node's tag addresses that list in originalRuleLibraryXml. The menu item is
            // enabled only for tags of that form, set in treeViewID_AfterSelect.
            entryNode.AppendChild(exportRuleLibraryXml.ImportNode(originalRuleLibraryXml.SelectSingleNode(treeViewLists.SelectedNode.Tag.ToString()), true));
            entryNode["string"].InnerText = entryNode["list"].Attributes["id"].Value;

            exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText = exportRuleLibraryXml.DocumentElement["lists"]["entry"]["list"].Attributes["name"].InnerText;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = mwgVersion;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText = exportRuleLibraryXml.DocumentElement["lists"]["entry"]["list"]["description"].InnerText;

            exportForm fe = new exportForm();
            fe.textBoxRuleName.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText;
            fe.textBoxVersion.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText;
            fe.textBoxDescription.Text = exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText.Replace("\n", "\r\n");
            fe.lastPath = Path.GetDirectoryName(openFileDialog1.FileName);
            // Lists are exported with a .xml extension, whereas rule sets use .lists.
            fe.textBoxFileName.Text = DateTime.Now.ToString("yyyy-MM-dd_hh_mm_") + fe.textBoxRuleName.Text + ".xml";
            if (fe.ShowDialog() != DialogResult.OK) { return; }

            exportRuleLibraryXml.DocumentElement["libraryObject"]["name"].InnerText = fe.textBoxRuleName.Text;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = fe.textBoxVersion.Text;
            exportRuleLibraryXml.DocumentElement["libraryObject"]["description"].InnerText = fe.textBoxDescription.Text.Replace("\r\n", "\n");

            toolStripStatusLabel1.Text = "Exporting: " + fe.textBoxRuleName.Text;
            Application.DoEvents();

            resetRights(exportRuleLibraryXml);

            //save the rule library
            exportRuleLibraryXml.Save(fe.textBoxFileName.Text);
            toolStripStatusLabel1.Text = "Exported List: " + fe.textBoxFileName.Text;
        }

        private void treeViewID_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shared by every tree. Renders the node, then recomputes from the node's position and
            // tag which context-menu exports apply.
            TransformOutput(e.Node.Name, e.Node.Tag.ToString());

            exportToConfigzipToolStripMenuItem.Enabled = false;
            // FullPath uses the tree's backslash separator, so only direct children of the root
            // node named Appliances match, such as Appliances\host1. That selection is remembered
            // for the config.zip export.
            if (e.Node.FullPath == "Appliances\\" + e.Node.Text)
            {
                selected_appliance_tag = e.Node.Tag.ToString();
                selected_appliance_text = e.Node.Text;
                selected_appliance_name = e.Node.Name;
                exportToConfigzipToolStripMenuItem.Enabled = true;
            }

            exportRuleSetToolStripMenuItem.Enabled = false;
            // Tests the last path step of the tag. A tag ending in /ruleGroups/ruleGroup[@id='a']
            // ends in /ruleGroup and enables the rule-set export; /rules/rule[@id='b'] or
            // /logHandler[@id='c'] do not.
            if (e.Node.Tag.ToString().Contains("/") &&
                    e.Node.Tag.ToString().Substring(e.Node.Tag.ToString().LastIndexOf('/'), e.Node.Tag.ToString().Length - e.Node.Tag.ToString().LastIndexOf('/')).StartsWith("/ruleGroup")
                ) { exportRuleSetToolStripMenuItem.Enabled = true; }

            exportListsToolStripMenuItem.Enabled = false;
            // Only individual list nodes carry this prefix; category and type nodes use other
            // predicates, so the list export stays off for them.
            if (e.Node.Tag.ToString().StartsWith("/libraryContent/lists/entry/list[@id='")) { exportListsToolStripMenuItem.Enabled = true; }

            toolStripStatusLabel1.Text = e.Node.Name + ":" + e.Node.Text;
        }

        private void clearAll()
        {
            // Resets all loaded state and re-creates ruleLibraryXml as an empty library skeleton.
            // The loaders append into its lists, configurations and handler sections, so they
            // depend on these elements existing.
            co_file = "";
            co_node = "";
            mwgVersion = "NO_VERSION_SET";
            workXml.RemoveAll();
            backupXml.RemoveAll();
            cfgXml.RemoveAll();
            ruleLibraryXml.RemoveAll();
            ruleLibraryXml.LoadXml("<?xml version='1.0' encoding='iso-8859-1'?>\n"+
                    "<libraryContent>\n" +
                        "<libraryObject>\n" +
                        "<name>BackupFile</name>\n" +
                        "<version>"+mwgVersion+"</version>\n" +
                        "<description/>\n" +
                        "</libraryObject>\n" +
                        "<lists/>\n" +
                        "<configurations/>\n" +
                        "<userDefinedPropertys/>\n" +
                        "<errorHandlers/>\n" +
                        "<logHandlers/>\n" +
                    "</libraryContent>"
                    );
            treeViewRuleSets.Nodes.Clear();
            treeViewRuleSets.ContextMenuStrip = null;
            treeViewLogHandlers.Nodes.Clear();
            treeViewLogHandlers.ContextMenuStrip = null;
            treeViewErrorHandlers.Nodes.Clear();
            treeViewErrorHandlers.ContextMenuStrip = null;
            treeViewUserDefinedProperties.Nodes.Clear();
            treeViewLists.Nodes.Clear();
            treeViewLists.ContextMenuStrip = null;
            treeViewSettings.Nodes.Clear();
            treeViewConfiguration.Nodes.Clear();
            treeViewConfiguration.Enabled = true;
            treeViewAccounts.Nodes.Clear();
            treeViewAccounts.Enabled = true;
            textBoxXml.Clear();

            saveToolStripButton.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            printPreviewToolStripButton.Enabled = false;
            printPreviewToolStripMenuItem.Enabled = false;
            extractFilesToolStripMenuItem.Enabled = false;
            webBrowser1.DocumentText = "";
        }

        private string Between(string s, string begin, string end)
        {
            // Returns the text between the first begin marker and the first end marker. When
            // either marker is missing, or the end comes before the begin text finishes, the whole
            // input is returned. Example: x[B]abc[E] with markers [B] and [E] gives abc; without
            // [E] the input comes back unchanged.
            Int32 startIndex;
            Int32 endIndex;
            startIndex = s.IndexOf(begin);
            endIndex = s.IndexOf(end);
            if (startIndex < 0 || endIndex < 0)
            {
                return s;
            }
            startIndex = startIndex + begin.Length;
            if (startIndex >= endIndex)
            {
                return s;
            }
            return s.Substring(startIndex, endIndex - startIndex);
        }

        private void inlineLists()
        {
            // Expands every inline list in the current library.
            inlineLists(ruleLibraryXml.SelectNodes("//*[@type='com.scur.type.inlinelist' or starts-with(@value,'<list')]"));
        }

        private void inlineLists(XmlNodeList nodes)
        {
            // Rewrites each property whose value holds list markup as text into real child XML.
            // The node's attributes and its grandparent's are copied onto an inlineList wrapper,
            // the value text is parsed into it, and nested list-valued properties inside are
            // expanded by recursion. The value attribute is then replaced by the marker text
            // inlineList, so the stylesheet can walk the list as elements.
            int i = 0;
            toolStripStatusLabel1.Text = "Expanding inlineLists";

            //coded for memory efficiency
            //first - move the parent attributes dealing with the node to a child, then update child to have the xml we need to import in its value
            //second - move the child's reformatted value into the node's value
            foreach (XmlNode node in nodes)
            {
                toolStripStatusLabel1.Text = "Expanding inlineLists:" + i.ToString();
                Application.DoEvents();

                XmlDocument tmpXml = new XmlDocument();
                tmpXml.LoadXml("<inlineList/>");
                if (node.Attributes["key"] != null) { tmpXml.DocumentElement.SetAttribute("key", node.Attributes["key"].Value); }
                if (node.Attributes["type"] != null) { tmpXml.DocumentElement.SetAttribute("type", node.Attributes["type"].Value); }
                if (node.Attributes["listType"] != null) { tmpXml.DocumentElement.SetAttribute("listType", node.Attributes["listType"].Value); }
                if (node.Attributes["targetId"] != null) { tmpXml.DocumentElement.SetAttribute("targetId", node.Attributes["targetId"].Value); }
                // Grandparent attributes are copied after the node's own, so a targetId on the
                // grandparent overrides the node's targetId.
                if (node.ParentNode.ParentNode.Attributes["templateId"] != null) { tmpXml.DocumentElement.SetAttribute("templateId", node.ParentNode.ParentNode.Attributes["templateId"].Value); }
                if (node.ParentNode.ParentNode.Attributes["targetId"] != null) { tmpXml.DocumentElement.SetAttribute("targetId", node.ParentNode.ParentNode.Attributes["targetId"].Value); }
                // Setting InnerXml parses the attribute text, so a value that is not well-formed
                // XML throws here.
                tmpXml.SelectSingleNode("inlineList").InnerXml = node.Attributes["value"].Value;
                // Only the temporary document is searched, so the recursion covers lists nested
                // inside this one value and nothing else.
                inlineLists(tmpXml.SelectNodes("//configurationProperty[starts-with(@value,'<list')]"));
                node.Attributes["value"].Value = "inlineList";
                node.InnerXml = tmpXml.DocumentElement.OuterXml;
                i++;
            }

        }

        private void certificates()
        {

            // Adds a readable summary under every configuration property whose key names a
            // certificate or a chain. Only the text between the first begin and end markers of
            // each value is decoded, so a chain contributes its first certificate.
            toolStripStatusLabel1.Text = "Parsing Certificates";

            // One try surrounds the whole loop, so the first value that fails to decode leaves it
            // and every later property unannotated, with no message.
            try
            {
                string certString = "";
                X509Certificate2 x509cert;
                foreach (XmlNode node in ruleLibraryXml.SelectNodes("//configurationProperty[@key='ui.sslcert.cert']|//configurationProperty[@key='ui.sslcert.chain']|//configurationProperty[@key='certificate']|//configurationProperty[@key='CertChain']|//configurationProperty[@key='Cert']|//configurationProperty[@key='CACert']|//configurationProperty[@key='CAChain']"))
                {
                    certString = Between(node.Attributes["value"].Value, "-----BEGIN CERTIFICATE-----", "-----END CERTIFICATE-----");
                    if (!string.IsNullOrEmpty(certString))
                    {
                        x509cert = new X509Certificate2(Convert.FromBase64String(certString));
                        string crluri = getCRLuri(x509cert);
                        if (!string.IsNullOrEmpty(crluri)) { crluri = "\r\n   CRL URI:" + crluri; }
                        // Existing inner text is kept and separated from the new summary by a line
                        // break.
                        if (!string.IsNullOrEmpty(node.InnerText)) { node.InnerText = node.InnerText + "\r\n"; }

                        node.InnerText = node.InnerText + SecurityElement.Escape("   Subject:" + x509cert.Subject + "\r\n" +
                                                                                  "    Issuer:" + x509cert.Issuer + "\r\n" +
                                                                                  "Not Before:" + x509cert.NotBefore + "\r\n" +
                                                                                  " Not After:" + x509cert.NotAfter + "\r\n" +
                                                                                  "   Version:" + x509cert.Version + "\r\n" +
                                                                                  " Algorithm:" + x509cert.SignatureAlgorithm.FriendlyName + "\r\n" +
                                                                                  "    Serial:" + x509cert.SerialNumber + "\r\n" +
                                                                                  "Thumbprint:" + x509cert.Thumbprint +
                                                                                   crluri +
                                                                                  "\r\n");
                    }
                }
            }
            catch { }
            toolStripStatusLabel1.Text = "Parsing Certificates:Done";
        }

        private string Xml2Text(XmlNodeList nodes)
        {
            // Joins the indented form of each node, each followed by CRLF. An empty node list
            // gives an empty string.
            string x = "";
            foreach (XmlNode node in nodes)
            {
                x = x + Xml2Text(node) + "\r\n";
            }
            return x;
        }

        private string Xml2Text(XmlNode node)
        {
            // Serializes one node with indentation, giving the readable XML shown in the Xml tab.
            StringWriter sw = new StringWriter();
            XmlTextWriter tx = new XmlTextWriter(sw);
            tx.Formatting = Formatting.Indented;
            node.WriteTo(tx);
            return sw.ToString();
        }

        private string handshakeId2Name(string id)
        {
            // Ids are compared in lower case because loadHandshakeXml lower-cases every id
            // element. An unknown id comes back lower-cased and wrapped in asterisks: Abc gives
            // *abc*.
            id = id.ToLower();
            if (handshakeXml.SelectSingleNode("//*[id='" + id + "']") == null)
            {
                return "*" + id + "*";
            }
            else
            {
                return handshakeXml.SelectSingleNode("//*[id='" + id + "']/name").InnerText;
            }
        }

        private string getCRLuri(X509Certificate2 x509cert)
        {
            ArrayList ar = new ArrayList();
            X509Extension myExtension = x509cert.Extensions["2.5.29.31"];
            if (myExtension == null) { return ""; }
            if (myExtension.RawData == null) { return ""; }
            if (myExtension.RawData.Length < 11) { return ""; }
            int bLen = 0;
            // A byte scan rather than a DER parser. At each 0x86 byte the next byte is the length;
            // if that length byte is 0x81, the real length is in the byte after it. Example: 86 05
            // then five bytes yields a 5-character string, and 86 81 C8 reads 200 bytes. A string
            // that would run past the end of the data is dropped.
            for(int t=0;t<myExtension.RawData.Length;t++ )
            {
                if (myExtension.RawData[t] == 0x86)
                {
                    bLen = myExtension.RawData[t + 1];
                    t++;
                    t++;
                    if (bLen == 0x81)
                    {
                        bLen = myExtension.RawData[t];
                        t++;
                    }
                    if ((t + bLen) <= myExtension.RawData.Length)
                    {
                        ar.Add(Encoding.UTF8.GetString(myExtension.RawData, t, bLen));
                    }
                }
            }
            foreach(string ch in ar)
            {
                if (ch.StartsWith("http")) { return ch; }
            }
            return "";
        }

        private void add2ConfigStore(string p, byte[] buffer)
        {
            // Every extracted file becomes a co_backup_file element named by its path and holding
            // its bytes in base64. All later file lookups are XPath matches on that name.
            XmlElement el;

            el = backupXml.CreateElement("co_backup_file");
            el.SetAttribute("name", p);
            el.InnerText = Convert.ToBase64String(buffer);
            backupXml.DocumentElement.AppendChild(el);

        }

        private void loadHandshakeXml(string applicationPath)
        {
            // Starts from the embedded base64 resource, then overlays XML files from the
            // handshake, handshake/actions and handshake/engines folders beside the executable.
            // After merging, every id is lower-cased so later lookups can use lower-case ids.
            toolStripStatusLabel1.Text = "Loading:Handshake";
            string dir = Path.GetDirectoryName(applicationPath);
            string path_handshake = Path.Combine(dir, "handshake");
            string path_actions = Path.Combine(path_handshake, "actions");
            string path_engines = Path.Combine(path_handshake, "engines");
            handshakeXml.LoadXml(Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.handshakes_b64)));

            if (Directory.Exists(path_handshake)) { loadHandshakeFiles("handshake", path_handshake); }
            if (Directory.Exists(path_actions)) { loadHandshakeFiles("actions", path_actions); }
            if (Directory.Exists(path_engines)) { loadHandshakeFiles("engines", path_engines); }
            foreach (XmlNode node in handshakeXml.SelectNodes("//id"))
            {
                node.InnerText = node.InnerText.ToLower();
            }

            //rename service engines for listing...
            foreach (XmlNode node in handshakeXml.SelectNodes("//handshake/engines/engine[./enableProcedure[supported='true']]/name"))
            {
                node.InnerText = "Enable " + node.InnerText;
            }

            toolStripStatusLabel1.Text = "Loading:Handshake:Done";
        }
        private void loadHandshakeFiles(string type, string path)
        {
            // Merges each top-level XML file of the folder under the first element named after
            // type in handshakeXml. A file whose root has an id replaces the inner XML of the
            // existing element with the same root name and id, or is appended if none exists. A
            // file without an id is matched on root name alone. The file's own ids are lower-cased
            // before matching.
            try
            {
                string[] fileEntries = Directory.GetFiles(path, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
                if (fileEntries.Length < 1) { return; }
                foreach (string file in fileEntries)
                {
                    workXml.RemoveAll();
                    workXml.Load(file);
                    foreach (XmlNode node in workXml.SelectNodes("//id"))
                    {
                        node.InnerText = node.InnerText.ToLower();
                    }

                    //find type
                    string t = workXml.DocumentElement.Name;

                    //find id
                    string id = "";
                    if (workXml.SelectSingleNode("/" + t + "/id") != null)
                    {
                        id = workXml.SelectSingleNode("/" + t + "/id").InnerText;

                        if (handshakeXml.SelectSingleNode("//" + type + "/" + t + "[id='" + id + "']") == null)
                        {
                            XmlNode xn = handshakeXml.ImportNode(workXml.DocumentElement, true);
                            handshakeXml.SelectSingleNode("//" + type).AppendChild(xn);
                        }
                        else
                        {
                            handshakeXml.SelectSingleNode("//" + type + "/" + t + "[id='" + id + "']").InnerXml = workXml.DocumentElement.InnerXml;
                        }
                    }
                    else
                    {
                        if (handshakeXml.SelectSingleNode("//" + type + "/" + t) == null)
                        {
                            XmlNode xn = handshakeXml.ImportNode(workXml.DocumentElement, true);
                            handshakeXml.SelectSingleNode("//" + type).AppendChild(xn);
                        }
                        else
                        {
                            handshakeXml.SelectSingleNode("//" + type + "/" + t).InnerXml = workXml.DocumentElement.InnerXml;
                        }
                    }
                }
            }
            catch (Exception ie)
            {
                // Any failure stops the merge for the rest of this folder and is reported. Files
                // already merged stay in place.
                MessageBox.Show("loadHandshakeFiles:Error:" + path + "\r\n\r\nProblem importing handshakes.\r\n\r\n" + ie.ToString());
            }
        }

        private bool loadBackupXml(string p)
        {

            // Reads the header, decrypts the payload when a salt is present and unpacks the gzip
            // tar into the co_backup_file store. It then converts lists, settings, gwrs.xml
            // sections, accounts and per-node configuration into ruleLibraryXml. Returns false
            // after showing a message on any failure.
            try
            {
                clearAll();

                byte[] buffer;

                backupXml.Load(p);

                co_file = backupXml.DocumentElement["co_file"].Attributes["name"].Value;
                // Dropping the fixed storage prefix leaves a relative folder such as default/abc.
                // All file lookups are built as that folder plus a path, for example co_file plus
                // /gwrs.xml.
                co_file = co_file.Replace("/opt/mwg/storage/", "");
                if (backupXml.DocumentElement["co_generator"]["co_node"] != null)
                {
                    co_node = backupXml.DocumentElement["co_generator"]["co_node"].Attributes["id"].Value;
                }
                if (backupXml.DocumentElement["co_generator"]["co_node"]?["co_version"] != null)
                {
                    // Joins the six co_version attributes as
                    // major.minor.micro.hotfix.customerhotfix-build: values a, b, c, d, e and f
                    // give a.b.c.d.e-f. The result is also written into the library header.
                    mwgVersion = backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["major"].Value;
                    mwgVersion = mwgVersion + "." + backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["minor"].Value;
                    mwgVersion = mwgVersion + "." + backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["micro"].Value;
                    mwgVersion = mwgVersion + "." + backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["hotfix"].Value;
                    mwgVersion = mwgVersion + "." + backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["customerhotfix"].Value;
                    mwgVersion = mwgVersion + "-" + backupXml.DocumentElement["co_generator"]["co_node"]["co_version"].Attributes["build"].Value;
                    ruleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = mwgVersion;
                }
                if (backupXml.SelectSingleNode("/co_backup_definition/co_backup_salt") != null)
                {
                    // A salt element marks an encrypted payload. An empty salt, a cancelled or
                    // empty password prompt, or a decryption error each end the load with false.
                    // On success the decrypted bytes are written back as base64, so the unpacking
                    // below handles encrypted and plain files the same way.
                    try
                    {
                        string b64_encoded_salt = backupXml.SelectSingleNode("/co_backup_definition/co_backup_salt").InnerText;
                        if (string.IsNullOrEmpty(b64_encoded_salt)) { return false; }
                        byte[] salt = Convert.FromBase64String(b64_encoded_salt);
                        passwordForm pf = new passwordForm();
                        if (pf.ShowDialog() != DialogResult.OK) { return false; }
                        if (string.IsNullOrEmpty(pf.textBoxPassword.Text)) { return false; }
                        byte[] decryptedData = Program.Decrypt(
                            Convert.FromBase64String(backupXml.SelectSingleNode("/co_backup_definition/co_backup_data").InnerText),
                            Program.GenerateAPassKey(pf.textBoxPassword.Text, salt)
                            );
                        backupXml.SelectSingleNode("/co_backup_definition/co_backup_data").InnerText = Convert.ToBase64String(decryptedData);
                    }
                    catch (Exception de)
                    {
                        MessageBox.Show("File could not be decrypted." + "\r\n" +
                            "Password is probably wrong." + "\r\n\r\n" +
                            de.Message);
                        return false;

                    }
                }

                using (MemoryStream compressedFileStream = new MemoryStream())
                {
                    // The payload is base64 of a gzip stream holding a tar archive. Each
                    // non-directory entry is read into a buffer of the entry's size and stored
                    // under the entry's name.
                    byte[] compressedData = Convert.FromBase64String(backupXml.SelectSingleNode("/co_backup_definition/co_backup_data").InnerText);
                    compressedFileStream.Write(compressedData, 0, compressedData.Length);
                    compressedFileStream.Position = 0;
                    using (GZipStream zipStream = new GZipStream(compressedFileStream, CompressionMode.Decompress))
                    {
                        using (TarInputStream s_tarStream = new TarInputStream(zipStream))
                        {
                            TarEntry entry = s_tarStream.GetNextEntry();
                            while (entry != null)
                            {
                                if (entry.IsDirectory) { entry = s_tarStream.GetNextEntry(); }
                                else
                                {
                                    toolStripStatusLabel1.Text = entry.Name;
                                    buffer = new byte[entry.Size];
                                    s_tarStream.Read(buffer, 0, (int)entry.Size);
                                    add2ConfigStore(entry.Name, buffer);
                                    entry = s_tarStream.GetNextEntry();
                                    Application.DoEvents();
                                }
                            }
                            s_tarStream.Flush();
                            zipStream.Flush();
                            compressedFileStream.Flush();

                            s_tarStream.Close();
                            zipStream.Close();
                            compressedFileStream.Close();

                            s_tarStream.Dispose();
                            zipStream.Dispose();
                            compressedFileStream.Dispose();

                            toolStripStatusLabel1.Text = "File Loaded:" + openFileDialog1.FileName;
                        }
                    }
                }
                // The bulky payload is dropped once its files are in the store. Extraction later
                // writes only the co_backup_file elements.
                backupXml.SelectSingleNode("/co_backup_definition/co_backup_data").InnerText = "REMOVED";

                // Lists and settings come straight from the store, ahead of the gwrs.xml check.
                // backupLists2Xml may also update handshake fixed values, which is one reason the
                // handshake copy is appended only later.
                backupLists2Xml();
                backupSettings2Xml();

                // co_file/gwrs.xml marks a usable backup; without it the load is refused.
                if (backupXml.SelectSingleNode("//co_backup_file[@name='" + co_file + "/gwrs.xml']") == null)
                {
                    MessageBox.Show("\r\n\r\nThis is probably not an MWG7 backup file.");
                    return false;
                }

                // gwrs.xml stays in workXml for the next five helpers. backupInternal2Xml strips
                // sections from it and then reuses workXml, and backupConfiguration2Xml clears it,
                // so these calls must keep this order.
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode("//co_backup_file[@name='" + co_file + "/gwrs.xml']").InnerText)));
                backupUserDefined2Xml();
                backupErrorHandlers2Xml();
                backupLogHandlers2Xml();
                backupRuleGroups2Xml();
                backupInternal2Xml();
                if (!string.IsNullOrEmpty(co_node))
                {
                    backupConfiguration2Xml();
                }

                // The snapshot is taken before the handshake is appended and before sortLists adds
                // sortId attributes, so exports and the Xml tab see the library as it was
                // converted.
                originalRuleLibraryXml.InnerXml = ruleLibraryXml.InnerXml;

                XmlNode ruleLibXmlNode = ruleLibraryXml.ImportNode(handshakeXml.DocumentElement, true);
                ruleLibraryXml.DocumentElement.AppendChild(ruleLibXmlNode);

                sortLists();

                toolStripStatusLabel1.Text = "Backup File Loaded:" + openFileDialog1.FileName;
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show("An error occured:" +
                    "\r\n" + openFileDialog1.FileName +
                    "\r\n\r\n" + "This is probably not an MWG7 backup file." +
                    "\r\n\r\n" + ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks if list already exists, copies from originalRuleLibraryXml import and append node to listsNode
        /// </summary>
        /// <param name="listId"> List id to be exported </param>
        private void exportList(string listId)
        {
            // The /.. step selects the parent entry, so the exported element keeps the id string
            // that precedes the list.
            if (listsNode.SelectSingleNode("//list[@id='" + listId + "']") != null) { return; }
            XmlNode entryNode = originalRuleLibraryXml.DocumentElement["lists"].SelectSingleNode("entry/list[@id='" + listId + "']/..");
            listsNode.AppendChild(exportRuleLibraryXml.ImportNode(entryNode, true));
            toolStripStatusLabel1.Text = "Exporting list: " + listId;
            Application.DoEvents();
        }


        /// <summary>
        /// Checks if userDefinedProperty already exists, copies from originalRuleLibraryXml import and append node to userDefinedPropertysNode
        /// </summary>
        /// <param name="userDefinedPropertyId"> userDefinedProperty id to be exported </param>
        private void exportUserDefinedProperty(string userDefinedPropertyId)
        {
            //restore user defined property
            if (userDefinedPropertysNode.SelectSingleNode("//userDefinedProperty[@id='" + userDefinedPropertyId + "']") != null) { return; }
            // Ids with no matching property in the snapshot are skipped silently, unlike lists and
            // configurations, whose lookups are not checked first.
            if (originalRuleLibraryXml.DocumentElement["userDefinedPropertys"].SelectSingleNode("//userDefinedProperty[@id='" + userDefinedPropertyId + "']") == null) { return; }
            XmlNode userDefinedPropertyNode = originalRuleLibraryXml.DocumentElement["userDefinedPropertys"].SelectSingleNode("./userDefinedProperty[@id='" + userDefinedPropertyId + "']");
            userDefinedPropertysNode.AppendChild(exportRuleLibraryXml.ImportNode(userDefinedPropertyNode, true));
            toolStripStatusLabel1.Text = "Exporting userDefinedProperty: " + userDefinedPropertyId;
            Application.DoEvents();
        }

        /// <summary>
        /// Checks if configuration already exists, copies from originalRuleLibraryXml import and append node to configurationNode
        /// Checks for configuration properties with lists and exports those lists
        /// </summary>
        /// <param name="configurationId"> configuration id to be exported </param>
        private void exportConfiguration(string configurationId)
        {
            //restore configurations
            XmlNode configurationNode = originalRuleLibraryXml.DocumentElement["configurations"].SelectSingleNode("//configuration[@id='" + configurationId + "']");
            // The configuration is looked up even when it was already exported, so its list
            // properties are revisited every time; exportList drops the repeats.
            if (configurationsNode.SelectSingleNode("//configuration[@id='" + configurationId + "']") == null)
            {
                configurationsNode.AppendChild(exportRuleLibraryXml.ImportNode(configurationNode, true));
            }

            //export any configuration properties with lists
            foreach (XmlNode node in configurationNode.SelectNodes("configurationProperties/configurationProperty[@type='com.scur.type.list']"))
            {
                // A list-typed property holds the referenced list id in its value attribute.
                if (string.IsNullOrEmpty(node.Attributes["value"].Value))
                {
                    //an empty list reference is skipped
                    continue;
                }
                else
                {
                    exportList(node.Attributes["value"].Value);
                }
            }
            toolStripStatusLabel1.Text = "Exporting configuration: " + configurationId;
            Application.DoEvents();
        }
        private void resetRights(XmlDocument ruleLibrary)
        {
            // Prepares a library for import elsewhere. Removes the top group's id and every id
            // inside the group except on listValue elements, whose ids are the references to the
            // exported lists. Stamps every version attribute selected below with mwgVersion, sets
            // every defaultRights attribute to 2 and empties every acElements element.
            if (ruleLibrary.DocumentElement["ruleGroup"] != null)
            {
                ruleLibrary.DocumentElement["ruleGroup"].Attributes.RemoveNamedItem("id");
                // The query is absolute, so it covers the group's whole subtree starting from the
                // document root.
                foreach (XmlNode node in ruleLibrary.DocumentElement["ruleGroup"].SelectNodes("/libraryContent/ruleGroup//*[@id and not(self::listValue)]"))
                {
                    node.Attributes.RemoveNamedItem("id");
                }
            }
            foreach (XmlNode node in ruleLibrary.DocumentElement.SelectNodes("/libraryContent//*[@mwg-version]"))
            {
                node.Attributes["mwg-version"].Value = mwgVersion;
            }
            foreach (XmlNode node in ruleLibrary.SelectNodes("//*[@defaultRights]"))
            {
                node.Attributes["defaultRights"].Value = "2";
            }
            foreach (XmlNode node in ruleLibrary.SelectNodes("//acElements"))
            {
                node.InnerText = "";
            }
        }

        private bool loadRuleSetXml(string p)
        {
            // Loads a library or list file directly as ruleLibraryXml. Only the root element's
            // name is checked; configuration and accounts stay empty.
            try
            {
                clearAll();

                ruleLibraryXml.Load(p);
                if (ruleLibraryXml.DocumentElement.Name != "libraryContent")
                {
                    MessageBox.Show("Error:" +
                        "\r\n" + openFileDialog1.FileName +
                        "\r\n\r\n" + "This does not look like an MWG7 Rule Set Library file.");
                    clearAll();
                    return false;
                }
                // Groups without an id get a 32-digit hex GUID, because tree nodes address groups
                // by an @id predicate and an id-less group could not be found again for rendering
                // or export.
                foreach (XmlNode node in ruleLibraryXml.SelectNodes("//ruleGroup[not(@id)]"))
                {
                    XmlAttribute attribute = ruleLibraryXml.CreateAttribute("id");
                    attribute.Value = System.Guid.NewGuid().ToString("n");
                    node.Attributes.Append(attribute);
                }

                // The snapshot includes the generated ids, so the same tags resolve in both
                // documents.
                originalRuleLibraryXml.InnerXml = ruleLibraryXml.InnerXml;
                mwgVersion = ruleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText;
                // The handshake is appended after the snapshot, so only the displayed document
                // carries it.
                XmlNode ruleLibXmlNode = ruleLibraryXml.ImportNode(handshakeXml.DocumentElement, true);
                ruleLibraryXml.DocumentElement.AppendChild(ruleLibXmlNode);
                sortLists();

                toolStripStatusLabel1.Text = "Rule Library File Loaded:" + openFileDialog1.FileName;
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show("An error occured:" +
                    "\r\n" + openFileDialog1.FileName +
                    "\r\n\r\n" + "This is probably not an MWG7 Rule Set Library file." +
                    "\r\n\r\n" + ee.ToString());
                return false;
            }
        }

        private bool loadFeedback(string p)
        {
            // Matches directory entries whose path ends with a GUID-shaped folder and a slash,
            // such as .../global/12345678-aaaa-bbbb-cccc-1234567890ab/.
            Regex uuidRegex = new Regex(@"^.*[a-fA-F0-9]{8}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{4}-[a-fA-F0-9]{12}/$");

            string dir = "";

            try
            {
                //clear current and create a bare template
                clearAll();

                // Converts a feedback zip into the same backupXml store a backup produces, then
                // runs the same conversion steps. This skeleton supplies the elements later steps
                // read. Its placeholder values are overwritten from the archive when the matching
                // entries are present.
                backupXml.LoadXml(
                        "<co_backup_definition file_format_version=\"1\">" +
                        "<co_generator>" +
                        "<co_node id=\"00000000-0000-0000-0000-00000000\"/>" +
                        "</co_generator>" +
                        "<co_file name=\"/opt/mwg/storage/default/YYYY-MM-DD_hh-mm-ss-000_+0000\"/>" +
                        "<co_backup_node_list/>" +
                        "<co_backup_data/>" +
                        "</co_backup_definition>"
                        );

                using (ZipArchive archive = new ZipArchive(File.OpenRead(p), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (string.IsNullOrEmpty(entry.FullName))
                        {
                            continue;
                        }
                        else
                        {
                            string fullPath = Path.GetDirectoryName(entry.FullName);
                            string file = entry.Name;
                            // Every entry must sit under a folder whose name starts with
                            // feedback_; the first one that does not ends the load. The first
                            // entry's directory becomes dir, the prefix for all storage paths
                            // below.
                            if (!fullPath.StartsWith("feedback_"))
                            {
                                MessageBox.Show("File does not appear to be feedback file: \r\n" + p);
                                return false;
                            }
                            if (string.IsNullOrEmpty(dir)) { dir = fullPath; }

                            // Only stored configuration, subscribed lists and the version text
                            // file are read. Everything else in the archive is ignored.
                            if (fullPath.Contains("\\storage\\default\\") || fullPath.Contains("/storage/default/")
                                || fullPath.Contains("\\storage\\subscribed_lists\\") || fullPath.Contains("/storage/subscribed_lists/")
                                || file == "versionAndSystem.txt")
                            {
                                // The first directory entry directly below storage/default sets
                                // co_file, and the header's co_file name is updated to match. With
                                // dir feedback_a, the entry feedback_a/storage/default/abc/ gives
                                // default/abc.
                                if (string.IsNullOrEmpty(co_file) && entry.FullName.StartsWith(dir + "/storage/default/") && !entry.FullName.EndsWith(dir + "/storage/default/") && string.IsNullOrEmpty(file)) //assuming there is only one nodeId in the default directory
                                {
                                    co_file = entry.FullName.Replace(dir + "/storage/", "").Trim('/', '\\');
                                    backupXml.SelectSingleNode("/co_backup_definition/co_file").Attributes["name"].Value = co_file;
                                }

                                //not addressing hostname since it could have any number of entries
                                //not addressing ha_eval_mode since we can get to it in webfrontend
                                Match match = uuidRegex.Match(entry.FullName);
                                // A directory entry one level below co_file/global whose name
                                // looks like a GUID is taken as an appliance id and added to the
                                // node list. For example, .../global/<guid>/ adds <guid>; the cfg
                                // and sys folders are excluded.
                                if (entry.FullName.StartsWith(dir + "/storage/" + co_file + "/global/")
                                    && entry.FullName != dir + "/storage/" + co_file + "/global/"
                                    && string.IsNullOrEmpty(file)
                                    && !entry.FullName.EndsWith("/cfg/")
                                    && !entry.FullName.EndsWith("/sys/")
                                    && match.Success)
                                {
                                    string nodeId = entry.FullName.Replace(dir + "/storage/" + co_file + "/global/", "").Trim('/', '\\');

                                    XmlNode node = backupXml.CreateElement("co_node");

                                    XmlAttribute xAttrib = backupXml.CreateAttribute("id");
                                    xAttrib.Value = nodeId;
                                    node.Attributes.Append(xAttrib);

                                    backupXml.SelectSingleNode("/co_backup_definition/co_backup_node_list").AppendChild(node);
                                }
                                if (file != string.Empty)
                                {
                                    toolStripStatusLabel1.Text = co_file + "/" + file;
                                    Application.DoEvents();

                                    using (Stream entryStream = entry.Open())
                                    {
                                        Byte[] buffer = new Byte[entry.Length];
                                        int offset = 0;
                                        // Reads in a loop because Stream.Read may return fewer
                                        // bytes than requested. A zero read ends the loop early
                                        // and leaves the rest of the buffer zeroed.
                                        while (offset < buffer.Length)
                                        {
                                            int read = entryStream.Read(buffer, offset, buffer.Length - offset);
                                            if (read <= 0) { break; }
                                            offset += read;
                                        }

                                        if (file == "versionAndSystem.txt") //extract node id here
                                        {
                                            foreach (string line in Encoding.UTF8.GetString(buffer).Split(new string[] { "\r\n", "\n\r", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
                                            {
                                                if (line.StartsWith("Machine UUID"))
                                                {
                                                    // A line such as Machine UUID: ab-12 loses its
                                                    // spaces and yields ab-12 after the colon. That
                                                    // value becomes both co_node and the generator node
                                                    // id, which backupConfiguration2Xml needs.
                                                    co_node = line.Replace(" ", "").Split(':')[1];
                                                    backupXml.SelectSingleNode("/co_backup_definition/co_generator/co_node").Attributes["id"].Value = co_node;
                                                }
                                                if (line.StartsWith("McAfee Web Gateway Core version:"))
                                                {
                                                    // Spaces and the build: label are removed, and the
                                                    // text between the first and second colon becomes
                                                    // the version.
                                                    mwgVersion = line.Replace(" ", "").Replace("build:", "").Split(':')[1];
                                                    ruleLibraryXml.DocumentElement["libraryObject"]["version"].InnerText = mwgVersion;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // Stored names drop dir and /storage/, so they start
                                            // with co_file or subscribed_lists, the prefixes the
                                            // conversion helpers search for. With dir feedback_a,
                                            // feedback_a/storage/default/abc/gwrs.xml is stored as
                                            // default/abc/gwrs.xml.
                                            add2ConfigStore(entry.FullName.Replace(dir + "/storage/", ""), buffer);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // From here the steps mirror loadBackupXml, including the order of reads from
                    // workXml and the snapshot taken before the handshake is appended.
                    backupLists2Xml();
                    backupSettings2Xml();

                    if (backupXml.SelectSingleNode("//co_backup_file[@name='" + co_file + "/gwrs.xml']") == null)
                    {
                        MessageBox.Show("\r\n\r\nThis is probably not an MWG7 feedback file.");
                        return false;
                    }

                    workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode("//co_backup_file[@name='" + co_file + "/gwrs.xml']").InnerText)));
                    backupUserDefined2Xml();
                    backupErrorHandlers2Xml();
                    backupLogHandlers2Xml();
                    backupRuleGroups2Xml();
                    backupInternal2Xml();
                    if (!string.IsNullOrEmpty(co_node))
                    {
                        backupConfiguration2Xml();
                    }

                    originalRuleLibraryXml.InnerXml = ruleLibraryXml.InnerXml;

                    XmlNode ruleLibXmlNode = ruleLibraryXml.ImportNode(handshakeXml.DocumentElement, true);
                    ruleLibraryXml.DocumentElement.AppendChild(ruleLibXmlNode);
                    sortLists();

                    toolStripStatusLabel1.Text = "Feedback File Loaded:" + openFileDialog1.FileName;
                    return true;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("An error occured:" +
                    "\r\n" + openFileDialog1.FileName +
                    "\r\n\r\n" + "This is probably not an MWG7 feedback file." +
                    "\r\n\r\n" + ee.ToString());
                return false;
            }
        }

        private void sortLists()
        {
            // Sorts lists, configurations and node configuration with embedded stylesheets, keyed
            // on sortId attributes added here, then runs one more stylesheet over the whole
            // library. Each stage transforms all of ruleLibraryXml but copies back only the
            // section it sorted.
            toolStripStatusLabel1.Text = "Sorting lists...";
            XmlDocument xslSortDoc = new XmlDocument();

            //sort lists
            if (ruleLibraryXml.SelectSingleNode("/libraryContent/lists") != null)
            {
                workXml.RemoveAll();
                foreach (XmlNode list in ruleLibraryXml.SelectNodes("/libraryContent/lists/entry/list"))
                {
                    // Both app-control list types share one sort label. Other types take their
                    // display name from the handshake typesOps entry with the same id; a missing
                    // id raises an exception, which the calling loader reports as a failed load.
                    string typeId = list.Attributes["typeId"].Value;
                    if (typeId == "com.scur.type.appriskid" || typeId == "com.scur.type.appriskcategory")
                    {
                        string sortId = "AppControl";
                        XmlAttribute attribute = ruleLibraryXml.CreateAttribute("sortId");
                        attribute.Value = sortId;
                        list.Attributes.Append(attribute);
                        Application.DoEvents();
                    }
                    else
                    {
                        string sortId = ruleLibraryXml.SelectSingleNode("/libraryContent/handshake/typesOps//*[id='" + typeId + "']/name").InnerText;
                        XmlAttribute attribute = ruleLibraryXml.CreateAttribute("sortId");
                        attribute.Value = sortId;
                        list.Attributes.Append(attribute);
                        Application.DoEvents();
                    }
                }
                // The sorted output's root content replaces only the lists element. The sortId
                // attributes stay on each list and are shown as type labels by addTreeViewLists.
                xslSortDoc.LoadXml(Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.listSort)));
                xslCompiledTransform.Load(xslSortDoc);
                using (StringWriter sw = new StringWriter())
                {
                    xslCompiledTransform.Transform(ruleLibraryXml, null, sw);
                    workXml.LoadXml(sw.ToString());
                }
                ruleLibraryXml.SelectSingleNode("/libraryContent/lists").InnerXml = workXml.DocumentElement.InnerXml;
            }

            toolStripStatusLabel1.Text = "Sorting configurations...";
            //sort configurations
            if (ruleLibraryXml.SelectSingleNode("/libraryContent/configurations") != null)
            {
                workXml.RemoveAll();
                foreach (XmlNode config in ruleLibraryXml.SelectNodes("/libraryContent/configurations/configuration"))
                {
                    // The sort key is the handshake element name, a colon and the service name,
                    // for example engine:X, so configurations group by element kind before name.
                    // An unknown targetId throws, as with the list types.
                    string targetId = config.Attributes["targetId"].Value;
                    string service_name = ruleLibraryXml.SelectSingleNode("/libraryContent/handshake//*[id='" + targetId + "']/name").InnerText;
                    string service_type = ruleLibraryXml.SelectSingleNode("/libraryContent/handshake//*[id='" + targetId + "']").Name;
                    XmlAttribute attribute = ruleLibraryXml.CreateAttribute("sortId");
                    attribute.Value = service_type + ":" + service_name;
                    config.Attributes.Append(attribute);
                    Application.DoEvents();
                }

                xslSortDoc.RemoveAll();
                xslSortDoc.LoadXml(Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.settingsSort)));
                xslCompiledTransform.Load(xslSortDoc);

                using (StringWriter sw = new StringWriter())
                {
                    xslCompiledTransform.Transform(ruleLibraryXml, null, sw);
                    workXml.LoadXml(sw.ToString());
                }

                // After sorting, each key is cut after its first colon, so engine:X is displayed
                // as X.
                foreach (XmlNode node in workXml.SelectNodes("//*[@sortId]"))
                {
                    if (node.Attributes["sortId"].Value.Contains(":"))
                    {
                        node.Attributes["sortId"].Value = node.Attributes["sortId"].Value.Substring(node.Attributes["sortId"].Value.IndexOf(':') + 1);
                    } 
                }

                ruleLibraryXml.SelectSingleNode("/libraryContent/configurations").InnerXml = workXml.DocumentElement.InnerXml;

            }

            toolStripStatusLabel1.Text = "Sorting nodes...";
            Application.DoEvents();
            if (ruleLibraryXml.SelectSingleNode("/libraryContent/co_nodes") != null)
            {
                workXml.RemoveAll();
                xslSortDoc.RemoveAll();
                xslSortDoc.LoadXml(Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.configurationSort)));
                xslCompiledTransform.Load(xslSortDoc);
                using (StringWriter sw = new StringWriter())
                {
                    xslCompiledTransform.Transform(ruleLibraryXml, null, sw);
                    workXml.LoadXml(sw.ToString());
                }

                ruleLibraryXml.SelectSingleNode("/libraryContent/co_nodes").InnerXml = workXml.DocumentElement.InnerXml;
            }

            workXml.RemoveAll();
            xslSortDoc.RemoveAll();
            // This last stylesheet rewrites the entire content of the document element, so XmlNode
            // references into ruleLibraryXml taken before this point no longer belong to the
            // document.
            xslSortDoc.LoadXml(Encoding.ASCII.GetString(Convert.FromBase64String(Properties.Resources.attributes2Lower)));
            xslCompiledTransform.Load(xslSortDoc);
            using (StringWriter sw = new StringWriter())
            {
                xslCompiledTransform.Transform(ruleLibraryXml, null, sw);
                workXml.LoadXml(sw.ToString());
            }
            ruleLibraryXml.DocumentElement.InnerXml = workXml.DocumentElement.InnerXml;

        }

        private void backupLists2Xml()
        {
            // Converts each file under co_file/lists/ into an entry under /libraryContent/lists.
            string fileName = "";
            try
            {
                foreach (XmlNode node in backupXml.SelectNodes("//co_backup_file[starts-with(@name,'" + co_file + "/lists/')]"))
                {
                    workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)));
                    // A root without an id is used only when it is a fixedValues element with a
                    // typeId. Its content replaces the matching fixedValues elements in
                    // handshakeXml, which are found by an attribute naming typeId.xml.
                    if (workXml.DocumentElement.Attributes["id"] == null)
                    {
                        if (workXml.DocumentElement.Name == "fixedValues")
                        {
                            if (workXml.DocumentElement.Attributes["typeId"] != null)
                            {
                                string include = workXml.DocumentElement.Attributes["typeId"].Value + ".xml";
                                foreach (XmlNode mynode in handshakeXml.SelectNodes("//fixedValues[@inlcude='" + include + "']"))
                                {
                                    // fixedValues based on typeId
                                    mynode.InnerXml = workXml.DocumentElement.InnerXml;
                                }
                            }
                        }
                    }
                    else
                    {

                        fileName = workXml.DocumentElement.Attributes["id"].Value;
                        // When a subscribed_lists file with the same id exists, its content
                        // replaces the copy from the lists folder.
                        if (backupXml.SelectSingleNode("//co_backup_file[starts-with(@name,'subscribed_lists') and contains(@name,'" + fileName + ".xml')]") != null)
                        {
                            workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode("//co_backup_file[starts-with(@name,'subscribed_lists') and contains(@name,'" + fileName + ".xml')]").InnerText)));
                        }

                        XmlElement el = ruleLibraryXml.CreateElement("entry");
                        // Each entry pairs a string element holding the id with the list element,
                        // the layout that the list tree tags and both exports rely on.
                        el.InnerXml = "<string>" + fileName + "</string>" + workXml.DocumentElement.OuterXml;
                        XmlNode ipsNode = ruleLibraryXml.ImportNode(el, true);
                        ruleLibraryXml.SelectSingleNode("/libraryContent/lists").AppendChild(ipsNode);
                        toolStripStatusLabel1.Text = "List:" + workXml.DocumentElement.Attributes["name"].Value;
                        workXml.RemoveAll();
                        Application.DoEvents();
                    }
                }
                toolStripStatusLabel1.Text = "List:Done";

            }
            catch (Exception ie)
            {
                // An exception stops the remaining list files. Lists already appended stay, and
                // the load continues.
                MessageBox.Show("backupLists2Xml:Error:" + fileName + "\r\n\r\nProblem importing lists.\r\n\r\n" + ie.ToString());
            }

        }

        private void backupSettings2Xml()
        {
            // Appends every XML file under co_file/cfg/ unchanged to
            // /libraryContent/configurations; non-XML names are ignored. Per-appliance cfg folders
            // live under global and are handled by backupConfiguration2Xml.
            string fileName = "";
            try
            {
                foreach (XmlNode node in backupXml.SelectNodes("//co_backup_file[starts-with(@name,'" + co_file + "/cfg/')]"))
                {
                    if (node.Attributes["name"].Value.EndsWith(".xml"))
                    {
                        workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)));
                        fileName = workXml.DocumentElement.Attributes["id"].Value;

                        XmlNode configNode = ruleLibraryXml.ImportNode(workXml.DocumentElement, true);

                        ruleLibraryXml.SelectSingleNode("/libraryContent/configurations").AppendChild(configNode);

                        toolStripStatusLabel1.Text = "Settings:" + workXml.DocumentElement.Attributes["name"].Value;
                        workXml.RemoveAll();
                        Application.DoEvents();
                    }
                }
                toolStripStatusLabel1.Text = "Settings:Done";

            }
            catch (Exception ie)
            {
                MessageBox.Show("backupCfg2Xml:Error:" + fileName + "\r\n\r\nProblem importing configurations.\r\n\r\n" + ie.ToString());
            }
        }

        private void backupLogHandlers2Xml()
        {
            try
            {
                // Copies the handler contents into the library's placeholder element. A missing
                // section leaves that element empty, and an error is reported without ending the
                // load.
                if (workXml.SelectSingleNode("/vector/gatewayRules/logHandlers") == null) { return; }
                ruleLibraryXml.SelectSingleNode("/libraryContent/logHandlers").InnerXml = workXml.SelectSingleNode("/vector/gatewayRules/logHandlers").InnerXml;
            }
            catch (Exception ie)
            {
                MessageBox.Show("backupLogHandlers2Xml:Error:gwrs.xml\r\n\r\nProblem importing log handlers.\r\n\r\n" + ie.ToString());
            }
        }

        private void backupErrorHandlers2Xml()
        {
            try
            {

                if (workXml.SelectSingleNode("/vector/gatewayRules/errorHandlers") == null) { return; }
                ruleLibraryXml.SelectSingleNode("/libraryContent/errorHandlers").InnerXml = workXml.SelectSingleNode("/vector/gatewayRules/errorHandlers").InnerXml;
            }
            catch (Exception ie)
            {
                MessageBox.Show("backupErrorHandlers2Xml:Error:gwrs.xml\r\n\r\nProblem importing error handlers.\r\n\r\n" + ie.ToString());
            }
        }

        private void backupUserDefined2Xml()
        {
            try
            {
                if (workXml.SelectSingleNode("/vector/gatewayRules/userDefinedProperties") == null) { return; }
                // The gwrs.xml section named userDefinedProperties lands in the library element
                // spelled userDefinedPropertys, the name every XPath in this form uses.
                ruleLibraryXml.SelectSingleNode("/libraryContent/userDefinedPropertys").InnerXml = workXml.SelectSingleNode("/vector/gatewayRules/userDefinedProperties").InnerXml;
            }
            catch (Exception ie)
            {
                MessageBox.Show("backupUserDefined2Xml:Error:gwrs.xml\r\n\r\nProblem importing user-defined properties.\r\n\r\n" + ie.ToString());
            }
        }

        private void backupRuleGroups2Xml()
        {
            try
            {
                if (workXml.SelectSingleNode("/vector/gatewayRules/ruleGroups") == null) { return; }
                // Top-level rule groups are appended directly under libraryContent, the same
                // layout a library file uses, so /libraryContent/ruleGroup addresses both kinds of
                // source.
                foreach (XmlNode node in workXml.SelectNodes("/vector/gatewayRules/ruleGroups/ruleGroup"))
                {
                    ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.ImportNode(node, true));
                }

            }
            catch (Exception ie)
            {
                MessageBox.Show("backupRuleGroups2Xml:Error:gwrs.xml\r\n\r\nProblem importing rule groups.\r\n\r\n" + ie.ToString());
            }
        }

        private void backupConfiguration2Xml()
        {
            // Builds cfgXml: a co_nodes root carrying co_node's id and the generator's child
            // elements, optional license and cluster sections, and one co_node element per entry
            // in co_backup_node_list. Each co_node holds its cfg files, sys files and a hostname
            // attribute. The finished tree is copied into ruleLibraryXml.
            workXml.RemoveAll();

            string generatorXml = backupXml.SelectSingleNode("//co_generator/co_node").InnerXml;
            cfgXml.LoadXml("<co_nodes id=\"" + co_node + "\">" + generatorXml + "</co_nodes>");
            XmlNode coNode;


            //cm_cluster_global
            if (backupXml.SelectSingleNode("//co_backup_file[starts-with(@name,'" + co_file + "/global/cm_cluster_global/license.xml')]") != null)
            {
                try
                {
                    // Null characters are removed before parsing. A license file that still fails
                    // to parse is reported and skipped without ending the load.
                    workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode("//co_backup_file[starts-with(@name,'" + co_file + "/global/cm_cluster_global/license.xml')]").InnerText)).Replace("\0", ""));
                    if (cfgXml["co_nodes"]["co_license"] == null) { cfgXml["co_nodes"].InnerXml = cfgXml["co_nodes"].InnerXml + "<co_license product=\"mwg\"><license/></co_license>"; }
                    cfgXml["co_nodes"]["co_license"].InnerXml = workXml.DocumentElement.OuterXml;
                } catch (Exception ee) {
                    MessageBox.Show("nulls in license.xml:" + 
                        "\r\n" + co_file +
                        "\r\nSkipping File" +
                        "\r\n" + ee.ToString());
                }
            }
            workXml.RemoveAll();
            foreach (XmlNode node in backupXml.SelectNodes("//co_backup_file[starts-with(@name,'" + co_file + "/global/cm_cluster_global/cfg/')]"))
            {
                if (node.Attributes["name"].Value.EndsWith(".xml"))
                {
                    // The cluster element is created with the first XML file. Each file's root is
                    // then appended by concatenating InnerXml strings.
                    if (cfgXml["co_nodes"]["cm_cluster_global"] == null) { cfgXml["co_nodes"].InnerXml = cfgXml["co_nodes"].InnerXml + "<cm_cluster_global/>"; }
                    string x = Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText));
                    workXml.LoadXml(x);
                    cfgXml["co_nodes"]["cm_cluster_global"].InnerXml = cfgXml["co_nodes"]["cm_cluster_global"].InnerXml + workXml.DocumentElement.OuterXml;
                }
            } //cm_cluster_global

            //global per appliance
            foreach (XmlNode nodeID in backupXml.SelectNodes("/co_backup_definition/co_backup_node_list/*"))
            {
                string cId = nodeID.Attributes["id"].Value;
                toolStripStatusLabel1.Text = "Configuration:" + cId;
                Application.DoEvents();
                XmlNode node = cfgXml.CreateElement("co_node");
                XmlAttribute a;
                XmlAttribute hostnameAttribute;
                string hostname;

                a = cfgXml.CreateAttribute("id");
                a.Value = cId;
                node.Attributes.Append(a);

                //configuration
                workXml.RemoveAll();
                foreach (XmlNode nodeCFG in backupXml.SelectNodes("//co_backup_file[starts-with(@name,'" + co_file + "/global/" + cId + "/cfg/')]"))
                {
                    string data = Encoding.UTF8.GetString(Convert.FromBase64String(nodeCFG.InnerText));
                    // An empty cfg file asks the user whether to go on. OK skips it; Cancel
                    // throws, and the loader's catch turns that into a failed load.
                    if(data == "")
                    {
                        DialogResult br = MessageBox.Show("A problem was encountered while loading the current file; it may not be a valid Feedback or Backup, or it may be corrupt." +
                            "\r\n\r\nWould you like to attempt to continue loading the file? This may result in missing or invalid data!" + 
                            "\r\n\r\nThe problem occurred while parsing the entry for: " + nodeCFG.OuterXml,"Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
                        if(br == DialogResult.OK) { continue; } else if(br == DialogResult.Cancel) { throw new Exception("Aborted by user."); }
                    }
                    workXml.LoadXml(data);
                    XmlNode coNodeCfg = cfgXml.ImportNode(workXml.DocumentElement, true);
                    node.AppendChild(coNodeCfg); //cfg
                }
                //sys files
                foreach (XmlNode nodeSYS in backupXml.SelectNodes("//co_backup_file[starts-with(@name,'" + co_file + "/global/" + cId + "/sys/')]"))
                {
                    try
                    {
                        string fileName = Path.GetFileName(nodeSYS.Attributes["name"].Value);
                        string data = Encoding.UTF8.GetString(Convert.FromBase64String(nodeSYS.InnerText));
                        data = data.Replace("\0", "");
                        XmlNode nodeSys = cfgXml.CreateElement("sysFile");
                        XmlAttribute sysAttribute = cfgXml.CreateAttribute("name");
                        sysAttribute.Value = fileName;
                        nodeSys.Attributes.Append(sysAttribute);
                        // XML sys files are embedded as elements and other files as CDATA text,
                        // after null characters are stripped. A failing file is reported and
                        // skipped.
                        if (nodeSYS.Attributes["name"].Value.EndsWith(".xml"))
                        {
                            toolStripStatusLabel1.Text = nodeSYS.Attributes["name"].Value;
                            Application.DoEvents();
                            workXml.LoadXml(data);

                            //doing this so that (for instance) access_filter_block.xslt can be properly imported
                            nodeSys.InnerXml = workXml.DocumentElement.OuterXml;
                        }
                        else
                        {
                            nodeSys.InnerXml = "<![CDATA[" + data + "]]>";
                        }

                        workXml.InnerXml = nodeSys.OuterXml;
                        XmlNode coNodeSys = cfgXml.ImportNode(workXml.DocumentElement, true);
                        node.AppendChild(coNodeSys); //sys
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("An error occured while processing:" +
                            "\r\n" + nodeSYS.Attributes["name"].Value +
                            "\r\nSkipping File" +
                            "\r\n" + ee.ToString());
                    }


                }
                //insert hostname attribute at eof
                hostname = "*unknown*";
                // The hostname defaults to *unknown* and otherwise comes from the network.hostname
                // property. It labels the appliance in the configuration tree and in the
                // config.zip dialog.
                XmlNode hostnameNode = node.SelectSingleNode("//configurationProperty[@key='network.hostname']");
                if (hostnameNode != null && hostnameNode.Attributes["value"] != null) { hostname = hostnameNode.Attributes["value"].Value; }
                hostnameAttribute = cfgXml.CreateAttribute("hostname");
                hostnameAttribute.Value = hostname;
                node.Attributes.Append(hostnameAttribute);

                cfgXml.DocumentElement.AppendChild(node);
                toolStripStatusLabel1.Text = "Configuration:" + cId + ":" + hostname;
                Application.DoEvents();
            }

            //rulelibrary section add
            coNode = ruleLibraryXml.ImportNode(cfgXml.DocumentElement, true);
            ruleLibraryXml.DocumentElement.AppendChild(coNode);
        }

        private void backupInternal2Xml()
        {
            // Builds /libraryContent/accounts from the internal administration, role, mapping and
            // authentication files, always ending with an authentication container. Finally it
            // copies whatever remains of gatewayRules once the four sections converted earlier are
            // removed.
            XmlNode tmpNode = null;
            if (workXml.DocumentElement["gatewayRules"] != null)
            {
                // tmpNode still references this element after workXml is cleared and reloaded
                // below. ImportNode at the end deep-copies it from that detached node.
                tmpNode = workXml.DocumentElement["gatewayRules"];
                if (tmpNode["ruleGroups"] != null)              { tmpNode.RemoveChild(tmpNode["ruleGroups"]); }
                if (tmpNode["errorHandlers"] != null)           { tmpNode.RemoveChild(tmpNode["errorHandlers"]); }
                if (tmpNode["logHandlers"] != null)             { tmpNode.RemoveChild(tmpNode["logHandlers"]); }
                if (tmpNode["userDefinedProperties"] != null)   { tmpNode.RemoveChild(tmpNode["userDefinedProperties"]); }
            }

            string myXPath = "//co_backup_file[@name='" + co_file + "/internal/administration.xml']";
            if (backupXml.SelectSingleNode(myXPath) != null)
            {
                // Each block creates the accounts element if an earlier one has not, so any subset
                // of these files can be present.
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode(myXPath).InnerText)));
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(ruleLibraryXml.CreateElement("administration"));
                ruleLibraryXml.DocumentElement["accounts"]["administration"].InnerXml = workXml["set"].InnerXml;
            }
            toolStripStatusLabel1.Text = "Administrative Accounts:Done";
            Application.DoEvents();

            myXPath = "//co_backup_file[@name='" + co_file + "/internal/adminRoles.xml']";
            if (backupXml.SelectSingleNode(myXPath) != null)
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode(myXPath).InnerText)));
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(ruleLibraryXml.CreateElement("adminRoles"));
                ruleLibraryXml.DocumentElement["accounts"]["adminRoles"].InnerXml = workXml["set"].InnerXml;
            }
            toolStripStatusLabel1.Text = "Roles:Done";
            Application.DoEvents();

            myXPath = "//co_backup_file[@name='" + co_file + "/internal/groupRoleMapping.xml']";
            if (backupXml.SelectSingleNode(myXPath) != null)
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)  { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode(myXPath).InnerText)));
                XmlNode coNode1 = ruleLibraryXml.ImportNode(workXml.DocumentElement, true);
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(coNode1);
            }
            toolStripStatusLabel1.Text = "Role Mappings:Done";
            Application.DoEvents();

            myXPath = "//co_backup_file[@name='" + co_file + "/internal/authConf.xml']";
            if (backupXml.SelectSingleNode(myXPath) != null)
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode(myXPath).InnerText)));
                XmlNode coNode2 = ruleLibraryXml.ImportNode(workXml.DocumentElement, true);
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(coNode2);
            }
            else
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                // Without authConf.xml a default container is created, so the steps below that
                // index the container by name always find it.
                workXml.LoadXml("<com.scur.k.shared.data.AdminAuthContainer>" +
                        "<authWithExternalServerFirst>false</authWithExternalServerFirst>" +
                        "</com.scur.k.shared.data.AdminAuthContainer>");
                XmlNode coNode2 = ruleLibraryXml.ImportNode(workXml.DocumentElement, true);
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(coNode2);
            }
            

            myXPath = "//co_backup_file[@name='" + co_file + "/internal/cfg/com.scur.adminauthconfig.xml']"; if (backupXml.SelectSingleNode(myXPath) != null)
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                workXml.RemoveAll();
                workXml.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(backupXml.SelectSingleNode(myXPath).InnerText)));
                XmlNode coNode3 = ruleLibraryXml.ImportNode(workXml.DocumentElement, true);
                // The separate admin auth configuration file is appended inside the container.
                ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"].AppendChild(coNode3);
            }

            // An authServerConfiguration child is renamed to configuration by replacing the name
            // in its markup and reparsing it. The renamed copy is then moved to the end of the
            // container.
            if (ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"]["authServerConfiguration"] != null)
            {
                workXml.RemoveAll();
                workXml.LoadXml(ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"]["authServerConfiguration"].OuterXml.Replace("authServerConfiguration","configuration"));
                ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"].RemoveChild(ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"]["authServerConfiguration"]);
                ruleLibraryXml.DocumentElement["accounts"]["com.scur.k.shared.data.AdminAuthContainer"].AppendChild(ruleLibraryXml.ImportNode(workXml.DocumentElement,true));
            }
            
            if(ruleLibraryXml.SelectSingleNode("//accounts") == null) //possible this node is empty
            {
                ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); 
            }

            //import manually maintained lists
            if (tmpNode != null)
            {
                if (ruleLibraryXml.SelectSingleNode("//accounts") == null)      { ruleLibraryXml.DocumentElement.AppendChild(ruleLibraryXml.CreateElement("accounts")); }
                XmlNode n = ruleLibraryXml.ImportNode(tmpNode, true);
                ruleLibraryXml.DocumentElement["accounts"].AppendChild(n);
            }

            toolStripStatusLabel1.Text = "Authentication Configuration:Done";
            Application.DoEvents();
        }

        private void ruleLibrary2GUI()
        {
            // Rebuilds the trees from ruleLibraryXml. It runs after loading, after the options
            // dialog and after importing rule counts, so tree labels reflect current settings and
            // count attributes.
            treeViewRuleSets.Nodes.Clear();
            treeViewLogHandlers.Nodes.Clear();
            treeViewErrorHandlers.Nodes.Clear();
            treeViewUserDefinedProperties.Nodes.Clear();
            treeViewLists.Nodes.Clear();
            treeViewSettings.Nodes.Clear();
            treeViewConfiguration.Nodes.Clear();

            addTreeViewRuleGroups(treeViewRuleSets, null, "/libraryContent/ruleGroup", "ruleGroup");
            addTreeViewRuleGroups(treeViewLogHandlers, null, "/libraryContent/logHandlers/logHandler", "logHandler");
            addTreeViewRuleGroups(treeViewErrorHandlers, null, "/libraryContent/errorHandlers/errorHandler", "errorHandler");
            addTreeViewRuleGroups(treeViewUserDefinedProperties, null, "/libraryContent/userDefinedPropertys/userDefinedProperty", "userDefinedProperty");
            addTreeViewLists();
            addTreeViewSettings();
            addTreeViewConfiguration();
            addTreeViewAccounts();

            // Selects the first tab and expands only the top of the first list category, leaving
            // everything below collapsed.
            tabControl1.SelectTab(0);
            toolStripStatusLabel1.Text = "Loading:Done";
            if (treeViewLists.Nodes.Count != 0)
            {
                treeViewLists.Nodes[0].Expand(); //keeps lists from being fully expanded
            }
        }

        private void addTreeViewConfiguration()
        {
            // Without cfgXml content, as for a library file, the tree shows a disabled
            // placeholder. Otherwise it adds a Cluster node for cluster configurations and an
            // Appliances node keyed by the generator id, with one child per co_node and its global
            // configurations.
            if (cfgXml.DocumentElement == null)
            {
                treeViewConfiguration.Nodes.Clear();
                treeViewConfiguration.Nodes.Add("No data to display");
                treeViewConfiguration.Enabled = false;
            }
            else
            {
                string nodeId, xPath;
                TreeNode myNode;


                //cm_cluster_global
                if (ruleLibraryXml.DocumentElement["co_nodes"]["cm_cluster_global"] != null && ruleLibraryXml.DocumentElement["co_nodes"]["cm_cluster_global"].SelectNodes("clusterConfiguration") != null)
                {
                    TreeNode cNode = new TreeNode();
                    cNode.Text = "Cluster";
                    cNode.Name = "cm_cluster_global";
                    cNode.Tag = "/libraryContent/co_nodes/cm_cluster_global";
                    treeViewConfiguration.Nodes.Add(cNode);

                    foreach (XmlNode node in ruleLibraryXml.DocumentElement["co_nodes"]["cm_cluster_global"].SelectNodes("clusterConfiguration"))
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = node.Attributes["name"].Value;
                        childNode.Name = node.Attributes["id"].Value;
                        childNode.Tag = "/libraryContent/co_nodes/cm_cluster_global/clusterConfiguration[@id='" + childNode.Name + "']";
                        childNode.SelectedImageIndex = childNode.ImageIndex = 9;
                        treeViewConfiguration.Nodes[cNode.Name].Nodes.Add(childNode);
                    }
                }


                //global
                nodeId = ruleLibraryXml.DocumentElement["co_nodes"].Attributes["id"].Value;
                myNode = new TreeNode();
                myNode.Text = "Appliances";
                myNode.Name = nodeId;
                myNode.Tag = "/libraryContent/co_nodes/co_node";
                treeViewConfiguration.Nodes.Add(myNode);

                //co_node/global_settings
                xPath = "/libraryContent/co_nodes/co_node";
                foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
                {
                    toolStripStatusLabel1.Text = "Appliances:" + node.Attributes["hostname"].Value;
                    Application.DoEvents();
                    TreeNode childNode = new TreeNode();
                    string cId = node.Attributes["id"].Value;
                    childNode.Text = node.Attributes["hostname"].Value;
                    childNode.Name = cId;
                    childNode.Tag = xPath + "[@id='" + cId + "']";

                    // The appliance that produced the file gets icon 24, the server--arrow image;
                    // the others keep the tree's default 25.
                    if (cId == nodeId) { childNode.SelectedImageIndex = childNode.ImageIndex = 24; }
                    // Nodes are found again by key: the Appliances node's key is the co_nodes id
                    // and each appliance's key is its own id. The nested Nodes[...] lookups depend
                    // on those names.
                    treeViewConfiguration.Nodes[nodeId].Nodes.Add(childNode);

                    //globalConfiguration_settings
                    foreach (XmlNode childchildnode in node.SelectNodes("globalConfiguration"))
                    {
                        TreeNode childchildNode = new TreeNode();
                        string targetId = childchildnode.Attributes["targetId"].Value;
                        childchildNode.Text = childchildnode.Attributes["name"].Value;
                        childchildNode.Name = targetId;
                        childchildNode.Tag = xPath + "[@id='" + cId + "']/globalConfiguration[@targetId='" + targetId + "']";
                        childchildNode.SelectedImageIndex = childchildNode.ImageIndex = 9;
                        treeViewConfiguration.Nodes[nodeId].Nodes[cId].Nodes.Add(childchildNode);
                    }
                }
                toolStripStatusLabel1.Text = "Appliances:Done";
                Application.DoEvents();
            }
        }
        private void addTreeViewRuleGroups(TreeView treeViewControl, TreeNode parent, string xPath, string type)
        {
            // Recursively adds one tree node per element matching xPath and, when enabled in
            // settings, the element's rules, then descends into its ruleGroups/ruleGroup children.
            // The node key is the id attribute or, without one, the name. The tag is the element's
            // XPath with an @id predicate, which TransformOutput and the exports resolve later.
            toolStripStatusLabel1.Text = "Rules:" + type;
            Application.DoEvents();
            if (ruleLibraryXml.SelectNodes(xPath) == null) { return; }
            foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
            {
                string id_name = node.Attributes["name"].Value;
                toolStripStatusLabel1.Text = "Rules:" + type + ":" + id_name;
                Application.DoEvents();
                if (node.Attributes["id"] != null)
                {
                    id_name = node.Attributes["id"].Value;
                }
                // Disabled elements are left out entirely unless the setting to show them is on.
                if (Properties.Settings.Default.showDisabledInTree || node.Attributes["enabled"] == null || node.Attributes["enabled"].Value != "false")
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Text = node.Attributes["name"].Value;
                    string evalReq = node.Attributes["evalReq"] != null ? node.Attributes["evalReq"].Value : "";
                    string evalResp = node.Attributes["evalResp"] != null ? node.Attributes["evalResp"].Value : "";
                    string evalEmbed = node.Attributes["evalEmbed"] != null ? node.Attributes["evalEmbed"].Value : "";
                    string firedReq = node.Attributes["firedReq"] != null ? node.Attributes["firedReq"].Value : "";
                    string firedResp = node.Attributes["firedResp"] != null ? node.Attributes["firedResp"].Value : "";
                    string firedEmbed = node.Attributes["firedEmbed"] != null ? node.Attributes["firedEmbed"].Value : "";
                    // Count attributes from addRuleCounts are appended to the label. Name Foo with
                    // evalReq 10, firedReq 2 and evalResp 5 becomes Foo [10(2)/5].
                    if (!string.IsNullOrEmpty(evalReq) || !string.IsNullOrEmpty(firedReq)) //only do these modifications when these attributes appear
                    {
                        childNode.Text = childNode.Text + " [" + evalReq;
                        childNode.Text += !string.IsNullOrEmpty(firedReq) ? "(" + firedReq + ")" : "";
                        childNode.Text += !string.IsNullOrEmpty(evalResp) ? "/" + evalResp : "";
                        childNode.Text += !string.IsNullOrEmpty(firedResp) ? "(" + firedResp + ")" : "";
                        childNode.Text += !string.IsNullOrEmpty(evalEmbed) ? "/" + evalEmbed : "";
                        childNode.Text += !string.IsNullOrEmpty(firedEmbed) ? "(" + firedEmbed + ")" : "";
                        childNode.Text += "]";
                    }
                    childNode.ToolTipText = "0";
                    childNode.Name = id_name;
                    childNode.Tag = xPath + "[@id='" + id_name + "']";

                    int imageIndex = 0;
                    if (type == "logHandler") { imageIndex = 2; }
                    if (type == "errorHandler") { imageIndex = 4; }
                    if (type == "userDefinedProperty") { imageIndex = 6; }
                    if (type == "com.scur.mainaction.continue") { imageIndex = 10; }
                    if (type == "com.scur.mainaction.block") { imageIndex = 12; }
                    if (type == "com.scur.mainaction.redirect") { imageIndex = 14; }
                    if (type == "com.scur.mainaction.authenticate") { imageIndex = 16; }
                    if (type == "com.scur.mainaction.stoprulegroup") { imageIndex = 18; }
                    if (type == "com.scur.mainaction.stopcycle") { imageIndex = 20; }
                    if (type == "com.scur.mainaction.remove") { imageIndex = 22; }

                    // Cloud and wizard markers override the type icon, and both together select
                    // icon 33.
                    if (node.Attributes["cloudSynced"] != null && node.Attributes["cloudSynced"].Value == "true") { imageIndex = 29; }
                    if (node["wizard"] != null) { imageIndex = 31; }
                    if (node.Attributes["cloudSynced"] != null && node.Attributes["cloudSynced"].Value == "true" && node["wizard"] != null) { imageIndex = 33; }
                    childNode.ImageIndex = childNode.SelectedImageIndex = imageIndex;
                    if (parent == null)
                    {
                        // Image list entries come in pairs with the disabled variant directly
                        // after the normal one, so incrementing the index switches to the disabled
                        // icon.
                        if (node.Attributes["enabled"] != null && node.Attributes["enabled"].Value == "false")
                        {
                            childNode.ForeColor = Color.Gray;
                            childNode.ImageIndex++; childNode.SelectedImageIndex++;
                        }
                        treeViewControl.Nodes.Add(childNode);
                        if (Properties.Settings.Default.showRulesInTree)
                        {
                            foreach (XmlNode rulenode in node.SelectNodes("rules/rule"))
                            {
                                addTreeViewRules(treeViewControl, treeViewControl.Nodes[childNode.Name], xPath + "[@id='" + id_name + "']/rules/rule", rulenode);
                            }
                        }
                        // Nested groups under a top-level element are added with type ruleGroup;
                        // deeper levels pass the caller's type along.
                        addTreeViewRuleGroups(treeViewControl, treeViewControl.Nodes[childNode.Name], xPath + "[@id='" + id_name + "']/ruleGroups/ruleGroup", "ruleGroup");
                    }
                    else
                    {
                        if (node.Attributes["enabled"] != null)
                        {
                            // Below the top level, an element is greyed when it is disabled or its
                            // parent is grey, but only if it has an enabled attribute at all.
                            if (node.Attributes["enabled"].Value == "false" || parent.ForeColor == Color.Gray)
                            {
                                childNode.ForeColor = Color.Gray;
                                childNode.ImageIndex++; childNode.SelectedImageIndex++;
                            }
                        }

                        parent.Nodes.Add(childNode);
                        if (Properties.Settings.Default.showRulesInTree)
                        {
                            foreach (XmlNode rulenode in node.SelectNodes("rules/rule"))
                            {
                                addTreeViewRules(treeViewControl, parent.Nodes[childNode.Name], xPath + "[@id='" + id_name + "']/rules/rule", rulenode);
                            }
                        }
                        addTreeViewRuleGroups(treeViewControl, parent.Nodes[childNode.Name], xPath + "[@id='" + id_name + "']/ruleGroups/ruleGroup", type);
                    }
                }
            }
        }
        private void addTreeViewRules(TreeView treeViewControl, TreeNode parent, string xPath, XmlNode ruleNode)
        {
            // Adds one node for a rule, with its icon chosen by the action id of its
            // actionContainer, so the rule must have that element. Labels, keys, tags and greying
            // follow the same rules as addTreeViewRuleGroups.
            string actionType = ruleNode["actionContainer"].Attributes["actionId"].Value;
            string id_name = ruleNode.Attributes["name"].Value;
            if (ruleNode.Attributes["id"] != null)
            {
                id_name = ruleNode.Attributes["id"].Value;
            }
            if (Properties.Settings.Default.showDisabledInTree || ruleNode.Attributes["enabled"] == null || ruleNode.Attributes["enabled"].Value != "false")
            {
                TreeNode childNode = new TreeNode();
                childNode.Text = ruleNode.Attributes["name"].Value;
                string evalReq = ruleNode.Attributes["evalReq"] != null ? ruleNode.Attributes["evalReq"].Value : "";
                string evalResp = ruleNode.Attributes["evalResp"] != null ? ruleNode.Attributes["evalResp"].Value : "";
                string evalEmbed = ruleNode.Attributes["evalEmbed"] != null ? ruleNode.Attributes["evalEmbed"].Value : "";
                string firedReq = ruleNode.Attributes["firedReq"] != null ? ruleNode.Attributes["firedReq"].Value : "";
                string firedResp = ruleNode.Attributes["firedResp"] != null ? ruleNode.Attributes["firedResp"].Value : "";
                string firedEmbed = ruleNode.Attributes["firedEmbed"] != null ? ruleNode.Attributes["firedEmbed"].Value : "";
                if (!string.IsNullOrEmpty(evalReq) || !string.IsNullOrEmpty(firedReq)) //only do these modifications when these attributes appear
                {
                    childNode.Text = childNode.Text + " [" + evalReq;
                    childNode.Text += !string.IsNullOrEmpty(firedReq) ? "(" + firedReq + ")" : "";
                    childNode.Text += !string.IsNullOrEmpty(evalResp) ? "/" + evalResp : "";
                    childNode.Text += !string.IsNullOrEmpty(firedResp) ? "(" + firedResp + ")" : "";
                    childNode.Text += !string.IsNullOrEmpty(evalEmbed) ? "/" + evalEmbed : "";
                    childNode.Text += !string.IsNullOrEmpty(firedEmbed) ? "(" + firedEmbed + ")" : "";
                    childNode.Text += "]";
                }
                childNode.ToolTipText = "0";
                childNode.Name = id_name;
                childNode.Tag = xPath + "[@id='" + id_name + "']";

                int imageIndex = 0;
                if (actionType == "com.scur.mainaction.continue") { imageIndex = 10; }
                if (actionType == "com.scur.mainaction.block") { imageIndex = 12; }
                if (actionType == "com.scur.mainaction.redirect") { imageIndex = 14; }
                if (actionType == "com.scur.mainaction.authenticate") { imageIndex = 16; }
                if (actionType == "com.scur.mainaction.stoprulegroup") { imageIndex = 18; }
                if (actionType == "com.scur.mainaction.stopcycle") { imageIndex = 20; }
                if (actionType == "com.scur.mainaction.remove") { imageIndex = 22; }
                childNode.ImageIndex = childNode.SelectedImageIndex = imageIndex;
                if (ruleNode.Attributes["enabled"] != null)
                {
                    if (ruleNode.Attributes["enabled"].Value == "false" || parent.ForeColor == Color.Gray)
                    {
                        childNode.ForeColor = Color.Gray;
                        childNode.ImageIndex++; childNode.SelectedImageIndex++;
                    }
                }
                parent.Nodes.Add(childNode);
            }
        }

        private void addTreeViewAccounts()
        {
            // Builds administrator and role nodes, with one child per admin login or role name,
            // and sorts them. It then adds the authentication node, whose label and icon show
            // whether external authentication is tried first.
            if (ruleLibraryXml.DocumentElement == null || ruleLibraryXml.DocumentElement["accounts"] == null)
            {
                treeViewAccounts.Nodes.Clear();
                treeViewAccounts.Nodes.Add("No data to display");
                treeViewAccounts.Enabled = false;
            }
            else
            {
                string xPath;

                xPath = "/libraryContent/accounts/administration";
                if (ruleLibraryXml.SelectNodes(xPath) != null)
                {
                    TreeNode myNode = new TreeNode();
                    myNode.Text = "Administrator Accounts";
                    myNode.Name = "administration";
                    myNode.Tag = xPath;
                    myNode.SelectedImageIndex = myNode.ImageIndex = 27;

                    xPath = "/libraryContent/accounts/administration/admin";
                    foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = node["login"].InnerText;
                        childNode.Name = node.Attributes["id"].Value;
                        childNode.Tag = xPath + "[@id='" + childNode.Name + "']";
                        childNode.SelectedImageIndex = childNode.ImageIndex = 27;
                        myNode.Nodes.Add(childNode);
                    }
                    treeViewAccounts.Nodes.Add(myNode);
                }

                xPath = "/libraryContent/accounts/adminRoles";
                if (ruleLibraryXml.SelectNodes(xPath) != null)
                {
                    TreeNode adminRolesNode = new TreeNode();
                    adminRolesNode.Text = "Roles";
                    adminRolesNode.Name = "adminRoles";
                    adminRolesNode.Tag = xPath;
                    adminRolesNode.SelectedImageIndex = adminRolesNode.ImageIndex = 28;

                    xPath = "/libraryContent/accounts/adminRoles/adminRole";
                    foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = node["name"].InnerText;
                        childNode.Name = node.Attributes["id"].Value;
                        childNode.Tag = xPath + "[@id='" + childNode.Name + "']";
                        childNode.SelectedImageIndex = childNode.ImageIndex = 28;
                        adminRolesNode.Nodes.Add(childNode);
                    }
                    treeViewAccounts.Nodes.Add(adminRolesNode);
                }
                // Sorting happens before the authentication node is added, and that node's label
                // starts with a space.
                treeViewAccounts.Sort();
                xPath = "/libraryContent/accounts/com.scur.k.shared.data.AdminAuthContainer";
                if (ruleLibraryXml.SelectNodes(xPath) != null)
                {
                    TreeNode adminAuthNode = new TreeNode();
                    adminAuthNode.Text = " Authentication (local)";
                    adminAuthNode.SelectedImageIndex = adminAuthNode.ImageIndex = 17;
                    adminAuthNode.Name = "com.scur.k.shared.data.AdminAuthContainer";
                    adminAuthNode.Tag = xPath;
                    if (ruleLibraryXml.SelectSingleNode(xPath) != null &&
                        ruleLibraryXml.SelectSingleNode(xPath + "/authWithExternalServerFirst")?.InnerText == "true")
                    {
                        adminAuthNode.Text = " Authentication (external)";
                        adminAuthNode.SelectedImageIndex = adminAuthNode.ImageIndex = 16;
                    }
                    treeViewAccounts.Nodes.Add(adminAuthNode);
                }
                toolStripStatusLabel1.Text = "Accounts:Done";
                Application.DoEvents();
            }
        }

        private void addRuleCounts()
        {
            // Reads one or more rule logs, plain or gzip, and counts per rule id how often it was
            // evaluated and fired, then writes the counts as attributes on the library elements
            // with the same id. Despite their names, requestList holds the evaluated counts and
            // responseList the fired counts.
            string evaluatedRulesString = "";
            string firedRulesString = "";
            List<RuleCount> requestList = new List<RuleCount>();
            List<RuleCount> responseList = new List<RuleCount>();

            uint exceptionCount = 0;

            long lineCount = 0;
            foreach (string file in openFileDialog1.FileNames)
            {
                if (file.EndsWith("log") || file.EndsWith("log.gz"))
                {

                    toolStripStatusLabel1.Text = Path.GetFileName(file) + ": lines:" + "0" + " errors:" + exceptionCount;
                    Application.DoEvents();

                    //read rules.log
                    using (TextFieldParser parser = file.EndsWith(".gz") ? new TextFieldParser(new GZipStream(File.OpenRead(file), CompressionMode.Decompress)) : new TextFieldParser(file))
                    {
                        // Fields are split on spaces, with quoted fields kept whole and
                        // surrounding whitespace trimmed.
                        parser.Delimiters = new string[] { " " };
                        parser.HasFieldsEnclosedInQuotes = true;
                        parser.TextFieldType = FieldType.Delimited;
                        parser.TrimWhiteSpace = true;

                        int evaluatedRulesColumn = -1;
                        int firedRulesColumn = -1;
                        while (!parser.EndOfData)
                        {
                            lineCount++;
                            try
                            {
                                if ((parser.LineNumber % 1000) == 0) { toolStripStatusLabel1.Text = Path.GetFileName(file) + ": lines:" + parser.LineNumber + " errors:" + exceptionCount; Application.DoEvents(); }
                                string[] fields = parser.ReadFields();
                                // Header lines start with #. The last header field containing
                                // fired or evaluated sets the column read from later lines, so
                                // logs with different column layouts work as long as they carry a
                                // header.
                                if (fields[0].StartsWith("#"))
                                {
                                    for (int i = 0; i < fields.Length; i++)
                                    {
                                        if (fields[i].ToLower().Contains("fired")) { firedRulesColumn = i; }
                                        if (fields[i].ToLower().Contains("evaluated")) { evaluatedRulesColumn = i; }
                                    }
                                    continue;
                                }
                                //Columns seem to be variable depending on configuration. Need to test for column location which may be the most accurate way to accomplish this.
                                if (firedRulesColumn < 0 && evaluatedRulesColumn < 0) { MessageBox.Show("can't find firedRulesColumn or evaluatedRulesColumn"); return; }
                                // A column that was not found is treated as empty for every line.
                                evaluatedRulesString = evaluatedRulesColumn >= 0 ? fields[evaluatedRulesColumn] : "";
                                firedRulesString = firedRulesColumn >= 0 ? fields[firedRulesColumn] : "";


                                //processing evaluatedRules
                                string prevKey = "";
                                bool isReq = false;
                                bool isResp = false;
                                bool isEmbed = false;
                                if (!string.IsNullOrEmpty(evaluatedRulesString))
                                {
                                    // Within one field, ids are split on |, comma and space. The
                                    // first id becomes prevKey and counts in the request phase;
                                    // each reappearance of that id advances to response and then
                                    // embedded. Example: r1|r2|r1|r3|r1|r4 counts r1 and r2 as
                                    // request, r1 and r3 as response, and r1 and r4 as embedded.
                                    foreach (string ruleId in evaluatedRulesString.Split(new string[] { "|", ",", " " }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        if (prevKey.Equals(ruleId))
                                        {
                                            if (isResp)
                                            {
                                                isResp = false; isEmbed = true;
                                            }
                                            if (isReq)
                                            {
                                                isReq = false; isResp = true;
                                            }
                                        }
                                        if (string.IsNullOrEmpty(prevKey)) { prevKey = ruleId; isReq = true; }

                                        // Linear search by id. A new id gets a fresh record with
                                        // only the current phase counted once.
                                        RuleCount ct = requestList.Find(i => i.Id == ruleId);
                                        if (ct == null)
                                        {
                                            RuleCount newRuleCount = new RuleCount();
                                            newRuleCount.Id = ruleId;
                                            if (isReq) { newRuleCount.Request = newRuleCount.Request + 1; }
                                            if (isResp) { newRuleCount.Response = newRuleCount.Response + 1; }
                                            if (isEmbed) { newRuleCount.Embedded = newRuleCount.Embedded + 1; }
                                            requestList.Add(newRuleCount);
                                            continue;
                                        }
                                        else
                                        {
                                            if (isReq) { ct.Request = ct.Request + 1; }
                                            if (isResp) { ct.Response = ct.Response + 1; }
                                            if (isEmbed) { ct.Embedded = ct.Embedded + 1; }
                                        }
                                    }
                                    prevKey = ""; isEmbed = isResp = isEmbed = false;
                                }

                                //processing firedRules
                                if (!string.IsNullOrEmpty(firedRulesString))
                                {
                                    // The fired column uses the same phase logic, counted into
                                    // responseList.
                                    foreach (string ruleId in firedRulesString.Split(new string[] { "|", ",", " " }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        if (prevKey.Equals(ruleId))
                                        {
                                            if (isResp)
                                            {
                                                isResp = false; isEmbed = true;
                                            }
                                            if (isReq)
                                            {
                                                isReq = false; isResp = true;
                                            }
                                        }
                                        if (string.IsNullOrEmpty(prevKey)) { prevKey = ruleId; isReq = true; }

                                        RuleCount ct = responseList.Find(i => i.Id == ruleId);
                                        if (ct == null)
                                        {
                                            RuleCount newRuleCount = new RuleCount();
                                            newRuleCount.Id = ruleId;
                                            if (isReq) { newRuleCount.Request = newRuleCount.Request + 1; }
                                            if (isResp) { newRuleCount.Response = newRuleCount.Response + 1; }
                                            if (isEmbed) { newRuleCount.Embedded = newRuleCount.Embedded + 1; }
                                            responseList.Add(newRuleCount);
                                            continue;
                                        }
                                        else
                                        {
                                            if (isReq) { ct.Request = ct.Request + 1; }
                                            if (isResp) { ct.Response = ct.Response + 1; }
                                            if (isEmbed) { ct.Embedded = ct.Embedded + 1; }
                                        }
                                    }
                                    prevKey = ""; isEmbed = isResp = isEmbed = false;
                                }
                            }
                            catch
                            {
                                // A line that fails to parse is counted as an error and skipped;
                                // processing continues with the next line.
                                exceptionCount++;
                                toolStripStatusLabel1.Text = Path.GetFileName(file) + ": line:" + parser.LineNumber + " errors:" + exceptionCount;
                                Application.DoEvents();
                            }
                        }
                    }
                }
                toolStripStatusLabel1.Text = Path.GetFileName(file) + ": lines:" + lineCount + " errors:" + exceptionCount;
                Application.DoEvents();
            }

            //check if directing gwrs.xml Request and Response. if not then Count as Both.
            foreach (RuleCount ct in requestList)
            {
                // The id is matched anywhere in the library. Attributes are added only when
                // absent, so importing another log after counts exist leaves the existing counts
                // unchanged.
                string nodeId = "//*[@id='" + ct.Id + "']";
                XmlNode ruleLibraryNode = ruleLibraryXml.SelectSingleNode(nodeId);
                if (ruleLibraryNode != null)
                {
                    // Inside error and log handlers all three phases are summed into evalReq: 3
                    // request, 2 response and 1 embedded give 6.
                    if (ruleLibraryNode.SelectSingleNode("ancestor-or-self::errorHandler") != null || ruleLibraryNode.SelectSingleNode("ancestor-or-self::logHandler") != null)
                    {
                        //Logs and Errors have no performance data
                        if (ruleLibraryNode.Attributes["evalReq"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("evalReq");
                            xAttrib.Value = (ct.Request + ct.Response + ct.Embedded).ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                    }
                    else
                    {
                        if (ruleLibraryNode.Attributes["evalReq"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("evalReq");
                            xAttrib.Value = ct.Request.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                        if (ruleLibraryNode.Attributes["evalResp"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("evalResp");
                            xAttrib.Value = ct.Response.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                        if (ruleLibraryNode.Attributes["evalEmbed"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("evalEmbed");
                            xAttrib.Value = ct.Embedded.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                    }
                }
            }
            foreach (RuleCount ct in responseList)
            {
                // Fired counts follow the same rules, written to the fired attributes.
                string nodeId = "//*[@id='" + ct.Id + "']";
                XmlNode ruleLibraryNode = ruleLibraryXml.SelectSingleNode(nodeId);
                if (ruleLibraryNode != null)
                {
                    if (ruleLibraryNode.SelectSingleNode("ancestor-or-self::errorHandler") != null || ruleLibraryNode.SelectSingleNode("ancestor-or-self::logHandler") != null)
                    {
                        //Logs and Errors have no performance data
                        if (ruleLibraryNode.Attributes["firedReq"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("firedReq");
                            xAttrib.Value = (ct.Request + ct.Response + ct.Embedded).ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                    }
                    else
                    {
                        if (ruleLibraryNode.Attributes["firedReq"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("firedReq");
                            xAttrib.Value = ct.Request.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                        if (ruleLibraryNode.Attributes["firedResp"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("firedResp");
                            xAttrib.Value = ct.Response.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                        if (ruleLibraryNode.Attributes["firedEmbed"] == null)
                        {
                            XmlAttribute xAttrib = ruleLibraryXml.CreateAttribute("firedEmbed");
                            xAttrib.Value = ct.Embedded.ToString();
                            ruleLibraryNode.Attributes.Append(xAttrib);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-rule tally for one log column. Request, Response and Embedded count how often the id
        /// appeared in each phase of a line.
        /// </summary>
        class RuleCount
        {
            public string Id { get; set; }
            public long Request { get; set; }
            public long Response { get; set; }
            public long Embedded { get; set; }
        }

        private void addTreeViewLists()
        {
            // Groups lists three levels deep: category, then type labelled by sortId, then the
            // list itself. The category starts as system or custom from systemList, is overridden
            // by Subscribed when feature contains maintained, and by Hybrid when webHybrid
            // contains true. For example, a system list with a MAINTAINED feature lands under
            // Subscribed Lists. Each category and type node's tag selects all the lists it groups.
            string xPath = "/libraryContent/lists/entry/list";
            foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
            {
                // systemList, id, name, typeId and sortId must be present; sortLists adds sortId
                // before this runs.
                string systemList = node.Attributes["systemList"].Value.ToLower();
                string feature = node.Attributes["feature"] == null ? "" : node.Attributes["feature"].Value.ToLower();
                string webHybrid = node.Attributes["webHybrid"] == null ? "" : node.Attributes["webHybrid"].Value.ToLower();
                string listId = node.Attributes["id"].Value;
                string listName = node.Attributes["name"].Value;
                string typeId = node.Attributes["typeId"].Value;
                string sortId = node.Attributes["sortId"].Value;
                string siteType = null;
                string siteTypeId = "";

                toolStripStatusLabel1.Text = "Lists:" + sortId + ":" + listName;
                Application.DoEvents();

                TreeNode sitetypeNode = new TreeNode();
                if (systemList.Equals("true")) { siteTypeId = siteType = "System Lists"; sitetypeNode.ImageIndex = sitetypeNode.SelectedImageIndex = 8; sitetypeNode.Tag = "/libraryContent/lists/entry/list[@systemList='" + systemList + "']"; }
                else { siteTypeId = siteType = "Custom Lists"; sitetypeNode.ImageIndex = sitetypeNode.SelectedImageIndex = 7; sitetypeNode.Tag = "/libraryContent/lists/entry/list[@systemList='" + systemList + "' and not(contains(@feature,'MAINTAINED')) and not(@webHybrid='true')]"; }

                if (feature.Contains("maintained")) { siteTypeId = siteType = "Subscribed Lists"; sitetypeNode.ImageIndex = sitetypeNode.SelectedImageIndex = 8; sitetypeNode.Tag = "/libraryContent/lists/entry/list[contains(@feature,'MAINTAINED')]"; }
                if (webHybrid.Contains("true")) { siteTypeId = siteType = "Hybrid Lists"; sitetypeNode.ImageIndex = sitetypeNode.SelectedImageIndex = 8; sitetypeNode.Tag = "/libraryContent/lists/entry/list[@webHybrid='" + webHybrid + "']"; }

                // Nodes are keyed by category name and typeId, so the first list of each kind
                // creates the group node and later lists reuse it.
                if (treeViewLists.Nodes[siteTypeId] == null)
                {
                    sitetypeNode.Name = siteTypeId;
                    sitetypeNode.Text = siteType;
                    treeViewLists.Nodes.Add(sitetypeNode);

                }

                TreeNode iptypeNode = new TreeNode();
                if (treeViewLists.Nodes[siteTypeId].Nodes[typeId] == null)
                {
                    iptypeNode.Name = typeId;
                    iptypeNode.Text = sortId;
                    if (systemList.Equals("true")) { iptypeNode.Tag = "/libraryContent/lists/entry/list[@typeId='" + typeId + "' and @systemList='" + systemList + "']"; }
                    else { iptypeNode.Tag = "/libraryContent/lists/entry/list[@typeId='" + typeId + "' and @systemList='" + systemList + "' and not(contains(@feature,'MAINTAINED')) and not(@webHybrid='true')]"; }
                    if (feature.Contains("maintained")) { iptypeNode.Tag = "/libraryContent/lists/entry/list[@typeId='" + typeId + "' and contains(@feature,'MAINTAINED')]"; }
                    if (webHybrid.Contains("true")) { iptypeNode.Tag = "/libraryContent/lists/entry/list[@typeId='" + typeId + "' and @webHybrid='" + webHybrid + "']"; }
                    iptypeNode.ImageIndex = iptypeNode.SelectedImageIndex = treeViewLists.Nodes[siteTypeId].ImageIndex;
                    treeViewLists.Nodes[siteTypeId].Nodes.Add(iptypeNode);


                }

                TreeNode childNode = new TreeNode();
                childNode.Name = listId;
                childNode.Text = listName;
                // The feature text also adds a maintenance note to the list's label.
                if (feature.Contains("mcafee")) { childNode.Text += " (McAfee Maintained)"; }
                if (feature.Contains("customer")) { childNode.Text += " (Customer Maintained)"; }
                childNode.Tag = "/libraryContent/lists/entry/list[@id='" + listId + "']";
                // The icon follows the type node, which copied its icon from the category.
                childNode.ImageIndex = childNode.SelectedImageIndex = treeViewLists.Nodes[siteTypeId].Nodes[typeId].ImageIndex;
                treeViewLists.Nodes[siteTypeId].Nodes[typeId].Nodes.Add(childNode);
            }
        }

        private void addTreeViewSettings()
        {
            // Groups configurations by the part of targetId before its last dot, folding every
            // engine prefix into one Engines group. com.scur.engine.a.b gives com.scur.engine.a
            // and then com.scur.engine; com.scur.mainaction.block gives com.scur.mainaction, shown
            // as Actions. Other prefixes get a group with no text. The second level is keyed by
            // targetId and labelled with sortId.
            string xPath = "/libraryContent/configurations/configuration";
            foreach (XmlNode node in ruleLibraryXml.SelectNodes(xPath))
            {
                string id = node.Attributes["id"].Value;
                string configurationName = node.Attributes["name"].Value;
                string targetId = node.Attributes["targetId"].Value;
                string sortId = node.Attributes["sortId"].Value;
                string sType = null;
                string sTypeId = null;
                toolStripStatusLabel1.Text = "Settings:" + sortId + ":" + configurationName;
                Application.DoEvents();

                TreeNode stypeNode = new TreeNode();
                sType = targetId.Substring(0, targetId.LastIndexOf('.'));
                if (sType == "com.scur.mainaction") { sTypeId = "Actions"; }
                if (sType.StartsWith("com.scur.engine")) { sType = "com.scur.engine"; sTypeId = "Engines"; }
                if (treeViewSettings.Nodes[sType] == null)
                {
                    stypeNode.Name = sType;
                    stypeNode.Text = sTypeId;
                    stypeNode.Tag = xPath + "[starts-with(@targetId,'" + sType + "')]";
                    stypeNode.ImageIndex = stypeNode.SelectedImageIndex = 9;
                    treeViewSettings.Nodes.Add(stypeNode);

                }

                TreeNode configTypeNode = new TreeNode();
                if (treeViewSettings.Nodes[sType].Nodes[targetId] == null)
                {
                    configTypeNode.Name = targetId;
                    configTypeNode.Text = sortId;
                    configTypeNode.Tag = xPath + "[@targetId='" + targetId + "']";
                    configTypeNode.ImageIndex = configTypeNode.SelectedImageIndex = 9;
                    // Authenticate, block and redirect settings get their action icons; their
                    // children copy that icon.
                    if (targetId.ToLower().StartsWith("com.scur.mainaction.authenticate")) { configTypeNode.ImageIndex = configTypeNode.SelectedImageIndex = 16; }
                    if (targetId.ToLower().StartsWith("com.scur.mainaction.block")) { configTypeNode.ImageIndex = configTypeNode.SelectedImageIndex = 12; }
                    if (targetId.ToLower().StartsWith("com.scur.mainaction.redirect")) { configTypeNode.ImageIndex = configTypeNode.SelectedImageIndex = 14; }
                    treeViewSettings.Nodes[sType].Nodes.Add(configTypeNode);

                }

                TreeNode childNode = new TreeNode();
                childNode.Name = id;
                childNode.Text = configurationName;
                childNode.Tag = xPath + "[@id='" + id + "']";
                childNode.ImageIndex = childNode.SelectedImageIndex = treeViewSettings.Nodes[sType].Nodes[targetId].ImageIndex;
                treeViewSettings.Nodes[sType].Nodes[targetId].Nodes.Add(childNode);
            }
        }

        private void extractBackup()
        {
            // Writes every stored file into the chosen folder under its stored name and remembers
            // the folder in settings for the next extraction.
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.lastExportFolder;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string exportPath = folderBrowserDialog1.SelectedPath;
                // basePath ends with a separator, so the prefix test cannot match a sibling folder
                // such as export2 when the chosen folder is export. Names whose full path resolves
                // outside the chosen folder, such as ../x, are skipped.
                string basePath = Path.GetFullPath(exportPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (XmlNode node in backupXml.SelectNodes("/co_backup_definition/co_backup_file"))
                {
                    string name = node.Attributes["name"].Value;
                    string path = Path.GetFullPath(Path.Combine(exportPath, name));
                    if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) { continue; }
                    string dir = Path.GetDirectoryName(path);
                    toolStripStatusLabel1.Text = "Extracting:" + path;
                    Application.DoEvents();

                    byte[] buffer = Convert.FromBase64String(node.InnerText);
                    if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
                    File.WriteAllBytes(path, buffer);
                }
                toolStripStatusLabel1.Text = "Extracting:Done";
                Application.DoEvents();
                Properties.Settings.Default.lastExportFolder = folderBrowserDialog1.SelectedPath;
            }
        }

        private void TransformOutput(string Id)
        {
            // Renders with an empty tag, letting the current tab pick its default section.
            TransformOutput(Id, "");
        }

        private void TransformOutput(string Id, string Tag)
        {
            // Renders the nodes selected by Tag through the stylesheet into the browser and shows
            // the snapshot's matching XML in the Xml tab. An empty Tag is replaced by the current
            // section's default, and a Tag matching nothing returns without changing the display.
            // Errors are shown in a message box.
            try
            {
                if (Tag == "" && tabControl1.SelectedTab.Text == "Rule Sets")
                {
                    if (Tag == "" && radioRuleSets.Checked) { Tag = "/libraryContent/ruleGroup"; }
                    if (Tag == "" && radioErrorHandlers.Checked) { Tag = "/libraryContent/errorHandlers"; }
                    if (Tag == "" && radioLogHandlers.Checked) { Tag = "/libraryContent/logHandlers"; }
                    if (Tag == "" && radioUserDefinedProperties.Checked) { Tag = "/libraryContent/userDefinedPropertys"; }
                }
                if (Tag == "" && tabControl1.SelectedTab.Text == "Lists") { Tag = "/libraryContent/lists/entry/list"; }
                if (Tag == "" && tabControl1.SelectedTab.Text == "Settings") { Tag = "/libraryContent/configurations"; }
                if (Tag == "" && tabControl1.SelectedTab.Text == "Configuration") { Tag = "/libraryContent/co_nodes"; }

                if (ruleLibraryXml.SelectSingleNode(Tag) == null) { return; } //Tag matched nothing, why transform anything

                MemoryStream xmlStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(ruleLibraryXml.OuterXml)); // had an issue with some config names containing & and ':' which would cause an immediate failure here if xml.load was used so I adjusted to provide a string instead
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Whitespace is kept in the reparsed copy that the stylesheet reads as its main
                // input.
                readerSettings.IgnoreWhitespace = false;
                XmlReader reader = XmlReader.Create(xmlStream, readerSettings);

                XmlUrlResolver res = new XmlUrlResolver();
                res.Credentials = CredentialCache.DefaultCredentials;

                toolStripStatusLabel1.Text = "Transforming:Please Wait...";
                DateTime beginT = DateTime.Now;

                Application.DoEvents();

                XPathNavigator nav = ruleLibraryXml.CreateNavigator();
                XsltArgumentList xslArg = new XsltArgumentList();
                // The stylesheet receives the selected nodes as a node-set taken from
                // ruleLibraryXml itself, while its main input is the reparsed copy. Tag, Id and
                // the two display settings are passed as strings, the settings as true or false.
                xslArg.AddParam("XPath", "", nav.Select(Tag));
                xslArg.AddParam("Tag", "", Tag);
                xslArg.AddParam("Id", "", Id);
                xslArg.AddParam("Title", "", "Title");
                xslArg.AddParam("showDetails", "", Properties.Settings.Default.showDetailsInOutput.ToString().ToLower());
                xslArg.AddParam("showDisabled", "", Properties.Settings.Default.showDisabledInOutput.ToString().ToLower());

                XslCompiledTransform MakeTransform = new XslCompiledTransform();
                // The stylesheet document is compiled on every call but read from disk only at
                // startup.
                MakeTransform.Load(xslTransformXml, XsltSettings.TrustedXslt, new XmlUrlResolver());

                string o = "";

                using (StringWriter sw = new StringWriter())
                {
                    MakeTransform.Transform(reader, xslArg, sw);
                    o = sw.ToString();
                }

                textBoxXml.Text = "";
                // The Xml tab shows originalRuleLibraryXml, so it lacks sortId attributes,
                // expanded inline lists, certificate summaries and rule counts. The same Tag works
                // there because both documents share their paths.
                textBoxXml.Text = Xml2Text(originalRuleLibraryXml.SelectNodes(Tag));

                webBrowser1.DocumentText = "";
                webBrowser1.DocumentText = o;

                toolStripStatusLabel1.Text = "Transforming:Done:" + (DateTime.Now - beginT).ToString();
                Application.DoEvents();
            }
            catch (Exception te)
            {
                MessageBox.Show("Error Occurred: \r\n" + te.Message);
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Collects a name, version, description and target file for an export. The dialog returns OK only
 * after a file name is entered, and a bare name is resolved against lastPath.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class exportForm : Form
    {
        public string lastPath = "";

        public exportForm()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = lastPath;
            saveFileDialog1.FileName = Path.GetFileName(textBoxFileName.Text);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = saveFileDialog1.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty file name leaves the dialog open, since buttonOK has no preset
            // DialogResult.
            if (string.IsNullOrEmpty(textBoxFileName.Text)) { return; }
            if (string.IsNullOrEmpty(Path.GetDirectoryName(textBoxFileName.Text)))
            {
                // For example, "rules.xml" with lastPath "C:\export" becomes
                // "C:\export\rules.xml".
                textBoxFileName.Text = Path.Combine(lastPath, textBoxFileName.Text);
            }
            DialogResult = DialogResult.OK;
        }
    }
}

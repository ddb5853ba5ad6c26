/*
 * Edits four display switches kept in the application settings. The constructor copies each stored
 * value into its check box. Only the OK handler writes the boxes back, so a change reaches the
 * settings only when that handler runs.
 */
using System;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class optionsForm : Form
    {
        public optionsForm()
        {
            InitializeComponent();
            checkBoxShowDisabledInTree.Checked = Properties.Settings.Default.showDisabledInTree;
            checkBoxShowRulesInTree.Checked = Properties.Settings.Default.showRulesInTree;
            checkBoxShowDetailsInOutput.Checked = Properties.Settings.Default.showDetailsInOutput;
            checkBoxShowDisabledInOutput.Checked = Properties.Settings.Default.showDisabledInOutput;
        }

        /// <summary>
        /// Writes back the same four pairs, in the same order the constructor reads them, so a
        /// switch added to one method must also be added to the other.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.showDisabledInTree = checkBoxShowDisabledInTree.Checked;
            Properties.Settings.Default.showRulesInTree = checkBoxShowRulesInTree.Checked;
            Properties.Settings.Default.showDetailsInOutput = checkBoxShowDetailsInOutput.Checked;
            Properties.Settings.Default.showDisabledInOutput = checkBoxShowDisabledInOutput.Checked;
        }
    }
}

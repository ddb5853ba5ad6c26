/*
 * Lets the user pick export items from a list in which every item starts checked. The caller sets
 * appliance_text and configExportList before showing the dialog, and reads configExportList back
 * after OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class configExport : Form
    {
        public string appliance_text = "";
        public ArrayList configExportList = new ArrayList();

        public configExport()
        {
            InitializeComponent();
        }

        private void configExport_Load(object sender, EventArgs e)
        {
            this.Text = "Export to config.zip - " + appliance_text;
            foreach (exportItem item in configExportList)
            {
                checkedListBoxConfig.Items.Add(item, true);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Replaces the caller's list rather than editing it, and keeps only the checked items
            // in list order.
            configExportList = new ArrayList(checkedListBoxConfig.CheckedItems);
        }
    }
}

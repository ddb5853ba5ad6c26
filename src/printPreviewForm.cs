/*
 * Lets the user tick which report parts to show and turns the ticks into one XPath union in
 * ruletree. The caller reads ruletree after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class printPreviewForm : Form
    {
        /// <summary>
        /// Empty until OK is clicked, and still empty after OK when no box is ticked, because
        /// string.Join of no parts gives an empty string.
        /// </summary>
        public string ruletree = "";

        public printPreviewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// the union XPath of the parts chosen; each check box holds its part's XPath in its Tag
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> parts = new List<string>();
            foreach (Control control in this.Controls)
            {
                CheckBox part = control as CheckBox;
                if (part != null && part.Checked) { parts.Add(part.Tag.ToString()); }
            }
            // Parts join in the order of Controls, so ticking only Rule Sets and Lists gives
            // "/libraryContent/ruleGroup | /libraryContent/lists/entry/list".
            ruletree = string.Join(" | ", parts);
        }
    }
}

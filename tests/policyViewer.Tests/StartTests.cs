/*
 * Checks two start-up behaviours of the main form. The options dialog must change what the rule
 * set tree shows, and the choice must be saved to user settings. The About box must show the
 * product labels, and New must empty the tree and reset the title. Both tests answer their modal
 * dialogs through Dialogs before the form starts.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace policyViewer.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Sets the checkbox whose caption matches option and presses OK; it serves as the body of
        /// a queued optionsForm answer.
        /// </summary>
        static void Choose(Form dialog, string option, bool value)
        {
            Dialogs.Find<CheckBox>(dialog).First(c => c.Text == option).Checked = value;
            Dialogs.Find<Button>(dialog).First(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void OptionsChangeTheTreeAndAreKept()
        {
            try
            {
                using (Dialogs dialogs = new Dialogs().Answer<optionsForm>(o => Choose(o, "Show disabled rules in the tree", false)))
                using (policyViewerForm form = Viewer.Start())
                {
                    Viewer.Open(form, Viewer.Backup(), dialogs);
                    Assert.Contains("Old rule", Viewer.Texts(form, "treeViewRuleSets"));
                    Viewer.Click(form, "optionsToolStripMenuItem_Click");
                    Assert.DoesNotContain("Old rule", Viewer.Texts(form, "treeViewRuleSets"));
                    Assert.Contains("Block if host in list", Viewer.Texts(form, "treeViewRuleSets"));
                    form.Close();
                }
                // Reload discards the in-memory values and reads the saved settings, so the
                // assertion checks what was persisted and not just the live value.
                Properties.Settings.Default.Reload();
                Assert.False(Properties.Settings.Default.showDisabledInTree);
            }
            finally
            {
                // Restores and saves the default even on failure, because settings outlive the
                // test and the other tests expect disabled rules to be shown.
                Properties.Settings.Default.showDisabledInTree = true;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AboutShowsTheProductAndNewClearsTheTrees()
        {
            string[] about = null;
            using (Dialogs dialogs = new Dialogs().Answer<AboutBox>(a =>
            {
                about = Dialogs.Find<Label>(a).Select(l => l.Text).ToArray();
                // Setting DialogResult closes the About box; without it the dialog would stay open
                // until Dialogs cancelled it as unanswered.
                a.DialogResult = DialogResult.OK;
            }))
            using (policyViewerForm form = Viewer.Start(Viewer.Data("library.xml")))
            {
                Viewer.Click(form, "helpToolStripButton_Click");
                Assert.Equal(new[] { "MWG 7 Policy Viewer", "Version 1.0.0" }, about);
                Viewer.Click(form, "newToolStripButton_Click");
                Assert.Empty(Viewer.Texts(form, "treeViewRuleSets"));
                Assert.Equal("MWG 7 Policy Viewer", form.Text);
            }
        }
    }
}

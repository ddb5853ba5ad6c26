/*
 * Checks what selecting nodes and running the view commands put into textBoxXml and into the HTML
 * report, using the sample backup. Viewer.Html renders the nodes matched by an XPath. Its two
 * optional strings act as switches: as the assertions show, a first "true" drops disabled nodes
 * and a second "true" drops descriptions and ids.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace policyViewer.Tests
{
    public class HtmlViewTests
    {
        [Fact]
        public void SelectingANodeFillsTheViewsAndTheButtonsWork()
        {
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup());
                TreeView rules = Viewer.Tree(form, "treeViewRuleSets");
                // Selecting a node shows its XML in textBoxXml and enables the rule set export
                // command.
                rules.SelectedNode = Viewer.Find(form, "treeViewRuleSets", "Media");
                Assert.Contains("name=\"Block media types\"", Viewer.Get<TextBox>(form, "textBoxXml").Text);
                Assert.True(Viewer.Get<ToolStripMenuItem>(form, "exportRuleSetToolStripMenuItem").Enabled);

                // Expand all must open every node that has children; collapse is only checked on
                // the first root node.
                Viewer.Click(form, "toolStripRuleSetsExpandAll_Click");
                Assert.True(Viewer.All(rules.Nodes).Where(n => n.Nodes.Count > 0).All(n => n.IsExpanded));
                Viewer.Click(form, "toolStripRuleSetsCollapseExpandAll_Click");
                Assert.False(rules.Nodes[0].IsExpanded);

                // Tab 4 holds the accounts; display all must put every account's XML into
                // textBoxXml, so the second login, auditor, appears too.
                Viewer.Get<TabControl>(form, "tabControl1").SelectedIndex = 4;
                Viewer.Click(form, "toolStripAccountsDisplayAll_Click");
                Assert.Contains("<login>auditor</login>", Viewer.Get<TextBox>(form, "textBoxXml").Text);
            }
        }

        /// <summary>
        /// Each row gives an XPath followed by the texts that must appear in its HTML; params
        /// gathers every text after the XPath. For example, the R1 row checks that the rule's
        /// section names the property user-defined.blocked.
        /// </summary>
        [Theory]
        [InlineData("/libraryContent/ruleGroup[@id='RG1']", "Rule Set: Block list", "URL.Host is in list Blocked hosts", "<td>Block</td>", "Default block page", "Rule Set: Media", "MediaType.FromFileExtension is in list Blocked media")]
        [InlineData("/libraryContent/errorHandlers", "Error Handler: Monitoring", "Block on error", "Always")]
        [InlineData("/libraryContent/ruleGroup/rules/rule[@id='R1']", "Rule: Block if host in list", "user-defined.blocked")]
        [InlineData("/libraryContent/userDefinedPropertys", "User Defined Property: blocked", "com.scur.type.boolean")]
        [InlineData("/libraryContent/lists/entry/list[@id='L3']", "List: Allowed categories", "Type: Category", "<td>Education</td>", "from the subscription")]
        [InlineData("/libraryContent/configurations", "Settings: Default block page", "For: Block", "<td>message</td>", "Blocked by policy", "intranet.example", "Thumbprint:580FB3D85CBB87AFD4C3449EA026A050FA5AD048")]
        [InlineData("/libraryContent/co_nodes", "Cluster", "Central Management", "Appliance: mwg1.example", "Appliance: mwg2.example", "Settings: Proxies", "9090")]
        [InlineData("/libraryContent/accounts", "Administrator: admin", "Administrator: auditor", "Role: Super Administrator", "authWithExternalServerFirst")]
        public void EachKindOfNodeHasItsSection(string xpath, params string[] shown)
        {
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup());
                string html = Viewer.Html(form, xpath);
                foreach (string text in shown) { Assert.Contains(text, html); }
            }
        }

        [Fact]
        public void TheSwitchesHideDisabledNodesAndDetails()
        {
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup());
                string all = Viewer.Html(form, "/libraryContent/ruleGroup");
                Assert.Contains("Old rule", all);
                Assert.Contains("Blocks the hosts on the block list", all);
                Assert.Contains("[R1]", all);

                // With ("true", "false"), the disabled "Old rule" disappears while the [R1] id
                // stays. With ("false", "true"), "Old rule" returns, and both the description and
                // the id disappear.
                string enabled = Viewer.Html(form, "/libraryContent/ruleGroup", "true", "false");
                Assert.DoesNotContain("Old rule", enabled);
                Assert.Contains("[R1]", enabled);

                string plain = Viewer.Html(form, "/libraryContent/ruleGroup", "false", "true");
                Assert.Contains("Old rule", plain);
                Assert.DoesNotContain("Blocks the hosts on the block list", plain);
                Assert.DoesNotContain("[R1]", plain);
            }
        }

        [Fact]
        public void PolicyReportShowsTheChosenParts()
        {
            string ruletree = null;
            using (Dialogs dialogs = new Dialogs().Answer<printPreviewForm>(p =>
            {
                // Ticks only Rule Sets and Lists and unticks every other part, whatever their
                // defaults were.
                foreach (CheckBox part in Dialogs.Find<CheckBox>(p)) { part.Checked = part.Text == "Rule Sets" || part.Text == "Lists"; }
                Dialogs.Find<Button>(p).First(b => b.Text == "OK").PerformClick();
                // ruletree is copied inside the callback, after OK has set it, so the test can
                // check it once the dialog is gone.
                ruletree = p.ruletree;
            }))
            using (policyViewerForm form = Viewer.Start())
            {
                Viewer.Open(form, Viewer.Backup(), dialogs);
                Viewer.Click(form, "printPreviewToolStripButton_Click");
                Assert.Equal("/libraryContent/ruleGroup | /libraryContent/lists/entry/list", ruletree);
                string xml = Viewer.Get<TextBox>(form, "textBoxXml").Text;
                Assert.Contains("name=\"Block list\"", xml);
                Assert.Contains("name=\"Blocked hosts\"", xml);
                // Rendering the union shows both parts: the rule set "Allow list" and the list
                // "Blocked media" both appear in one report.
                string html = Viewer.Html(form, ruletree);
                Assert.Contains("Rule Set: Allow list", html);
                Assert.Contains("List: Blocked media", html);
                Assert.Empty(dialogs.Messages);
            }
        }
    }
}

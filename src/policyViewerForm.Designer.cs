namespace policyViewer {
    partial class policyViewerForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(policyViewerForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageRuleSets = new System.Windows.Forms.TabPage();
            this.treeViewRuleSets = new System.Windows.Forms.TreeView();
            this.imageListPolicy = new System.Windows.Forms.ImageList(this.components);
            this.treeViewLogHandlers = new System.Windows.Forms.TreeView();
            this.treeViewErrorHandlers = new System.Windows.Forms.TreeView();
            this.treeViewUserDefinedProperties = new System.Windows.Forms.TreeView();
            this.radioRuleSets = new System.Windows.Forms.RadioButton();
            this.radioLogHandlers = new System.Windows.Forms.RadioButton();
            this.radioErrorHandlers = new System.Windows.Forms.RadioButton();
            this.radioUserDefinedProperties = new System.Windows.Forms.RadioButton();
            this.toolStripRuleSets = new System.Windows.Forms.ToolStrip();
            this.toolStripRuleSetsExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripRuleSetsCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripRuleSetsDisplayAll = new System.Windows.Forms.ToolStripButton();
            this.tabPageLists = new System.Windows.Forms.TabPage();
            this.treeViewLists = new System.Windows.Forms.TreeView();
            this.contextMenuStripLists = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLists = new System.Windows.Forms.ToolStrip();
            this.toolStripListsExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripListsCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripListsDisplayAll = new System.Windows.Forms.ToolStripButton();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.treeViewSettings = new System.Windows.Forms.TreeView();
            this.toolStripSettings = new System.Windows.Forms.ToolStrip();
            this.toolStripSettingsExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSettingsCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSettingsDisplayAll = new System.Windows.Forms.ToolStripButton();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.treeViewConfiguration = new System.Windows.Forms.TreeView();
            this.contextMenuStripConfiguration = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToConfigzipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripConfiguration = new System.Windows.Forms.ToolStrip();
            this.toolStripConfigurationExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripConfigurationCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripConfigurationDisplayAll = new System.Windows.Forms.ToolStripButton();
            this.tabPageAccounts = new System.Windows.Forms.TabPage();
            this.treeViewAccounts = new System.Windows.Forms.TreeView();
            this.toolStripAccounts = new System.Windows.Forms.ToolStrip();
            this.toolStripAccountsExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripAccountsCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripAccountsDisplayAll = new System.Windows.Forms.ToolStripButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBoxXml = new System.Windows.Forms.TextBox();
            this.contextMenuStripRules = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportRuleSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRuleUsageLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.applianceImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.extractFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageRuleSets.SuspendLayout();
            this.toolStripRuleSets.SuspendLayout();
            this.tabPageLists.SuspendLayout();
            this.contextMenuStripLists.SuspendLayout();
            this.toolStripLists.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.toolStripSettings.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.contextMenuStripConfiguration.SuspendLayout();
            this.toolStripConfiguration.SuspendLayout();
            this.tabPageAccounts.SuspendLayout();
            this.toolStripAccounts.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.contextMenuStripRules.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 51);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1MinSize = 285;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer1.Size = new System.Drawing.Size(870, 527);
            this.splitContainer1.SplitterDistance = 285;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageRuleSets);
            this.tabControl1.Controls.Add(this.tabPageLists);
            this.tabControl1.Controls.Add(this.tabPageSettings);
            this.tabControl1.Controls.Add(this.tabPageConfiguration);
            this.tabControl1.Controls.Add(this.tabPageAccounts);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(285, 527);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageRuleSets
            // 
            this.tabPageRuleSets.Controls.Add(this.treeViewRuleSets);
            this.tabPageRuleSets.Controls.Add(this.treeViewLogHandlers);
            this.tabPageRuleSets.Controls.Add(this.treeViewErrorHandlers);
            this.tabPageRuleSets.Controls.Add(this.treeViewUserDefinedProperties);
            this.tabPageRuleSets.Controls.Add(this.radioRuleSets);
            this.tabPageRuleSets.Controls.Add(this.radioLogHandlers);
            this.tabPageRuleSets.Controls.Add(this.radioErrorHandlers);
            this.tabPageRuleSets.Controls.Add(this.radioUserDefinedProperties);
            this.tabPageRuleSets.Controls.Add(this.toolStripRuleSets);
            this.tabPageRuleSets.Location = new System.Drawing.Point(4, 22);
            this.tabPageRuleSets.Name = "tabPageRuleSets";
            this.tabPageRuleSets.Size = new System.Drawing.Size(277, 501);
            this.tabPageRuleSets.TabIndex = 0;
            this.tabPageRuleSets.Text = "Rule Sets";
            // 
            // treeViewRuleSets
            // 
            this.treeViewRuleSets.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewRuleSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewRuleSets.HideSelection = false;
            this.treeViewRuleSets.ImageIndex = 0;
            this.treeViewRuleSets.ImageList = this.imageListPolicy;
            this.treeViewRuleSets.Location = new System.Drawing.Point(0, 27);
            this.treeViewRuleSets.Name = "treeViewRuleSets";
            this.treeViewRuleSets.SelectedImageIndex = 0;
            this.treeViewRuleSets.Size = new System.Drawing.Size(277, 382);
            this.treeViewRuleSets.TabIndex = 0;
            this.treeViewRuleSets.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // imageListPolicy
            // 
            this.imageListPolicy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPolicy.ImageStream")));
            this.imageListPolicy.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPolicy.Images.SetKeyName(0, "rule_set.png");
            this.imageListPolicy.Images.SetKeyName(1, "rule_set_disabled.png");
            this.imageListPolicy.Images.SetKeyName(2, "log_handler.png");
            this.imageListPolicy.Images.SetKeyName(3, "log_handler_disabled.png");
            this.imageListPolicy.Images.SetKeyName(4, "error_handler.png");
            this.imageListPolicy.Images.SetKeyName(5, "error_handler_disabled.png");
            this.imageListPolicy.Images.SetKeyName(6, "user_defined_property.png");
            this.imageListPolicy.Images.SetKeyName(7, "list.png");
            this.imageListPolicy.Images.SetKeyName(8, "system_list.png");
            this.imageListPolicy.Images.SetKeyName(9, "settings.png");
            this.imageListPolicy.Images.SetKeyName(10, "action_continue.png");
            this.imageListPolicy.Images.SetKeyName(11, "action_continue_disabled.png");
            this.imageListPolicy.Images.SetKeyName(12, "action_block.png");
            this.imageListPolicy.Images.SetKeyName(13, "action_block_disabled.png");
            this.imageListPolicy.Images.SetKeyName(14, "redirect.png");
            this.imageListPolicy.Images.SetKeyName(15, "redirect_disabled.png");
            this.imageListPolicy.Images.SetKeyName(16, "authentication_action.png");
            this.imageListPolicy.Images.SetKeyName(17, "authentication_action_disabled.png");
            this.imageListPolicy.Images.SetKeyName(18, "action_stop_rule_group.png");
            this.imageListPolicy.Images.SetKeyName(19, "action_stop_rule_group_disabled.png");
            this.imageListPolicy.Images.SetKeyName(20, "action_stop_cycle.png");
            this.imageListPolicy.Images.SetKeyName(21, "action_stop_cycle_disabled.png");
            this.imageListPolicy.Images.SetKeyName(22, "action_remove.png");
            this.imageListPolicy.Images.SetKeyName(23, "action_remove_disabled.png");
            this.imageListPolicy.Images.SetKeyName(24, "server--arrow.png");
            this.imageListPolicy.Images.SetKeyName(25, "server.png");
            this.imageListPolicy.Images.SetKeyName(26, "set-property-value.png");
            this.imageListPolicy.Images.SetKeyName(27, "user.png");
            this.imageListPolicy.Images.SetKeyName(28, "users.png");
            this.imageListPolicy.Images.SetKeyName(29, "rule_set_cloud.png");
            this.imageListPolicy.Images.SetKeyName(30, "rule_set_cloud_disabled.png");
            this.imageListPolicy.Images.SetKeyName(31, "rule_set_wizard.png");
            this.imageListPolicy.Images.SetKeyName(32, "rule_set_wizard_disabled.png");
            this.imageListPolicy.Images.SetKeyName(33, "rule_set_wizard_cloud.png");
            this.imageListPolicy.Images.SetKeyName(34, "rule_set_wizard_cloud_disabled.png");
            // 
            // treeViewLogHandlers
            // 
            this.treeViewLogHandlers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLogHandlers.HideSelection = false;
            this.treeViewLogHandlers.ImageIndex = 0;
            this.treeViewLogHandlers.ImageList = this.imageListPolicy;
            this.treeViewLogHandlers.Location = new System.Drawing.Point(0, 27);
            this.treeViewLogHandlers.Name = "treeViewLogHandlers";
            this.treeViewLogHandlers.SelectedImageIndex = 0;
            this.treeViewLogHandlers.Size = new System.Drawing.Size(277, 382);
            this.treeViewLogHandlers.TabIndex = 1;
            this.treeViewLogHandlers.Visible = false;
            this.treeViewLogHandlers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // treeViewErrorHandlers
            // 
            this.treeViewErrorHandlers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewErrorHandlers.HideSelection = false;
            this.treeViewErrorHandlers.ImageIndex = 0;
            this.treeViewErrorHandlers.ImageList = this.imageListPolicy;
            this.treeViewErrorHandlers.Location = new System.Drawing.Point(0, 27);
            this.treeViewErrorHandlers.Name = "treeViewErrorHandlers";
            this.treeViewErrorHandlers.SelectedImageIndex = 0;
            this.treeViewErrorHandlers.Size = new System.Drawing.Size(277, 382);
            this.treeViewErrorHandlers.TabIndex = 2;
            this.treeViewErrorHandlers.Visible = false;
            this.treeViewErrorHandlers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // treeViewUserDefinedProperties
            // 
            this.treeViewUserDefinedProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUserDefinedProperties.HideSelection = false;
            this.treeViewUserDefinedProperties.ImageIndex = 0;
            this.treeViewUserDefinedProperties.ImageList = this.imageListPolicy;
            this.treeViewUserDefinedProperties.Location = new System.Drawing.Point(0, 27);
            this.treeViewUserDefinedProperties.Name = "treeViewUserDefinedProperties";
            this.treeViewUserDefinedProperties.SelectedImageIndex = 0;
            this.treeViewUserDefinedProperties.Size = new System.Drawing.Size(277, 382);
            this.treeViewUserDefinedProperties.TabIndex = 3;
            this.treeViewUserDefinedProperties.Visible = false;
            this.treeViewUserDefinedProperties.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // radioRuleSets
            // 
            this.radioRuleSets.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioRuleSets.AutoSize = true;
            this.radioRuleSets.Checked = true;
            this.radioRuleSets.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radioRuleSets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioRuleSets.ImageIndex = 0;
            this.radioRuleSets.ImageList = this.imageListPolicy;
            this.radioRuleSets.Location = new System.Drawing.Point(0, 409);
            this.radioRuleSets.Name = "radioRuleSets";
            this.radioRuleSets.Size = new System.Drawing.Size(277, 23);
            this.radioRuleSets.TabIndex = 1;
            this.radioRuleSets.TabStop = true;
            this.radioRuleSets.Text = "Rule Sets";
            this.radioRuleSets.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioRuleSets.UseVisualStyleBackColor = true;
            this.radioRuleSets.Click += new System.EventHandler(this.radioRuleSets_Click);
            // 
            // radioLogHandlers
            // 
            this.radioLogHandlers.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioLogHandlers.AutoSize = true;
            this.radioLogHandlers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radioLogHandlers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioLogHandlers.ImageIndex = 2;
            this.radioLogHandlers.ImageList = this.imageListPolicy;
            this.radioLogHandlers.Location = new System.Drawing.Point(0, 432);
            this.radioLogHandlers.Name = "radioLogHandlers";
            this.radioLogHandlers.Size = new System.Drawing.Size(277, 23);
            this.radioLogHandlers.TabIndex = 2;
            this.radioLogHandlers.Text = "Log Handler";
            this.radioLogHandlers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioLogHandlers.UseVisualStyleBackColor = true;
            this.radioLogHandlers.Click += new System.EventHandler(this.radioLogHandlers_Click);
            // 
            // radioErrorHandlers
            // 
            this.radioErrorHandlers.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioErrorHandlers.AutoSize = true;
            this.radioErrorHandlers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radioErrorHandlers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioErrorHandlers.ImageIndex = 4;
            this.radioErrorHandlers.ImageList = this.imageListPolicy;
            this.radioErrorHandlers.Location = new System.Drawing.Point(0, 455);
            this.radioErrorHandlers.Name = "radioErrorHandlers";
            this.radioErrorHandlers.Size = new System.Drawing.Size(277, 23);
            this.radioErrorHandlers.TabIndex = 3;
            this.radioErrorHandlers.Text = "Error Handler";
            this.radioErrorHandlers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioErrorHandlers.UseVisualStyleBackColor = true;
            this.radioErrorHandlers.Click += new System.EventHandler(this.radioErrorHandlers_Click);
            // 
            // radioUserDefinedProperties
            // 
            this.radioUserDefinedProperties.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioUserDefinedProperties.AutoSize = true;
            this.radioUserDefinedProperties.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radioUserDefinedProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioUserDefinedProperties.ImageIndex = 6;
            this.radioUserDefinedProperties.ImageList = this.imageListPolicy;
            this.radioUserDefinedProperties.Location = new System.Drawing.Point(0, 478);
            this.radioUserDefinedProperties.Name = "radioUserDefinedProperties";
            this.radioUserDefinedProperties.Size = new System.Drawing.Size(277, 23);
            this.radioUserDefinedProperties.TabIndex = 4;
            this.radioUserDefinedProperties.Text = "User Defined Properties";
            this.radioUserDefinedProperties.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioUserDefinedProperties.UseVisualStyleBackColor = true;
            this.radioUserDefinedProperties.Click += new System.EventHandler(this.radioUserDefinedProperties_Click);
            // 
            // toolStripRuleSets
            // 
            this.toolStripRuleSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRuleSets.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripRuleSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRuleSetsExpandAll,
            this.toolStripRuleSetsCollapseAll,
            this.toolStripRuleSetsDisplayAll});
            this.toolStripRuleSets.Location = new System.Drawing.Point(0, 0);
            this.toolStripRuleSets.Name = "toolStripRuleSets";
            this.toolStripRuleSets.Size = new System.Drawing.Size(277, 27);
            this.toolStripRuleSets.TabIndex = 0;
            this.toolStripRuleSets.Text = "toolStrip2";
            // 
            // toolStripRuleSetsExpandAll
            // 
            this.toolStripRuleSetsExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRuleSetsExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRuleSetsExpandAll.Image")));
            this.toolStripRuleSetsExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRuleSetsExpandAll.Name = "toolStripRuleSetsExpandAll";
            this.toolStripRuleSetsExpandAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripRuleSetsExpandAll.Text = "Expand All";
            this.toolStripRuleSetsExpandAll.Click += new System.EventHandler(this.toolStripRuleSetsExpandAll_Click);
            // 
            // toolStripRuleSetsCollapseAll
            // 
            this.toolStripRuleSetsCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRuleSetsCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRuleSetsCollapseAll.Image")));
            this.toolStripRuleSetsCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRuleSetsCollapseAll.Name = "toolStripRuleSetsCollapseAll";
            this.toolStripRuleSetsCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripRuleSetsCollapseAll.Text = "Collapse All";
            this.toolStripRuleSetsCollapseAll.Click += new System.EventHandler(this.toolStripRuleSetsCollapseExpandAll_Click);
            // 
            // toolStripRuleSetsDisplayAll
            // 
            this.toolStripRuleSetsDisplayAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRuleSetsDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRuleSetsDisplayAll.Image")));
            this.toolStripRuleSetsDisplayAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRuleSetsDisplayAll.Name = "toolStripRuleSetsDisplayAll";
            this.toolStripRuleSetsDisplayAll.Size = new System.Drawing.Size(66, 24);
            this.toolStripRuleSetsDisplayAll.Text = "Display All";
            this.toolStripRuleSetsDisplayAll.Click += new System.EventHandler(this.toolStripRuleSetsDisplayAll_Click);
            // 
            // tabPageLists
            // 
            this.tabPageLists.Controls.Add(this.treeViewLists);
            this.tabPageLists.Controls.Add(this.toolStripLists);
            this.tabPageLists.Location = new System.Drawing.Point(4, 22);
            this.tabPageLists.Name = "tabPageLists";
            this.tabPageLists.Size = new System.Drawing.Size(277, 501);
            this.tabPageLists.TabIndex = 1;
            this.tabPageLists.Text = "Lists";
            // 
            // treeViewLists
            // 
            this.treeViewLists.ContextMenuStrip = this.contextMenuStripLists;
            this.treeViewLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLists.HideSelection = false;
            this.treeViewLists.ImageIndex = 7;
            this.treeViewLists.ImageList = this.imageListPolicy;
            this.treeViewLists.Location = new System.Drawing.Point(0, 27);
            this.treeViewLists.Name = "treeViewLists";
            this.treeViewLists.SelectedImageIndex = 0;
            this.treeViewLists.Size = new System.Drawing.Size(277, 474);
            this.treeViewLists.TabIndex = 0;
            this.treeViewLists.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // contextMenuStripLists
            // 
            this.contextMenuStripLists.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripLists.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportListsToolStripMenuItem});
            this.contextMenuStripLists.Name = "contextMenuStripLists";
            this.contextMenuStripLists.Size = new System.Drawing.Size(138, 26);
            // 
            // exportListsToolStripMenuItem
            // 
            this.exportListsToolStripMenuItem.Name = "exportListsToolStripMenuItem";
            this.exportListsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.exportListsToolStripMenuItem.Text = "Export List...";
            this.exportListsToolStripMenuItem.Click += new System.EventHandler(this.exportListsToolStripMenuItem_Click);
            // 
            // toolStripLists
            // 
            this.toolStripLists.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLists.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripLists.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripListsExpandAll,
            this.toolStripListsCollapseAll,
            this.toolStripListsDisplayAll});
            this.toolStripLists.Location = new System.Drawing.Point(0, 0);
            this.toolStripLists.Name = "toolStripLists";
            this.toolStripLists.Size = new System.Drawing.Size(277, 27);
            this.toolStripLists.TabIndex = 1;
            this.toolStripLists.Text = "toolStrip2";
            // 
            // toolStripListsExpandAll
            // 
            this.toolStripListsExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripListsExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripListsExpandAll.Image")));
            this.toolStripListsExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripListsExpandAll.Name = "toolStripListsExpandAll";
            this.toolStripListsExpandAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripListsExpandAll.Text = "Expand All";
            this.toolStripListsExpandAll.Click += new System.EventHandler(this.toolStripListsExpandAll_Click);
            // 
            // toolStripListsCollapseAll
            // 
            this.toolStripListsCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripListsCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripListsCollapseAll.Image")));
            this.toolStripListsCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripListsCollapseAll.Name = "toolStripListsCollapseAll";
            this.toolStripListsCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripListsCollapseAll.Text = "Collapse All";
            this.toolStripListsCollapseAll.Click += new System.EventHandler(this.toolStripListsCollapseAll_Click);
            // 
            // toolStripListsDisplayAll
            // 
            this.toolStripListsDisplayAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripListsDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripListsDisplayAll.Image")));
            this.toolStripListsDisplayAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripListsDisplayAll.Name = "toolStripListsDisplayAll";
            this.toolStripListsDisplayAll.Size = new System.Drawing.Size(66, 24);
            this.toolStripListsDisplayAll.Text = "Display All";
            this.toolStripListsDisplayAll.Click += new System.EventHandler(this.toolStripListsDisplayAll_Click);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.treeViewSettings);
            this.tabPageSettings.Controls.Add(this.toolStripSettings);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(277, 501);
            this.tabPageSettings.TabIndex = 2;
            this.tabPageSettings.Text = "Settings";
            // 
            // treeViewSettings
            // 
            this.treeViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSettings.HideSelection = false;
            this.treeViewSettings.ImageIndex = 8;
            this.treeViewSettings.ImageList = this.imageListPolicy;
            this.treeViewSettings.Location = new System.Drawing.Point(0, 27);
            this.treeViewSettings.Name = "treeViewSettings";
            this.treeViewSettings.SelectedImageIndex = 8;
            this.treeViewSettings.Size = new System.Drawing.Size(277, 474);
            this.treeViewSettings.StateImageList = this.imageListPolicy;
            this.treeViewSettings.TabIndex = 0;
            this.treeViewSettings.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // toolStripSettings
            // 
            this.toolStripSettings.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSettings.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSettingsExpandAll,
            this.toolStripSettingsCollapseAll,
            this.toolStripSettingsDisplayAll});
            this.toolStripSettings.Location = new System.Drawing.Point(0, 0);
            this.toolStripSettings.Name = "toolStripSettings";
            this.toolStripSettings.Size = new System.Drawing.Size(277, 27);
            this.toolStripSettings.TabIndex = 0;
            this.toolStripSettings.Text = "toolStrip2";
            // 
            // toolStripSettingsExpandAll
            // 
            this.toolStripSettingsExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSettingsExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSettingsExpandAll.Image")));
            this.toolStripSettingsExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSettingsExpandAll.Name = "toolStripSettingsExpandAll";
            this.toolStripSettingsExpandAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripSettingsExpandAll.Text = "Expand All";
            this.toolStripSettingsExpandAll.Click += new System.EventHandler(this.toolStripSettingsExpandAll_Click);
            // 
            // toolStripSettingsCollapseAll
            // 
            this.toolStripSettingsCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSettingsCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSettingsCollapseAll.Image")));
            this.toolStripSettingsCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSettingsCollapseAll.Name = "toolStripSettingsCollapseAll";
            this.toolStripSettingsCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripSettingsCollapseAll.Text = "Collapse All";
            this.toolStripSettingsCollapseAll.Click += new System.EventHandler(this.toolStripSettingsCollapseAll_Click);
            // 
            // toolStripSettingsDisplayAll
            // 
            this.toolStripSettingsDisplayAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSettingsDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSettingsDisplayAll.Image")));
            this.toolStripSettingsDisplayAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSettingsDisplayAll.Name = "toolStripSettingsDisplayAll";
            this.toolStripSettingsDisplayAll.Size = new System.Drawing.Size(66, 24);
            this.toolStripSettingsDisplayAll.Text = "Display All";
            this.toolStripSettingsDisplayAll.Click += new System.EventHandler(this.toolStripSettingsDisplayAll_Click);
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Controls.Add(this.treeViewConfiguration);
            this.tabPageConfiguration.Controls.Add(this.toolStripConfiguration);
            this.tabPageConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Size = new System.Drawing.Size(277, 501);
            this.tabPageConfiguration.TabIndex = 3;
            this.tabPageConfiguration.Text = "Configuration";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            // 
            // treeViewConfiguration
            // 
            this.treeViewConfiguration.ContextMenuStrip = this.contextMenuStripConfiguration;
            this.treeViewConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewConfiguration.HideSelection = false;
            this.treeViewConfiguration.ImageIndex = 25;
            this.treeViewConfiguration.ImageList = this.imageListPolicy;
            this.treeViewConfiguration.Location = new System.Drawing.Point(0, 27);
            this.treeViewConfiguration.Name = "treeViewConfiguration";
            this.treeViewConfiguration.SelectedImageIndex = 25;
            this.treeViewConfiguration.Size = new System.Drawing.Size(277, 474);
            this.treeViewConfiguration.TabIndex = 0;
            this.treeViewConfiguration.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // contextMenuStripConfiguration
            // 
            this.contextMenuStripConfiguration.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripConfiguration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToConfigzipToolStripMenuItem});
            this.contextMenuStripConfiguration.Name = "contextMenuStripConfiguration";
            this.contextMenuStripConfiguration.ShowImageMargin = false;
            this.contextMenuStripConfiguration.Size = new System.Drawing.Size(152, 26);
            // 
            // exportToConfigzipToolStripMenuItem
            // 
            this.exportToConfigzipToolStripMenuItem.Enabled = false;
            this.exportToConfigzipToolStripMenuItem.Name = "exportToConfigzipToolStripMenuItem";
            this.exportToConfigzipToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.exportToConfigzipToolStripMenuItem.Text = "Export to config.zip";
            this.exportToConfigzipToolStripMenuItem.Click += new System.EventHandler(this.exportToConfigzipToolStripMenuItem_Click);
            // 
            // toolStripConfiguration
            // 
            this.toolStripConfiguration.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripConfiguration.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripConfiguration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripConfigurationExpandAll,
            this.toolStripConfigurationCollapseAll,
            this.toolStripConfigurationDisplayAll});
            this.toolStripConfiguration.Location = new System.Drawing.Point(0, 0);
            this.toolStripConfiguration.Name = "toolStripConfiguration";
            this.toolStripConfiguration.Size = new System.Drawing.Size(277, 27);
            this.toolStripConfiguration.TabIndex = 1;
            this.toolStripConfiguration.Text = "toolStrip2";
            // 
            // toolStripConfigurationExpandAll
            // 
            this.toolStripConfigurationExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripConfigurationExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripConfigurationExpandAll.Image")));
            this.toolStripConfigurationExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripConfigurationExpandAll.Name = "toolStripConfigurationExpandAll";
            this.toolStripConfigurationExpandAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripConfigurationExpandAll.Text = "Expand All";
            this.toolStripConfigurationExpandAll.Click += new System.EventHandler(this.toolStripConfigurationExpandAll_Click);
            // 
            // toolStripConfigurationCollapseAll
            // 
            this.toolStripConfigurationCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripConfigurationCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripConfigurationCollapseAll.Image")));
            this.toolStripConfigurationCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripConfigurationCollapseAll.Name = "toolStripConfigurationCollapseAll";
            this.toolStripConfigurationCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripConfigurationCollapseAll.Text = "Collapse All";
            this.toolStripConfigurationCollapseAll.Click += new System.EventHandler(this.toolStripConfigurationCollapseAll_Click);
            // 
            // toolStripConfigurationDisplayAll
            // 
            this.toolStripConfigurationDisplayAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripConfigurationDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripConfigurationDisplayAll.Image")));
            this.toolStripConfigurationDisplayAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripConfigurationDisplayAll.Name = "toolStripConfigurationDisplayAll";
            this.toolStripConfigurationDisplayAll.Size = new System.Drawing.Size(66, 24);
            this.toolStripConfigurationDisplayAll.Text = "Display All";
            this.toolStripConfigurationDisplayAll.Click += new System.EventHandler(this.toolStripConfigurationDisplayAll_Click);
            // 
            // tabPageAccounts
            // 
            this.tabPageAccounts.Controls.Add(this.treeViewAccounts);
            this.tabPageAccounts.Controls.Add(this.toolStripAccounts);
            this.tabPageAccounts.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccounts.Name = "tabPageAccounts";
            this.tabPageAccounts.Size = new System.Drawing.Size(277, 501);
            this.tabPageAccounts.TabIndex = 4;
            this.tabPageAccounts.Text = "Accounts";
            this.tabPageAccounts.UseVisualStyleBackColor = true;
            // 
            // treeViewAccounts
            // 
            this.treeViewAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAccounts.HideSelection = false;
            this.treeViewAccounts.ImageIndex = 25;
            this.treeViewAccounts.ImageList = this.imageListPolicy;
            this.treeViewAccounts.Location = new System.Drawing.Point(0, 27);
            this.treeViewAccounts.Name = "treeViewAccounts";
            this.treeViewAccounts.SelectedImageIndex = 25;
            this.treeViewAccounts.Size = new System.Drawing.Size(277, 474);
            this.treeViewAccounts.TabIndex = 3;
            this.treeViewAccounts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewID_AfterSelect);
            // 
            // toolStripAccounts
            // 
            this.toolStripAccounts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAccounts.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripAccounts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAccountsExpandAll,
            this.toolStripAccountsCollapseAll,
            this.toolStripAccountsDisplayAll});
            this.toolStripAccounts.Location = new System.Drawing.Point(0, 0);
            this.toolStripAccounts.Name = "toolStripAccounts";
            this.toolStripAccounts.Size = new System.Drawing.Size(277, 27);
            this.toolStripAccounts.TabIndex = 2;
            this.toolStripAccounts.Text = "toolStrip2";
            // 
            // toolStripAccountsExpandAll
            // 
            this.toolStripAccountsExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAccountsExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAccountsExpandAll.Image")));
            this.toolStripAccountsExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAccountsExpandAll.Name = "toolStripAccountsExpandAll";
            this.toolStripAccountsExpandAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripAccountsExpandAll.Text = "Expand All";
            this.toolStripAccountsExpandAll.Click += new System.EventHandler(this.toolStripAccountsExpandAll_Click);
            // 
            // toolStripAccountsCollapseAll
            // 
            this.toolStripAccountsCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAccountsCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAccountsCollapseAll.Image")));
            this.toolStripAccountsCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAccountsCollapseAll.Name = "toolStripAccountsCollapseAll";
            this.toolStripAccountsCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.toolStripAccountsCollapseAll.Text = "Collapse All";
            this.toolStripAccountsCollapseAll.Click += new System.EventHandler(this.toolStripAccountsCollapseAll_Click);
            // 
            // toolStripAccountsDisplayAll
            // 
            this.toolStripAccountsDisplayAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAccountsDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAccountsDisplayAll.Image")));
            this.toolStripAccountsDisplayAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAccountsDisplayAll.Name = "toolStripAccountsDisplayAll";
            this.toolStripAccountsDisplayAll.Size = new System.Drawing.Size(66, 24);
            this.toolStripAccountsDisplayAll.Text = "Display All";
            this.toolStripAccountsDisplayAll.Click += new System.EventHandler(this.toolStripAccountsDisplayAll_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(581, 527);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(573, 501);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "HTML";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(567, 495);
            this.webBrowser1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBoxXml);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(573, 501);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Xml";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // textBoxXml
            // 
            this.textBoxXml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxXml.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXml.Location = new System.Drawing.Point(0, 0);
            this.textBoxXml.Multiline = true;
            this.textBoxXml.Name = "textBoxXml";
            this.textBoxXml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxXml.Size = new System.Drawing.Size(573, 501);
            this.textBoxXml.TabIndex = 0;
            // 
            // contextMenuStripRules
            // 
            this.contextMenuStripRules.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripRules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportRuleSetToolStripMenuItem,
            this.importRuleUsageLogToolStripMenuItem});
            this.contextMenuStripRules.Name = "contextMenuStripRules";
            this.contextMenuStripRules.Size = new System.Drawing.Size(195, 48);
            // 
            // exportRuleSetToolStripMenuItem
            // 
            this.exportRuleSetToolStripMenuItem.Name = "exportRuleSetToolStripMenuItem";
            this.exportRuleSetToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.exportRuleSetToolStripMenuItem.Text = "Export Rule Set...";
            this.exportRuleSetToolStripMenuItem.Click += new System.EventHandler(this.exportRuleSetToolStripMenuItem_Click);
            // 
            // importRuleUsageLogToolStripMenuItem
            // 
            this.importRuleUsageLogToolStripMenuItem.Name = "importRuleUsageLogToolStripMenuItem";
            this.importRuleUsageLogToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.importRuleUsageLogToolStripMenuItem.Text = "Import Rule Usage Log";
            this.importRuleUsageLogToolStripMenuItem.Click += new System.EventHandler(this.importRuleUsageLogToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(870, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator3,
            this.applianceImportToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.printPreviewToolStripMenuItem,
            this.toolStripSeparator8,
            this.extractFilesToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(210, 6);
            // 
            // applianceImportToolStripMenuItem
            // 
            this.applianceImportToolStripMenuItem.Name = "applianceImportToolStripMenuItem";
            this.applianceImportToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.applianceImportToolStripMenuItem.Text = "Import from MWG...";
            this.applianceImportToolStripMenuItem.Click += new System.EventHandler(this.applianceImportToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(210, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.saveToolStripMenuItem.Text = "Save Displayed HTML";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Enabled = false;
            this.printPreviewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripMenuItem.Image")));
            this.printPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.printPreviewToolStripMenuItem.Text = "Display Policy Report";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(210, 6);
            // 
            // extractFilesToolStripMenuItem
            // 
            this.extractFilesToolStripMenuItem.Enabled = false;
            this.extractFilesToolStripMenuItem.Name = "extractFilesToolStripMenuItem";
            this.extractFilesToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.extractFilesToolStripMenuItem.Text = "Extract Files from .backup";
            this.extractFilesToolStripMenuItem.Click += new System.EventHandler(this.extractFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(210, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(156, 26);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator6,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(870, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Enabled = false;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.saveToolStripButton.Text = "Save Displayed HTML";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Enabled = false;
            this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.printPreviewToolStripButton.Text = "Display Policy Report";
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(870, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "MWG7 Backup File|*.backup|MWG7 Rule Library or Lists|*.xml;*.lists|MWG7 Feedback|*" +
    ".zip";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "HTML output files|*.htm;*.html|All Files|*.*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save As...";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.SelectedPath = global::policyViewer.Properties.Settings.Default.lastExportFolder;
            // 
            // policyViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "policyViewerForm";
            this.Text = "MWG 7 Policy Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageRuleSets.ResumeLayout(false);
            this.tabPageRuleSets.PerformLayout();
            this.toolStripRuleSets.ResumeLayout(false);
            this.toolStripRuleSets.PerformLayout();
            this.tabPageLists.ResumeLayout(false);
            this.tabPageLists.PerformLayout();
            this.contextMenuStripLists.ResumeLayout(false);
            this.toolStripLists.ResumeLayout(false);
            this.toolStripLists.PerformLayout();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.toolStripSettings.ResumeLayout(false);
            this.toolStripSettings.PerformLayout();
            this.tabPageConfiguration.ResumeLayout(false);
            this.tabPageConfiguration.PerformLayout();
            this.contextMenuStripConfiguration.ResumeLayout(false);
            this.toolStripConfiguration.ResumeLayout(false);
            this.toolStripConfiguration.PerformLayout();
            this.tabPageAccounts.ResumeLayout(false);
            this.tabPageAccounts.PerformLayout();
            this.toolStripAccounts.ResumeLayout(false);
            this.toolStripAccounts.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.contextMenuStripRules.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewRuleSets;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ImageList imageListPolicy;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageRuleSets;
        private System.Windows.Forms.TabPage tabPageLists;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.ToolStrip toolStripRuleSets;
        private System.Windows.Forms.ToolStripButton toolStripRuleSetsExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripRuleSetsCollapseAll;
        private System.Windows.Forms.TreeView treeViewLists;
        private System.Windows.Forms.TreeView treeViewSettings;
        private System.Windows.Forms.ToolStrip toolStripSettings;
        private System.Windows.Forms.ToolStripButton toolStripSettingsExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripSettingsCollapseAll;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TreeView treeViewLogHandlers;
        private System.Windows.Forms.TreeView treeViewErrorHandlers;
        private System.Windows.Forms.TreeView treeViewUserDefinedProperties;
        private System.Windows.Forms.RadioButton radioRuleSets;
        private System.Windows.Forms.RadioButton radioLogHandlers;
        private System.Windows.Forms.RadioButton radioErrorHandlers;
        private System.Windows.Forms.RadioButton radioUserDefinedProperties;
        private System.Windows.Forms.ToolStrip toolStripLists;
        private System.Windows.Forms.ToolStripButton toolStripListsExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripListsCollapseAll;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBoxXml;
        private System.Windows.Forms.ToolStripMenuItem extractFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripButton toolStripRuleSetsDisplayAll;
        private System.Windows.Forms.TabPage tabPageConfiguration;
        private System.Windows.Forms.TreeView treeViewConfiguration;
        private System.Windows.Forms.ToolStripButton toolStripListsDisplayAll;
        private System.Windows.Forms.ToolStrip toolStripConfiguration;
        private System.Windows.Forms.ToolStripButton toolStripConfigurationExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripConfigurationCollapseAll;
        private System.Windows.Forms.ToolStripButton toolStripConfigurationDisplayAll;
        private System.Windows.Forms.ToolStripButton toolStripSettingsDisplayAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripConfiguration;
        private System.Windows.Forms.ToolStripMenuItem exportToConfigzipToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRules;
        private System.Windows.Forms.ToolStripMenuItem importRuleUsageLogToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageAccounts;
        private System.Windows.Forms.TreeView treeViewAccounts;
        private System.Windows.Forms.ToolStrip toolStripAccounts;
        private System.Windows.Forms.ToolStripButton toolStripAccountsExpandAll;
        private System.Windows.Forms.ToolStripButton toolStripAccountsCollapseAll;
        private System.Windows.Forms.ToolStripButton toolStripAccountsDisplayAll;
        private System.Windows.Forms.ToolStripMenuItem exportRuleSetToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLists;
        private System.Windows.Forms.ToolStripMenuItem exportListsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem applianceImportToolStripMenuItem;
    }
}

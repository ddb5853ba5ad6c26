namespace policyViewer {
    partial class printPreviewForm {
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
            this.checkBoxRuleSets = new System.Windows.Forms.CheckBox();
            this.checkBoxLogHandlers = new System.Windows.Forms.CheckBox();
            this.checkBoxErrorHandlers = new System.Windows.Forms.CheckBox();
            this.checkBoxUserDefinedProperties = new System.Windows.Forms.CheckBox();
            this.checkBoxLists = new System.Windows.Forms.CheckBox();
            this.checkBoxSettings = new System.Windows.Forms.CheckBox();
            this.checkBoxConfiguration = new System.Windows.Forms.CheckBox();
            this.checkBoxAccounts = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxRuleSets
            // 
            this.checkBoxRuleSets.AutoSize = true;
            this.checkBoxRuleSets.Location = new System.Drawing.Point(12, 12);
            this.checkBoxRuleSets.Name = "checkBoxRuleSets";
            this.checkBoxRuleSets.TabIndex = 0;
            this.checkBoxRuleSets.Text = "Rule Sets";
            this.checkBoxRuleSets.Checked = true;
            this.checkBoxRuleSets.Tag = "/libraryContent/ruleGroup";
            // 
            // checkBoxLogHandlers
            // 
            this.checkBoxLogHandlers.AutoSize = true;
            this.checkBoxLogHandlers.Location = new System.Drawing.Point(12, 36);
            this.checkBoxLogHandlers.Name = "checkBoxLogHandlers";
            this.checkBoxLogHandlers.TabIndex = 1;
            this.checkBoxLogHandlers.Text = "Log Handlers";
            this.checkBoxLogHandlers.Checked = true;
            this.checkBoxLogHandlers.Tag = "/libraryContent/logHandlers";
            // 
            // checkBoxErrorHandlers
            // 
            this.checkBoxErrorHandlers.AutoSize = true;
            this.checkBoxErrorHandlers.Location = new System.Drawing.Point(12, 60);
            this.checkBoxErrorHandlers.Name = "checkBoxErrorHandlers";
            this.checkBoxErrorHandlers.TabIndex = 2;
            this.checkBoxErrorHandlers.Text = "Error Handlers";
            this.checkBoxErrorHandlers.Checked = true;
            this.checkBoxErrorHandlers.Tag = "/libraryContent/errorHandlers";
            // 
            // checkBoxUserDefinedProperties
            // 
            this.checkBoxUserDefinedProperties.AutoSize = true;
            this.checkBoxUserDefinedProperties.Location = new System.Drawing.Point(12, 84);
            this.checkBoxUserDefinedProperties.Name = "checkBoxUserDefinedProperties";
            this.checkBoxUserDefinedProperties.TabIndex = 3;
            this.checkBoxUserDefinedProperties.Text = "User Defined Properties";
            this.checkBoxUserDefinedProperties.Checked = true;
            this.checkBoxUserDefinedProperties.Tag = "/libraryContent/userDefinedPropertys";
            // 
            // checkBoxLists
            // 
            this.checkBoxLists.AutoSize = true;
            this.checkBoxLists.Location = new System.Drawing.Point(12, 108);
            this.checkBoxLists.Name = "checkBoxLists";
            this.checkBoxLists.TabIndex = 4;
            this.checkBoxLists.Text = "Lists";
            this.checkBoxLists.Checked = true;
            this.checkBoxLists.Tag = "/libraryContent/lists/entry/list";
            // 
            // checkBoxSettings
            // 
            this.checkBoxSettings.AutoSize = true;
            this.checkBoxSettings.Location = new System.Drawing.Point(12, 132);
            this.checkBoxSettings.Name = "checkBoxSettings";
            this.checkBoxSettings.TabIndex = 5;
            this.checkBoxSettings.Text = "Settings";
            this.checkBoxSettings.Checked = true;
            this.checkBoxSettings.Tag = "/libraryContent/configurations";
            // 
            // checkBoxConfiguration
            // 
            this.checkBoxConfiguration.AutoSize = true;
            this.checkBoxConfiguration.Location = new System.Drawing.Point(12, 156);
            this.checkBoxConfiguration.Name = "checkBoxConfiguration";
            this.checkBoxConfiguration.TabIndex = 6;
            this.checkBoxConfiguration.Text = "Configuration";
            this.checkBoxConfiguration.Checked = true;
            this.checkBoxConfiguration.Tag = "/libraryContent/co_nodes";
            // 
            // checkBoxAccounts
            // 
            this.checkBoxAccounts.AutoSize = true;
            this.checkBoxAccounts.Location = new System.Drawing.Point(12, 180);
            this.checkBoxAccounts.Name = "checkBoxAccounts";
            this.checkBoxAccounts.TabIndex = 7;
            this.checkBoxAccounts.Text = "Accounts";
            this.checkBoxAccounts.Checked = true;
            this.checkBoxAccounts.Tag = "/libraryContent/accounts";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(66, 212);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(147, 212);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            // 
            // printPreviewForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(234, 247);
            this.Controls.Add(this.checkBoxRuleSets);
            this.Controls.Add(this.checkBoxLogHandlers);
            this.Controls.Add(this.checkBoxErrorHandlers);
            this.Controls.Add(this.checkBoxUserDefinedProperties);
            this.Controls.Add(this.checkBoxLists);
            this.Controls.Add(this.checkBoxSettings);
            this.Controls.Add(this.checkBoxConfiguration);
            this.Controls.Add(this.checkBoxAccounts);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "printPreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Display Policy Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxRuleSets;
        private System.Windows.Forms.CheckBox checkBoxLogHandlers;
        private System.Windows.Forms.CheckBox checkBoxErrorHandlers;
        private System.Windows.Forms.CheckBox checkBoxUserDefinedProperties;
        private System.Windows.Forms.CheckBox checkBoxLists;
        private System.Windows.Forms.CheckBox checkBoxSettings;
        private System.Windows.Forms.CheckBox checkBoxConfiguration;
        private System.Windows.Forms.CheckBox checkBoxAccounts;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

namespace policyViewer {
    partial class optionsForm {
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
            this.checkBoxShowDisabledInTree = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRulesInTree = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDetailsInOutput = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDisabledInOutput = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxShowDisabledInTree
            // 
            this.checkBoxShowDisabledInTree.AutoSize = true;
            this.checkBoxShowDisabledInTree.Location = new System.Drawing.Point(12, 12);
            this.checkBoxShowDisabledInTree.Name = "checkBoxShowDisabledInTree";
            this.checkBoxShowDisabledInTree.TabIndex = 0;
            this.checkBoxShowDisabledInTree.Text = "Show disabled rules in the tree";
            // 
            // checkBoxShowRulesInTree
            // 
            this.checkBoxShowRulesInTree.AutoSize = true;
            this.checkBoxShowRulesInTree.Location = new System.Drawing.Point(12, 36);
            this.checkBoxShowRulesInTree.Name = "checkBoxShowRulesInTree";
            this.checkBoxShowRulesInTree.TabIndex = 1;
            this.checkBoxShowRulesInTree.Text = "Show rules in the tree";
            // 
            // checkBoxShowDetailsInOutput
            // 
            this.checkBoxShowDetailsInOutput.AutoSize = true;
            this.checkBoxShowDetailsInOutput.Location = new System.Drawing.Point(12, 60);
            this.checkBoxShowDetailsInOutput.Name = "checkBoxShowDetailsInOutput";
            this.checkBoxShowDetailsInOutput.TabIndex = 2;
            this.checkBoxShowDetailsInOutput.Text = "Show details in the output";
            // 
            // checkBoxShowDisabledInOutput
            // 
            this.checkBoxShowDisabledInOutput.AutoSize = true;
            this.checkBoxShowDisabledInOutput.Location = new System.Drawing.Point(12, 84);
            this.checkBoxShowDisabledInOutput.Name = "checkBoxShowDisabledInOutput";
            this.checkBoxShowDisabledInOutput.TabIndex = 3;
            this.checkBoxShowDisabledInOutput.Text = "Show disabled rules in the output";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(126, 116);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(207, 116);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // optionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 151);
            this.Controls.Add(this.checkBoxShowDisabledInTree);
            this.Controls.Add(this.checkBoxShowRulesInTree);
            this.Controls.Add(this.checkBoxShowDetailsInOutput);
            this.Controls.Add(this.checkBoxShowDisabledInOutput);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "optionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxShowDisabledInTree;
        private System.Windows.Forms.CheckBox checkBoxShowRulesInTree;
        private System.Windows.Forms.CheckBox checkBoxShowDetailsInOutput;
        private System.Windows.Forms.CheckBox checkBoxShowDisabledInOutput;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

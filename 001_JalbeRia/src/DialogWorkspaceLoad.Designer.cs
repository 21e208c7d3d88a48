namespace JalbeRia
{
    partial class DialogWorkspaceLoad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblPrompt = new System.Windows.Forms.Label();
            lstTabList = new DevExpress.XtraEditors.CheckedListBoxControl();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            grpOptions = new System.Windows.Forms.GroupBox();
            optAddTabs = new System.Windows.Forms.RadioButton();
            chkRememberOptions = new System.Windows.Forms.CheckBox();
            optReplaceTabs = new System.Windows.Forms.RadioButton();
            lblCount = new System.Windows.Forms.Label();
            btnCheckAll = new System.Windows.Forms.Button();
            btnUncheckAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)lstTabList).BeginInit();
            grpOptions.SuspendLayout();
            SuspendLayout();
            // 
            // lblPrompt
            // 
            lblPrompt.AutoSize = true;
            lblPrompt.Location = new System.Drawing.Point(5, 5);
            lblPrompt.Margin = new System.Windows.Forms.Padding(3);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new System.Drawing.Size(101, 25);
            lblPrompt.TabIndex = 0;
            lblPrompt.Text = "Select tabs:";
            // 
            // lstTabList
            // 
            lstTabList.Location = new System.Drawing.Point(5, 36);
            lstTabList.Name = "lstTabList";
            lstTabList.Size = new System.Drawing.Size(565, 153);
            lstTabList.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.AutoSize = true;
            btnCancel.Location = new System.Drawing.Point(623, 336);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(112, 35);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.AutoSize = true;
            btnOK.Location = new System.Drawing.Point(505, 336);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(112, 35);
            btnOK.TabIndex = 5;
            btnOK.Text = "Continue";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // grpOptions
            // 
            grpOptions.Controls.Add(optAddTabs);
            grpOptions.Controls.Add(chkRememberOptions);
            grpOptions.Controls.Add(optReplaceTabs);
            grpOptions.Location = new System.Drawing.Point(12, 195);
            grpOptions.Name = "grpOptions";
            grpOptions.Size = new System.Drawing.Size(723, 135);
            grpOptions.TabIndex = 4;
            grpOptions.TabStop = false;
            grpOptions.Text = "How would you like to load the tabs?";
            // 
            // optAddTabs
            // 
            optAddTabs.AutoSize = true;
            optAddTabs.Checked = true;
            optAddTabs.Location = new System.Drawing.Point(7, 30);
            optAddTabs.Name = "optAddTabs";
            optAddTabs.Size = new System.Drawing.Size(281, 29);
            optAddTabs.TabIndex = 0;
            optAddTabs.TabStop = true;
            optAddTabs.Text = "Add to the currently open tabs";
            optAddTabs.UseVisualStyleBackColor = true;
            // 
            // chkRememberOptions
            // 
            chkRememberOptions.AutoSize = true;
            chkRememberOptions.Location = new System.Drawing.Point(34, 100);
            chkRememberOptions.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            chkRememberOptions.Name = "chkRememberOptions";
            chkRememberOptions.Size = new System.Drawing.Size(212, 29);
            chkRememberOptions.TabIndex = 2;
            chkRememberOptions.Text = "Remember this choice";
            chkRememberOptions.UseVisualStyleBackColor = true;
            // 
            // optReplaceTabs
            // 
            optReplaceTabs.AutoSize = true;
            optReplaceTabs.Location = new System.Drawing.Point(7, 65);
            optReplaceTabs.Name = "optReplaceTabs";
            optReplaceTabs.Size = new System.Drawing.Size(755, 29);
            optReplaceTabs.TabIndex = 1;
            optReplaceTabs.Text = "Replace all open tabs (all current tabs will be closed and will not be available for reopening)";
            optReplaceTabs.UseVisualStyleBackColor = true;
            // 
            // lblCount
            // 
            lblCount.AutoSize = true;
            lblCount.Location = new System.Drawing.Point(3, 446);
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(59, 25);
            lblCount.TabIndex = 3;
            lblCount.Text = "label1";
            // 
            // btnCheckAll
            // 
            btnCheckAll.Image = Properties.Resources.check_all_24;
            btnCheckAll.Location = new System.Drawing.Point(574, 36);
            btnCheckAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnCheckAll.Name = "btnCheckAll";
            btnCheckAll.Size = new System.Drawing.Size(161, 35);
            btnCheckAll.TabIndex = 2;
            btnCheckAll.Text = "Check All";
            btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCheckAll.UseVisualStyleBackColor = true;
            // 
            // btnUncheckAll
            // 
            btnUncheckAll.Image = Properties.Resources.uncheck_all_24;
            btnUncheckAll.Location = new System.Drawing.Point(576, 74);
            btnUncheckAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            btnUncheckAll.Name = "btnUncheckAll";
            btnUncheckAll.Size = new System.Drawing.Size(159, 35);
            btnUncheckAll.TabIndex = 3;
            btnUncheckAll.Text = "Uncheck All";
            btnUncheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnUncheckAll.UseVisualStyleBackColor = true;
            // 
            // DialogWorkspaceLoad
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(743, 388);
            Controls.Add(btnCheckAll);
            Controls.Add(btnUncheckAll);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lstTabList);
            Controls.Add(grpOptions);
            Controls.Add(lblPrompt);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(400, 400);
            Name = "DialogWorkspaceLoad";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "DialogTabList";
            ((System.ComponentModel.ISupportInitialize)lstTabList).EndInit();
            grpOptions.ResumeLayout(false);
            grpOptions.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.CheckedListBoxControl lstTabList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.RadioButton optAddTabs;
        private System.Windows.Forms.RadioButton optReplaceTabs;
        private System.Windows.Forms.CheckBox chkRememberOptions;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnUncheckAll;
    }
}

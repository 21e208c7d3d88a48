#pragma warning disable CS8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring as nullable.
namespace JalbeRia
{
    partial class FavoritePromptParamsCtl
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
            if (disposing)
                LicenseManager.Instance.EditionChanged -= OnLicenseEditionChanged;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.chkPromptButtonList = new System.Windows.Forms.CheckBox();
            this.chkQuickRunMenu = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 7);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(209, 25);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "This is a favorite prompt.";
            // 
            // chkPromptButtonList
            // 
            this.chkPromptButtonList.AutoSize = true;
            this.chkPromptButtonList.Location = new System.Drawing.Point(221, 7);
            this.chkPromptButtonList.Name = "chkPromptButtonList";
            this.chkPromptButtonList.Size = new System.Drawing.Size(289, 29);
            this.chkPromptButtonList.TabIndex = 1;
            this.chkPromptButtonList.Text = "Show on the Prompt button list";
            this.chkPromptButtonList.UseVisualStyleBackColor = true;
            // 
            // chkQuickRunMenu
            // 
            this.chkQuickRunMenu.AutoSize = true;
            this.chkQuickRunMenu.Location = new System.Drawing.Point(221, 42);
            this.chkQuickRunMenu.Name = "chkQuickRunMenu";
            this.chkQuickRunMenu.Size = new System.Drawing.Size(274, 29);
            this.chkQuickRunMenu.TabIndex = 2;
            this.chkQuickRunMenu.Text = "Show on the Quick Run menu";
            this.chkQuickRunMenu.UseVisualStyleBackColor = true;
            // 
            // FavoritePromptParamsCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkQuickRunMenu);
            this.Controls.Add(this.chkPromptButtonList);
            this.Controls.Add(this.lblMessage);
            this.Name = "FavoritePromptParamsCtl";
            this.Size = new System.Drawing.Size(582, 90);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.CheckBox chkPromptButtonList;
        private System.Windows.Forms.CheckBox chkQuickRunMenu;
    }
}

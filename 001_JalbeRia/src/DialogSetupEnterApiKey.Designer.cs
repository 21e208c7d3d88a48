namespace JalbeRia
{
    partial class DialogSetupEnterApiKey
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Button btnOtherOptions;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.Label lblTitle;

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
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.btnOtherOptions = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(143, 53);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(606, 31);
            this.txtApiKey.TabIndex = 7;
            // 
            // btnOtherOptions
            // 
            this.btnOtherOptions.Location = new System.Drawing.Point(18, 134);
            this.btnOtherOptions.Name = "btnOtherOptions";
            this.btnOtherOptions.Size = new System.Drawing.Size(731, 34);
            this.btnOtherOptions.TabIndex = 9;
            this.btnOtherOptions.Text = "Show me my other options";
            this.btnOtherOptions.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(18, 94);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(731, 34);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.Location = new System.Drawing.Point(14, 52);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(141, 25);
            this.lblApiKey.TabIndex = 6;
            this.lblApiKey.Text = "OpenAI API key:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(403, 25);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Paste your OpenAI API key and then click Submit:";
            // 
            // DialogSetupEnterApiKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 187);
            this.Controls.Add(this.txtApiKey);
            this.Controls.Add(this.btnOtherOptions);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblApiKey);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSetupEnterApiKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DialogSetupEnterApiKey";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace JalbeRia
{
    partial class DialogSetupBothMissing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelectOption;
        private System.Windows.Forms.Button btnEnterLicense;
        private System.Windows.Forms.Button btnPurchase;
        private System.Windows.Forms.Button btnObtainApiKey;
        private System.Windows.Forms.Button btnGoToApp;
        private System.Windows.Forms.Button btnEnterApiKey;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSelectOption = new System.Windows.Forms.Label();
            this.btnEnterLicense = new System.Windows.Forms.Button();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.btnObtainApiKey = new System.Windows.Forms.Button();
            this.btnGoToApp = new System.Windows.Forms.Button();
            this.btnEnterApiKey = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(10, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(509, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Congratulations! You have successfully installed CotranslatorAI.";
            // 
            // lblSelectOption
            // 
            this.lblSelectOption.AutoSize = true;
            this.lblSelectOption.Location = new System.Drawing.Point(12, 50);
            this.lblSelectOption.Name = "lblSelectOption";
            this.lblSelectOption.Size = new System.Drawing.Size(369, 25);
            this.lblSelectOption.TabIndex = 1;
            this.lblSelectOption.Text = "Click the statement below that describes you:";
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.Location = new System.Drawing.Point(16, 92);
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.Size = new System.Drawing.Size(731, 34);
            this.btnEnterLicense.TabIndex = 2;
            this.btnEnterLicense.Text = "I already have my license code for CotranslatorAI Intermediate or CotranslatorAI" +
    " Advanced and I am ready to enter it now.";
            this.btnEnterLicense.UseVisualStyleBackColor = true;
            // 
            // btnPurchase
            // 
            this.btnPurchase.Location = new System.Drawing.Point(16, 171);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(731, 34);
            this.btnPurchase.TabIndex = 4;
            this.btnPurchase.Text = "I want to purchase CotranslatorAI Intermediate or CotranslatorAI Advanced now.";
            this.btnPurchase.UseVisualStyleBackColor = true;
            // 
            // btnObtainApiKey
            // 
            this.btnObtainApiKey.Location = new System.Drawing.Point(16, 211);
            this.btnObtainApiKey.Name = "btnObtainApiKey";
            this.btnObtainApiKey.Size = new System.Drawing.Size(731, 34);
            this.btnObtainApiKey.TabIndex = 5;
            this.btnObtainApiKey.Text = "I am not ready to purchase yet. Tell me how to get and enter my OpenAI API key so" +
    " I can start using CotranslatorAI Starter.";
            this.btnObtainApiKey.UseVisualStyleBackColor = true;
            // 
            // btnGoToApp
            // 
            this.btnGoToApp.Location = new System.Drawing.Point(16, 251);
            this.btnGoToApp.Name = "btnGoToApp";
            this.btnGoToApp.Size = new System.Drawing.Size(731, 34);
            this.btnGoToApp.TabIndex = 6;
            this.btnGoToApp.Text = "Just take me to the software. I will enter my license code and/or API key there.";
            this.btnGoToApp.UseVisualStyleBackColor = true;
            // 
            // btnEnterApiKey
            // 
            this.btnEnterApiKey.Location = new System.Drawing.Point(16, 132);
            this.btnEnterApiKey.Name = "btnEnterApiKey";
            this.btnEnterApiKey.Size = new System.Drawing.Size(731, 34);
            this.btnEnterApiKey.TabIndex = 3;
            this.btnEnterApiKey.Text = "I already have my OpenAI API key and I am ready to enter it now.";
            this.btnEnterApiKey.UseVisualStyleBackColor = true;
            // 
            // DialogSetupBothMissing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 305);
            this.Controls.Add(this.btnEnterApiKey);
            this.Controls.Add(this.btnGoToApp);
            this.Controls.Add(this.btnObtainApiKey);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnEnterLicense);
            this.Controls.Add(this.lblSelectOption);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSetupBothMissing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DialogSetupBothMissing";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

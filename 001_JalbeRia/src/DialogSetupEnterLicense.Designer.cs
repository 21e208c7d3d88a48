using System.Drawing;
using System.Windows.Forms;

namespace JalbeRia
{
    partial class DialogSetupEnterLicense
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOtherOptions = new Button();
            this.btnSubmit = new Button();
            this.lblLicenseCode = new Label();
            this.lblTitle = new Label();
            this.txtLicenseCode = new TextBox();
            this.ctlWait = new global::JaldeNia.UI.FormProgressIndicator();
            this.SuspendLayout();
            // 
            // btnOtherOptions
            // 
            this.btnOtherOptions.Location = new Point(18, 134);
            this.btnOtherOptions.Name = "btnOtherOptions";
            this.btnOtherOptions.Size = new Size(731, 34);
            this.btnOtherOptions.TabIndex = 4;
            this.btnOtherOptions.Text = "Show me my other options";
            this.btnOtherOptions.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(18, 94);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(731, 34);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            // 
            // lblLicenseCode
            // 
            this.lblLicenseCode.AutoSize = true;
            this.lblLicenseCode.Location = new Point(14, 52);
            this.lblLicenseCode.Name = "lblLicenseCode";
            this.lblLicenseCode.Size = new Size(116, 25);
            this.lblLicenseCode.TabIndex = 1;
            this.lblLicenseCode.Text = "License code:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(822, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Enter your CotranslatorAI Intermediate or CotranslatorAI Advanced license code and then click Submit:";
            // 
            // txtLicenseCode
            // 
            this.txtLicenseCode.Location = new Point(143, 53);
            this.txtLicenseCode.Name = "txtLicenseCode";
            this.txtLicenseCode.Size = new Size(606, 31);
            this.txtLicenseCode.TabIndex = 2;
            // 
            // ctlWait
            // 
            this.ctlWait.BorderColor = Color.Black;
            this.ctlWait.BorderStyle = BorderStyle.Fixed3D;
            this.ctlWait.Location = new Point(243, 53);
            this.ctlWait.Margin = new Padding(5, 6, 5, 6);
            this.ctlWait.MinimumSize = new Size(167, 0);
            this.ctlWait.Name = "ctlWait";
            this.ctlWait.ProgressBarMarqueeAnimationSpeed = 100;
            this.ctlWait.ProgressBarMaximum = 100;
            this.ctlWait.ProgressBarMinimum = 0;
            this.ctlWait.ProgressBarStep = 10;
            this.ctlWait.ProgressBarStyle = ProgressBarStyle.Blocks;
            this.ctlWait.ProgressBarValue = 0;
            this.ctlWait.ShowProgressBar = false;
            this.ctlWait.Size = new Size(411, 78);
            this.ctlWait.TabIndex = 7;
            this.ctlWait.Text = "Please wait...";
            // 
            // DialogSetupEnterLicense
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOtherOptions;
            this.ClientSize = new Size(766, 185);
            this.Controls.Add(this.ctlWait);
            this.Controls.Add(this.txtLicenseCode);
            this.Controls.Add(this.btnOtherOptions);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblLicenseCode);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSetupEnterLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DialogSetupEnterLicense";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnOtherOptions;
        private Button btnSubmit;
        private Label lblLicenseCode;
        private Label lblTitle;
        private TextBox txtLicenseCode;
        private global::JaldeNia.UI.FormProgressIndicator ctlWait;
    }
}

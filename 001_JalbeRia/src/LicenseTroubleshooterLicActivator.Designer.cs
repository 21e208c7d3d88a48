namespace JalbeRia
{
    partial class LicenseTroubleshooterLicActivator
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLicenseCode = new System.Windows.Forms.TextBox();
            this.lblLicenseCode = new System.Windows.Forms.Label();
            this.btnGenerateEmail = new System.Windows.Forms.Button();
            this.txtLicActivationCode = new System.Windows.Forms.TextBox();
            this.lblLicActivationCode = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.txtEdition = new System.Windows.Forms.TextBox();
            this.lblEdition = new System.Windows.Forms.Label();
            this.txtValidUntil = new System.Windows.Forms.TextBox();
            this.lblValidUntil = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtLicenseCode
            // 
            this.txtLicenseCode.Location = new System.Drawing.Point(5, 122);
            this.txtLicenseCode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtLicenseCode.Name = "txtLicenseCode";
            this.txtLicenseCode.Size = new System.Drawing.Size(589, 31);
            this.txtLicenseCode.TabIndex = 2;
            // 
            // lblLicenseCode
            // 
            this.lblLicenseCode.AutoSize = true;
            this.lblLicenseCode.Location = new System.Drawing.Point(5, 85);
            this.lblLicenseCode.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLicenseCode.Name = "lblLicenseCode";
            this.lblLicenseCode.Size = new System.Drawing.Size(116, 25);
            this.lblLicenseCode.TabIndex = 1;
            this.lblLicenseCode.Text = "License code:";
            // 
            // btnGenerateEmail
            // 
            this.btnGenerateEmail.Location = new System.Drawing.Point(6, 165);
            this.btnGenerateEmail.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnGenerateEmail.Name = "btnGenerateEmail";
            this.btnGenerateEmail.Size = new System.Drawing.Size(592, 44);
            this.btnGenerateEmail.TabIndex = 5;
            this.btnGenerateEmail.Text = "Generate and copy email text for support...";
            this.btnGenerateEmail.UseVisualStyleBackColor = true;
            // 
            // txtLicActivationCode
            // 
            this.txtLicActivationCode.Location = new System.Drawing.Point(5, 252);
            this.txtLicActivationCode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtLicActivationCode.Multiline = true;
            this.txtLicActivationCode.Name = "txtLicActivationCode";
            this.txtLicActivationCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicActivationCode.Size = new System.Drawing.Size(589, 89);
            this.txtLicActivationCode.TabIndex = 7;
            // 
            // lblLicActivationCode
            // 
            this.lblLicActivationCode.AutoSize = true;
            this.lblLicActivationCode.Location = new System.Drawing.Point(6, 216);
            this.lblLicActivationCode.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblLicActivationCode.Name = "lblLicActivationCode";
            this.lblLicActivationCode.Size = new System.Drawing.Size(139, 25);
            this.lblLicActivationCode.TabIndex = 6;
            this.lblLicActivationCode.Text = "Activation code:";
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(5, 569);
            this.btnActivate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(598, 44);
            this.btnActivate.TabIndex = 8;
            this.btnActivate.Text = "Register and activate license";
            this.btnActivate.UseVisualStyleBackColor = true;
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(0, 0);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(104, 25);
            this.lblInstructions.TabIndex = 9;
            this.lblInstructions.Text = "Instructions";
            // 
            // txtEdition
            // 
            this.txtEdition.Location = new System.Drawing.Point(6, 394);
            this.txtEdition.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtEdition.Name = "txtEdition";
            this.txtEdition.Size = new System.Drawing.Size(589, 31);
            this.txtEdition.TabIndex = 11;
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new System.Drawing.Point(6, 357);
            this.lblEdition.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(71, 25);
            this.lblEdition.TabIndex = 10;
            this.lblEdition.Text = "Edition:";
            // 
            // txtValidUntil
            // 
            this.txtValidUntil.Location = new System.Drawing.Point(6, 468);
            this.txtValidUntil.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtValidUntil.Name = "txtValidUntil";
            this.txtValidUntil.Size = new System.Drawing.Size(589, 31);
            this.txtValidUntil.TabIndex = 13;
            // 
            // lblValidUntil
            // 
            this.lblValidUntil.AutoSize = true;
            this.lblValidUntil.Location = new System.Drawing.Point(6, 431);
            this.lblValidUntil.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblValidUntil.Name = "lblValidUntil";
            this.lblValidUntil.Size = new System.Drawing.Size(93, 25);
            this.lblValidUntil.TabIndex = 12;
            this.lblValidUntil.Text = "Valid until:";
            // 
            // LicenseTroubleshooterLicActivator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValidUntil);
            this.Controls.Add(this.lblValidUntil);
            this.Controls.Add(this.txtEdition);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtLicActivationCode);
            this.Controls.Add(this.lblLicActivationCode);
            this.Controls.Add(this.btnGenerateEmail);
            this.Controls.Add(this.txtLicenseCode);
            this.Controls.Add(this.lblLicenseCode);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "LicenseTroubleshooterLicActivator";
            this.Size = new System.Drawing.Size(603, 627);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtLicenseCode;
        private System.Windows.Forms.Label lblLicenseCode;
        private System.Windows.Forms.Button btnGenerateEmail;
        private System.Windows.Forms.TextBox txtLicActivationCode;
        private System.Windows.Forms.Label lblLicActivationCode;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.TextBox txtEdition;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.TextBox txtValidUntil;
        private System.Windows.Forms.Label lblValidUntil;
    }
}

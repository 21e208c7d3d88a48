namespace JalbeRia
{
	partial class DialogExternalProfile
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
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblSettings = new System.Windows.Forms.Label();
			this.ctlSettings = new EvteRio.Windows.iGridLib.iGrid();
			this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle();
			this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle();
			this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSaveAsLocal = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ctlSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(196, 25);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Imported profile name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(15, 38);
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(689, 31);
			this.txtName.TabIndex = 1;
			this.txtName.TabStop = false;
			// 
			// lblSettings
			// 
			this.lblSettings.AutoSize = true;
			this.lblSettings.Location = new System.Drawing.Point(15, 72);
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.Size = new System.Drawing.Size(80, 25);
			this.lblSettings.TabIndex = 2;
			this.lblSettings.Text = "Settings:";
			// 
			// ctlSettings
			// 
			this.ctlSettings.DefaultAutoGroupRow.Height = 30;
			this.ctlSettings.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.ctlSettings.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.ctlSettings.DefaultRow.Height = 30;
			this.ctlSettings.DefaultRow.NormalCellHeight = 30;
			this.ctlSettings.Header.Height = 27;
			this.ctlSettings.Location = new System.Drawing.Point(15, 100);
			this.ctlSettings.Name = "ctlSettings";
			this.ctlSettings.Size = new System.Drawing.Size(689, 198);
			this.ctlSettings.TabIndex = 3;
			// 
			// btnClose
			// 
			this.btnClose.AutoSize = true;
			this.btnClose.Location = new System.Drawing.Point(592, 304);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 35);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// btnSaveAsLocal
			// 
			this.btnSaveAsLocal.AutoSize = true;
			this.btnSaveAsLocal.Location = new System.Drawing.Point(15, 304);
			this.btnSaveAsLocal.Name = "btnSaveAsLocal";
			this.btnSaveAsLocal.Size = new System.Drawing.Size(217, 35);
			this.btnSaveAsLocal.TabIndex = 4;
			this.btnSaveAsLocal.Text = "Save as a local profile...";
			this.btnSaveAsLocal.UseVisualStyleBackColor = true;
			// 
			// DialogExternalProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(716, 351);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSaveAsLocal);
			this.Controls.Add(this.ctlSettings);
			this.Controls.Add(this.lblSettings);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(0, 400);
			this.Name = "DialogExternalProfile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Imported Profile";
			((System.ComponentModel.ISupportInitialize)(this.ctlSettings)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblSettings;
		private EvteRio.Windows.iGridLib.iGrid ctlSettings;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSaveAsLocal;
	}
}

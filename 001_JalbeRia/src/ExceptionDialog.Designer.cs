using System;
using System.Drawing;
using System.Windows.Forms;
using JalbeRia.Properties;
using JaldeNia.UI;
	
namespace JalbeRia
{
	class ExceptionDialog : System.Windows.Forms.Form
	{
		private bool _isFormLoaded;

		private const int VertOffset = 6;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblExceptionTitle;
		private System.Windows.Forms.TextBox txtExceptionMessage;
		private System.Windows.Forms.Button btnAbort;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.Label lblExceptionMessage;
		private System.Windows.Forms.Label lblExceptionDetails;
		private System.Windows.Forms.PictureBox picError;

		public ExceptionDialog()
		{
			InitializeComponent();

			Load += (sender, args) =>
			{
				_isFormLoaded = true;
				LayoutControls();
			};

			var boldFont = new Font(lblExceptionTitle.Font, FontStyle.Bold);
			lblExceptionTitle.Font = boldFont;
			lblExceptionMessage.Font = boldFont;
			lblExceptionDetails.Font = boldFont;

			var maxSize = new Size(ClientSize.Width - lblExceptionTitle.Left - 4, 0);
			lblExceptionTitle.MaximumSize = maxSize;
			lblExceptionMessage.MaximumSize = maxSize;
			lblExceptionDetails.MaximumSize = maxSize;

			LocalizeUi();

			// Initialize property values away from designer defaults:
			btnAbort.Visible = btnIgnore.Visible = true;
		}

		private void LocalizeUi()
		{
			Text = Resources._ExceptionDialog_Title;

			lblExceptionTitle.Text = Resources._ExceptionDialog_Message_Unhandled;
			lblExceptionDetails.Text = Resources._ExceptionDialog_Details;

			btnAbort.Text = Resources._ExceptionDialog_Abort;
			btnIgnore.Text = Resources._ExceptionDialog_Ignore;
		}

		private void LayoutControls()
		{
			if (!_isFormLoaded)
			{
				return;
			}

			ControlLayoutHelpers.OffsetDownFromControlEdge(lblExceptionMessage, lblExceptionTitle, 10);
			ControlLayoutHelpers.OffsetDownFromControlEdge(lblExceptionDetails, lblExceptionMessage, 10);
			ControlLayoutHelpers.OffsetDownFromControlEdge(txtExceptionMessage, lblExceptionDetails, 0);
			ControlLayoutHelpers.OffsetDownFromControlEdge(btnAbort, txtExceptionMessage, VertOffset);
			btnIgnore.Top = btnAbort.Top;

			// use a temporary variable to fix an issue where autosizing does not work
			// https://github.com/dotnet/winforms/issues/6857
			int margin = btnAbort.Margin.Bottom;
			Height = btnAbort.Bottom + margin + VertOffset + (Height - ClientSize.Height);
		}

		/// <summary>
		/// Gets or sets a value indicating what buttons to show.
		/// </summary>
		public ExceptionDialogButtons Buttons
		{
			get
			{
				if (btnAbort.Visible && btnIgnore.Visible)
				{
					return ExceptionDialogButtons.AbortIgnore;
				}
				else
				{
					return ExceptionDialogButtons.OK;
				}
			}
			set
			{
				if (!Enum.IsDefined(typeof(ExceptionDialogButtons), value))
				{
					throw new ArgumentOutOfRangeException(nameof(value));
				}

				switch (value)
				{
					case ExceptionDialogButtons.AbortIgnore:
						btnIgnore.Text = Resources._ExceptionDialog_Ignore;
						btnAbort.Visible = true;
						btnIgnore.Visible = true;
						break;
					default:
						btnIgnore.Text = Resources._ExceptionDialog_OK;
						btnAbort.Visible = false;
						btnIgnore.Visible = true;
						break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the dialog window title.
		/// </summary>
		public sealed override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Displays the specified Exception
		/// </summary>
		public Exception Exception
		{
			set
			{
				if (value != null)
				{
					string displayedMessage;
					if (ExceptionMessageModifier != null)
					{
						string exMessage = ExceptionMessageModifier(value);

						if (string.IsNullOrEmpty(exMessage))
						{
							// If the exception was not handled, truncate the displayed message if needed
							displayedMessage = (value.Message.Length > 500) ? value.Message.Substring(0, 500) + "..." : value.Message;
							lblExceptionTitle.Text = Resources._ExceptionDialog_Message_Unhandled;
						}
						else
						{
							// The exception was handled by the custom modifier, and should thus not be truncated
							displayedMessage = exMessage;
							lblExceptionTitle.Text = Resources._ExceptionDialog_Message_Normal;
						}
					}
					else
					{
						// If there's no modifier, truncate the displayed message if needed
						displayedMessage = (value.Message.Length > 500) ? value.Message.Substring(0, 500) + "..." : value.Message;
						lblExceptionTitle.Text = Resources._ExceptionDialog_Message_Unhandled;
					}

					lblExceptionMessage.Text = String.Format(Resources._ExceptionDialog_ErrorDescriptionTemplate, displayedMessage);
					txtExceptionMessage.Text = value.ToString();

					LayoutControls();
				}
			}
		}

		/// <summary>
		/// Gets or sets a function that will be able to modify the exception message show in the dialog.
		/// </summary>
		public Func<Exception, string> ExceptionMessageModifier { get; set; }

		#region Events

		#region Event Handlers

		private void OnAbortButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
		}

		private void OnIgnoreButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = Buttons == ExceptionDialogButtons.OK ? DialogResult.OK : DialogResult.Ignore;
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window counts as Ignore (or OK). Under Mono, setting DialogResult from the Abort button
			// closes the form at once with CloseReason.UserClosing, so Abort is kept.
			if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.Abort)
			{
				DialogResult = Buttons == ExceptionDialogButtons.OK ? DialogResult.OK : DialogResult.Ignore;
			}
		}

		private void OnTextboxEnter(object sender, EventArgs e)
		{
			// deselect the message in the textbox when it's in focus
			txtExceptionMessage.SelectionStart = 0;
			txtExceptionMessage.SelectionLength = 0;
		}

		#endregion Event Handlers

		#endregion Events

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionDialog));
			this.lblExceptionTitle = new System.Windows.Forms.Label();
			this.txtExceptionMessage = new System.Windows.Forms.TextBox();
			this.btnAbort = new System.Windows.Forms.Button();
			this.btnIgnore = new System.Windows.Forms.Button();
			this.lblExceptionMessage = new System.Windows.Forms.Label();
			this.lblExceptionDetails = new System.Windows.Forms.Label();
			this.picError = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
			this.SuspendLayout();
			// 
			// lblExceptionTitle
			// 
			this.lblExceptionTitle.AutoSize = true;
			this.lblExceptionTitle.Location = new System.Drawing.Point(47, 14);
			this.lblExceptionTitle.Name = "lblExceptionTitle";
			this.lblExceptionTitle.Size = new System.Drawing.Size(280, 20);
			this.lblExceptionTitle.TabIndex = 0;
			this.lblExceptionTitle.Text = "An unhandled exception has occurred:";
			// 
			// txtExceptionMessage
			// 
			this.txtExceptionMessage.BackColor = System.Drawing.SystemColors.Control;
			this.txtExceptionMessage.Location = new System.Drawing.Point(50, 79);
			this.txtExceptionMessage.Multiline = true;
			this.txtExceptionMessage.Name = "txtExceptionMessage";
			this.txtExceptionMessage.ReadOnly = true;
			this.txtExceptionMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtExceptionMessage.Size = new System.Drawing.Size(526, 200);
			this.txtExceptionMessage.TabIndex = 1;
			this.txtExceptionMessage.Enter += new System.EventHandler(this.OnTextboxEnter);
			// 
			// btnAbort
			// 
			this.btnAbort.Location = new System.Drawing.Point(330, 285);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(120, 42);
			this.btnAbort.TabIndex = 2;
			this.btnAbort.Text = "Abort";
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Click += new System.EventHandler(this.OnAbortButtonClick);
			// 
			// btnIgnore
			// 
			this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnIgnore.Location = new System.Drawing.Point(456, 285);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.Size = new System.Drawing.Size(120, 42);
			this.btnIgnore.TabIndex = 3;
			this.btnIgnore.Text = "Ignore";
			this.btnIgnore.UseVisualStyleBackColor = true;
			this.btnIgnore.Click += new System.EventHandler(this.OnIgnoreButtonClick);
			// 
			// lblExceptionMessage
			// 
			this.lblExceptionMessage.AutoSize = true;
			this.lblExceptionMessage.Location = new System.Drawing.Point(47, 36);
			this.lblExceptionMessage.Name = "lblExceptionMessage";
			this.lblExceptionMessage.Size = new System.Drawing.Size(51, 20);
			this.lblExceptionMessage.TabIndex = 4;
			this.lblExceptionMessage.Text = "label1";
			// 
			// lblExceptionDetails
			// 
			this.lblExceptionDetails.AutoSize = true;
			this.lblExceptionDetails.Location = new System.Drawing.Point(47, 62);
			this.lblExceptionDetails.Name = "lblExceptionDetails";
			this.lblExceptionDetails.Size = new System.Drawing.Size(88, 20);
			this.lblExceptionDetails.TabIndex = 5;
			this.lblExceptionDetails.Text = "Full details:";
			// 
			// picError
			// 
			this.picError.Image = global::JalbeRia.Properties.Resources.error;
			this.picError.Location = new System.Drawing.Point(6, 13);
			this.picError.Name = "picError";
			this.picError.Size = new System.Drawing.Size(37, 38);
			this.picError.TabIndex = 6;
			this.picError.TabStop = false;
			// 
			// ExceptionDialog
			// 
			this.AcceptButton = this.btnAbort;
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnIgnore;
			this.ClientSize = new System.Drawing.Size(588, 339);
			this.Controls.Add(this.picError);
			this.Controls.Add(this.lblExceptionDetails);
			this.Controls.Add(this.lblExceptionMessage);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.txtExceptionMessage);
			this.Controls.Add(this.lblExceptionTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExceptionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExceptionDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

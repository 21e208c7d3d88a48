/*
 * Shows a modal WinForms prompt with a "do not ask me again" checkbox and stores the user's answer
 * as a DWORD registry value. The static Show reads the stored value first: a silent answer is
 * returned at once, unless the options reject it, in which case it only picks the default button.
 * Otherwise Show builds a dialog, sets its properties, and calls ShowDialog. The Load event sets
 * the loaded flag and then runs SetButtons, LayoutControls and RestoreCheckboxSetting, so property
 * setters that run before Load only store values. Clicking Yes/OK or No writes the checkbox state
 * back to the registry and then sets DialogResult, which closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalbeRia
{
	public class DoNotAskMeAgainMessageBox : Form
	{
		#region member instance variables
		/// <summary>
		/// Set true only in the Load handler; SetButtons, LayoutControls and SetButtonFocus return
		/// at once until then.
		/// </summary>
		private bool _isFormLoaded = false;
		/// <summary>
		/// Keeps SetButtonFocus to the first activation, so focus is not moved again when the user
		/// switches back to the dialog.
		/// </summary>
		private bool _isActivated = false;
		private DoNotAskMeAgainButtonSet _buttonSet = DoNotAskMeAgainButtonSet.YesNo;
		private DoNotAskMeAgainDefaultButton _defaultButton = DoNotAskMeAgainDefaultButton.Yes;
		/// <summary>
		/// Null keeps the current form font.
		/// </summary>
		private float? _fontSize = null;
		/// <summary>
		/// While either of the key path or value name is empty, GetRegistryValue returns Ask and
		/// SetRegistryValue returns false without opening any key.
		/// </summary>
		private string _regValueName = string.Empty;
		private string _regKeyPath = string.Empty;
		private Microsoft.Win32.RegistryHive _registryHive = Microsoft.Win32.RegistryHive.CurrentUser;
		#endregion


		#region constructor
		public DoNotAskMeAgainMessageBox()
		{
			InitializeComponent();

			// The flag is set first so the two layout calls do their work. RestoreCheckboxSetting
			// runs last because it may reset DefaultButton, which reruns SetButtons, or set
			// DialogResult, which closes the form.
			this.Load += (sender, args) =>
			{
				this._isFormLoaded = true;
				this.SetButtons();
				this.LayoutControls();
				this.RestoreCheckboxSetting();
			};

			this.Activated += (sender, args) =>
			{
				if (this._isActivated)
				{
					return;
				}
				this.SetButtonFocus();
				this._isActivated = true;
			};

			this.Text = string.Empty; //C#2.0: undefined whether the designer explicitly sets each form's text to an empty string.
			this.chkDoNotAskMeAgain.Text = string.Empty; //C#2.0: undefined whether the designer explicitly sets each control's text to an empty string.
			this.lblMessage.Text = string.Empty; //C#2.0: undefined whether the designer explicitly sets each control's text to an empty string.

			// Returns at once here because the form is not loaded yet; the call that takes effect
			// is in the Load handler.
			this.SetButtons();

			// Replaces the emptied checkbox text with the resource text; Show later overwrites it
			// through CheckboxText.
			this.LocalizeUi();
		}
		#endregion

		#region public members
		public string CheckboxText
		{
			get
			{
				return this.chkDoNotAskMeAgain.Text;
			}

			set
			{
				// Null is rejected, but an empty string is allowed.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.chkDoNotAskMeAgain.Text = value;
				// The label or checkbox height can change with the text; this does nothing before
				// Load.
				this.LayoutControls();
			}
		}

		public string PromptText
		{
			get
			{
				return this.lblMessage.Text;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.lblMessage.Text = value;
				this.LayoutControls();
			}
		}

		public DoNotAskMeAgainOptions Options
		{
			get;
			set;
		}

		public DoNotAskMeAgainDefaultButton DefaultButton
		{
			get
			{
				return this._defaultButton;
			}

			set
			{
				// Rejects integers cast to the enum that match no declared member.
				if (!System.Enum.IsDefined(typeof(DoNotAskMeAgainDefaultButton), value))
				{
					throw new ArgumentOutOfRangeException("value");
				}

				this._defaultButton = value;
				this.SetButtons();
			}
		}

		public DoNotAskMeAgainButtonSet ButtonSet
		{
			get
			{
				return this._buttonSet;
			}

			set
			{
				if (!System.Enum.IsDefined(typeof(DoNotAskMeAgainButtonSet), value))
				{
					throw new ArgumentOutOfRangeException("value");
				}

				// An unchanged value skips both the button and layout passes.
				if (this._buttonSet == value)
				{
					return;
				}

				this._buttonSet = value;
				this.SetButtons();
				if (this._isFormLoaded)
				{
					this.LayoutControls();
				}
			}
		}

		/// <summary>
		/// Assigning null only clears the field and leaves the current font. Any other value builds
		/// a new Font with the same family and style at that size.
		/// </summary>
		private float? DisplayFontSize
		{
			get
			{
				return _fontSize;
			}

			set
			{
				_fontSize = value;
				if (_fontSize == null)
				{
					return;
				}

				var newFont = new Font(this.Font.FontFamily, _fontSize.Value, this.Font.Style);
				this.Font = newFont;
			}
		}

		/// <summary>
		/// Both strings must be non-empty, and an empty string also raises ArgumentNullException.
		/// Show calls this unconditionally, so Show with an empty key path or value name throws
		/// after showing nothing.
		/// </summary>
		public void SetDoNotShowThisMessageRegistrySaveLocation(
			Microsoft.Win32.RegistryHive registryHive,
			string keyPath,
			string valueName)
		{
			if (string.IsNullOrEmpty(keyPath))
			{
				throw new ArgumentNullException("keyPath");
			}

			if (string.IsNullOrEmpty(valueName))
			{
				throw new ArgumentNullException("valueName");
			}

			this._registryHive = registryHive;
			this._regKeyPath = keyPath;
			this._regValueName = valueName;
		}

		public static DoNotAskMeAgainDialogResult GetRegistrySetting(
			Microsoft.Win32.RegistryHive registryHive,
			string regKeyPath,
			string regValueName)
		{
			return GetRegistryValue(registryHive, regKeyPath, regValueName);
		}

		public static bool SetRegistrySetting(
			DoNotAskMeAgainDialogResult value,
			Microsoft.Win32.RegistryHive registryHive,
			string regKeyPath,
			string regValueName)
		{
			return SetRegistryValue(value, registryHive, regKeyPath, regValueName);
		}

		/// <summary>
		/// Example: with SilentYes stored, options None and YesNo, Yes is returned without any
		/// window. With DoNotAcceptSilentYes the dialog is shown with Yes as its default button.
		/// </summary>
		public static DialogResult Show(
			string text,
			string caption,
			string checkboxText,
			DoNotAskMeAgainButtonSet buttonSet,
			DoNotAskMeAgainDefaultButton defaultButton,
			string regKeyPath,
			string regValueName,
			Microsoft.Win32.RegistryHive registryHive = Microsoft.Win32.RegistryHive.CurrentUser,
			DoNotAskMeAgainOptions options = DoNotAskMeAgainOptions.None,
			float? dialogFontSize = null)
		{
			var registryValue = GetRegistrySetting(
				registryHive,
				regKeyPath,
				regValueName);
			if (registryValue == DoNotAskMeAgainDialogResult.SilentYes)
			{
				// The bitwise test is true only when the DoNotAcceptSilentYes bit is absent, so
				// other flags in options do not matter.
				if ((options & DoNotAskMeAgainOptions.DoNotAcceptSilentYes) != DoNotAskMeAgainOptions.DoNotAcceptSilentYes)
				{
					if (buttonSet == DoNotAskMeAgainButtonSet.Ok ||
						buttonSet == DoNotAskMeAgainButtonSet.OkCancel)
					{
						return DialogResult.OK;
					}
					return DialogResult.Yes;
				}

				// When silent answers are rejected, the stored answer becomes the preselected
				// button instead.
				if (buttonSet == DoNotAskMeAgainButtonSet.Ok ||
					buttonSet == DoNotAskMeAgainButtonSet.OkCancel)
				{
					defaultButton = DoNotAskMeAgainDefaultButton.Ok;
				}
				else if (buttonSet == DoNotAskMeAgainButtonSet.YesNo ||
						 buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
				{
					defaultButton = DoNotAskMeAgainDefaultButton.Yes;
				}
			}

			// An accepted SilentNo returns No for every button set, including Ok and OkCancel.
			if (registryValue == DoNotAskMeAgainDialogResult.SilentNo)
			{
				if ((options & DoNotAskMeAgainOptions.DoNotAcceptSilentNo) != DoNotAskMeAgainOptions.DoNotAcceptSilentNo)
				{
					return DialogResult.No;
				}

				if (buttonSet == DoNotAskMeAgainButtonSet.YesNo ||
					buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
				{
					defaultButton = DoNotAskMeAgainDefaultButton.No;
				}
			}


			var dlg = new DoNotAskMeAgainMessageBox();
			if (dialogFontSize.HasValue)
			{
				dlg.DisplayFontSize = dialogFontSize;
			}
			dlg.Text = caption;
			dlg.PromptText = text;
			// Options must be set before ShowDialog because RestoreCheckboxSetting reads them
			// during Load.
			dlg.Options = options;
			dlg.ButtonSet = buttonSet;
			// The Load handler may still replace this with a default taken from a stored
			// AskDefaultYes or AskDefaultNo.
			dlg.DefaultButton = defaultButton;
			dlg.CheckboxText = checkboxText;
			// Must come before ShowDialog so that Load reads the stored value from the same
			// location.
			dlg.SetDoNotShowThisMessageRegistrySaveLocation(
				registryHive,
				regKeyPath,
				regValueName);
			var result = dlg.ShowDialog();
			// Disposed after ShowDialog returns; the result is already copied into a local.
			dlg.Dispose();

			return result;
		}
		#endregion

		#region processing methods
		/// <summary>
		/// A checked box stores Silent*, which skips future prompts. An unchecked box stores
		/// AskDefault*, so the next prompt preselects the button pressed this time. The write's
		/// success flag is ignored.
		/// </summary>
		private void SaveCheckboxSetting(bool yesPressed)
		{
			var regValue = DoNotAskMeAgainDialogResult.Ask;
			if (this.chkDoNotAskMeAgain.Checked)
			{
				regValue = yesPressed ? DoNotAskMeAgainDialogResult.SilentYes : DoNotAskMeAgainDialogResult.SilentNo;
			}
			else
			{
				regValue = yesPressed ? DoNotAskMeAgainDialogResult.AskDefaultYes : DoNotAskMeAgainDialogResult.AskDefaultNo;
			}

			SetRegistryValue(regValue, this._registryHive, this._regKeyPath, this._regValueName);
		}

		/// <summary>
		/// Maps the stored value onto the form state during Load. AskDefaultYes sets Yes even for
		/// OK button sets, which works because SetButtons treats Yes and Ok alike as btn1.
		/// </summary>
		private void RestoreCheckboxSetting()
		{
			var registryValue = GetRegistryValue(this._registryHive, this._regKeyPath, this._regValueName);
			if (registryValue == DoNotAskMeAgainDialogResult.Ask)
			{
				this.chkDoNotAskMeAgain.Checked = false;
				return;
			}

			if (registryValue == DoNotAskMeAgainDialogResult.AskDefaultYes)
			{
				this.chkDoNotAskMeAgain.Checked = false;
				this.DefaultButton = DoNotAskMeAgainDefaultButton.Yes;
				return;
			}

			if (registryValue == DoNotAskMeAgainDialogResult.AskDefaultNo)
			{
				this.chkDoNotAskMeAgain.Checked = false;
				this.DefaultButton = DoNotAskMeAgainDefaultButton.No;
				return;
			}

			if (registryValue == DoNotAskMeAgainDialogResult.SilentYes)
			{
				// The same flag test as in Show, read here from the Options property.
				if ((this.Options & DoNotAskMeAgainOptions.DoNotAcceptSilentYes) != DoNotAskMeAgainOptions.DoNotAcceptSilentYes)
				{
					// On a modal form, setting DialogResult closes it, so a stored silent answer
					// dismisses the dialog as soon as it loads, with OK for the OK button sets as
					// Show returns. Show already returns earlier for these values, so this path is
					// only reached when the form is shown some other way.
					base.DialogResult = this.ButtonSet == DoNotAskMeAgainButtonSet.Ok ||
						this.ButtonSet == DoNotAskMeAgainButtonSet.OkCancel ? DialogResult.OK : DialogResult.Yes;
					return;
				}

				// The silent answer is rejected, so it only preselects the button.
				if (this.ButtonSet == DoNotAskMeAgainButtonSet.Ok ||
					this.ButtonSet == DoNotAskMeAgainButtonSet.OkCancel)
				{
					this.DefaultButton = DoNotAskMeAgainDefaultButton.Ok;
					return;
				}

				if (this.ButtonSet == DoNotAskMeAgainButtonSet.YesNo ||
					this.ButtonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
				{
					this.DefaultButton = DoNotAskMeAgainDefaultButton.Yes;
					return;
				}
			}

			if (registryValue == DoNotAskMeAgainDialogResult.SilentNo)
			{
				if ((this.Options & DoNotAskMeAgainOptions.DoNotAcceptSilentNo) != DoNotAskMeAgainOptions.DoNotAcceptSilentNo)
				{
					// An accepted SilentNo closes the form with No as soon as it loads.
					base.DialogResult = DialogResult.No;
					return;
				}

				// With an Ok or OkCancel set and SilentNo rejected, nothing changes.
				if (this.ButtonSet == DoNotAskMeAgainButtonSet.YesNo ||
					this.ButtonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
				{
					this.DefaultButton = DoNotAskMeAgainDefaultButton.No;
					return;
				}
			}
		}

		/// <summary>
		/// Opens the key for writing, or creates it, and stores the enum's underlying integer as a
		/// DWORD. Any exception is swallowed and gives false.
		/// </summary>
		private static bool SetRegistryValue(
			DoNotAskMeAgainDialogResult value,
			Microsoft.Win32.RegistryHive registryHive,
			string regKeyPath,
			string regValueName)
		{
			if (string.IsNullOrEmpty(regKeyPath) ||
				string.IsNullOrEmpty(regValueName))
			{
				return false;
			}

			// Both reading and writing use the 64-bit view, so they always address the same key in
			// either process bitness.
			using (var hiveKey = Microsoft.Win32.RegistryKey.OpenBaseKey(registryHive, Microsoft.Win32.RegistryView.Registry64))
			{
				Microsoft.Win32.RegistryKey regKey = null;
				try
				{
					regKey = hiveKey.OpenSubKey(regKeyPath, true);
					if (regKey == null)
					{
						regKey = hiveKey.CreateSubKey(regKeyPath);
					}
					if (regKey != null)
					{
						regKey.SetValue(regValueName, value, Microsoft.Win32.RegistryValueKind.DWord);
						return true;
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					if (regKey != null)
					{
						regKey.Dispose();
					}
				}
			} //close using(hiveKey)
			return false;
		}

		/// <summary>
		/// Gives Ask on empty arguments, on a missing key, on an exception, or when the value does
		/// not parse. A missing value reads as 0 through the GetValue default and is then parsed
		/// like any stored number.
		/// </summary>
		private static DoNotAskMeAgainDialogResult GetRegistryValue(
			Microsoft.Win32.RegistryHive registryHive,
			string regKeyPath,
			string regValueName)
		{
			if (string.IsNullOrEmpty(regKeyPath) ||
				string.IsNullOrEmpty(regValueName))
			{
				return DoNotAskMeAgainDialogResult.Ask;
			}

			var result = DoNotAskMeAgainDialogResult.Ask;

			using (var hiveKey = Microsoft.Win32.RegistryKey.OpenBaseKey(registryHive, Microsoft.Win32.RegistryView.Registry64))
			{
				Microsoft.Win32.RegistryKey regKey = null;
				try
				{
					regKey = hiveKey.OpenSubKey(regKeyPath);
					if (regKey != null)
					{
						var registryValue = regKey.GetValue(regValueName, 0); //#LAME: by default, the registry gets NODEFAULT - therefore when the key doesn't exist, it's set to its default value, which is 0.
						if (registryValue != null)
						{
							DoNotAskMeAgainDialogResult enumValue;
							// The DWORD comes back as an int, so ToString gives decimal digits.
							// Enum.TryParse accepts numeric strings, including numbers that match
							// no member.
							if (System.Enum.TryParse(registryValue.ToString(), out enumValue))
							{
								return enumValue;
							}
						}
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					if (regKey != null)
					{
						regKey.Dispose();
					}
				}
			} //close using(hiveKey)
			return result;
		}

		/// <summary>
		/// Maps the default button to AcceptButton (Enter) and gives it focus, then sets the
		/// captions and CancelButton (Esc). Esc is cleared when it would hit the same button as
		/// Enter. Example: YesNoCancel with default Cancel gives AcceptButton btn3 and CancelButton
		/// null.
		/// </summary>
		private void SetButtons()
		{
			if (!this._isFormLoaded)
			{
				return;
			}

			switch (this._defaultButton)
			{
				case DoNotAskMeAgainDefaultButton.Yes:
				case DoNotAskMeAgainDefaultButton.Ok:
					this.AcceptButton = btn1;
					btn1.Focus();
					break;
				case DoNotAskMeAgainDefaultButton.No:
					this.AcceptButton = btn2;
					btn2.Focus();
					break;
				case DoNotAskMeAgainDefaultButton.Cancel:
					if (this._buttonSet == DoNotAskMeAgainButtonSet.OkCancel ||
						this._buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
					{
						this.AcceptButton = btn3;
						btn3.Focus();
					}
					else
					{
						this.AcceptButton = null;
					}
					break;
				default:
					this.AcceptButton = null;
					break;
			}

			// btn1 doubles as Yes and OK; btn2 and btn3 always get their captions, even when
			// LayoutControls hides them.
			this.btn1.Text = (this._buttonSet == DoNotAskMeAgainButtonSet.YesNo || this._buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel) ? Properties.Resources.Button_Yes : Properties.Resources.Button_OK;
			this.btn2.Text = Properties.Resources.Button_No;
			this.btn3.Text = Properties.Resources.Button_Cancel;

			if (this._buttonSet == DoNotAskMeAgainButtonSet.OkCancel ||
				this._buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
			{
				this.CancelButton = (this._defaultButton == DoNotAskMeAgainDefaultButton.Cancel) ? null : this.btn3;
			}
			else if (this._buttonSet == DoNotAskMeAgainButtonSet.YesNo)
			{
				// In YesNo there is no Cancel button, so Esc answers No unless No is already the
				// Enter button.
				this.CancelButton = (this._defaultButton == DoNotAskMeAgainDefaultButton.No) ? null : this.btn2;
			}
			else
			{
				this.CancelButton = null;
			}
		}

		/// <summary>
		/// workaround so that the form can be shown without highlighting any of the buttons.
		/// </summary>
		private void SetButtonFocus()
		{
			if (!this._isFormLoaded)
			{
				return;
			}

			// Repeats the focus choice made in SetButtons once the form is active, without
			// changing AcceptButton.
			switch (this._defaultButton)
			{
				case DoNotAskMeAgainDefaultButton.Yes:
				case DoNotAskMeAgainDefaultButton.Ok:
					this.btn1.Focus();
					break;
				case DoNotAskMeAgainDefaultButton.No:
					this.btn2.Focus();
					break;
				case DoNotAskMeAgainDefaultButton.Cancel:
					if (this._buttonSet == DoNotAskMeAgainButtonSet.OkCancel ||
						this._buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
					{
						this.btn3.Focus();
					}
					break;
				default:
					break;
			}
		}

		private void LocalizeUi()
		{
			this.chkDoNotAskMeAgain.Text = Properties.Resources.DoNotAskMeAgainDialog_CheckboxText_DoNotAsk;
		}

		/// <summary>
		/// Stacks the label at its margins, the checkbox below it, and the button row 12 pixels
		/// below the checkbox, then fits the form height. Text widths are capped at the client
		/// width minus twice the label's left edge: with the designer sizes, 651 - 2 × 20 = 611.
		/// </summary>
		private void LayoutControls()
		{
			if (!this._isFormLoaded)
			{
				return;
			}

			int buttonOffset = 12;

			this.lblMessage.Location = new Point(this.lblMessage.Margin.Left, this.lblMessage.Margin.Top);
			JaldeNia.UI.ControlLayoutHelpers.SetMaximumWidth(this.lblMessage, this.ClientSize.Width - this.lblMessage.Left * 2);

			this.chkDoNotAskMeAgain.Location = new Point(
				this.lblMessage.Left,
				this.lblMessage.Bottom + this.lblMessage.Margin.Bottom + this.chkDoNotAskMeAgain.Margin.Top);
			JaldeNia.UI.ControlLayoutHelpers.AutosizeMultilineCheckbox(this.chkDoNotAskMeAgain, this.ClientSize.Width - this.lblMessage.Left * 2);

			JaldeNia.UI.ControlLayoutHelpers.OffsetDownFromControlEdge(this.btn1, this.chkDoNotAskMeAgain, buttonOffset);
			// The other buttons copy btn1's top after it is placed, keeping one row.
			this.btn3.Top = this.btn2.Top = this.btn1.Top;

			if (this._buttonSet == DoNotAskMeAgainButtonSet.Ok)
			{
				this.btn1.Visible = true;
				this.btn2.Visible = this.btn3.Visible = false;
				JaldeNia.UI.ControlLayoutHelpers.AutosizeSinglelineButtonsSameWidth(
					new Button[] { this.btn1 },
					this.ClientSize.Width / 2,
					100,
					true);
				// A single OK button is right-aligned inside its right margin.
				this.btn1.Left = this.ClientSize.Width - this.btn1.Margin.Right - this.btn1.Width;
			}
			else if (this._buttonSet == DoNotAskMeAgainButtonSet.OkCancel)
			{
				this.btn1.Visible = this.btn3.Visible = true;
				this.btn2.Visible = false;
				JaldeNia.UI.ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(
					new Button[] { this.btn1, this.btn3 },
					this,
					this.btn3.Margin.Right,
					100,
					true);
			}
			else if (this._buttonSet == DoNotAskMeAgainButtonSet.YesNo)
			{
				this.btn1.Visible = this.btn2.Visible = true;
				this.btn3.Visible = false;
				JaldeNia.UI.ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(
					new Button[] { this.btn1, this.btn2 },
					this,
					this.btn2.Margin.Right,
					100,
					true);
			}
			else if (this._buttonSet == DoNotAskMeAgainButtonSet.YesNoCancel)
			{
				this.btn1.Visible = this.btn2.Visible = this.btn3.Visible = true;
				JaldeNia.UI.ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(
					new Button[] { this.btn1, this.btn2, this.btn3 },
					this,
					this.btn3.Margin.Right,
					100,
					true);
			}

			// Runs last so the height follows btn1's final position.
			JaldeNia.UI.ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, this.btn1, 6);
		}
		#endregion

		#region event handlers
		#region button events
		/// <summary>
		/// Saves before closing; if SaveCheckboxSetting throws, DialogResult is never set and the
		/// form stays open after the handler reports the error.
		/// </summary>
		private void OnYesButtonClick(object sender, EventArgs e)
		{
			try
			{
				SaveCheckboxSetting(true);
				if (_buttonSet == DoNotAskMeAgainButtonSet.Ok ||
					_buttonSet == DoNotAskMeAgainButtonSet.OkCancel)
				{
					base.DialogResult = DialogResult.OK;
				}
				else
				{
					base.DialogResult = DialogResult.Yes;
				}
			}
			catch (Exception caughtEx)
			{
				AppExceptionHandler.HandleException(caughtEx);
			}
		}

		/// <summary>
		/// Stores the No answer, or its silent form, before closing with No.
		/// </summary>
		private void OnNoButtonClick(object sender, EventArgs e)
		{
			try
			{
				SaveCheckboxSetting(false);
				base.DialogResult = DialogResult.No;
			}
			catch (Exception caughtEx)
			{
				AppExceptionHandler.HandleException(caughtEx);
			}
		}

		/// <summary>
		/// The stored registry value is left as it was, so the next prompt behaves as this one did.
		/// </summary>
		private void OnCancelButtonClick(object sender, EventArgs e)
		{
			//No need to save the value of the checkbox.
			base.DialogResult = DialogResult.Cancel;
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer container; disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Windows GUI Components
		/// <summary>
		/// btn1 is Yes/OK, btn2 is No and btn3 is Cancel, as the click handlers and SetButtons use
		/// them.
		/// </summary>
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.CheckBox chkDoNotAskMeAgain;
		private System.Windows.Forms.Label lblMessage;
		#endregion

		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components is not null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			btn2 = new Button();
			btn1 = new Button();
			btn3 = new Button();
			chkDoNotAskMeAgain = new CheckBox();
			lblMessage = new Label();
			SuspendLayout();
			// 
			// btn2
			// 
			btn2.BackColor = SystemColors.ButtonFace;
			btn2.DialogResult = DialogResult.Cancel;
			btn2.Location = new Point(243, 265);
			btn2.Margin = new Padding(7, 8, 7, 8);
			btn2.Name = "btn2";
			btn2.Size = new Size(187, 34);
			btn2.TabIndex = 5;
			btn2.Text = "No";
			btn2.UseVisualStyleBackColor = false;
			btn2.Click += OnNoButtonClick;
			// 
			// btn1
			// 
			btn1.BackColor = SystemColors.ButtonFace;
			btn1.Location = new Point(43, 265);
			btn1.Margin = new Padding(7, 8, 7, 8);
			btn1.Name = "btn1";
			btn1.Size = new Size(187, 34);
			btn1.TabIndex = 4;
			btn1.Text = "Yes";
			btn1.UseVisualStyleBackColor = false;
			btn1.Click += OnYesButtonClick;
			// 
			// btn3
			// 
			btn3.BackColor = SystemColors.ButtonFace;
			btn3.DialogResult = DialogResult.Cancel;
			btn3.Location = new Point(443, 265);
			btn3.Margin = new Padding(7, 8, 7, 8);
			btn3.Name = "btn3";
			btn3.Size = new Size(187, 34);
			btn3.TabIndex = 6;
			btn3.Text = "Cancel";
			btn3.UseVisualStyleBackColor = false;
			btn3.Click += OnCancelButtonClick;
			// 
			// chkDoNotAskMeAgain
			// 
			chkDoNotAskMeAgain.Location = new Point(20, 192);
			chkDoNotAskMeAgain.Margin = new Padding(4, 6, 4, 6);
			chkDoNotAskMeAgain.Name = "chkDoNotAskMeAgain";
			chkDoNotAskMeAgain.Size = new Size(173, 46);
			chkDoNotAskMeAgain.TabIndex = 7;
			chkDoNotAskMeAgain.Text = "checkBox1";
			chkDoNotAskMeAgain.UseVisualStyleBackColor = true;
			// 
			// lblMessage
			// 
			lblMessage.AutoSize = true;
			lblMessage.Location = new Point(20, 25);
			lblMessage.Margin = new Padding(20, 22, 20, 22);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(59, 25);
			lblMessage.TabIndex = 8;
			lblMessage.Text = "label1";
			// 
			// DoNotAskMeAgainMessageBox
			// 
			AutoScaleDimensions = new SizeF(10F, 25F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			ClientSize = new Size(651, 340);
			Controls.Add(lblMessage);
			Controls.Add(chkDoNotAskMeAgain);
			Controls.Add(btn3);
			Controls.Add(btn2);
			Controls.Add(btn1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Margin = new Padding(4, 6, 4, 6);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DoNotAskMeAgainMessageBox";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			this.Text = "DoNotAskMeAgainMessageBox";
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		#endregion
	}
}

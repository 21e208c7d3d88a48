/*
 * Lets a user activate or deactivate a license by hand through support. In activation mode it
 * composes a support request that holds the license code and device id. It then takes back an
 * activation code, edition and expiry date, checks them and stores them in the registry. In
 * deactivation mode it can prefill the stored license code, checks a deactivation code and deletes
 * the stored license. Mode sets the texts, the prefill, the visible rows and which method each
 * button runs. On success ActionSuccessful and the new edition are set and EditionUpdated fires.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JaldeNia.Licensing;
using JaldeNia.Strings;
using JaldeNia.UI;
using JalbeRia.Properties;

namespace JalbeRia
{
    public partial class LicenseTroubleshooterLicActivator : UserControl
    {
        /// <summary>
        /// Edition applied by the last successful action; it is exposed only through
        /// UpdatedEdition, which hides it until ActionSuccessful is true.
        /// </summary>
        AppEdition _updatedEdition;
        /// <summary>
        /// Default mode; the constructor's LocalizeUi uses it, and FillLicenseCode is reached only
        /// when the Mode setter changes this value, so a control left in activation mode is never
        /// prefilled.
        /// </summary>
        TroubleshooterLicActivatorMode _mode = TroubleshooterLicActivatorMode.LicenseActivation;

        /// <summary>
        /// InitializeComponent must run first because LocalizeUi and the event wiring both touch
        /// the designer-created controls.
        /// </summary>
        public LicenseTroubleshooterLicActivator()
        {
            InitializeComponent();

            LocalizeUi();

            btnGenerateEmail.Click += OnGenerateEmailButtonClick;
            btnActivate.Click += OnActivateButtonClick;
        }

        /// <summary>
        /// The setter rejects values outside the enum (such as a cast integer) with
        /// ArgumentOutOfRangeException. Assigning the current value does nothing, so no retitling
        /// or relayout happens. A change retitles the controls, prefills the license code when
        /// switching to deactivation, and forces a layout so the edition rows are shown or hidden.
        /// </summary>
        public TroubleshooterLicActivatorMode Mode
        {
            get { return _mode; }
            set
            {
                if (!Enum.IsDefined(typeof(TroubleshooterLicActivatorMode), value))
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                if (value != _mode)
                {
                    _mode = value;

                    LocalizeUi();
                    // Returns at once unless the new mode is deactivation; switching back to
                    // activation leaves any prefilled code in the text box.
                    FillLicenseCode();

                    // Runs OnLayout, which shows or hides the edition and valid-until rows and
                    // moves the action button below the last visible box.
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// Must be non-blank before either button is clicked, because every action throws
        /// InvalidOperationException without it. The click handlers pass that exception to
        /// AppExceptionHandler. It is inserted into the support text and, on activation, saved to
        /// the registry.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Set to true only at the end of a successful activation or deactivation, after the
        /// registry writes; this class never resets it to false.
        /// </summary>
        public bool ActionSuccessful { get; private set; }

        /// <summary>
        /// Null until an action has succeeded; after a deactivation, for example, it returns
        /// Starter.
        /// </summary>
        public AppEdition? UpdatedEdition
        {
            get { return ActionSuccessful ? _updatedEdition : (AppEdition?)null; }
        }

        #region Layout handling

        /// <summary>
        /// Stacks the controls top to bottom: each top is the previous control's bottom plus that
        /// control's bottom margin plus its own top margin. Labels are capped to the container
        /// width, while text boxes and buttons stretch to the client width minus their left
        /// position and right margin. For example, txtLicenseCode at Left 5 with right margin 5 in
        /// a client area 603 wide gets width 593.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Layout main controls
            lblInstructions.Location = new Point(lblInstructions.Margin.Left, lblInstructions.Margin.Top);
            ControlLayoutHelpers.SetMaximumWidthInsideContainer(lblInstructions, this);

            // The extra 10 pixels widen the gap below the instructions; the text boxes and labels
            // below align to this label's Left.
            lblLicenseCode.Location = new Point(lblInstructions.Left,
                                                lblInstructions.Bottom + lblInstructions.Margin.Bottom + 10 +
                                                lblLicenseCode.Margin.Top);
            ControlLayoutHelpers.SetMaximumWidthInsideContainer(lblLicenseCode, this);

            txtLicenseCode.Location = new Point(lblLicenseCode.Left,
                                                lblLicenseCode.Bottom +
                                                lblLicenseCode.Margin.Bottom + txtLicenseCode.Margin.Top);
            txtLicenseCode.Width = ClientSize.Width - txtLicenseCode.Left - txtLicenseCode.Margin.Right;

            // The button takes its left edge from its own margin rather than from the label
            // column.
            btnGenerateEmail.Location = new Point(btnGenerateEmail.Margin.Left,
                                                  txtLicenseCode.Bottom + txtLicenseCode.Margin.Bottom +
                                                  btnGenerateEmail.Margin.Top);
            btnGenerateEmail.Width = ClientSize.Width - btnGenerateEmail.Left - btnGenerateEmail.Margin.Right;

            lblLicActivationCode.Location = new Point(lblLicenseCode.Left,
                                                      btnGenerateEmail.Bottom + btnGenerateEmail.Margin.Bottom +
                                                      lblLicActivationCode.Margin.Top);
            ControlLayoutHelpers.SetMaximumWidthInsideContainer(lblLicActivationCode, this);

            txtLicActivationCode.Location = new Point(lblLicActivationCode.Left,
                                                      lblLicActivationCode.Bottom +
                                                      lblLicActivationCode.Margin.Bottom +
                                                      txtLicActivationCode.Margin.Top);
            txtLicActivationCode.Width = ClientSize.Width - txtLicActivationCode.Left - txtLicActivationCode.Margin.Right;

            // If mode is license activation show edition and validity period section
            if (Mode == TroubleshooterLicActivatorMode.LicenseActivation)
            {
                lblEdition.Visible = txtEdition.Visible = true;
                lblValidUntil.Visible = txtValidUntil.Visible = true;

                // The edition row sits directly under the activation code box, and the valid-until
                // row is placed under it the same way.
                lblEdition.Location = new Point(lblLicenseCode.Left,
                                                txtLicActivationCode.Bottom + txtLicActivationCode.Margin.Bottom +
                                                lblEdition.Margin.Top);
                ControlLayoutHelpers.SetMaximumWidthInsideContainer(lblEdition, this);

                txtEdition.Location = new Point(lblEdition.Left,
                                                lblEdition.Bottom + lblEdition.Margin.Bottom + txtEdition.Margin.Top);
                txtEdition.Width = ClientSize.Width - txtEdition.Left - txtEdition.Margin.Right;

                lblValidUntil.Location = new Point(lblLicenseCode.Left,
                                                   txtEdition.Bottom + txtEdition.Margin.Bottom +
                                                   lblValidUntil.Margin.Top);
                ControlLayoutHelpers.SetMaximumWidthInsideContainer(lblValidUntil, this);

                txtValidUntil.Location = new Point(lblValidUntil.Left,
                                                   lblValidUntil.Bottom + lblValidUntil.Margin.Bottom +
                                                   txtValidUntil.Margin.Top);
                txtValidUntil.Width = ClientSize.Width - txtValidUntil.Left - txtValidUntil.Margin.Right;
            }
            else
            {
                // License deactivation - hide editon and validity period controls
                lblEdition.Visible = txtEdition.Visible = false;
                // Hidden controls keep their last positions; the button placement below skips them
                // by anchoring to the activation code box instead.
                lblValidUntil.Visible = txtValidUntil.Visible = false;
            }

            // Place the action button below the last visible text box
            var lastVisibleTextBox = Mode == TroubleshooterLicActivatorMode.LicenseActivation
                                          ? txtValidUntil
                                          : txtLicActivationCode;

            // The button goes below txtValidUntil in activation mode or below txtLicActivationCode
            // otherwise, so no empty gap is left where the hidden rows were.
            btnActivate.Location = new Point(btnActivate.Margin.Left,
                                             lastVisibleTextBox.Bottom + lastVisibleTextBox.Margin.Bottom +
                                             btnActivate.Margin.Top);
            btnActivate.Width = ClientSize.Width - btnActivate.Left - btnActivate.Margin.Right;


            // Must come after the button is placed, because the control's height is fitted to the
            // button's final position.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnActivate);

            base.OnLayout(e);
        }


        #endregion

        #region Events

        /// <summary>
        /// Raised once per successful activation or deactivation, after the registry and
        /// LicenseManager are updated, so handlers see the new state and a non-null UpdatedEdition.
        /// </summary>
        public event EventHandler<EventArgs> EditionUpdated;

        protected virtual void OnEditionUpdated(EventArgs e)
        {
            // Copying the delegate to a local keeps an unsubscribe between the null check and the
            // call from causing a null invocation.
            var handler = EditionUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Runs only in deactivation mode. It reads the stored license and copies its code into the
        /// text box only when the license exists, IsComplete is true and ValidateLocalLicenseInfo
        /// accepts it; otherwise the box is left as it was. Any exception is swallowed, so a failed
        /// read never escapes the Mode setter.
        /// </summary>
        void FillLicenseCode()
        {
            if (Mode != TroubleshooterLicActivatorMode.LicenseDeactivation)
            {
                return;
            }

            try
            {
                var licInfo = LicensingHelpers.GetRegistryLicenseInfoExt();
                if (licInfo == null || !licInfo.IsComplete)
                {
                    // License does not exist or is incomplete - abort
                    return;
                }

                if (LicensingHelpers.ValidateLocalLicenseInfo(licInfo, true))
                {
                    txtLicenseCode.Text = licInfo.LicenseCode;
                }
            }
            catch (Exception)
            {
                // General error reading out license, don't bother checking further
            }
        }

        /// <summary>
        /// Sets the instruction text, the code label and the action button text for the current
        /// mode. The support address is filled into the instruction template as its first argument.
        /// The license code label and email button text are the same in both modes and are set
        /// after the switch.
        /// </summary>
        void LocalizeUi()
        {
            switch (Mode)
            {
                case TroubleshooterLicActivatorMode.LicenseActivation:
                    lblInstructions.Text = string.Format(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Instructions_Activate,
                                                         "support@vendor.example");
                    lblLicActivationCode.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Label_ActivationCode;
                    btnActivate.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Button_Activate;
                    break;

                case TroubleshooterLicActivatorMode.LicenseDeactivation:
                    lblInstructions.Text = string.Format(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Instructions_Deactivate,
                                                         "support@vendor.example");
                    lblLicActivationCode.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Label_DeactivationCode;
                    btnActivate.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Button_Deactivate;
                    break;
            }

            lblLicenseCode.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Label_LicenseCode;
            btnGenerateEmail.Text = JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Button_GenerateEmail;
        }

        /// <summary>
        /// Builds a support request, replaces the clipboard contents with it and shows a
        /// confirmation; nothing is sent from here. The text has a 50-dash rule, a header line, a
        /// subject line, a second rule, and then a body template. That template receives the
        /// trimmed license code, DeviceId and a fixed version string as its three arguments.
        /// </summary>
        void GenerateActivationEmail()
        {
            if (string.IsNullOrWhiteSpace(DeviceId))
            {
                throw new InvalidOperationException("DeviceId is not specified.");
            }

            // Validate all fields first
            if (!ValidateLicenseInformation())
            {
                // ValidateLicenseInformation has already shown a warning and focused the license
                // box, so this returns without copying anything.
                return;
            }

            var licenseCode = txtLicenseCode.Text.Trim();

            // Compose message for support
            var msg = new StringBuilder();

            msg.Append(new string('-', 50));
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_MessageHeaderTpl,
                             "support@vendor.example");
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_SubjectTpl,
                             JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_ActivationMessageSubject);
            msg.AppendLine();

            msg.Append(new string('-', 50));
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_ActivationMessageTpl,
                             licenseCode, DeviceId, "4.5.1");

            // Exceptions from the clipboard or from formatting reach the click handler's catch
            // rather than the user directly.
            Clipboard.SetText(msg.ToString());

            // ReSharper disable LocalizableElement
            MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_CopySuccess, 
                            JalbeRia.Properties.Resources.AppTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            // ReSharper restore LocalizableElement
        }

        /// <summary>
        /// Same steps and layout as GenerateActivationEmail, differing only in the subject and body
        /// templates; the body gets the same three arguments.
        /// </summary>
        void GenerateDeactivationEmail()
        {
            if (string.IsNullOrWhiteSpace(DeviceId))
            {
                throw new InvalidOperationException("DeviceId is not specified.");
            }

            // Validate all fields first
            if (!ValidateLicenseInformation())
            {
                return;
            }

            var licenseCode = txtLicenseCode.Text.Trim();

            // Compose message for support
            var msg = new StringBuilder();

            msg.Append(new string('-', 50));
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_MessageHeaderTpl,
                             "support@vendor.example");
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_SubjectTpl,
                             JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_DeactivationMessageSubject);
            msg.AppendLine();

            msg.Append(new string('-', 50));
            msg.AppendLine();

            msg.AppendFormat(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_DeactivationMessageTpl,
                             licenseCode, DeviceId, "4.5.1");

            Clipboard.SetText(msg.ToString());

            // ReSharper disable LocalizableElement
            MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_CopySuccess, 
                            JalbeRia.Properties.Resources.AppTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            // ReSharper restore LocalizableElement
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure stops the method: DeviceId, license
        /// code, non-blank activation code, a valid edition, non-blank valid-until, then the
        /// assembled activation info. Each failed check after the license code shows a warning and
        /// focuses the field it concerns. Only when all checks pass does it write the registry,
        /// update LicenseManager and mark success.
        /// </summary>
        void ActivateLicense()
        {
            if (string.IsNullOrWhiteSpace(DeviceId))
            {
                throw new InvalidOperationException("DeviceId is not specified.");
            }

            // Validate all fields first
            if (!ValidateLicenseInformation())
            {
                return;
            }

            var licenseCode = txtLicenseCode.Text.Trim();
            // Whitespace is removed throughout, so line breaks or spaces pasted into the
            // multi-line box do not count toward the code.
            var activationCode = StringHelpers.RemoveWhitespace(txtLicActivationCode.Text);
            // The edition text is converted before any check; rejection of an unknown edition is
            // left to IsEditionValid below.
            var edition = LicensingHelpers.ConvertEditionIdToEnumValue(txtEdition.Text.Trim());
            // Only trimmed here; this method checks only that it is not blank, and any format rule
            // is left to ConstructActivationInfo and ValidateServerActivationInfo.
            var validUntil = txtValidUntil.Text.Trim();

            // Verify license code
            if (!LicensingHelpers.IsValidLicenseCode(licenseCode, false))
            {
                // The same trimmed text already passed this check inside
                // ValidateLicenseInformation; a failure at this point returns without a message.
                return;
            }

            if (string.IsNullOrWhiteSpace(activationCode))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_ActivationCodeInvalid, 
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement

                txtLicActivationCode.Focus();
                return;
            }

            if (!LicensingHelpers.IsEditionValid(edition))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_EditionInvalid,
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement
                txtEdition.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(validUntil))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_ValidUntilInvalid,
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement
                txtValidUntil.Focus();
                return;
            }

            // Built from the cleaned values, the same ones that are saved below when validation
            // succeeds.
            var activationInfo = LicensingHelpers.ConstructActivationInfo(licenseCode, this.DeviceId, edition,
                                                                          validUntil, activationCode);

            // A rejection here points the user back to the activation code box.
            if (!LicensingHelpers.ValidateServerActivationInfo(activationInfo))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_ActivationInfoInvalid,
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement
                txtLicActivationCode.Focus();
                return;
            }

            // If we get here, everything is OK, save all verified information
            LicensingHelpers.SaveRegistryLicenseInfoExt(licenseCode, activationCode, edition, validUntil);
            // The device id is stored together with the license data.
            LicensingHelpers.SaveRegistryDeviceId(DeviceId);

            // The new edition is applied before expiration preferences are reset.
            LicenseManager.Instance.UpdateAppEdition(edition);
            LicenseManager.Instance.ResetLicenseExpirationPreferences();

            // ReSharper disable LocalizableElement
            MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_ActivationSuccessful, 
                            JalbeRia.Properties.Resources.AppTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            // ReSharper restore LocalizableElement

            // Mark this control as successful
            ActionSuccessful = true;
            // Both the flag and the edition are set before the event fires, so UpdatedEdition
            // already returns this value inside handlers.
            _updatedEdition = edition;
            OnEditionUpdated(EventArgs.Empty);
        }

        /// <summary>
        /// Checks DeviceId, the license code and the deactivation code in that order, stopping at
        /// the first failure. Once they pass, it deletes the stored license information, drops the
        /// edition to Starter, resets expiration preferences and marks success.
        /// </summary>
        void DeactivateLicense()
        {
            if (string.IsNullOrWhiteSpace(DeviceId))
            {
                throw new InvalidOperationException("DeviceId is not specified.");
            }

            // Validate all fields first
            if (!ValidateLicenseInformation())
            {
                return;
            }

            var licenseCode = txtLicenseCode.Text.Trim();
            // Whitespace is stripped as in activation, so a code typed with stray spaces or line
            // breaks is compared without them.
            var deactivationCode = StringHelpers.RemoveWhitespace(txtLicActivationCode.Text);

            // Verify license code
            if (!LicensingHelpers.IsValidLicenseCode(licenseCode, false))
            {
                return;
            }

            // The comparison uses the trimmed license code from the box, not the stored one, so a
            // hand-typed code is accepted as well as a prefilled one.
            if (!ValidateDeactivationCode(deactivationCode, licenseCode))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_DeactivationCodeInvalid, 
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement
                txtLicActivationCode.Focus();
                return;
            }

            // Removes the stored license data; DeviceId is not written or removed here.
            LicensingHelpers.DeleteRegistryLicenseInformation();

            // Starter is the edition the app falls back to after deactivation.
            LicenseManager.Instance.UpdateAppEdition(AppEdition.Starter);
            LicenseManager.Instance.ResetLicenseExpirationPreferences();

            // ReSharper disable LocalizableElement
            MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_DeactivationSuccessful, 
                            JalbeRia.Properties.Resources.AppTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            // ReSharper restore LocalizableElement

            // Mark this control as successful
            ActionSuccessful = true;
            _updatedEdition = AppEdition.Starter;
            OnEditionUpdated(EventArgs.Empty);
        }

        /// <summary>
        /// The expected code is "OK_" followed by the first and last characters of the license
        /// code, compared case-sensitively. For example, license "ABCD-1234" expects "OK_A4", and a
        /// one-character code "X" expects "OK_XX". The empty checks return false before indexing,
        /// so an empty license code cannot cause an index error.
        /// </summary>
        bool ValidateDeactivationCode(string deactivationCode, string licenseCode)
        {
            if (string.IsNullOrEmpty(deactivationCode))
            {
                return false;
            }

            if (string.IsNullOrEmpty(licenseCode))
            {
                return false;
            }

            // String plus char concatenates left to right, so this yields text such as "OK_A4"
            // rather than a numeric sum of characters.
            var expectedCode = "OK_" + licenseCode[0] + licenseCode[licenseCode.Length - 1];

            return deactivationCode == expectedCode;
        }

        /// <summary>
        /// Every action calls this first; it currently consists only of the license code check.
        /// </summary>
        bool ValidateLicenseInformation()
        {
            return CheckLicenseCode();
        }

        /// <summary>
        /// On failure it shows a warning, moves focus to the license box and returns false; the
        /// caller must simply stop.
        /// </summary>
        bool CheckLicenseCode()
        {
            if (!LicensingHelpers.IsValidLicenseCode(txtLicenseCode.Text.Trim(), false))
            {
                // ReSharper disable LocalizableElement
                MessageBox.Show(JalbeRia.Properties.Resources.LicenseTroubleshoot_LicenseActivator_Message_InvalidCode, 
                                JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // ReSharper restore LocalizableElement
                txtLicenseCode.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Picks activation or deactivation from Mode. Any exception, including the one for a
        /// missing DeviceId, goes to AppExceptionHandler instead of leaving the click event.
        /// </summary>
        void OnActivateButtonClick(object sender, EventArgs eventArgs)
        {
            try
            {
                if (Mode == TroubleshooterLicActivatorMode.LicenseActivation)
                {
                    ActivateLicense();
                }
                else
                {
                    DeactivateLicense();
                }
            }
            catch (Exception ex)
            {
                AppExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Dispatches to the activation or deactivation request text by Mode, with the same
        /// exception routing as the action button.
        /// </summary>
        void OnGenerateEmailButtonClick(object sender, EventArgs eventArgs)
        {
            try
            {
                if (Mode == TroubleshooterLicActivatorMode.LicenseActivation)
                {
                    GenerateActivationEmail();
                }
                else
                {
                    GenerateDeactivationEmail();
                }
            }
            catch (Exception ex)
            {
                AppExceptionHandler.HandleException(ex);
            }
        }

        #endregion
    }
}

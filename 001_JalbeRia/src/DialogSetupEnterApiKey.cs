/*
 * A setup dialog takes an OpenAI API key, validates it and writes it into the application
 * configuration file. Once the save succeeds, it records SubmitApiKey with an OK result. An
 * invalid key or a failed save returns focus to the text box and leaves the dialog open. Other
 * Options and Esc record DisplayOtherOptions with a Cancel result, and a user close of the window
 * records the same action through OnFormClosed. Exceptions in the click handler go to
 * AppExceptionHandler, texts come from resources, the font size comes from the registry on load,
 * and layout is redone on each layout or resize pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JaldeNia.UI;

namespace JalbeRia
{
    public partial class DialogSetupEnterApiKey: Form, ISetupProcessDialog
    {
        /// <summary>
        /// This matches what btnOtherOptions records, so closing the window acts like asking for
        /// other options.
        /// </summary>
        public SetupProcessButtonAction CancelButtonAction { get; } = SetupProcessButtonAction.DisplayOtherOptions;

        public DialogSetupEnterApiKey()
        {
            InitializeComponent();

            SetupProcessOrchestrator.SetButtonPadding(new[]
            {
                btnSubmit,
                btnOtherOptions,
            });

            LocalizeUi();

            // CancelButton assigns btnOtherOptions DialogResult.Cancel, and resetting it to None
            // leaves closing to OnButtonClick. Esc clicks btnOtherOptions.
            CancelButton = btnOtherOptions;
            btnOtherOptions.DialogResult = DialogResult.None;

            // Enter clicks btnSubmit. Its DialogResult stays None, so a rejected key or a failed
            // save cannot close the dialog.
            AcceptButton = btnSubmit;
            btnSubmit.DialogResult = DialogResult.None;

            btnSubmit.Click += OnButtonClick;
            btnOtherOptions.Click += OnButtonClick;
        }
        bool _closingFromButton = false;
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // A user close outside the click handler records DisplayOtherOptions. Button-driven
            // closes keep their own action.
            if (e.CloseReason == CloseReason.UserClosing
                && !_closingFromButton)
            {
                SelectedButtonAction = CancelButtonAction;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DisplayFontSize = AppHelpers.GetRegistryFontSize();

            if (Owner is not null)
            {
                CenterToParent();
            }
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            LayoutControls();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            LayoutControls();
        }

        #region ISetupProcessDialog Implementation

        float? _fontSize;
        public float? DisplayFontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;

                if (!_fontSize.HasValue)
                    return;

                Font = new(Font.FontFamily, _fontSize.Value, Font.Style);
                lblTitle.Font = new(Font.FontFamily, _fontSize.Value + 2, Font.Style | FontStyle.Bold);
            }
        }

        public SetupProcessButtonAction SelectedButtonAction { get; private set; }

        #endregion ISetupProcessDialog Implementation

        private void OnButtonClick(object? sender, EventArgs e)
        {
            try
            {
                _closingFromButton = true;

                // The key is trimmed before it is checked and saved, so surrounding spaces from
                // pasting are not stored by this path.
                if (sender == btnSubmit)
                {
                    var apiKey = txtApiKey.Text.Trim();

                    // On rejection, nothing is saved and no action is recorded. The dialog stays
                    // open with focus on the key.
                    if (!SetupProcessOrchestrator.ValidateApiKey(apiKey, true))
                    {
                        txtApiKey.Focus();
                        return;
                    }

                    // OK is set only when the configuration write reports success.
                    if (SaveApiKey(apiKey))
                    {
                        SelectedButtonAction = SetupProcessButtonAction.SubmitApiKey;
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        txtApiKey.Focus();
                    }
                }
                else if (sender == btnOtherOptions)
                {
                    SelectedButtonAction = SetupProcessButtonAction.DisplayOtherOptions;
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // This catches any exception from the submit path, including the ArgumentException
                // that SaveApiKey throws before its own try for a blank key. No DialogResult has
                // been set at that point, so the dialog stays open.
                AppExceptionHandler.HandleException(ex);
            }
            finally
            {
                _closingFromButton = false;
            }
        }

        /// <summary>
        /// The current configuration is read, only the key is replaced and the whole configuration
        /// is written back; the write's result is returned. Exceptions inside the try are handled
        /// here and yield false.
        /// </summary>
        bool SaveApiKey(string apiKey)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
                throw new ArgumentException(nameof(apiKey));

            try
            {
                var manager = new AppConfigurationManager();
                var config = manager.ReadFromConfigurationFile(out bool exceptionOccurred);
                config.OpenAiApiKey = apiKey;
                return manager.WriteToConfigurationFile(config);
            }
            catch (Exception ex)
            {
                AppExceptionHandler.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// The text box starts to the right of the label, past both controls' margins, and
        /// stretches to 12 pixels from the right edge. With the 763-pixel designer width, a label
        /// ending at 153 and margins of 3, Left is 159 and Width is 763 - 12 - 159 = 592.
        /// </summary>
        void LayoutControls()
        {
            var innerWidth = ClientSize.Width
                - 12
                - 12;

            ControlLayoutHelpers.SetMaximumWidth(lblTitle, innerWidth);

            lblTitle.Location = new Point(12 + (innerWidth - lblTitle.Width) / 2, 12);

            lblApiKey.Location = new Point(12, lblTitle.Bottom + 12);

            txtApiKey.Location = new Point(lblApiKey.Right + lblApiKey.Margin.Right + txtApiKey.Margin.Left, lblApiKey.Top);
            txtApiKey.Width = ClientSize.Width - 12 - txtApiKey.Left;

            // The buttons are sized before placement, because btnOtherOptions is placed from
            // btnSubmit's Bottom and the height fit measures btnOtherOptions.
            ControlLayoutHelpers.AutosizeMultilineButtonsSameSize(new[]
            {
                btnSubmit,
                btnOtherOptions,
            },
            innerWidth);

            btnSubmit.Location = new Point(12, txtApiKey.Bottom + 12);
            btnOtherOptions.Location = new Point(12, btnSubmit.Bottom + 6);

            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnOtherOptions, 12 - btnOtherOptions.Margin.Bottom);
        }

        void LocalizeUi()
        {
            Text = Properties.Resources.SetupProcess_Title_EnterApiKey;
            lblTitle.Text = Properties.Resources.SetupProcess_Message_EnterApiKey;

            lblApiKey.Text = Properties.Resources.SetupProcess_Label_OpenAiApiKey;
            btnSubmit.Text = Properties.Resources.SetupProcess_Button_Submit;
            btnOtherOptions.Text = Properties.Resources.SetupProcess_Button_OtherOptions;
        }
    }
}

/*
 * A modal setup step offers five choices and exposes the one picked in SelectedButtonAction. The
 * license-code and API-key buttons end the dialog with OK, and the go-to-app button ends it with
 * Cancel. The purchase and obtain-key buttons only open a web page and leave the dialog open, so a
 * later choice can replace the action they stored. A user close made outside the click handler
 * records CancelButtonAction. Texts come from resources, the font size comes from the registry on
 * load, and each layout or resize pass re-stacks the controls and fits the dialog height to the
 * last button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JaldeNia.UI;

namespace JalbeRia
{
    public partial class DialogSetupBothMissing: Form, ISetupProcessDialog
    {
        /// <summary>
        /// This is the action recorded when the user closes the window without a button; here it is
        /// the same as the go-to-app button's action.
        /// </summary>
        public SetupProcessButtonAction CancelButtonAction { get; } = SetupProcessButtonAction.CloseWindow;
        public DialogSetupBothMissing()
        {
            InitializeComponent();

            SetupProcessOrchestrator.SetButtonPadding(new[]
            {
                btnEnterLicense,
                btnEnterApiKey,
                btnPurchase,
                btnObtainApiKey,
                btnGoToApp,
            });

            // Resource strings replace the designer texts, so this must run after
            // InitializeComponent, which sets those texts.
            LocalizeUi();

            // Assigning CancelButton gives btnGoToApp DialogResult.Cancel. Resetting it to None
            // leaves the result to OnButtonClick. Esc still clicks this button, so it records
            // CloseWindow.
            CancelButton = btnGoToApp;
            btnGoToApp.DialogResult = DialogResult.None;

            btnEnterLicense.Click += OnButtonClick;
            btnEnterApiKey.Click += OnButtonClick;
            btnObtainApiKey.Click += OnButtonClick;
            btnPurchase.Click += OnButtonClick;
            btnGoToApp.Click += OnButtonClick;
        }
        /// <summary>
        /// This is true only inside the try block of OnButtonClick. OnFormClosed substitutes
        /// CancelButtonAction only while it is false.
        /// </summary>
        bool _closingFromButton = false;
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Only a user close (title-bar button, system menu, Alt+F4) falls back to
            // CancelButtonAction. Other close reasons keep whatever action was already stored.
            if (e.CloseReason == CloseReason.UserClosing
                && !_closingFromButton)
            {
                SelectedButtonAction = CancelButtonAction;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A null size leaves the designer font in place; see the DisplayFontSize setter.
            DisplayFontSize = AppHelpers.GetRegistryFontSize();

            // With an owner, the dialog centres on it. Without one, the designer's CenterScreen
            // start position applies.
            if (Owner is not null)
            {
                CenterToParent();
            }
        }
        /// <summary>
        /// Both layout and resize re-run LayoutControls, so positions are recomputed whenever the
        /// font or the client size changes.
        /// </summary>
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
            // Null keeps the current fonts. A value applies to the whole form, and the title gets
            // that value plus 2 in bold in the same family: 10 gives a body of 10 and a title of
            // 12 bold.
            set
            {
                _fontSize = value;

                if (!_fontSize.HasValue)
                    return;

                Font = new(Font.FontFamily, _fontSize.Value, Font.Style);
                lblTitle.Font = new(Font.FontFamily, _fontSize.Value + 2, Font.Style | FontStyle.Bold);
            }
        }

        /// <summary>
        /// OnButtonClick or OnFormClosed sets this. Until one of them runs, it holds the enum's
        /// default value.
        /// </summary>
        public SetupProcessButtonAction SelectedButtonAction { get; private set; }

        #endregion ISetupProcessDialog Implementation

        private void OnButtonClick(object? sender, EventArgs e)
        {
            // These two branches set no DialogResult, so the dialog stays open for another choice
            // after the page opens.
            if (sender == btnObtainApiKey)
            {
                SelectedButtonAction = SetupProcessButtonAction.ObtainApiKey;
                AppHelpers.OpenWebsite(SetupProcessOrchestrator.GetObtainApiKeyUrl());
            }
            else if (sender == btnPurchase)
            {
                SelectedButtonAction = SetupProcessButtonAction.PurchaseLicense;
                AppHelpers.OpenWebsite(SetupProcessOrchestrator.GetPurchaseUrl());
            }
            else
            {
                // The flag is raised only around the branches that set a DialogResult, and finally
                // clears it even if a branch throws.
                try
                {
                    _closingFromButton = true;

                    if (sender == btnEnterLicense)
                    {
                        SelectedButtonAction = SetupProcessButtonAction.EnterLicenseCode;
                        DialogResult = DialogResult.OK;
                    }
                    else if (sender == btnEnterApiKey)
                    {
                        SelectedButtonAction = SetupProcessButtonAction.EnterApiKey;
                        DialogResult = DialogResult.OK;
                    }
                    else if (sender == btnGoToApp)
                    {
                        SelectedButtonAction = SetupProcessButtonAction.CloseWindow;
                        DialogResult = DialogResult.Cancel;
                    }
                }
                finally
                {
                    _closingFromButton = false;
                }
            }
        }

        /// <summary>
        /// Order matters here. The title's width is capped before it is centred, and each later
        /// control is placed from the Bottom of the one before it. With the designer's 759-pixel
        /// client width, innerWidth is 735, and a 509-wide title starts at 12 + 113 = 125 (integer
        /// division).
        /// </summary>
        void LayoutControls()
        {
            var innerWidth = ClientSize.Width
                - 12
                - 12;

            ControlLayoutHelpers.SetMaximumWidth(lblTitle, innerWidth);

            lblTitle.Location = new Point(12 + (innerWidth - lblTitle.Width) / 2, 12);

            lblSelectOption.Location = new Point(12, lblTitle.Bottom + 12);

            ControlLayoutHelpers.SetMaximumWidth(lblSelectOption, innerWidth);

            // The buttons must be sized before they are stacked, because each Location below reads
            // the previous button's Bottom.
            ControlLayoutHelpers.AutosizeMultilineButtonsSameSize(new[]
            {
                btnEnterLicense,
                btnEnterApiKey,
                btnPurchase,
                btnObtainApiKey,
                btnGoToApp,
            },
            innerWidth);

            // The first button sits 12 pixels under the prompt, and the rest follow with 6-pixel
            // gaps.
            btnEnterLicense.Location = new Point(12, lblSelectOption.Bottom + 12);
            btnEnterApiKey.Location = new Point(12, btnEnterLicense.Bottom + 6);
            btnPurchase.Location = new Point(12, btnEnterApiKey.Bottom + 6);
            btnObtainApiKey.Location = new Point(12, btnPurchase.Bottom + 6);
            btnGoToApp.Location = new Point(12, btnObtainApiKey.Bottom + 6);

            // This runs last because it measures btnGoToApp after its final placement.
            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnGoToApp, 12 - btnGoToApp.Margin.Bottom);
        }

        /// <summary>
        /// Every text on the form, the window caption included, is overwritten here.
        /// </summary>
        void LocalizeUi()
        {
            Text = Properties.Resources.SetupProcess_Title_BothMissing;

            lblTitle.Text = Properties.Resources.SetupProcess_Message_BothMissing;
            lblSelectOption.Text = Properties.Resources.SetupProcess_Label_ChooseStatement;

            btnEnterLicense.Text = Properties.Resources.SetupProcess_Button_EnterLicenseCode;
            btnEnterApiKey.Text = Properties.Resources.SetupProcess_Button_EnterApiKey;
            btnPurchase.Text = Properties.Resources.SetupProcess_Button_PurchaseLicense;
            btnObtainApiKey.Text = Properties.Resources.SetupProcess_Button_ObtainApiKey_BothMissing;
            btnGoToApp.Text = Properties.Resources.SetupProcess_Button_GoToApp_BothMissing;
        }
    }
}

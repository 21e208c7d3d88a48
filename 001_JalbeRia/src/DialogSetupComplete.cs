/*
 * A final setup dialog with one close button records CloseWindow in SelectedButtonAction and ends
 * with a Cancel result. Enter, Esc and clicking the button all reach OnButtonClick. A user close
 * of the window reaches OnFormClosed, whose CancelButtonAction is also CloseWindow. Text comes
 * from resources and the font size from the registry on load. Each layout or resize pass centres
 * the title, sizes the button to the inner width and fits the dialog height under it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JaldeNia.UI;

namespace JalbeRia
{
    public partial class DialogSetupComplete: Form, ISetupProcessDialog
    {
        public SetupProcessButtonAction CancelButtonAction { get; } = SetupProcessButtonAction.CloseWindow;

        public DialogSetupComplete()
        {
            InitializeComponent();

            SetupProcessOrchestrator.SetButtonPadding(new[]
            {
                btnClose,
            });

            LocalizeUi();

            // Setting CancelButton gives btnClose DialogResult.Cancel. Resetting it to None leaves
            // the result to OnButtonClick.
            CancelButton = btnClose;
            btnClose.DialogResult = DialogResult.None;

            // Enter also clicks btnClose, and the reset that follows keeps the button's
            // DialogResult at None.
            AcceptButton = btnClose;
            btnClose.DialogResult = DialogResult.None;

            btnClose.Click += OnButtonClick;
        }
        bool _closingFromButton = false;
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // A user close not made inside OnButtonClick records CancelButtonAction. Here that is
            // also CloseWindow, so both routes give the same action.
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
            // Null keeps the designer fonts. Otherwise the form takes the size and the title takes
            // the size plus 2 in bold, so 9 gives a title of 11 bold.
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
            // The flag is true only while the button sets its action and result, and finally
            // always clears it.
            try
            {
                _closingFromButton = true;

                if (sender == btnClose)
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

        /// <summary>
        /// With the designer's 800-pixel width, innerWidth is 776. The title's width is capped
        /// before centring, and the button is placed 12 pixels below it before the height is fitted
        /// to the button.
        /// </summary>
        void LayoutControls()
        {
            var innerWidth = ClientSize.Width
                - 12
                - 12;

            ControlLayoutHelpers.SetMaximumWidth(lblTitle, innerWidth);

            lblTitle.Location = new Point(12 + (innerWidth - lblTitle.Width) / 2, 12);

            ControlLayoutHelpers.AutosizeMultilineButtonsSameSize(new[]
            {
                btnClose,
            },
            innerWidth);

            btnClose.Location = new Point(12, lblTitle.Bottom + 12);

            ControlLayoutHelpers.ResizeContainerVerticallyToFitControl(this, btnClose, 12 - btnClose.Margin.Bottom);
        }

        void LocalizeUi()
        {
            Text = Properties.Resources.SetupProcess_Title_Complete;
            lblTitle.Text = Properties.Resources.SetupProcess_Message_Complete;
            btnClose.Text = Properties.Resources.SetupProcess_Button_CloseWindow;
        }
    }
}

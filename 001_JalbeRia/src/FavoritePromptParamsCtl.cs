/*
 * A user control that shows a favorite-prompt label with two checkboxes and raises ValueChanged
 * only when the user toggles a box. Setting either property changes its box silently. OnLayout and
 * OnResize rearrange the boxes into one row, a second row, or two stacked rows, depending on the
 * width. The Quick Run checkbox caption follows the license edition, which is subscribed to in the
 * constructor and unsubscribed in DestroyHandle or Dispose.
 */
using System.Windows.Forms;

using JalbeRia.Properties;

using JaldeNia.UI;

namespace JalbeRia;

public partial class FavoritePromptParamsCtl : UserControl
{
    public FavoritePromptParamsCtl()
    {
        InitializeComponent();
        InitUi();

        LicenseManager.Instance.EditionChanged += OnLicenseEditionChanged;

        chkPromptButtonList.CheckedChanged += (_, _) =>
        {
            // The property setters raise this flag, so changes made from code do not fire
            // ValueChanged.
            if (_ignoreEvents) return;
            OnValueChanged();
        };

        chkQuickRunMenu.CheckedChanged += (_, _) =>
        {
            if (_ignoreEvents) return;
            OnValueChanged();
        };
    }

    private bool _ignoreEvents;

    public bool ShowOnPromptButtonList
    {
        get => chkPromptButtonList.Checked;
        set
        {
            try
            {
                // The flag must be set before Checked changes, because CheckedChanged runs inside
                // that assignment; finally clears it even if a handler throws.
                _ignoreEvents = true;
                chkPromptButtonList.Checked = value;
            }
            finally
            {
                _ignoreEvents = false;
            }
        }
    }

    public bool ShowOnQuickRunMenu
    {
        get => chkQuickRunMenu.Checked;
        set
        {
            try
            {
                _ignoreEvents = true;
                chkQuickRunMenu.Checked = value;
            }
            finally
            {
                _ignoreEvents = false;
            }
        }
    }

    public event EventHandler<EventArgs>? ValueChanged;
    protected virtual void OnValueChanged() => ValueChanged?.Invoke(this, EventArgs.Empty);

    protected override void OnLayout(LayoutEventArgs e)
    {
        base.OnLayout(e);

        // Both layout and resize run this, so a new width or caption always re-flows the boxes.
        LayoutControls();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        LayoutControls();
    }

    /// <summary>
    /// The license manager outlives this control; unhooking stops it calling into a destroyed
    /// control. A handle that is only recreated keeps the hook; Dispose unhooks a control that
    /// never had one.
    /// </summary>
    protected override void DestroyHandle()
    {
        if (!RecreatingHandle)
            LicenseManager.Instance.EditionChanged -= OnLicenseEditionChanged;

        base.DestroyHandle();
    }

    private void LayoutControls()
    {
        var width = ClientSize.Width;

        const int topOffset = 0;

        lblMessage.Location = new Point(0, topOffset);
        lblMessage.SetMaximumWidthInsideContainer(this, 0);

        chkPromptButtonList.AutosizeMultilineCheckbox(width);

        chkQuickRunMenu.AutosizeMultilineCheckbox(width);

        const int gap = 6;

        // With width 600, label right 215 and boxes 289 and 274 wide, 379 is less than 569, so
        // everything does not fit on one row; 569 is at most 600, so the second branch puts both
        // boxes side by side below the label.
        if (width - lblMessage.Right - gap >= chkPromptButtonList.Width + chkQuickRunMenu.Width + gap)
        {
            chkPromptButtonList.Location = new Point(lblMessage.Right + gap, topOffset);
            chkQuickRunMenu.Location = new Point(chkPromptButtonList.Right + gap, topOffset);
        }
        else if (chkPromptButtonList.Width + chkQuickRunMenu.Width + gap <= width)
        {
            chkPromptButtonList.Location = new Point(0, lblMessage.Bottom + gap);
            chkQuickRunMenu.Location = new Point(chkPromptButtonList.Right + gap, chkPromptButtonList.Top);
        }
        else
        {
            chkPromptButtonList.Location = new Point(0, lblMessage.Bottom + gap);
            chkQuickRunMenu.Location = new Point(0, chkPromptButtonList.Bottom + gap);
        }

        var bottomMostControl = ControlLayoutHelpers.GetBottomMostControl(
            new Control[] { chkPromptButtonList, chkQuickRunMenu }, false);

        // The control's height is fitted to the lower checkbox, with a margin of 4.
        this.ResizeContainerVerticallyToFitControl(bottomMostControl, 4);
    }

    private void InitUi()
    {
        lblMessage.Text = Resources.PromptSelector_Label_FavoritePrompt;
        chkPromptButtonList.Text = Resources.PromptSelector_Optio_ShowOnPromptButtonList;

        SetLicenseRelatedText();
    }

    private void SetLicenseRelatedText()
    {
        // Editions other than Advanced get the caption that marks the option as Advanced-only.
        chkQuickRunMenu.Text = LicenseManager.Instance.AppEdition == AppEdition.Advanced
            ? Resources.PromptSelector_Optio_ShowOnQuickRunMenu
            : Resources.PromptSelector_Optio_ShowOnQuickRunMenu_AdvancedOnly;
    }

    private void OnLicenseEditionChanged(object? sender, EventArgs e)
    {
        SetLicenseRelatedText();
        // The new caption can change the checkbox width, so layout must run again to choose the
        // arrangement.
        PerformLayout();
    }
}

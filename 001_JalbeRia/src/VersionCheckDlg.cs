/*
 * Shows a form saying that a newer version is out. VersionCheckResult fills the message, the
 * latest version and the change list when it is set. The caller sets that result, and optionally
 * DisplayFontSize and ShowDoNotCheckUpdatesControls, before showing the form. After OK, the caller
 * reads NextCheckInterval, which comes from the check box and the interval combo.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JalbeRia.Properties;
using JaldeNia.Version;

namespace JalbeRia
{
    /// <summary>
    /// Tells the user that a newer version is out and lists what changed in it, newest version first. With
    /// ShowDoNotCheckUpdatesControls the user can postpone the next automatic check by a week or a month; OK applies
    /// that choice (see NextCheckInterval).
    /// </summary>
    public class VersionCheckDlg : Form
    {
        /// <summary>
        /// Holds the last value given to DisplayFontSize, even a null that left the font unchanged.
        /// </summary>
        private float? _fontSize;
        /// <summary>
        /// Only returned by the getter; the labels are filled in the setter, not read from here
        /// later.
        /// </summary>
        private VersionCheckResult _versionCheckResult;

        private TableLayoutPanel pnlLayout;
        private Label lblMessage;
        private Label lblLatestVersion;
        private Label lblLatestChanges;
        private TextBox txtChanges;
        private FlowLayoutPanel pnlDoNotCheck;
        private CheckBox chkDoNotCheck;
        private ComboBox cboInterval;
        private Button btnOK;

        public VersionCheckDlg()
        {
            InitializeComponent();

            Text = Resources.VersionCheck_DialogTitle;
            lblLatestChanges.Text = Resources.VersionCheck_LatestChanges;
            chkDoNotCheck.Text = Resources.VersionCheck_Label_DoNotCheckUpdates;
            // Index 0 is a week and index 1 is a month. NextCheckInterval reads the choice by
            // index, so this order must stay as it is.
            cboInterval.Items.AddRange(new object[] { Resources.VersionCheck_Choice_DoNotCheckUpdates_Week, Resources.VersionCheck_Choice_DoNotCheckUpdates_Month });
            cboInterval.SelectedIndex = 0;
            // Stays disabled until the check box is ticked; the CheckedChanged handler below keeps
            // the two in step.
            cboInterval.Enabled = false;

            chkDoNotCheck.CheckedChanged += (sender, e) => cboInterval.Enabled = chkDoNotCheck.Checked;
            btnOK.Click += (sender, e) => DialogResult = DialogResult.OK;
            // Focus moves to OK once the form is shown, so the read-only changes box, which has
            // the lowest tab index, doesn't start with it.
            Shown += (sender, e) => btnOK.Focus();
        }

        public float? DisplayFontSize
        {
            get => _fontSize;
            set
            {
                _fontSize = value;
                // Null keeps the current font.
                if (_fontSize.HasValue)
                    Font = new Font(Font.FontFamily, _fontSize.Value, Font.Style);
            }
        }

        /// <summary>
        /// The reply of the update server that the dialog shows.
        /// </summary>
        public VersionCheckResult VersionCheckResult
        {
            get => _versionCheckResult;
            set
            {
                _versionCheckResult = value;
                // The current version comes from LatestUpdatesNotifier and not from the result,
                // which supplies only the latest version.
                lblMessage.Text = string.Format(Resources.VersionCheck_NotUsingLatestVersion_Para1_Tpl, LatestUpdatesNotifier.GetCurrentProductVersion());
                lblLatestVersion.Text = string.Format(Resources.VersionCheck_LatestVersion_Tpl, value.LatestProductVersion);
                txtChanges.Text = FormatUpdates(value);
                // An invalid result hides the changes heading and box, but both version labels
                // stay visible.
                lblLatestChanges.Visible = txtChanges.Visible = value.IsValid;
            }
        }

        public bool ShowDoNotCheckUpdatesControls
        {
            get => pnlDoNotCheck.Visible;
            set => pnlDoNotCheck.Visible = value;
        }

        /// <summary>
        /// How long the next automatic check waits: Never (it waits for nothing) unless the user chose to postpone it.
        /// </summary>
        public VersionCheckInterval NextCheckInterval
        {
            get
            {
                if (!chkDoNotCheck.Checked)
                    return VersionCheckInterval.Never;
                // Any index other than 1 counts as a week.
                return cboInterval.SelectedIndex == 1 ? VersionCheckInterval.Month : VersionCheckInterval.Week;
            }
        }

        /// <summary>
        /// The release notes grouped under a header for each version, newest version first; the notes of one version
        /// keep the server's order. Versions that don't parse go last.
        /// </summary>
        private static string FormatUpdates(VersionCheckResult result)
        {
            var text = new StringBuilder();
            // Updates are grouped by version string, and each group sorts by the parsed version of
            // its first entry. A version that doesn't parse counts as 0.0, so for "2.1", "2.0.3"
            // and an unparsable string the order is 2.1, 2.0.3, then the unparsable one.
            var versions = result.Updates
                .GroupBy(u => u.VersionString)
                .OrderByDescending(g => g.First().VersionObject ?? new Version(0, 0));
            foreach (var version in versions)
            {
                // A blank line separates the groups; none comes before the first group.
                if (text.Length > 0)
                    text.AppendLine();
                // The header uses the version string and the release date of the group's first
                // entry.
                text.AppendLine(string.Format(Resources.VersionCheck_VersionHeader_Tpl, version.Key, version.First().ReleaseDate));
                foreach (VersionUpdateInformation update in version)
                {
                    text.AppendLine("\u2022 " + update.UpdateText);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Builds a single-column table whose fourth row, the changes box, takes all spare height,
        /// so resizing the form grows only that box.
        /// </summary>
        private void InitializeComponent()
        {
            pnlLayout = new TableLayoutPanel();
            lblMessage = new Label();
            lblLatestVersion = new Label();
            lblLatestChanges = new Label();
            txtChanges = new TextBox();
            pnlDoNotCheck = new FlowLayoutPanel();
            chkDoNotCheck = new CheckBox();
            cboInterval = new ComboBox();
            btnOK = new Button();
            pnlLayout.SuspendLayout();
            pnlDoNotCheck.SuspendLayout();
            SuspendLayout();

            // pnlLayout
            pnlLayout.ColumnCount = 1;
            pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            pnlLayout.Controls.Add(lblMessage, 0, 0);
            pnlLayout.Controls.Add(lblLatestVersion, 0, 1);
            pnlLayout.Controls.Add(lblLatestChanges, 0, 2);
            pnlLayout.Controls.Add(txtChanges, 0, 3);
            pnlLayout.Controls.Add(pnlDoNotCheck, 0, 4);
            pnlLayout.Controls.Add(btnOK, 0, 5);
            pnlLayout.Dock = DockStyle.Fill;
            pnlLayout.Name = "pnlLayout";
            pnlLayout.Padding = new Padding(6);
            pnlLayout.RowCount = 6;
            pnlLayout.RowStyles.Add(new RowStyle());
            pnlLayout.RowStyles.Add(new RowStyle());
            pnlLayout.RowStyles.Add(new RowStyle());
            pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            pnlLayout.RowStyles.Add(new RowStyle());
            pnlLayout.RowStyles.Add(new RowStyle());
            pnlLayout.TabIndex = 0;

            // lblMessage
            lblMessage.AutoSize = true;
            lblMessage.Margin = new Padding(3, 3, 3, 6);
            lblMessage.Name = "lblMessage";

            // lblLatestVersion
            lblLatestVersion.AutoSize = true;
            lblLatestVersion.Margin = new Padding(3, 3, 3, 12);
            lblLatestVersion.Name = "lblLatestVersion";

            // lblLatestChanges
            lblLatestChanges.AutoSize = true;
            lblLatestChanges.Name = "lblLatestChanges";

            // txtChanges
            txtChanges.Dock = DockStyle.Fill;
            txtChanges.Multiline = true;
            txtChanges.Name = "txtChanges";
            txtChanges.ReadOnly = true;
            txtChanges.ScrollBars = ScrollBars.Vertical;
            txtChanges.TabIndex = 0;

            // pnlDoNotCheck
            pnlDoNotCheck.AutoSize = true;
            pnlDoNotCheck.Controls.Add(chkDoNotCheck);
            pnlDoNotCheck.Controls.Add(cboInterval);
            pnlDoNotCheck.Margin = new Padding(0, 6, 0, 0);
            pnlDoNotCheck.Name = "pnlDoNotCheck";

            // chkDoNotCheck
            chkDoNotCheck.AutoSize = true;
            chkDoNotCheck.Margin = new Padding(3, 6, 3, 3);
            chkDoNotCheck.Name = "chkDoNotCheck";
            chkDoNotCheck.TabIndex = 1;

            // cboInterval
            cboInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            cboInterval.Name = "cboInterval";
            cboInterval.Size = new Size(160, 24);
            cboInterval.TabIndex = 2;

            // btnOK
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 30);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;

            // VersionCheckDlg
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 400);
            Controls.Add(pnlLayout);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 300);
            Name = "VersionCheckDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            pnlDoNotCheck.ResumeLayout(false);
            pnlDoNotCheck.PerformLayout();
            pnlLayout.ResumeLayout(false);
            pnlLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}

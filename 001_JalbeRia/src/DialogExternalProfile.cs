using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JaldeNia.UI;

namespace JalbeRia
{
	public partial class DialogExternalProfile : Form
	{
		#region constructors

		public DialogExternalProfile(AiSettingProfile externalProfile) : base()
		{
			// This must run before DisplayFontSize is set, because the setter scales the
			// MinimumSize and Font that the designer assigns.
			InitializeComponent();

			// Display font size.
			DisplayFontSize = AppHelpers.GetRegistryFontSize();

			// Initialize controls.
			InitializeGrid(externalProfile);

			// Finish initializing controls.
			if (externalProfile != null)
			{
				this.txtName.Text = externalProfile.Name;
			}

			// Close only cancels. This matches CancelButton, so Esc does the same.
			this.btnClose.Click += (sender, args) => { this.DialogResult = DialogResult.Cancel; };
			this.btnSaveAsLocal.Click += OnSaveAsLocalClicked;
		}

		#endregion
		#region event handling methods

		protected override void OnLoad(EventArgs e)
		{
			// The dialog is centered only when shown with an owner.
			base.OnLoad(e);

			// Position the window in the center of the parent.
			if (this.Owner != null) CenterToParent();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Set focus to the grid.
			ctlSettings.Focus();
		}

		/// <summary>
		/// Layout runs on both layout and resize so the controls follow the client size.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// Position controls.
			LayoutControls();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Position controls.
			LayoutControls();
		}

		#endregion
		#region public properties

		public string NewLocalProfileName { get { return _newLocalProfileName; } }

		public float? DisplayFontSize
		{
			get { return _fontSize; }
			set
			{
				_fontSize = value;

				// Resize controls to fit the new font size.
				if (_fontSize.HasValue)
				{
					// If the form has a minimum size, then we'll need to adjust it when the font size changes.
					Size minSize = this.MinimumSize;
					// Scaling happens before the new font is applied, because the ratio uses the
					// current Font.Size. Example: a 10pt font going to 12pt gives a ratio of 1.2,
					// so (0, 400) becomes (0, 480). A zero width stays zero.
					if (!minSize.IsEmpty)
					{
						// Get the original font size.
						var origFontSize = this.Font.Size;

						// Get the ratio of the new size.
						var ratio = _fontSize.Value / origFontSize;

						// Resize the dimensions.
						var newMinSize = new Size(Convert.ToInt32(minSize.Width * ratio), Convert.ToInt32(minSize.Height * ratio));
						this.MinimumSize = newMinSize;
					}

					// Resize controls to fit the new font size.
					var newFont = new Font(this.Font.FontFamily, _fontSize.Value, this.Font.Style);
					this.Font = newFont;
				}
			}
		}

		#endregion
		#region miscellaneous code

		private void LayoutControls()
		{
			// Margin.
			const int margin = 8;

			// Controls do not have their actual widths and heights assigned until they are about to be displayed,
			// so any attempt to position them using their .Right, .Bottom, .CenterX(), or .CenterY() properties will fail
			// unless called from or after the OnShown() handler. We can use the OnLayout() method and read the
			// Size properties and literal X and Y coordinates, however.

			int contentWidth = this.ClientSize.Width - margin - margin;

			ControlLayoutHelpers.AutosizeSinglelineButton(btnClose, contentWidth / 3, 100, true);
			btnClose.Location = new System.Drawing.Point(this.ClientSize.Width - btnClose.Width - margin, this.ClientSize.Height - btnClose.Height - margin);

			ControlLayoutHelpers.AutosizeSinglelineButton(btnSaveAsLocal, contentWidth / 3, 100, true);
			// The Save button takes its top from Close, so Close must be positioned first.
			btnSaveAsLocal.Location = new System.Drawing.Point(margin, btnClose.Top);

			lblName.Location = new Point(margin, margin);
			ControlLayoutHelpers.SetMaximumWidth(lblName, contentWidth);

			txtName.Location = new Point(margin, lblName.Bottom + lblName.Margin.Bottom + txtName.Margin.Top);
			txtName.Width = contentWidth;

			lblSettings.Location = new Point(margin, txtName.Bottom + txtName.Margin.Bottom + lblSettings.Margin.Top);
			ControlLayoutHelpers.SetMaximumWidth(lblSettings, contentWidth);

			ctlSettings.Location = new Point(margin, lblSettings.Bottom + lblSettings.Margin.Bottom + ctlSettings.Margin.Top);
			// The grid fills the space down to 12px above the buttons.
			ctlSettings.Size = new Size(contentWidth, btnSaveAsLocal.Top - 12 - ctlSettings.Top);
		}

		private void InitializeGrid(AiSettingProfile profile)
		{
			// Get a local reference to the grid.
			var grid = this.ctlSettings;

			try
			{
				// Suspend processing within the iGrid while we update it.
				grid.BeginUpdate();

				// Set all the grid's properties.
				grid.RowMode = true;
				grid.RowResizeMode = iGRowResizeMode.NotAllowed;
				grid.RowHeader.Visible = false;
				grid.SelectionMode = iGSelectionMode.One;
				grid.ProcessTab = false;
				grid.Header.Visible = false;

				// Parameter column cell style.
				var paramColCellStyle = new iGCellStyle(true);
				paramColCellStyle.TextAlign = iGContentAlignment.MiddleLeft;
				paramColCellStyle.ReadOnly = iGBool.True;
				paramColCellStyle.CustomDrawFlags = iGCustomDrawFlags.None;
				paramColCellStyle.ImageAlign = iGContentAlignment.MiddleRight;

				// Determine column widths.
				int totalColWidth = grid.ClientRectangle.Width - grid.VScrollBar.Width - 8; // subtract the scrollbar width for 4px margins on left and right (to keep the scrollbar from obscuring the text)
				// If the grid has no minimum width, 100 is used, so each column's minimum is 50.
				int colMinWidth = (grid.MinimumSize.Width == 0 ? 100 : grid.MinimumSize.Width);

				// Add columns.
				var col = grid.Cols.Add("param", "");
				col.CellStyle = paramColCellStyle;
				col.AllowMoving = false;
				col.AllowGrouping = false;
				col.AllowSizing = true;
				// The two columns split the usable width equally.
				col.Width = Convert.ToInt32(totalColWidth * 0.5);
				col.MinWidth = Convert.ToInt32(colMinWidth * 0.5);

				col = grid.Cols.Add("value", "");
				col.CellStyle = paramColCellStyle;
				col.AllowMoving = false;
				col.AllowGrouping = false;
				col.AllowSizing = true;
				col.Width = Convert.ToInt32(totalColWidth * 0.5);
				col.MinWidth = Convert.ToInt32(colMinWidth * 0.5);

				grid.DefaultRow.Height = grid.GetPreferredRowHeight(true, false);

				// Resize the columns.
				grid.AutoResizeCols = true;

				// Add the profile settings.
				if (profile != null)
				{
					// A blank model name is shown as the default model.
					AddParameterRow(grid, Properties.Resources.AiParameter_Model, String.IsNullOrWhiteSpace(profile.Model) ? Properties.Resources.ConfigurationDialog_DefaultModel : profile.Model);
					AddParameterRow(grid, Properties.Resources.AiParameter_Temperature, profile.Temperature);
					AddParameterRow(grid, Properties.Resources.AiParameter_FrequencyPenalty, profile.FrequencyPenalty);
					AddParameterRow(grid, Properties.Resources.AiParameter_PresencePenalty, profile.PresencePenalty);
					AddParameterRow(grid, Properties.Resources.AiParameter_TopP, profile.TopP);
					AddParameterRow(grid, Properties.Resources.AiParameter_MaxTokens, profile.MaxTokens.HasValue ? profile.MaxTokens.Value.ToString(CultureInfo.InvariantCulture) : Properties.Resources.NullOrUpDownControl_AutoSet);
					AddParameterRow(grid, Properties.Resources.AiParameter_ReasoningEffort, profile.ReasoningEffort.HasValue ? AiSettingProfileHelpers.ReasoningEffortToReadableString(profile.ReasoningEffort.Value) : Properties.Resources.NullOrUpDownControl_AutoSet);
				}
			}
			finally
			{
				// Resume layout of the grid now that we're done updating it.
				grid.EndUpdate();
			}
		}

		private void AddParameterRow(iGrid grid, string parameterName, double? parameterValue)
		{
			string parameterValueText;
			// A null value means the parameter is set automatically, and it is shown as such.
			if (!parameterValue.HasValue)
				parameterValueText = Properties.Resources.NullOrUpDownControl_AutoSet;
			else
				parameterValueText = Math.Round(parameterValue.Value, 2).ToString("0.00");

			AddParameterRow(grid, parameterName, parameterValueText);
		}

		private void AddParameterRow(iGrid grid, string parameterName, string parameterValue)
		{
			var row = grid.Rows.Add();
			row.Cells[COL_PARAM].Value = parameterName;
			row.Cells[COL_VALUE].Value = parameterValue;
		}

		private void OnSaveAsLocalClicked(object sender, EventArgs e)
		{
			try
			{
				// Exceptions go to the application handler instead of escaping the click event.
				OnSaveAsLocalClickedImpl();
			}
			catch (Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnSaveAsLocalClickedImpl()
		{
			// Reset first so that cancelling the prompt leaves NewLocalProfileName null.
			this._newLocalProfileName = null;

			// Get the local profiles.
			var localProfiles = AiSettingProfileHelpers.GetLocalProfiles();

            string newTitle = "";
            using (var dlg = new InputBox(multiLine: false, allowLineBreaksInInput: false, useReadOnlyAppearance: true) { DisplayFontSize = AppHelpers.GetRegistryFontSize(), Title = Properties.Resources.ConfigurationDialog_ProfileNamePrompt_Title, Prompt = Properties.Resources.ConfigurationDialog_ProfileNamePrompt_Text })
            {
				bool dupeFound;
                // An empty or whitespace name counts as a failure, so the prompt reopens without a
                // message. Only a non-empty name that matches the default profile or an existing
                // local profile, ignoring case, shows the warning. The trimmed entry is put back
                // into the box so the user can edit it. Cancel leaves the dialog open with no name
                // set.
                do 
                { 
                    dlg.Answer = newTitle;
                    if (dlg.ShowDialog() == DialogResult.Cancel) return;
                    newTitle = dlg.Answer.Trim();

					// Check for empty names and duplicates.
					dupeFound = (string.IsNullOrWhiteSpace(newTitle)
						|| (string.Compare(newTitle, AiSettingProfileHelpers.GetDefaultProfileName(), StringComparison.OrdinalIgnoreCase) == 0 || localProfiles.Exists(p => string.Compare(p.Name, newTitle, StringComparison.OrdinalIgnoreCase) == 0)));
					if (dupeFound && string.IsNullOrWhiteSpace(newTitle) == false)
					{
						MessageBox.Show(Properties.Resources.Warning_ProfileNameExists, Properties.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				} while (dupeFound);
            }

			if (string.IsNullOrWhiteSpace(newTitle) == false)
			{
				this._newLocalProfileName = newTitle;
				// Setting DialogResult closes the modal dialog. Callers read NewLocalProfileName
				// only after OK.
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion
		#region properties and fields

		/// <summary>
		/// These indices match the order in which the columns are added in InitializeGrid.
		/// </summary>
		private const int COL_PARAM = 0;
		private const int COL_VALUE = 1;

		private string _newLocalProfileName; // The new name of the local profile that the user has wanted us to save this external settings profile as.
		private float? _fontSize;

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JaldeNia.UI;

using JaldeNiaPlus.UI;

namespace JalbeRia
{
	/// <summary>
	/// Controls the behaviour when using the available keybard shortcuts which place the selected text into a temp buffer
	/// instead of submitting it to ECO AI Assistant directly.  This control allows the user to select whether to append the
	/// selected text to the existing text in the Segment or Ad-hoc Prompt control if they have any existing text in them.
	///
	/// In addition, the user can specify a separator string to insert between existing text and newly-selected text (e.g.
	/// a line break or a semicolon).
	/// </summary>
	public class SelectionToSegmentBehaviourControl: UserControl, IPreventMousewheel
	{
		#region Fields

		/// <summary>
		/// Suppresses event handling while the controls are updated programmatically
		/// </summary>
		private bool _ignoreEvents;

		/// <summary>
		/// Text of the last committed separator. It is used to reselect that item when the
		/// custom-separator prompt is cancelled, and to skip ValueChanged when a typed separator
		/// equals it.
		/// </summary>
		private string _currentSeparatorText;

		/// <summary>
		/// Event-preventers keep alive by adding them to this list
		/// </summary>
		private List<ControlMousewheelEventPreventer> _mouseWheelPreventers;

		#endregion

		#region Constructors

		public SelectionToSegmentBehaviourControl()
		{
			this.InitializeComponent();
			this.LocalizeUi();
			this.InitComboBox();
			this.EnableDisableControls();

			// Handlers are attached only after InitComboBox, so its SelectedIndex = 0 neither
			// opens the custom prompt nor raises ValueChanged.
			this.cboSeparator.SelectedIndexChanged += this.OnSeparatorComboboxSelectedIndexChanged;
			this.chkCheckbox.CheckedChanged += (sender, e) =>
				{
					// Changes made by the SelectedSeparator setter raise ValueChanged themselves;
					// skipping here avoids a second event.
					if(this._ignoreEvents)
						return;

					this.EnableDisableControls();
					this.OnValueChanged();
				};
		}

		#endregion

		#region Events

		/// <summary>
		/// This event fires when the value of this control changes
		/// </summary>
		public event EventHandler<EventArgs> ValueChanged;

		protected virtual void OnValueChanged()
		{
			// Copy to a local so a handler removed between the null check and the call cannot
			// cause a NullReferenceException.
			EventHandler<EventArgs> eh = this.ValueChanged;
			
			if(eh != null)
				eh(this, EventArgs.Empty);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The selected separator. Null if no separator is selected
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ISelectionToSegmentBehaviourSeparator SelectedSeparator
		{
			get
			{
				// An unchecked box means no appending, so any combobox selection is ignored.
				if(!this.chkCheckbox.Checked)
					return null;

				SeparatorListItem separatorListItem = this.cboSeparator.SelectedItem as SeparatorListItem;

				// The custom-prompt marker carries no separator, so it counts as none selected.
				if(separatorListItem == null || separatorListItem.IsNewItem)
					return null;

				return separatorListItem.Separator;
			}
			set
			{
				// The previous flag is restored in finally rather than set to false, so an outer
				// suppression stays in force.
				bool oldIgnoreEvents = this._ignoreEvents;

				try
				{
					this._ignoreEvents = true;

					if(value == null)
					{
						// Already unchecked: returns without resetting the combobox or raising
						// ValueChanged.
						if(!this.chkCheckbox.Checked) return;

						this.chkCheckbox.Checked = false;
						// Index 0 is the first predefined item added by InitComboBox.
						this.cboSeparator.SelectedItem = this.cboSeparator.Items[0];
						this.EnableDisableControls();
						this.OnValueChanged();
						
						return;
					}

					// Find out if item with specified separator exists in the combobox list
					bool existingOtherItemFound = false;

					// Matching is by exact ordinal separator text, not label. Predefined items
					// come first, so they win over a custom item with the same text.
					for(int index = 0; index < this.cboSeparator.Items.Count; ++index)
					{
						SeparatorListItem currentSeparatorListItem = this.cboSeparator.Items[index] as SeparatorListItem;

						if(currentSeparatorListItem == null || currentSeparatorListItem.IsNewItem)
							continue;

						if(string.Equals(currentSeparatorListItem.Separator.Separator, value.Separator, StringComparison.Ordinal))
						{
							bool wasChecked = this.chkCheckbox.Checked;
							this.chkCheckbox.Checked = true;
							this.EnableDisableControls();

							// Already selected and checked: returns without raising ValueChanged.
							if(index == this.cboSeparator.SelectedIndex && wasChecked)
								return;

							this.cboSeparator.SelectedItem = currentSeparatorListItem;
							this.OnValueChanged();
							return;
						}

						if(!currentSeparatorListItem.IsPredefinedItem)
							existingOtherItemFound = true;
					}

					// Custom separator not found so we need to add it and make it selected
					SeparatorListItem separatorListItemToAdd = new SeparatorListItem(value, false, false);

					// If there was a previous custom item, remove that
					if(existingOtherItemFound)
					{
						// (Remove the item before the last one)
						this.cboSeparator.Items.RemoveAt(cboSeparator.Items.Count - 2);
					}

					// Item order is kept as: predefined items, at most one custom item, then the
					// marker last. Inserting at Count - 1 puts the custom item just before the
					// marker, and RemoveAt(Count - 2) relies on the same order. E.g. 5 predefined
					// + old custom + marker = 7 items: remove index 5, then insert at 5.
					this.cboSeparator.Items.Insert(this.cboSeparator.Items.Count - 1, separatorListItemToAdd);
					this.cboSeparator.SelectedItem = separatorListItemToAdd;
					this.chkCheckbox.Checked = true;
					this.EnableDisableControls();
					this.OnValueChanged();
				}
				finally
				{
					this._ignoreEvents = oldIgnoreEvents;
					// Runs on every exit path, including the early returns, so the cancel-restore
					// logic sees the separator now shown.
					this._currentSeparatorText = this.GetSelectedSeparatorText();
				}
			}
		}

		/// <summary>
		/// Sets custom separator string to be used.  This will do any processing required to add the new separator to the
		/// combobox items list and will restore the existing separator
		/// </summary>
		private void SetCustomSeparator(string customSeparator)
		{
			// Unlike the SelectedSeparator setter, this neither touches the checkbox nor raises
			// ValueChanged; the caller decides. Events are suppressed so changing SelectedItem
			// does not reenter the combobox handler and reopen the prompt.
			bool oldIgnoreEvents = this._ignoreEvents;

			try
			{
				this._ignoreEvents = true;

				bool existingOtherItemFound = false;

				foreach(object item in this.cboSeparator.Items)
				{
					SeparatorListItem currentSeparatorListItem = item as SeparatorListItem;

					if(currentSeparatorListItem == null || currentSeparatorListItem.IsNewItem)
						continue;

					if(string.Equals(currentSeparatorListItem.Separator.Separator, customSeparator, StringComparison.Ordinal))
					{
						this.cboSeparator.SelectedItem = currentSeparatorListItem;
						return;
					}

					if(!currentSeparatorListItem.IsPredefinedItem)
						existingOtherItemFound = true;
				}

				// Custom separator not found so we need to add it and make it selected
				SeparatorListItem separatorListItemToAdd = new SeparatorListItem(
					new SelectionToSegmentBehaviourSeparatorCustom(customSeparator), false, false);

				// If there was a previous custom item, remove that
				if(existingOtherItemFound)
				{
					// (Remove the item before the last one)
					this.cboSeparator.Items.RemoveAt(this.cboSeparator.Items.Count - 2);
				}

				// Same ordering rule as in the SelectedSeparator setter.
				this.cboSeparator.Items.Insert(this.cboSeparator.Items.Count - 1, separatorListItemToAdd);
				this.cboSeparator.SelectedItem = separatorListItemToAdd;
			}
			finally
			{
				this._ignoreEvents = oldIgnoreEvents;
			}
		}

		/// <summary>
		/// Gets the text (not the label text) of the currently-selected in the separator combobox
		/// </summary>
		/// <returns>Separator or null</returns>
		private string GetSelectedSeparatorText()
		{
			// Returns null for the marker item, whose Separator is null.
			if(!(this.cboSeparator.SelectedItem is SeparatorListItem separatorListItem))
				return null;

			return separatorListItem.Separator?.Separator;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds predefined separators to separator combobox
		/// </summary>
		private void InitComboBox()
		{
			this.cboSeparator.Items.Clear();

			SelectionToSegmentBehaviourSeparatorManager separatorManager = SelectionToSegmentBehaviourSeparatorManager.Instance;

			this.cboSeparator.Items.Add(new SeparatorListItem(separatorManager.Blank, false, true));
			this.cboSeparator.Items.Add(new SeparatorListItem(separatorManager.Linebreak, false, true));
			this.cboSeparator.Items.Add(new SeparatorListItem(separatorManager.Semicolon, false, true));
			this.cboSeparator.Items.Add(new SeparatorListItem(separatorManager.ForwardSlash, false, true));
			this.cboSeparator.Items.Add(new SeparatorListItem(separatorManager.Tab, false, true));

			// Add the "custom" option
			this.cboSeparator.Items.Add(new SeparatorListItem(null, true, false));

			// The marker must stay last, because the custom-item insert and remove logic counts
			// from the end.
			this.cboSeparator.SelectedIndex = 0;
		}

		private void EnableDisableControls()
		{
			// The separator only matters when appending is on, so the label and combobox follow
			// the checkbox.
			this.lblSeparator.Enabled = this.cboSeparator.Enabled = this.chkCheckbox.Checked;
		}

		private void LocalizeUi()
		{
			this.chkCheckbox.Text = Properties.Resources.SelectionToSegmentBehaviourControl_CheckboxText;
			this.lblSeparator.Text = Properties.Resources.SelectionToSegmentBehaviourControl_Separator;
		}

		#endregion

		#region Layout

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			this.LayoutControls();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.LayoutControls();
		}

		private void LayoutControls()
		{
			this.chkCheckbox.Location = new Point(0, 2);
			// The checkbox wraps within this width, so its height, and thus the label's top,
			// depends on the width.
			ControlLayoutHelpers.AutosizeMultilineCheckbox(this.chkCheckbox, ClientSize.Width - 2);

			this.lblSeparator.Location = new Point(25, this.chkCheckbox.Bottom + 4);

			int availableWidth = this.ClientSize.Width - 2;

			// If label is too wide, clip it
			Size preferredLblSeparatorSize = this.lblSeparator.GetPreferredSize(new Size(availableWidth, 0));

			// The label gets at most half the available width, so the combobox keeps the rest.
			// E.g. width 402: available 400, label capped at 200. A MaximumSize of 0,0 removes the
			// cap.
			if(preferredLblSeparatorSize.Width > availableWidth / 2)
				ControlLayoutHelpers.SetMaximumWidth(this.lblSeparator, availableWidth / 2);
			else
				this.lblSeparator.MaximumSize = new Size(0, 0);

			this.cboSeparator.Location = new Point(
				this.lblSeparator.Right + this.lblSeparator.Margin.Right + this.cboSeparator.Margin.Left,
				this.lblSeparator.Top);
			this.cboSeparator.Width = this.ClientSize.Width - this.cboSeparator.Left - 2;

			Control bottomMostControl = ControlLayoutHelpers.GetBottomMostControl(new Control[]{this.lblSeparator, this.cboSeparator}, false);
			// Height follows the content: 2 pixels below the lowest of label and combobox.
			this.ClientSize = new Size(this.ClientSize.Width, bottomMostControl.Bottom + 2);
		}

		#endregion

		#region Event Handlers

		private void OnSeparatorComboboxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Exceptions are handed to AppExceptionHandler instead of escaping the WinForms
				// event dispatch.
				this.OnSeparatorComboboxSelectedIndexChangedImpl();
			}
			catch(Exception ex)
			{
				AppExceptionHandler.HandleException(ex);
			}
		}

		private void OnSeparatorComboboxSelectedIndexChangedImpl()
		{
			if(this._ignoreEvents)
				return;

			if(!(this.cboSeparator.SelectedItem is SeparatorListItem separatorListItem))
			{
				// Should never get here
				this.OnValueChanged();
				return;
			}

			// The marker is now selected and the getter reports null while it stays so. It is
			// replaced either by the typed separator or, on cancel, by the previous one.
			if(separatorListItem.IsNewItem)
			{
				string newAnswer = "";
				InputBox inputBox = null;

				try
				{
					inputBox = new InputBox(false, false, true)
						{
							DisplayFontSize = AppHelpers.GetRegistryFontSize(),
							Prompt = Properties.Resources.SelectionToSegmentBehaviourControl_OtherSeparator_Prompt,
							Title = Properties.Resources.SelectionToSegmentBehaviourControl_OtherSeparator_Title
						};

					inputBox.Answer = newAnswer;
					DialogResult dr = inputBox.ShowDialog();

					if(dr == DialogResult.Cancel)
					{
						// Reselects the last committed separator; no ValueChanged, since nothing
						// changed.
						this.RestoreCurrentSeparatorInCombobox();
						return;
					}
					
					newAnswer = inputBox.Answer;

					string oldCurrentSeparatorText = this._currentSeparatorText;

					this._currentSeparatorText = newAnswer;
					// _currentSeparatorText is set first so it matches the item SetCustomSeparator
					// selects.
					this.SetCustomSeparator(newAnswer);

					// Retyping the current separator selects the existing item without raising
					// ValueChanged.
					if(string.Equals(oldCurrentSeparatorText, newAnswer, StringComparison.Ordinal))
						return;

					this.OnValueChanged();
				}
				finally
				{
					inputBox?.Dispose();
				}
			}
			else
			{
				// Remembered so a later cancelled prompt can return to this item.
				this._currentSeparatorText = separatorListItem.Separator?.Separator;
				this.OnValueChanged();
			}
		}

		private void RestoreCurrentSeparatorInCombobox()
		{
			if(this.cboSeparator.Items.Count == 0)
				return;

			bool oldIgnoreEvents = this._ignoreEvents;

			try
			{
				// Suppressed so restoring the selection does not reenter the handler.
				this._ignoreEvents = true;

				// Falls back to index 0 when the remembered text is null or no longer listed.
				for(int index = 0; index < this.cboSeparator.Items.Count; ++index)
				{
					SeparatorListItem separatorListItem =
						this.cboSeparator.Items[index] as SeparatorListItem;

					if(separatorListItem == null ||
						separatorListItem.IsNewItem)
						continue;

					if(string.Equals(separatorListItem.Separator.Separator, this._currentSeparatorText, StringComparison.Ordinal))
					{
						this.cboSeparator.SelectedIndex = index;
						return;
					}
				}

				// Current separator not found in the combobox, select the first item
				this.cboSeparator.SelectedIndex = 0;
			}
			finally
			{
				this._ignoreEvents = oldIgnoreEvents;
			}
		}
		#endregion

		#region IPreventMousewheel Members

		/// <summary>
		/// Prevents mousewheel from changing combobox value
		/// </summary>
		public void PreventMousewheel()
		{
			// The list keeps the preventer referenced; each call replaces the previous list.
			this._mouseWheelPreventers = new List<ControlMousewheelEventPreventer>()
				{
					new ControlMousewheelEventPreventer(this.cboSeparator)
				};
		}

		#endregion

		#region Component Code

		private System.ComponentModel.IContainer components = null;
		private CheckBox chkCheckbox;
		private Label lblSeparator;
		private ComboBox cboSeparator;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chkCheckbox = new System.Windows.Forms.CheckBox();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.cboSeparator = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// chkCheckbox
			// 
			this.chkCheckbox.AutoSize = true;
			this.chkCheckbox.Location = new System.Drawing.Point(9, 7);
			this.chkCheckbox.Name = "chkCheckbox";
			this.chkCheckbox.Size = new System.Drawing.Size(1136, 29);
			this.chkCheckbox.TabIndex = 0;
			this.chkCheckbox.Text = "When running built-in keyboard shortcuts, add current selected text to the end of" +
    " any existing text in the Segment or Ad-hoc Prompt fields";
			this.chkCheckbox.UseVisualStyleBackColor = true;
			// 
			// lblSeparator
			// 
			this.lblSeparator.AutoSize = true;
			this.lblSeparator.Location = new System.Drawing.Point(39, 44);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(165, 25);
			this.lblSeparator.TabIndex = 1;
			this.lblSeparator.Text = "Optional separator:";
			// 
			// cboSeparator
			// 
			this.cboSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSeparator.FormattingEnabled = true;
			this.cboSeparator.Location = new System.Drawing.Point(219, 41);
			this.cboSeparator.Name = "cboSeparator";
			this.cboSeparator.Size = new System.Drawing.Size(484, 33);
			this.cboSeparator.TabIndex = 2;
			// 
			// SelectionToSegmentBehaviourControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboSeparator);
			this.Controls.Add(this.lblSeparator);
			this.Controls.Add(this.chkCheckbox);
			this.Name = "SelectionToSegmentBehaviourControl";
			this.Size = new System.Drawing.Size(718, 92);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Other Types

		/// <summary>
		/// Type of object that can be one of: a separator, or the marker item that lets the user
		/// set a custom separator
		/// </summary>
		private class SeparatorListItem
		{
			#region Constructors
			
			/// <summary>
			/// The marker item takes no separator and leaves Separator null; every other item
			/// requires one.
			/// </summary>
			public SeparatorListItem(ISelectionToSegmentBehaviourSeparator separator, bool isAddNewItem, bool isPredefinedItem)
			{
				this.IsPredefinedItem = isPredefinedItem;

				if(isAddNewItem)
				{
					this.IsNewItem = true;
					return;
				}

				this.Separator = separator ?? throw new ArgumentNullException(nameof(separator));
			}

			#endregion

			#region Properties

			public bool IsNewItem { get; }

			/// <summary>
			/// For editor use:
			/// If false this is probably a custom-set entry (which can be edited)
			/// If true this is a fixed (can't be edited in combobox list) such as Linebreak, Semicolon, etc.
			/// This property has no meaning if <see cref="IsNewItem"/> is not false
			/// </summary>
			public bool IsPredefinedItem { get; }

			public ISelectionToSegmentBehaviourSeparator Separator { get; }

			#endregion

			#region Methods

			/// <summary>
			/// The combobox displays items through ToString: the marker's prompt text or the
			/// separator's label.
			/// </summary>
			public override string ToString()
			{
				if(this.IsNewItem)
					return Properties.Resources.SelectionToSegmentBehaviourControl_Option_SetCustom;

				if(this.Separator != null)
					return this.Separator.LabelText;

				return string.Empty;
			}

			#endregion
		}

		#endregion
	}
}

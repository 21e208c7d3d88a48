using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

using Dravinor.OpenAi.Api;

using JaldeNia.UI;

namespace JalbeRia
{
    /// <summary>
    /// The Options window: the system prompt setting and what the selection shortcuts do with existing text. OK saves
    /// both into the configuration file; Cancel leaves the file as it was.
    /// </summary>
    public class ConfigurationWindow : Form
    {
        /// <summary>
        /// The last separator that the user typed; it is saved so that the separator list offers it again.
        /// </summary>
        private string _customSeparator;

        public ConfigurationWindow()
        {
            InitializeComponent();

            // The Options window offers the custom system prompt.
            ctlSystemPrompt.IsCustomOptionVisible = true;
            ctlSystemPrompt.ToolTipController = ctlToolTipController;
            ctlSystemPrompt.SelectPromptButtonClick += OnSelectPromptButtonClick;
            ctlSelectionToSegmentBehaviour.PreventMousewheel();
            ctlSelectionToSegmentBehaviour.ValueChanged += OnSelectionToSegmentBehaviourValueChanged;
            btnOK.Click += BtnOk_Click;
            Layout += OnLayout;

            LoadSettings();
        }

        /// <summary>
        /// Shows the prompt file as the custom system prompt. The Prompt Library calls this when a prompt is loaded
        /// for this window; it is saved with OK.
        /// </summary>
        public void LoadSystemPrompt(string promptFilePath)
        {
            ctlSystemPrompt.SystemMessage = new AiSystemMessage(AiSystemMessageOptions.Custom, promptFilePath);
        }

        /// <summary>
        /// "Select...": the Prompt Library opens for this window, and the prompt loaded there comes back through LoadSystemPrompt.
        /// </summary>
        private void OnSelectPromptButtonClick(object sender, EventArgs e)
        {
            var library = new DialogPromptLibrary
            {
                ConfigurationWindow = this,
                MainAppWindow = Owner as DialogMain,
                DisplayFontSize = AppHelpers.GetRegistryFontSize()
            };
            library.Show(this);
        }

        private void LoadSettings()
        {
            AppConfiguration configuration = new AppConfigurationManager().ReadFromConfigurationFile(out bool _);

            ctlSystemPrompt.SystemMessage = configuration.SystemMessage;

            // The typed separator is put in the list first, then the saved choice is selected (or the box unchecked).
            _customSeparator = configuration.SelectionToSegmentCustomSeparator;
            if (_customSeparator != null)
                ctlSelectionToSegmentBehaviour.SelectedSeparator = new SelectionToSegmentBehaviourSeparatorCustom(_customSeparator);

            string separator = configuration.SelectionToSegmentSeparator;
            ctlSelectionToSegmentBehaviour.SelectedSeparator = separator == null ? null : new SelectionToSegmentBehaviourSeparatorCustom(separator);
        }

        private void OnSelectionToSegmentBehaviourValueChanged(object sender, EventArgs e)
        {
            if (ctlSelectionToSegmentBehaviour.SelectedSeparator is SelectionToSegmentBehaviourSeparatorCustom customSeparator)
                _customSeparator = customSeparator.Separator;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The whole configuration is read and written back, so that the other settings are kept.
            var manager = new AppConfigurationManager();
            AppConfiguration configuration = manager.ReadFromConfigurationFile(out bool _);
            configuration.SystemMessage = ctlSystemPrompt.SystemMessage;
            configuration.SelectionToSegmentSeparator = ctlSelectionToSegmentBehaviour.SelectedSeparator?.Separator;
            configuration.SelectionToSegmentCustomSeparator = _customSeparator;
            manager.WriteToConfigurationFile(configuration);

            DialogResult = DialogResult.OK;
        }

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // The two controls set their own heights from their widths.
            ctlSystemPrompt.Location = new Point(6, 6);
            ctlSystemPrompt.Width = ClientSize.Width - 12;

            ctlSelectionToSegmentBehaviour.Location = new Point(ctlSystemPrompt.Left + 4, ctlSystemPrompt.Bottom + 12);
            ctlSelectionToSegmentBehaviour.Width = ClientSize.Width - ctlSelectionToSegmentBehaviour.Left - 6;

            ControlLayoutHelpers.ResizeAndAlignHorizontalDialogueButtons(new[] { btnOK, btnCancel }, this, 6, 90, false);
            btnOK.Top = btnCancel.Top = ctlSelectionToSegmentBehaviour.Bottom + 12;

            ClientSize = new Size(ClientSize.Width, btnOK.Bottom + 6);
        }

        #region Component Code

        private IContainer components = null;
        private SystemPromptConfigurator ctlSystemPrompt;
        private SelectionToSegmentBehaviourControl ctlSelectionToSegmentBehaviour;
        private Button btnOK;
        private Button btnCancel;
        private ToolTipController ctlToolTipController;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ctlSystemPrompt = new SystemPromptConfigurator();
            this.ctlSelectionToSegmentBehaviour = new SelectionToSegmentBehaviourControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.ctlToolTipController = new ToolTipController(this.components);
            this.SuspendLayout();
            // 
            // ctlSystemPrompt
            // 
            this.ctlSystemPrompt.Location = new Point(6, 6);
            this.ctlSystemPrompt.Name = "ctlSystemPrompt";
            this.ctlSystemPrompt.TabIndex = 0;
            // 
            // ctlSelectionToSegmentBehaviour
            // 
            this.ctlSelectionToSegmentBehaviour.Name = "ctlSelectionToSegmentBehaviour";
            this.ctlSelectionToSegmentBehaviour.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigurationWindow
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(640, 300);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ctlSelectionToSegmentBehaviour);
            this.Controls.Add(this.ctlSystemPrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

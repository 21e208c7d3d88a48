/*
 * Main window of the application, with the part that the prompt library file does not cover. The
 * constructor runs the designer setup, wires the menu and status bar handlers (including the two
 * that live in the prompt library part) and shows the current system prompt setting. The licensing
 * menu items only forward to the LicenseManager singleton. The system prompt setting is never
 * cached. SaveSystemMessage and UpdateSystemPromptStatus each read the configuration file again,
 * so the status bar always shows what the file holds. The drop-down and the prompt library both
 * change the setting only through SaveSystemMessage.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dravinor.OpenAi.Api;
using JalbeRia.Properties;
using JaldeNia.Logging;

namespace JalbeRia
{
    public partial class DialogMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The narrowest the main window can be made.
        /// </summary>
        private const int MinWidth = 800;

        /// <summary>
        /// Holds designer-created components that must be released with the form; Dispose frees
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private System.Windows.Forms.StatusStrip ctlStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusSystemPromptText;
        /// <summary>
        /// The status bar drop-down whose text and tooltip UpdateSystemPromptStatus rewrites on
        /// each call.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton ctlStatusSystemPromptValue;
        /// <summary>
        /// This item and the next two mirror the saved setting's type; at most one of them is
        /// checked.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStatusSystemPromptDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusSystemPromptOff;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusSystemPromptSelect;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusCurrentPromptTokens;
        private System.Windows.Forms.MenuStrip mnuMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSaveWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLoadWorkspace;
        private System.Windows.Forms.ToolStripSeparator mnuItemSaveLoadWorkspaceSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemView;
        private System.Windows.Forms.ToolStripMenuItem mnuItemIncreaseFontSize;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDecreaseFontSize;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTools;
        private System.Windows.Forms.ToolStripMenuItem mnuItemShortcutList;
        private System.Windows.Forms.ToolStripSeparator mnuSepPromptLib;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPromptLibrary;
        private System.Windows.Forms.ToolStripSeparator mnuSepConfiguration;
        private System.Windows.Forms.ToolStripMenuItem mnuItemConfiguration;
        private System.Windows.Forms.ToolStripSeparator mnuSepCounter;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCounter;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsiteDocumentation;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsiteMain;
        private System.Windows.Forms.ToolStripMenuItem mnuCommunity;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSepOpenai;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenAI;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenAIDevPlatform;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenAIModels;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenAIStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenAIPrivacyPolicy;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSepSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsiteTechSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenLogFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsiteSendFeedback;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSepLicensing;
        private System.Windows.Forms.ToolStripMenuItem mnuUpgrade;
        private System.Windows.Forms.ToolStripMenuItem mnuActivateLicense;
        private System.Windows.Forms.ToolStripMenuItem mnuDeactivateLicense;
        private System.Windows.Forms.ToolStripSeparator mnuHelpSepAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ImageList imgListGridImages;
        /// <summary>
        /// LoadPrompt in the prompt library part writes into the page selected here.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl ctlTabs;
        private DevExpress.XtraTab.XtraTabPage ctlTabPage1;
        private DevExpress.Utils.ToolTipController ctlTooltipController;
        private DevExpress.XtraBars.PopupControlContainer ctlPromptButtonPopup;
        private JaldeNia.UI.HyperlinkList ctlPromptButtonList;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip ctlTabControlMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuTabRename;
        private System.Windows.Forms.ToolStripMenuItem mnuTabClose;
        private System.Windows.Forms.ToolStripMenuItem mnuTabCloseExceptThis;
        private System.Windows.Forms.ToolStripMenuItem mnuTabCloseToLeft;
        private System.Windows.Forms.ToolStripMenuItem mnuTabCloseToRight;
        private System.Windows.Forms.ToolStripMenuItem mnuTabCloseAll;
        private System.Windows.Forms.ToolStripMenuItem mnuTabReopen;
        private System.Windows.Forms.ToolStripMenuItem mnuTabAssignAsShortcutTarget;
        private System.Windows.Forms.ToolStripMenuItem mnuTabUnAssignAsShortcutTarget;
        private DevExpress.Utils.Taskbar.TaskbarAssistant ctlTaskbarAssistant;
        private System.Windows.Forms.Timer tmrPromptButtonPopupTracker;
        private System.Windows.Forms.ContextMenuStrip ctlSavePromptMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdatePrompt;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveNewPrompt;
        private System.Windows.Forms.Timer tmrPromptButtonTracker;
        private System.Windows.Forms.Timer tmrTabWorkspaceManager;
        /// <summary>
        /// Starts hidden; the constructor overrides the designer's visible state.
        /// </summary>
        private JaldeNia.UI.FormProgressIndicator ctlWait;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer tmrCompanionMessageHandler;
        private System.Windows.Forms.Timer tmrMasteryMinuteWindow;
        private DevExpress.XtraBars.PopupMenu ctlPopupClear;
        private DevExpress.XtraBars.PopupMenu ctlPopupCopy;
        private DevExpress.XtraBars.BarButtonItem mnuClearAndFlush;
        private DevExpress.XtraBars.BarButtonItem mnuClearTopFields;
        private DevExpress.XtraBars.BarButtonItem mnuFlushHistory;
        private DevExpress.XtraBars.BarButtonItem mnuCopyTopWindows;
        private DevExpress.XtraBars.BarButtonItem mnuCopyInstructions;
        private DevExpress.XtraBars.BarButtonItem mnuCopySegment;
        private DevExpress.XtraBars.BarButtonItem mnuCopyHistory;

        public DialogMain()
        {
            // Must come first: every handler line below and UpdateSystemPromptStatus use controls
            // that this call creates.
            InitializeComponent();

            // The designer adds the wait box visible; it shows only while something is in progress.
            ctlWait.Visible = false;

            // The handlers are attached in code. OnPromptLibraryMenuItemClick and
            // OnStatusSystemPromptSelectClick are defined in the prompt library part of this
            // class.
            mnuItemExit.Click += OnExitMenuItemClick;
            mnuOpenLogFolder.Click += OnOpenLogFolderMenuItemClick;
            mnuUpgrade.Click += OnUpgradeMenuItemClick;
            mnuActivateLicense.Click += OnActivateLicenseMenuItemClick;
            mnuDeactivateLicense.Click += OnDeactivateLicenseMenuItemClick;
            mnuItemPromptLibrary.Click += OnPromptLibraryMenuItemClick;

            mnuItemConfiguration.Click += OnConfigurationMenuItemClick;
            mnuStatusSystemPromptDefault.Click += OnStatusSystemPromptDefaultClick;
            mnuStatusSystemPromptOff.Click += OnStatusSystemPromptOffClick;
            mnuStatusSystemPromptSelect.Click += OnStatusSystemPromptSelectClick;
            // Reads the configuration file once at startup so the status bar shows the saved
            // setting before any click.
            UpdateSystemPromptStatus();
        }

        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer (disposing is false), the managed components are left
            // alone and only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Event Handlers

        private void OnExitMenuItemClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnOpenLogFolderMenuItemClick(object sender, EventArgs e)
        {
            // Comes from the logger's singleton. The folder is checked before use, because
            // Explorer would otherwise be asked to open a path that does not exist.
            string folder = LogWriter.Instance.LogFolderPath;
            if (!Directory.Exists(folder))
            {
                MessageBox.Show(this, Resources.Message_LogFolderNotFound, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Starts Explorer as a separate process and does not wait for it.
            Process.Start("explorer.exe", folder);
        }

        #endregion

        #region Licensing Menu Handlers

        private void OnUpgradeMenuItemClick(object sender, EventArgs e)
        {
            // Each licensing handler only forwards to LicenseManager.Instance; any prompts or
            // messages come from that class.
            LicenseManager.Instance.GoToPurchasePage();
        }

        private void OnActivateLicenseMenuItemClick(object sender, EventArgs e)
        {
            LicenseManager.Instance.PerformActivation();
        }

        private void OnDeactivateLicenseMenuItemClick(object sender, EventArgs e)
        {
            LicenseManager.Instance.PerformDeactivation();
        }

        #endregion

        #region Options and System Prompt

        private void OnConfigurationMenuItemClick(object sender, EventArgs e)
        {
            // The using block disposes the modal window once ShowDialog returns, whatever the
            // result.
            using (var window = new ConfigurationWindow())
            {
                // The status is read again only after OK. After Cancel the status bar keeps its
                // current text.
                if (window.ShowDialog(this) == DialogResult.OK)
                    UpdateSystemPromptStatus();
            }
        }

        private void OnStatusSystemPromptDefaultClick(object sender, EventArgs e)
        {
            // Default and Off carry no file path. Only the custom choice, made in the prompt
            // library, passes one.
            SaveSystemMessage(new AiSystemMessage(AiSystemMessageOptions.Default, null));
        }

        private void OnStatusSystemPromptOffClick(object sender, EventArgs e)
        {
            SaveSystemMessage(new AiSystemMessage(AiSystemMessageOptions.Off, null));
        }

        /// <summary>
        /// Saves the system prompt setting into the configuration file and shows it in the status bar.
        /// </summary>
        internal void SaveSystemMessage(AiSystemMessage systemMessage)
        {
            // The whole configuration is read, only SystemMessage is replaced, and everything is
            // written back, so the other settings survive the save. The out flag is discarded.
            var manager = new AppConfigurationManager();
            AppConfiguration configuration = manager.ReadFromConfigurationFile(out bool _);
            configuration.SystemMessage = systemMessage;
            manager.WriteToConfigurationFile(configuration);

            // The status is read back from the file just written rather than from the argument, so
            // it shows what was actually stored.
            UpdateSystemPromptStatus();
        }

        /// <summary>
        /// Shows the saved system prompt setting in the status bar and checks its item in the drop-down.
        /// </summary>
        private void UpdateSystemPromptStatus()
        {
            // Reads the file again instead of keeping a copy, which keeps the status in step with
            // changes saved by SaveSystemMessage and by the configuration window.
            AiSystemMessage systemMessage = new AppConfigurationManager().ReadFromConfigurationFile(out bool _).SystemMessage;

            // Each call resets all three checks, so switching the type unchecks the previous item.
            mnuStatusSystemPromptDefault.Checked = systemMessage.Type == AiSystemMessageOptions.Default;
            mnuStatusSystemPromptOff.Checked = systemMessage.Type == AiSystemMessageOptions.Off;
            mnuStatusSystemPromptSelect.Checked = systemMessage.Type == AiSystemMessageOptions.Custom;

            switch (systemMessage.Type)
            {
                case AiSystemMessageOptions.Default:
                    ctlStatusSystemPromptValue.Text = Resources.MainDialog_SystemPrompt_StatusBar_Default;
                    ctlStatusSystemPromptValue.ToolTipText = Resources.MainDialog_SystemPrompt_Tooltip_Default;
                    break;
                case AiSystemMessageOptions.Off:
                    ctlStatusSystemPromptValue.Text = Resources.MainDialog_SystemPrompt_StatusBar_Off;
                    ctlStatusSystemPromptValue.ToolTipText = Resources.MainDialog_SystemPrompt_Tooltip_Off;
                    break;
                // Covers Custom and any other value. The status shows the file name without its
                // extension, for example ...\Prompts\Reviewer.txt gives Reviewer.
                default:
                    string path = systemMessage.CustomPromptFilePath;
                    ctlStatusSystemPromptValue.Text = string.Format(Resources.MainDialog_SystemPrompt_StatusBar_Custom, Path.GetFileNameWithoutExtension(path));
                    // When the file is missing, a separate tooltip template is used. The status
                    // still names the file but warns that it cannot be found.
                    ctlStatusSystemPromptValue.ToolTipText = string.Format(File.Exists(path) ? Resources.MainDialog_SystemPrompt_Tooltip_Custom : Resources.MainDialog_SystemPrompt_Tooltip_Custom_NotFound, path);
                    break;
            }
        }

        #endregion
    }
}

namespace JalbeRia
{
    public partial class DialogMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogMain));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.ctlStatusBar = new System.Windows.Forms.StatusStrip();
            this.lblStatusSystemPromptText = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctlStatusSystemPromptValue = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuStatusSystemPromptDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusSystemPromptOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusSystemPromptSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatusCurrentPromptTokens = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMenu = new System.Windows.Forms.MenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSaveWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLoadWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSaveLoadWorkspaceSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemIncreaseFontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDecreaseFontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemShortcutList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepPromptLib = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemPromptLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepConfiguration = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepCounter = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebsiteDocumentation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebsiteMain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommunity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSepOpenai = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenAI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenAIDevPlatform = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenAIModels = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenAIStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenAIPrivacyPolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSepSupport = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWebsiteTechSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenLogFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebsiteSendFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSepLicensing = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActivateLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeactivateLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSepAbout = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListGridImages = new System.Windows.Forms.ImageList(this.components);
            this.ctlTabs = new DevExpress.XtraTab.XtraTabControl();
            this.ctlTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.ctlTooltipController = new DevExpress.Utils.ToolTipController(this.components);
            this.ctlPromptButtonPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.ctlPromptButtonList = new JaldeNia.UI.HyperlinkList();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctlTabControlMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTabRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabCloseExceptThis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabCloseToLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabCloseToRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabReopen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabAssignAsShortcutTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTabUnAssignAsShortcutTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlTaskbarAssistant = new DevExpress.Utils.Taskbar.TaskbarAssistant();
            this.tmrPromptButtonPopupTracker = new System.Windows.Forms.Timer(this.components);
            this.ctlSavePromptMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUpdatePrompt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveNewPrompt = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrPromptButtonTracker = new System.Windows.Forms.Timer(this.components);
            this.tmrTabWorkspaceManager = new System.Windows.Forms.Timer(this.components);
            this.ctlWait = new JaldeNia.UI.FormProgressIndicator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tmrCompanionMessageHandler = new System.Windows.Forms.Timer(this.components);
            this.tmrMasteryMinuteWindow = new System.Windows.Forms.Timer(this.components);
            this.ctlPopupClear = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ctlPopupCopy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuClearAndFlush = new DevExpress.XtraBars.BarButtonItem();
            this.mnuClearTopFields = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFlushHistory = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyTopWindows = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyInstructions = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopySegment = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyHistory = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            this.ctlStatusBar.SuspendLayout();
            this.mnuMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTabs)).BeginInit();
            this.ctlTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPromptButtonPopup)).BeginInit();
            this.ctlPromptButtonPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.ctlTabControlMenu.SuspendLayout();
            this.ctlSavePromptMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPopupClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPopupCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("add", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.add"))));
            this.svgImageCollection1.Add("hourglass_blue", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.hourglass_blue"))));
            this.svgImageCollection1.Add("notice", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.notice"))));
            this.svgImageCollection1.Add("keyboard", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.keyboard"))));
            // 
            // ctlStatusBar
            // 
            this.ctlStatusBar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ctlStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusSystemPromptText,
            this.ctlStatusSystemPromptValue,
            this.lblStatusCurrentPromptTokens});
            this.ctlStatusBar.Location = new System.Drawing.Point(0, 786);
            this.ctlStatusBar.Name = "ctlStatusBar";
            this.ctlStatusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ctlStatusBar.ShowItemToolTips = true;
            this.ctlStatusBar.Size = new System.Drawing.Size(970, 32);
            this.ctlStatusBar.TabIndex = 2;
            this.ctlStatusBar.Text = "statusStrip1";
            // 
            // lblStatusSystemPromptText
            // 
            this.lblStatusSystemPromptText.Name = "lblStatusSystemPromptText";
            this.lblStatusSystemPromptText.Size = new System.Drawing.Size(139, 25);
            this.lblStatusSystemPromptText.Text = "System prompt:";
            // 
            // ctlStatusSystemPromptValue
            // 
            this.ctlStatusSystemPromptValue.AutoToolTip = false;
            this.ctlStatusSystemPromptValue.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStatusSystemPromptDefault,
            this.mnuStatusSystemPromptOff,
            this.mnuStatusSystemPromptSelect});
            this.ctlStatusSystemPromptValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctlStatusSystemPromptValue.Name = "ctlStatusSystemPromptValue";
            this.ctlStatusSystemPromptValue.Size = new System.Drawing.Size(87, 29);
            this.ctlStatusSystemPromptValue.Text = "Default";
            this.ctlStatusSystemPromptValue.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // mnuStatusSystemPromptDefault
            // 
            this.mnuStatusSystemPromptDefault.Checked = true;
            this.mnuStatusSystemPromptDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuStatusSystemPromptDefault.Name = "mnuStatusSystemPromptDefault";
            this.mnuStatusSystemPromptDefault.Size = new System.Drawing.Size(363, 34);
            this.mnuStatusSystemPromptDefault.Text = "Use default system prompt";
            // 
            // mnuStatusSystemPromptOff
            // 
            this.mnuStatusSystemPromptOff.Name = "mnuStatusSystemPromptOff";
            this.mnuStatusSystemPromptOff.Size = new System.Drawing.Size(363, 34);
            this.mnuStatusSystemPromptOff.Text = "Do not use system prompt";
            // 
            // mnuStatusSystemPromptSelect
            // 
            this.mnuStatusSystemPromptSelect.Name = "mnuStatusSystemPromptSelect";
            this.mnuStatusSystemPromptSelect.Size = new System.Drawing.Size(363, 34);
            this.mnuStatusSystemPromptSelect.Text = "Select custom system prompt...";
            // 
            // lblStatusCurrentPromptTokens
            // 
            this.lblStatusCurrentPromptTokens.AutoSize = false;
            this.lblStatusCurrentPromptTokens.AutoToolTip = true;
            this.lblStatusCurrentPromptTokens.Name = "lblStatusCurrentPromptTokens";
            this.lblStatusCurrentPromptTokens.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lblStatusCurrentPromptTokens.Size = new System.Drawing.Size(729, 25);
            this.lblStatusCurrentPromptTokens.Spring = true;
            this.lblStatusCurrentPromptTokens.Text = " ";
            this.lblStatusCurrentPromptTokens.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuMenu
            // 
            this.mnuMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mnuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile,
            this.mnuItemView,
            this.mnuItemTools,
            this.mnuHelp});
            this.mnuMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMenu.Name = "mnuMenu";
            this.mnuMenu.Size = new System.Drawing.Size(970, 33);
            this.mnuMenu.TabIndex = 0;
            this.mnuMenu.Text = "menuStrip1";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemSaveWorkspace,
            this.mnuItemLoadWorkspace,
            this.mnuItemSaveLoadWorkspaceSeparator,
            this.mnuItemExit});
            this.mnuItemFile.Name = "mnuItemFile";
            this.mnuItemFile.Size = new System.Drawing.Size(54, 29);
            this.mnuItemFile.Text = "&File";
            // 
            // mnuItemSaveWorkspace
            // 
            this.mnuItemSaveWorkspace.Name = "mnuItemSaveWorkspace";
            this.mnuItemSaveWorkspace.Size = new System.Drawing.Size(276, 34);
            this.mnuItemSaveWorkspace.Text = "Save tab collection...";
            // 
            // mnuItemLoadWorkspace
            // 
            this.mnuItemLoadWorkspace.Name = "mnuItemLoadWorkspace";
            this.mnuItemLoadWorkspace.Size = new System.Drawing.Size(276, 34);
            this.mnuItemLoadWorkspace.Text = "Load tab collection...";
            // 
            // mnuItemSaveLoadWorkspaceSeparator
            // 
            this.mnuItemSaveLoadWorkspaceSeparator.Name = "mnuItemSaveLoadWorkspaceSeparator";
            this.mnuItemSaveLoadWorkspaceSeparator.Size = new System.Drawing.Size(273, 6);
            // 
            // mnuItemExit
            // 
            this.mnuItemExit.Name = "mnuItemExit";
            this.mnuItemExit.Size = new System.Drawing.Size(276, 34);
            this.mnuItemExit.Text = "Exit";
            // 
            // mnuItemView
            // 
            this.mnuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemIncreaseFontSize,
            this.mnuItemDecreaseFontSize});
            this.mnuItemView.Name = "mnuItemView";
            this.mnuItemView.Size = new System.Drawing.Size(65, 29);
            this.mnuItemView.Text = "Vie&w";
            // 
            // mnuItemIncreaseFontSize
            // 
            this.mnuItemIncreaseFontSize.Name = "mnuItemIncreaseFontSize";
            this.mnuItemIncreaseFontSize.Size = new System.Drawing.Size(257, 34);
            this.mnuItemIncreaseFontSize.Text = "Increase font size";
            // 
            // mnuItemDecreaseFontSize
            // 
            this.mnuItemDecreaseFontSize.Name = "mnuItemDecreaseFontSize";
            this.mnuItemDecreaseFontSize.Size = new System.Drawing.Size(257, 34);
            this.mnuItemDecreaseFontSize.Text = "Decrease font size";
            // 
            // mnuItemTools
            // 
            this.mnuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemShortcutList,
            this.mnuSepPromptLib,
            this.mnuItemPromptLibrary,
            this.mnuSepConfiguration,
            this.mnuItemConfiguration,
            this.mnuSepCounter,
            this.mnuItemCounter});
            this.mnuItemTools.Name = "mnuItemTools";
            this.mnuItemTools.Size = new System.Drawing.Size(69, 29);
            this.mnuItemTools.Text = "&Tools";
            // 
            // mnuItemShortcutList
            // 
            this.mnuItemShortcutList.Name = "mnuItemShortcutList";
            this.mnuItemShortcutList.Size = new System.Drawing.Size(270, 34);
            this.mnuItemShortcutList.Text = "Keyboard Shortcuts";
            // 
            // mnuSepPromptLib
            // 
            this.mnuSepPromptLib.Name = "mnuSepPromptLib";
            this.mnuSepPromptLib.Size = new System.Drawing.Size(267, 6);
            // 
            // mnuItemPromptLibrary
            // 
            this.mnuItemPromptLibrary.Name = "mnuItemPromptLibrary";
            this.mnuItemPromptLibrary.Size = new System.Drawing.Size(270, 34);
            this.mnuItemPromptLibrary.Text = "Prompt Library";
            // 
            // mnuSepConfiguration
            // 
            this.mnuSepConfiguration.Name = "mnuSepConfiguration";
            this.mnuSepConfiguration.Size = new System.Drawing.Size(267, 6);
            // 
            // mnuItemConfiguration
            // 
            this.mnuItemConfiguration.Name = "mnuItemConfiguration";
            this.mnuItemConfiguration.Size = new System.Drawing.Size(270, 34);
            this.mnuItemConfiguration.Text = "Options";
            // 
            // mnuSepCounter
            // 
            this.mnuSepCounter.Name = "mnuSepCounter";
            this.mnuSepCounter.Size = new System.Drawing.Size(267, 6);
            // 
            // mnuItemCounter
            // 
            this.mnuItemCounter.Name = "mnuItemCounter";
            this.mnuItemCounter.Size = new System.Drawing.Size(270, 34);
            this.mnuItemCounter.Text = "Token counter";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebsiteDocumentation,
            this.mnuWebsiteMain,
            this.mnuCommunity,
            this.mnuHelpSepOpenai,
            this.mnuOpenAI,
            this.mnuHelpSepSupport,
            this.mnuWebsiteTechSupport,
            this.mnuOpenLogFolder,
            this.mnuWebsiteSendFeedback,
            this.mnuHelpSepLicensing,
            this.mnuUpgrade,
            this.mnuActivateLicense,
            this.mnuDeactivateLicense,
            this.mnuHelpSepAbout,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(65, 29);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuWebsiteDocumentation
            // 
            this.mnuWebsiteDocumentation.Name = "mnuWebsiteDocumentation";
            this.mnuWebsiteDocumentation.Size = new System.Drawing.Size(736, 34);
            this.mnuWebsiteDocumentation.Text = "Documentation";
            // 
            // mnuWebsiteMain
            // 
            this.mnuWebsiteMain.Name = "mnuWebsiteMain";
            this.mnuWebsiteMain.Size = new System.Drawing.Size(736, 34);
            this.mnuWebsiteMain.Text = "CotranslatorAI.com";
            // 
            // mnuCommunity
            // 
            this.mnuCommunity.Name = "mnuCommunity";
            this.mnuCommunity.Size = new System.Drawing.Size(736, 34);
            this.mnuCommunity.Text = "AI4LanguageProfessionals";
            // 
            // mnuHelpSepOpenai
            // 
            this.mnuHelpSepOpenai.Name = "mnuHelpSepOpenai";
            this.mnuHelpSepOpenai.Size = new System.Drawing.Size(733, 6);
            // 
            // mnuOpenAI
            // 
            this.mnuOpenAI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenAIDevPlatform,
            this.mnuOpenAIModels,
            this.mnuOpenAIStatus,
            this.mnuOpenAIPrivacyPolicy});
            this.mnuOpenAI.Name = "mnuOpenAI";
            this.mnuOpenAI.Size = new System.Drawing.Size(736, 34);
            this.mnuOpenAI.Text = "OpenAI";
            // 
            // mnuOpenAIDevPlatform
            // 
            this.mnuOpenAIDevPlatform.Name = "mnuOpenAIDevPlatform";
            this.mnuOpenAIDevPlatform.Size = new System.Drawing.Size(224, 34);
            this.mnuOpenAIDevPlatform.Text = "Main";
            // 
            // mnuOpenAIModels
            // 
            this.mnuOpenAIModels.Name = "mnuOpenAIModels";
            this.mnuOpenAIModels.Size = new System.Drawing.Size(224, 34);
            this.mnuOpenAIModels.Text = "Models";
            // 
            // mnuOpenAIStatus
            // 
            this.mnuOpenAIStatus.Name = "mnuOpenAIStatus";
            this.mnuOpenAIStatus.Size = new System.Drawing.Size(224, 34);
            this.mnuOpenAIStatus.Text = "System Status";
            // 
            // mnuOpenAIPrivacyPolicy
            // 
            this.mnuOpenAIPrivacyPolicy.Name = "mnuOpenAIPrivacyPolicy";
            this.mnuOpenAIPrivacyPolicy.Size = new System.Drawing.Size(224, 34);
            this.mnuOpenAIPrivacyPolicy.Text = "Privacy Policy";
            // 
            // mnuHelpSepSupport
            // 
            this.mnuHelpSepSupport.Name = "mnuHelpSepSupport";
            this.mnuHelpSepSupport.Size = new System.Drawing.Size(733, 6);
            // 
            // mnuWebsiteTechSupport
            // 
            this.mnuWebsiteTechSupport.Name = "mnuWebsiteTechSupport";
            this.mnuWebsiteTechSupport.Size = new System.Drawing.Size(736, 34);
            this.mnuWebsiteTechSupport.Text = "Get Technical Support";
            // 
            // mnuOpenLogFolder
            // 
            this.mnuOpenLogFolder.Name = "mnuOpenLogFolder";
            this.mnuOpenLogFolder.Size = new System.Drawing.Size(736, 34);
            this.mnuOpenLogFolder.Text = "Open Logs Folder";
            // 
            // mnuWebsiteSendFeedback
            // 
            this.mnuWebsiteSendFeedback.Name = "mnuWebsiteSendFeedback";
            this.mnuWebsiteSendFeedback.Size = new System.Drawing.Size(736, 34);
            this.mnuWebsiteSendFeedback.Text = "Provide Feedback";
            // 
            // mnuHelpSepLicensing
            // 
            this.mnuHelpSepLicensing.Name = "mnuHelpSepLicensing";
            this.mnuHelpSepLicensing.Size = new System.Drawing.Size(733, 6);
            // 
            // mnuUpgrade
            // 
            this.mnuUpgrade.Name = "mnuUpgrade";
            this.mnuUpgrade.Size = new System.Drawing.Size(736, 34);
            this.mnuUpgrade.Text = "Upgrade to CotranslatorAI Intermediate or CotranslatorAI Advanced";
            // 
            // mnuActivateLicense
            // 
            this.mnuActivateLicense.Name = "mnuActivateLicense";
            this.mnuActivateLicense.Size = new System.Drawing.Size(736, 34);
            this.mnuActivateLicense.Text = "Activate your CotranslatorAI Intermediate or CotranslatorAI Advanced license...";
            // 
            // mnuDeactivateLicense
            // 
            this.mnuDeactivateLicense.Name = "mnuDeactivateLicense";
            this.mnuDeactivateLicense.Size = new System.Drawing.Size(736, 34);
            this.mnuDeactivateLicense.Text = "Deactivate license...";
            // 
            // mnuHelpSepAbout
            // 
            this.mnuHelpSepAbout.Name = "mnuHelpSepAbout";
            this.mnuHelpSepAbout.Size = new System.Drawing.Size(733, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(736, 34);
            this.mnuAbout.Text = "About...";
            // 
            // imgListGridImages
            // 
            this.imgListGridImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListGridImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListGridImages.ImageStream")));
            this.imgListGridImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListGridImages.Images.SetKeyName(0, "response-48.png");
            // 
            // ctlTabs
            // 
            editorButtonImageOptions1.ImageIndex = 0;
            editorButtonImageOptions1.ImageList = this.svgImageCollection1;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ctlTabs.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Add new tab...", -1, true, true, editorButtonImageOptions1, serializableAppearanceObject1, "", null, null)});
            this.ctlTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlTabs.Images = this.svgImageCollection1;
            this.ctlTabs.Location = new System.Drawing.Point(0, 33);
            this.ctlTabs.Name = "ctlTabs";
            this.ctlTabs.SelectedTabPage = this.ctlTabPage1;
            this.ctlTabs.Size = new System.Drawing.Size(970, 753);
            this.ctlTabs.TabIndex = 3;
            this.ctlTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ctlTabPage1});
            this.ctlTabs.ToolTipController = this.ctlTooltipController;
            // 
            // ctlTabPage1
            // 
            this.ctlTabPage1.Name = "ctlTabPage1";
            this.ctlTabPage1.Size = new System.Drawing.Size(968, 717);
            this.ctlTabPage1.Text = "Tab 1";
            // 
            // ctlPromptButtonPopup
            // 
            this.ctlPromptButtonPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctlPromptButtonPopup.Controls.Add(this.ctlPromptButtonList);
            this.ctlPromptButtonPopup.Location = new System.Drawing.Point(322, 171);
            this.ctlPromptButtonPopup.Manager = this.barManager1;
            this.ctlPromptButtonPopup.Name = "ctlPromptButtonPopup";
            this.ctlPromptButtonPopup.Size = new System.Drawing.Size(375, 195);
            this.ctlPromptButtonPopup.TabIndex = 0;
            this.ctlPromptButtonPopup.Visible = false;
            // 
            // ctlPromptButtonList
            // 
            this.ctlPromptButtonList.AllowTabbing = false;
            this.ctlPromptButtonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPromptButtonList.Location = new System.Drawing.Point(0, 0);
            this.ctlPromptButtonList.Name = "ctlPromptButtonList";
            this.ctlPromptButtonList.Padding = new System.Windows.Forms.Padding(4);
            this.ctlPromptButtonList.Size = new System.Drawing.Size(375, 195);
            this.ctlPromptButtonList.TabIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuClearTopFields,
            this.mnuClearAndFlush,
            this.mnuFlushHistory,
            this.mnuCopyTopWindows,
            this.mnuCopyInstructions,
            this.mnuCopySegment,
            this.mnuCopyHistory});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 818);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 818);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(970, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 818);
            // 
            // ctlTabControlMenu
            // 
            this.ctlTabControlMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ctlTabControlMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTabRename,
            this.mnuTabClose,
            this.mnuTabCloseExceptThis,
            this.mnuTabCloseToLeft,
            this.mnuTabCloseToRight,
            this.mnuTabCloseAll,
            this.mnuTabReopen,
            this.mnuTabAssignAsShortcutTarget,
            this.mnuTabUnAssignAsShortcutTarget});
            this.ctlTabControlMenu.Name = "ctlTabControlMenu";
            this.ctlTabControlMenu.Size = new System.Drawing.Size(481, 292);
            // 
            // mnuTabRename
            // 
            this.mnuTabRename.Name = "mnuTabRename";
            this.mnuTabRename.Size = new System.Drawing.Size(480, 32);
            this.mnuTabRename.Text = "Rename this tab...";
            // 
            // mnuTabClose
            // 
            this.mnuTabClose.Name = "mnuTabClose";
            this.mnuTabClose.Size = new System.Drawing.Size(480, 32);
            this.mnuTabClose.Text = "Close this tab";
            // 
            // mnuTabCloseExceptThis
            // 
            this.mnuTabCloseExceptThis.Name = "mnuTabCloseExceptThis";
            this.mnuTabCloseExceptThis.Size = new System.Drawing.Size(480, 32);
            this.mnuTabCloseExceptThis.Text = "Close all but this tab";
            // 
            // mnuTabCloseToLeft
            // 
            this.mnuTabCloseToLeft.Name = "mnuTabCloseToLeft";
            this.mnuTabCloseToLeft.Size = new System.Drawing.Size(480, 32);
            this.mnuTabCloseToLeft.Text = "Close all tabs to the left";
            // 
            // mnuTabCloseToRight
            // 
            this.mnuTabCloseToRight.Name = "mnuTabCloseToRight";
            this.mnuTabCloseToRight.Size = new System.Drawing.Size(480, 32);
            this.mnuTabCloseToRight.Text = "Close all tabs to the right";
            // 
            // mnuTabCloseAll
            // 
            this.mnuTabCloseAll.Name = "mnuTabCloseAll";
            this.mnuTabCloseAll.Size = new System.Drawing.Size(480, 32);
            this.mnuTabCloseAll.Text = "Close all tabs";
            // 
            // mnuTabReopen
            // 
            this.mnuTabReopen.Name = "mnuTabReopen";
            this.mnuTabReopen.Size = new System.Drawing.Size(480, 32);
            this.mnuTabReopen.Text = "Re-open closed tab";
            // 
            // mnuTabAssignAsShortcutTarget
            // 
            this.mnuTabAssignAsShortcutTarget.Name = "mnuTabAssignAsShortcutTarget";
            this.mnuTabAssignAsShortcutTarget.Size = new System.Drawing.Size(480, 32);
            this.mnuTabAssignAsShortcutTarget.Text = "Assign this tab as target for keyboard shortcuts";
            // 
            // mnuTabUnAssignAsShortcutTarget
            // 
            this.mnuTabUnAssignAsShortcutTarget.Name = "mnuTabUnAssignAsShortcutTarget";
            this.mnuTabUnAssignAsShortcutTarget.Size = new System.Drawing.Size(480, 32);
            this.mnuTabUnAssignAsShortcutTarget.Text = "Unassign this tab as target for keyboard shortcuts";
            // 
            // ctlTaskbarAssistant
            // 
            this.ctlTaskbarAssistant.ParentControl = this;
            // 
            // ctlSavePromptMenu
            // 
            this.ctlSavePromptMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ctlSavePromptMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpdatePrompt,
            this.mnuSaveNewPrompt});
            this.ctlSavePromptMenu.Name = "ctlSavePromptMenu";
            this.ctlSavePromptMenu.Size = new System.Drawing.Size(431, 68);
            // 
            // mnuUpdatePrompt
            // 
            this.mnuUpdatePrompt.Name = "mnuUpdatePrompt";
            this.mnuUpdatePrompt.Size = new System.Drawing.Size(430, 32);
            this.mnuUpdatePrompt.Tag = "Update";
            this.mnuUpdatePrompt.Text = "&Update prompt in the Prompt Library";
            // 
            // mnuSaveNewPrompt
            // 
            this.mnuSaveNewPrompt.Name = "mnuSaveNewPrompt";
            this.mnuSaveNewPrompt.Size = new System.Drawing.Size(430, 32);
            this.mnuSaveNewPrompt.Tag = "Create";
            this.mnuSaveNewPrompt.Text = "Save to &new prompt in the Prompt Library...";
            // 
            // ctlWait
            // 
            this.ctlWait.BorderColor = System.Drawing.Color.Black;
            this.ctlWait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlWait.Location = new System.Drawing.Point(313, 417);
            this.ctlWait.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.ctlWait.MinimumSize = new System.Drawing.Size(167, 4);
            this.ctlWait.Name = "ctlWait";
            this.ctlWait.ProgressBarMarqueeAnimationSpeed = 100;
            this.ctlWait.ProgressBarMaximum = 100;
            this.ctlWait.ProgressBarMinimum = 0;
            this.ctlWait.ProgressBarStep = 10;
            this.ctlWait.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.ctlWait.ProgressBarValue = 0;
            this.ctlWait.ShowProgressBar = false;
            this.ctlWait.Size = new System.Drawing.Size(414, 118);
            this.ctlWait.TabIndex = 0;
            this.ctlWait.Text = "Please wait...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctlPopupClear
            // 
            this.ctlPopupClear.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuClearTopFields),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuClearAndFlush),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFlushHistory)});
            this.ctlPopupClear.Manager = this.barManager1;
            this.ctlPopupClear.Name = "ctlPopupClear";
            // 
            // ctlPopupCopy
            // 
            this.ctlPopupCopy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyTopWindows),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyInstructions),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopySegment),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyHistory)});
            this.ctlPopupCopy.Manager = this.barManager1;
            this.ctlPopupCopy.Name = "ctlPopupCopy";
            // 
            // mnuClearAndFlush
            // 
            this.mnuClearAndFlush.Caption = "Clear Instructions && Segment, Flush History";
            this.mnuClearAndFlush.Id = 0;
            this.mnuClearAndFlush.Name = "mnuClearAndFlush";
            // 
            // mnuClearTopFields
            // 
            this.mnuClearTopFields.Caption = "Clear Instructions && Segment Only";
            this.mnuClearTopFields.Id = 1;
            this.mnuClearTopFields.Name = "mnuClearTopFields";
            // 
            // mnuFlushHistory
            // 
            this.mnuFlushHistory.Caption = "Flush Dialog History Only";
            this.mnuFlushHistory.Id = 2;
            this.mnuFlushHistory.Name = "mnuFlushHistory";
            // 
            // mnuCopyTopWindows
            // 
            this.mnuCopyTopWindows.Caption = "Copy Instructions && Segment";
            this.mnuCopyTopWindows.Id = 3;
            this.mnuCopyTopWindows.Name = "mnuCopyTopWindows";
            // 
            // mnuCopyInstructions
            // 
            this.mnuCopyInstructions.Caption = "Copy Instructions Only";
            this.mnuCopyInstructions.Id = 4;
            this.mnuCopyInstructions.Name = "mnuCopyInstructions";
            // 
            // mnuCopySegment
            // 
            this.mnuCopySegment.Caption = "Copy Segment Only";
            this.mnuCopySegment.Id = 5;
            this.mnuCopySegment.Name = "mnuCopySegment";
            // 
            // mnuCopyHistory
            // 
            this.mnuCopyHistory.Caption = "Copy Dialog History";
            this.mnuCopyHistory.Id = 6;
            this.mnuCopyHistory.Name = "mnuCopyHistory";
            // 
            // DialogMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 818);
            this.Controls.Add(this.ctlWait);
            this.Controls.Add(this.ctlPromptButtonPopup);
            this.Controls.Add(this.ctlTabs);
            this.Controls.Add(this.mnuMenu);
            this.Controls.Add(this.ctlStatusBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMenu;
            this.MinimumSize = new System.Drawing.Size(MinWidth, 630);
            this.Name = "DialogMain";
            this.Text = "CotranslatorAI";
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            this.ctlStatusBar.ResumeLayout(false);
            this.ctlStatusBar.PerformLayout();
            this.mnuMenu.ResumeLayout(false);
            this.mnuMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTabs)).EndInit();
            this.ctlTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlPromptButtonPopup)).EndInit();
            this.ctlPromptButtonPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ctlTabControlMenu.ResumeLayout(false);
            this.ctlSavePromptMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlPopupClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPopupCopy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

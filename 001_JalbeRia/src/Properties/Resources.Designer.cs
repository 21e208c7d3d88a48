namespace JalbeRia.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;


    // Class is generated with a tool, therefore no documentation comments are provided -----------------------------
#pragma warning disable CS1591
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Exposes the cached <see cref="global::System.Resources.ResourceManager"/> instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("JalbeRia.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Overrides the current thread's <c>CurrentUICulture</c> property for all resource lookups using this strongly typed class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string _Exception_Details_Template => ResourceManager.GetString(nameof(_Exception_Details_Template), resourceCulture);

        internal static string _Exception_Message_Template => ResourceManager.GetString(nameof(_Exception_Message_Template), resourceCulture);

        internal static string _ExceptionDialog_Abort => ResourceManager.GetString(nameof(_ExceptionDialog_Abort), resourceCulture);

        internal static string _ExceptionDialog_Details => ResourceManager.GetString(nameof(_ExceptionDialog_Details), resourceCulture);

        internal static string _ExceptionDialog_ErrorDescriptionTemplate => ResourceManager.GetString(nameof(_ExceptionDialog_ErrorDescriptionTemplate), resourceCulture);

        internal static string _ExceptionDialog_Ignore => ResourceManager.GetString(nameof(_ExceptionDialog_Ignore), resourceCulture);

        internal static string _ExceptionDialog_Message_Normal => ResourceManager.GetString(nameof(_ExceptionDialog_Message_Normal), resourceCulture);

        internal static string _ExceptionDialog_Message_Unhandled => ResourceManager.GetString(nameof(_ExceptionDialog_Message_Unhandled), resourceCulture);

        internal static string _ExceptionDialog_OK => ResourceManager.GetString(nameof(_ExceptionDialog_OK), resourceCulture);

        internal static string _ExceptionDialog_Title => ResourceManager.GetString(nameof(_ExceptionDialog_Title), resourceCulture);

        internal static global::System.Drawing.Bitmap about => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(about), resourceCulture));

        internal static string AboutBox_CheckUpdates => ResourceManager.GetString(nameof(AboutBox_CheckUpdates), resourceCulture);

        internal static string AboutBox_CopyrightTemplate => ResourceManager.GetString(nameof(AboutBox_CopyrightTemplate), resourceCulture);

        internal static string AboutBox_Label_YourLicense => ResourceManager.GetString(nameof(AboutBox_Label_YourLicense), resourceCulture);

        internal static string AboutBox_Message_LicenseCodeCopied => ResourceManager.GetString(nameof(AboutBox_Message_LicenseCodeCopied), resourceCulture);

        internal static string AboutBox_ProgramDescription => ResourceManager.GetString(nameof(AboutBox_ProgramDescription), resourceCulture);

        internal static string AboutBox_Title => ResourceManager.GetString(nameof(AboutBox_Title), resourceCulture);

        internal static string AboutBox_VersionTemplate => ResourceManager.GetString(nameof(AboutBox_VersionTemplate), resourceCulture);

        internal static global::System.Drawing.Bitmap add_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_16), resourceCulture));

        internal static global::System.Drawing.Bitmap add_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_20), resourceCulture));

        internal static global::System.Drawing.Bitmap add_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_24), resourceCulture));

        internal static global::System.Drawing.Bitmap add_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_32), resourceCulture));

        internal static global::System.Drawing.Bitmap add_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_48), resourceCulture));

        internal static global::System.Drawing.Bitmap add_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(add_64), resourceCulture));

        internal static string AiParameter_FrequencyPenalty => ResourceManager.GetString(nameof(AiParameter_FrequencyPenalty), resourceCulture);

        internal static string AiParameter_MaxTokens => ResourceManager.GetString(nameof(AiParameter_MaxTokens), resourceCulture);

        internal static string AiParameter_Model => ResourceManager.GetString(nameof(AiParameter_Model), resourceCulture);

        internal static string AiParameter_PresencePenalty => ResourceManager.GetString(nameof(AiParameter_PresencePenalty), resourceCulture);

        internal static string AiParameter_ReasoningEffort => ResourceManager.GetString(nameof(AiParameter_ReasoningEffort), resourceCulture);

        internal static string AiParameter_Temperature => ResourceManager.GetString(nameof(AiParameter_Temperature), resourceCulture);

        internal static string AiParameter_TopP => ResourceManager.GetString(nameof(AiParameter_TopP), resourceCulture);

        internal static string AiReasoningEffort_AutoSet => ResourceManager.GetString(nameof(AiReasoningEffort_AutoSet), resourceCulture);

        internal static string AiReasoningEffort_High => ResourceManager.GetString(nameof(AiReasoningEffort_High), resourceCulture);

        internal static string AiReasoningEffort_Low => ResourceManager.GetString(nameof(AiReasoningEffort_Low), resourceCulture);

        internal static string AiReasoningEffort_Medium => ResourceManager.GetString(nameof(AiReasoningEffort_Medium), resourceCulture);

        internal static string App_FatalError_Template => ResourceManager.GetString(nameof(App_FatalError_Template), resourceCulture);

        internal static string App_FatalError_Title => ResourceManager.GetString(nameof(App_FatalError_Title), resourceCulture);

        internal static string AppTitle => ResourceManager.GetString(nameof(AppTitle), resourceCulture);

        internal static string BeforeAfterDialog_Button_Clear_Tooltip => ResourceManager.GetString(nameof(BeforeAfterDialog_Button_Clear_Tooltip), resourceCulture);

        internal static string BeforeAfterDialog_Button_Compare_Tooltip => ResourceManager.GetString(nameof(BeforeAfterDialog_Button_Compare_Tooltip), resourceCulture);

        internal static string BeforeAfterDialog_Button_Swap_Tooltip => ResourceManager.GetString(nameof(BeforeAfterDialog_Button_Swap_Tooltip), resourceCulture);

        internal static string BeforeAfterDialog_Checkbox_CloseOnCompare_Tooltip => ResourceManager.GetString(nameof(BeforeAfterDialog_Checkbox_CloseOnCompare_Tooltip), resourceCulture);

        internal static global::System.Drawing.Bitmap broom_black_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_16), resourceCulture));

        internal static global::System.Drawing.Bitmap broom_black_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_20), resourceCulture));

        internal static global::System.Drawing.Bitmap broom_black_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_24), resourceCulture));

        internal static global::System.Drawing.Bitmap broom_black_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_32), resourceCulture));

        internal static global::System.Drawing.Bitmap broom_black_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_48), resourceCulture));

        internal static global::System.Drawing.Bitmap broom_black_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(broom_black_64), resourceCulture));

        internal static string Button_Cancel => ResourceManager.GetString(nameof(Button_Cancel), resourceCulture);

        internal static string Button_Close => ResourceManager.GetString(nameof(Button_Close), resourceCulture);

        internal static string Button_Continue => ResourceManager.GetString(nameof(Button_Continue), resourceCulture);

        internal static string Button_Copy => ResourceManager.GetString(nameof(Button_Copy), resourceCulture);

        internal static string Button_CopyClipboard => ResourceManager.GetString(nameof(Button_CopyClipboard), resourceCulture);

        internal static string Button_Exit => ResourceManager.GetString(nameof(Button_Exit), resourceCulture);

        internal static string Button_No => ResourceManager.GetString(nameof(Button_No), resourceCulture);

        internal static string Button_OK => ResourceManager.GetString(nameof(Button_OK), resourceCulture);

        internal static string Button_Register => ResourceManager.GetString(nameof(Button_Register), resourceCulture);

        internal static string Button_Yes => ResourceManager.GetString(nameof(Button_Yes), resourceCulture);

        internal static global::System.Drawing.Bitmap check_all_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_16), resourceCulture));

        internal static global::System.Drawing.Bitmap check_all_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_20), resourceCulture));

        internal static global::System.Drawing.Bitmap check_all_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_24), resourceCulture));

        internal static global::System.Drawing.Bitmap check_all_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_32), resourceCulture));

        internal static global::System.Drawing.Bitmap check_all_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_48), resourceCulture));

        internal static global::System.Drawing.Bitmap check_all_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(check_all_64), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_16), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_20), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_24), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_32), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_48), resourceCulture));

        internal static global::System.Drawing.Bitmap cicle_blue_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(cicle_blue_64), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_chat_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_chat_16), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_chat_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_chat_20), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_chat_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_chat_24), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_chat_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_chat_32), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_chat_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_chat_48), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_text_plus_dialog_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_text_plus_dialog_32), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_text_plus_dialog_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_text_plus_dialog_48), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_text_plus_dialog_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_text_plus_dialog_64), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_textbox_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_textbox_16), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_textbox_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_textbox_20), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_textbox_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_textbox_24), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_textbox_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_textbox_32), resourceCulture));

        internal static global::System.Drawing.Bitmap clear_textbox_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(clear_textbox_48), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_16), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_20), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_24), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_32), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_48), resourceCulture));

        internal static global::System.Drawing.Bitmap collapse_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(collapse_64), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_16), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_20), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_24), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_32), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_48), resourceCulture));

        internal static global::System.Drawing.Bitmap compare_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(compare_64), resourceCulture));

        internal static string ConfigurationDialog_ApiKey_None => ResourceManager.GetString(nameof(ConfigurationDialog_ApiKey_None), resourceCulture);

        internal static string ConfigurationDialog_ApiKeyPrompt_Error_IncorrectlyCopiedKey => ResourceManager.GetString(nameof(ConfigurationDialog_ApiKeyPrompt_Error_IncorrectlyCopiedKey), resourceCulture);

        internal static string ConfigurationDialog_ApiKeyPrompt_Text => ResourceManager.GetString(nameof(ConfigurationDialog_ApiKeyPrompt_Text), resourceCulture);

        internal static string ConfigurationDialog_ApiKeyPrompt_Title => ResourceManager.GetString(nameof(ConfigurationDialog_ApiKeyPrompt_Title), resourceCulture);

        internal static string ConfigurationDialog_DefaultModel => ResourceManager.GetString(nameof(ConfigurationDialog_DefaultModel), resourceCulture);

        internal static string ConfigurationDialog_ModelList_DefaultModelTpl => ResourceManager.GetString(nameof(ConfigurationDialog_ModelList_DefaultModelTpl), resourceCulture);

        internal static string ConfigurationDialog_ModelList_ModelDetails => ResourceManager.GetString(nameof(ConfigurationDialog_ModelList_ModelDetails), resourceCulture);

        internal static string ConfigurationDialog_ModelList_ModelName => ResourceManager.GetString(nameof(ConfigurationDialog_ModelList_ModelName), resourceCulture);

        internal static string ConfigurationDialog_ModelNamePrompt_Text => ResourceManager.GetString(nameof(ConfigurationDialog_ModelNamePrompt_Text), resourceCulture);

        internal static string ConfigurationDialog_ModelNamePrompt_Title => ResourceManager.GetString(nameof(ConfigurationDialog_ModelNamePrompt_Title), resourceCulture);

        internal static string ConfigurationDialog_OtherModel => ResourceManager.GetString(nameof(ConfigurationDialog_OtherModel), resourceCulture);

        internal static string ConfigurationDialog_OtherModel_Prompt => ResourceManager.GetString(nameof(ConfigurationDialog_OtherModel_Prompt), resourceCulture);

        internal static string ConfigurationDialog_OtherModel_Title => ResourceManager.GetString(nameof(ConfigurationDialog_OtherModel_Title), resourceCulture);

        internal static string ConfigurationDialog_ParamExtraComments_OpenAiFrequencyPenalty => ResourceManager.GetString(nameof(ConfigurationDialog_ParamExtraComments_OpenAiFrequencyPenalty), resourceCulture);

        internal static string ConfigurationDialog_ParamExtraComments_OpenAiMaxLength => ResourceManager.GetString(nameof(ConfigurationDialog_ParamExtraComments_OpenAiMaxLength), resourceCulture);

        internal static string ConfigurationDialog_ParamExtraComments_OpenAiPresencePenalty => ResourceManager.GetString(nameof(ConfigurationDialog_ParamExtraComments_OpenAiPresencePenalty), resourceCulture);

        internal static string ConfigurationDialog_ParamExtraComments_OpenAiTemperature => ResourceManager.GetString(nameof(ConfigurationDialog_ParamExtraComments_OpenAiTemperature), resourceCulture);

        internal static string ConfigurationDialog_ParamExtraComments_OpenAiTopP => ResourceManager.GetString(nameof(ConfigurationDialog_ParamExtraComments_OpenAiTopP), resourceCulture);

        internal static string ConfigurationDialog_ProfileNamePrompt_Text => ResourceManager.GetString(nameof(ConfigurationDialog_ProfileNamePrompt_Text), resourceCulture);

        internal static string ConfigurationDialog_ProfileNamePrompt_Title => ResourceManager.GetString(nameof(ConfigurationDialog_ProfileNamePrompt_Title), resourceCulture);

        internal static string ConfigurationDialog_RecommendedModel_Tpl => ResourceManager.GetString(nameof(ConfigurationDialog_RecommendedModel_Tpl), resourceCulture);

        internal static string ConfigurationDialog_SystemPrompt_Button_Select => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Button_Select), resourceCulture);

        internal static string ConfigurationDialog_SystemPrompt_Button_Select_Tooltip => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Button_Select_Tooltip), resourceCulture);

        internal static string ConfigurationDialog_SystemPrompt_Label => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Label), resourceCulture);
        
        internal static string ConfigurationDialog_SystemPrompt_Option_Custom => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Option_Custom), resourceCulture);
        
        internal static string ConfigurationDialog_SystemPrompt_Option_Custom_On => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Option_Custom_On), resourceCulture);
        
        internal static string ConfigurationDialog_SystemPrompt_Option_Default => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Option_Default), resourceCulture);
        
        internal static string ConfigurationDialog_SystemPrompt_Option_Off => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Option_Off), resourceCulture);
        
        internal static string ConfigurationDialog_SystemPrompt_Tooltip_Custom_NotFound => ResourceManager.GetString(nameof(ConfigurationDialog_SystemPrompt_Tooltip_Custom_NotFound), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_ClipboardCopyTimeout => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_ClipboardCopyTimeout), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_CustomSystemPrompt_Tpl => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_CustomSystemPrompt_Tpl), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_DefaultAdhocPrompt => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_DefaultAdhocPrompt), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_DoNotCopyResponse => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_DoNotCopyResponse), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_MaxRecentPromptCount => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_MaxRecentPromptCount), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiApiKey => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiApiKey), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiAvailableModels => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiAvailableModels), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiFrequencyPenalty => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiFrequencyPenalty), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiMaxLength => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiMaxLength), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiMaxLength_Notes => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiMaxLength_Notes), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiPresencePenalty => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiPresencePenalty), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiStatistics => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiStatistics), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiTemperature => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiTemperature), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_OpenAiTopP => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_OpenAiTopP), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_PlaySoundOnAiResponse => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_PlaySoundOnAiResponse), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_PlaySoundOnShortcuts => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_PlaySoundOnShortcuts), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_PromptShortcutAction => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_PromptShortcutAction), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_ResetToDefaults => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_ResetToDefaults), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_RestoreTabsAtStartup => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_RestoreTabsAtStartup), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_SelectionToSegmentBehavior => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_SelectionToSegmentBehavior), resourceCulture);
        
        internal static string ConfigurationDialog_Tooltip_SendDefaultAdhocPromptWhenEmpty => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_SendDefaultAdhocPromptWhenEmpty), resourceCulture);
        
        internal static string ConfigurationDialog_Tooltip_ShowDefaultShortcutsInQrMenu => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_ShowDefaultShortcutsInQrMenu), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_ShowLicenseExpirationReminders => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_ShowLicenseExpirationReminders), resourceCulture);
        
        internal static string ConfigurationDialog_Tooltip_ShowMasteryMinuteTips => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_ShowMasteryMinuteTips), resourceCulture);
        
        internal static string ConfigurationDialog_Tooltip_SystemPromptFileNotExists => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_SystemPromptFileNotExists), resourceCulture);

        internal static string ConfigurationDialog_Tooltip_TrimAiOutputLines => ResourceManager.GetString(nameof(ConfigurationDialog_Tooltip_TrimAiOutputLines), resourceCulture);

        internal static string ConfigurationDialog_Warning_CannotResetProfilesInUse => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_CannotResetProfilesInUse), resourceCulture);

        internal static string ConfigurationDialog_Warning_ConfirmProfileDeletion => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ConfirmProfileDeletion), resourceCulture);

        internal static string ConfigurationDialog_Warning_ConfirmProfileReset => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ConfirmProfileReset), resourceCulture);

        internal static string ConfigurationDialog_Warning_ConfirmProfileResetToDefaults => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ConfirmProfileResetToDefaults), resourceCulture);

        internal static string ConfigurationDialog_Warning_ModelExists => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ModelExists), resourceCulture);

        internal static string ConfigurationDialog_Warning_ModelExistsWithCaseDifference => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ModelExistsWithCaseDifference), resourceCulture);

        internal static string ConfigurationDialog_Warning_ModelInvalid => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ModelInvalid), resourceCulture);        

        internal static string ConfigurationDialog_Warning_ProfileNameInUseAmongTabs_Deletion => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ProfileNameInUseAmongTabs_Deletion), resourceCulture);

        internal static string ConfigurationDialog_Warning_ProfileNameInUseAmongTabs_Renaming => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_ProfileNameInUseAmongTabs_Renaming), resourceCulture);

        internal static string ConfigurationDialog_Warning_UnsavedChanges => ResourceManager.GetString(nameof(ConfigurationDialog_Warning_UnsavedChanges), resourceCulture);

        internal static global::System.Drawing.Bitmap copy_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_16), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_20), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_24), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_32), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_48), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_dialog_history_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_dialog_history_16), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_dialog_history_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_dialog_history_20), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_dialog_history_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_dialog_history_24), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_dialog_history_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_dialog_history_32), resourceCulture));

        internal static global::System.Drawing.Bitmap copy_dialog_history_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copy_dialog_history_48), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_16), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_20), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_24), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_32), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_48), resourceCulture));

        internal static global::System.Drawing.Bitmap copypaste_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(copypaste_64), resourceCulture));

        internal static string DeactivationBox_Confirmation_Tpl => ResourceManager.GetString(nameof(DeactivationBox_Confirmation_Tpl), resourceCulture);

        internal static string DeactivationBox_Message => ResourceManager.GetString(nameof(DeactivationBox_Message), resourceCulture);

        internal static string DeactivationBox_Message_Failure => ResourceManager.GetString(nameof(DeactivationBox_Message_Failure), resourceCulture);

        internal static string DeactivationBox_Message_Success => ResourceManager.GetString(nameof(DeactivationBox_Message_Success), resourceCulture);

        internal static string DeactivationBox_Title => ResourceManager.GetString(nameof(DeactivationBox_Title), resourceCulture);

        internal static global::System.Drawing.Bitmap delete_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_16), resourceCulture));

        internal static global::System.Drawing.Bitmap delete_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_20), resourceCulture));

        internal static global::System.Drawing.Bitmap delete_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_24), resourceCulture));

        internal static global::System.Drawing.Bitmap delete_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_32), resourceCulture));

        internal static global::System.Drawing.Bitmap delete_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_48), resourceCulture));

        internal static global::System.Drawing.Bitmap delete_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(delete_64), resourceCulture));

        internal static string DialogChatCopyOptions_Message => ResourceManager.GetString(nameof(DialogChatCopyOptions_Message), resourceCulture);

        internal static string DialogChatCopyOptions_Option_AllChat => ResourceManager.GetString(nameof(DialogChatCopyOptions_Option_AllChat), resourceCulture);

        internal static string DialogChatCopyOptions_Option_VisibleChat => ResourceManager.GetString(nameof(DialogChatCopyOptions_Option_VisibleChat), resourceCulture);

        internal static string DialogChatCopyOptions_Title => ResourceManager.GetString(nameof(DialogChatCopyOptions_Title), resourceCulture);

        internal static string DialogEnterRegCode_Label_RegCode => ResourceManager.GetString(nameof(DialogEnterRegCode_Label_RegCode), resourceCulture);

        internal static string DialogEnterRegCode_Message_BetaTestCode => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_BetaTestCode), resourceCulture);

        internal static string DialogEnterRegCode_Message_InvalidCode => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_InvalidCode), resourceCulture);

        internal static string DialogEnterRegCode_Message_InvalidServerData => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_InvalidServerData), resourceCulture);

        internal static string DialogEnterRegCode_Message_RetryWithManualApproach => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_RetryWithManualApproach), resourceCulture);

        internal static string DialogEnterRegCode_Message_ValidationHttpError => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_ValidationHttpError), resourceCulture);

        internal static string DialogEnterRegCode_Message_ValidRegCode => ResourceManager.GetString(nameof(DialogEnterRegCode_Message_ValidRegCode), resourceCulture);

        internal static string DialogEnterRegCode_Title => ResourceManager.GetString(nameof(DialogEnterRegCode_Title), resourceCulture);

        internal static string DialogEnterRegCode_WrongHttpStatus => ResourceManager.GetString(nameof(DialogEnterRegCode_WrongHttpStatus), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Label_Email => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Label_Email), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Label_RegCode => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Label_RegCode), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Message_InvalidCode => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Message_InvalidCode), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Message_InvalidData => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Message_InvalidData), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Message_InvalidEmail => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Message_InvalidEmail), resourceCulture);

        internal static string DialogEnterRegCodeAndEmail_Title => ResourceManager.GetString(nameof(DialogEnterRegCodeAndEmail_Title), resourceCulture);

        internal static string DialogRegEntryPoint_Button_EnterRegCode => ResourceManager.GetString(nameof(DialogRegEntryPoint_Button_EnterRegCode), resourceCulture);

        internal static string DialogRegEntryPoint_Button_GoToRegPage => ResourceManager.GetString(nameof(DialogRegEntryPoint_Button_GoToRegPage), resourceCulture);

        internal static string DialogRegEntryPoint_Message => ResourceManager.GetString(nameof(DialogRegEntryPoint_Message), resourceCulture);

        internal static string DialogRegEntryPoint_Title => ResourceManager.GetString(nameof(DialogRegEntryPoint_Title), resourceCulture);

        internal static string DoNotAskMeAgainDialog_CheckboxText_DoNotAsk => ResourceManager.GetString(nameof(DoNotAskMeAgainDialog_CheckboxText_DoNotAsk), resourceCulture);

        internal static string DoNotAskMeAgainDialog_CheckboxText_DoNotShow => ResourceManager.GetString(nameof(DoNotAskMeAgainDialog_CheckboxText_DoNotShow), resourceCulture);

        internal static string DoNotAskMeAgainDialog_CheckboxText_DoNotWarn => ResourceManager.GetString(nameof(DoNotAskMeAgainDialog_CheckboxText_DoNotWarn), resourceCulture);

        internal static global::System.Drawing.Bitmap duplicate_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_16), resourceCulture));

        internal static global::System.Drawing.Bitmap duplicate_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_20), resourceCulture));

        internal static global::System.Drawing.Bitmap duplicate_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_24), resourceCulture));

        internal static global::System.Drawing.Bitmap duplicate_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_32), resourceCulture));

        internal static global::System.Drawing.Bitmap duplicate_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_48), resourceCulture));

        internal static global::System.Drawing.Bitmap duplicate_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(duplicate_64), resourceCulture));

        internal static global::System.Drawing.Bitmap edit_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(edit_16), resourceCulture));

        internal static global::System.Drawing.Bitmap edit_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(edit_20), resourceCulture));

        internal static global::System.Drawing.Bitmap edit_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(edit_24), resourceCulture));

        internal static global::System.Drawing.Bitmap edit_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(edit_32), resourceCulture));

        internal static global::System.Drawing.Bitmap edit_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(edit_48), resourceCulture));

        internal static global::System.Drawing.Bitmap error => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(error), resourceCulture));

        internal static string ErrorDescription_HTTP_BadGateway => ResourceManager.GetString(nameof(ErrorDescription_HTTP_BadGateway), resourceCulture);

        internal static string ErrorDescription_HTTP_BadRequest => ResourceManager.GetString(nameof(ErrorDescription_HTTP_BadRequest), resourceCulture);

        internal static string ErrorDescription_HTTP_Forbidden => ResourceManager.GetString(nameof(ErrorDescription_HTTP_Forbidden), resourceCulture);

        internal static string ErrorDescription_HTTP_GatewayTimeout => ResourceManager.GetString(nameof(ErrorDescription_HTTP_GatewayTimeout), resourceCulture);

        internal static string ErrorDescription_HTTP_InternalServerError => ResourceManager.GetString(nameof(ErrorDescription_HTTP_InternalServerError), resourceCulture);

        internal static string ErrorDescription_HTTP_Other => ResourceManager.GetString(nameof(ErrorDescription_HTTP_Other), resourceCulture);

        internal static string ErrorDescription_HTTP_ProxyAuthenticationRequired => ResourceManager.GetString(nameof(ErrorDescription_HTTP_ProxyAuthenticationRequired), resourceCulture);

        internal static string ErrorDescription_HTTP_RequestTimeout => ResourceManager.GetString(nameof(ErrorDescription_HTTP_RequestTimeout), resourceCulture);

        internal static string ErrorDescription_HTTP_ServiceUnavailable => ResourceManager.GetString(nameof(ErrorDescription_HTTP_ServiceUnavailable), resourceCulture);

        internal static string ErrorDescription_HTTP_TooManyRequests => ResourceManager.GetString(nameof(ErrorDescription_HTTP_TooManyRequests), resourceCulture);

        internal static string ErrorDescription_HTTP_UnavailableForLegalReasons => ResourceManager.GetString(nameof(ErrorDescription_HTTP_UnavailableForLegalReasons), resourceCulture);

        internal static global::System.Drawing.Bitmap expand_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_16), resourceCulture));

        internal static global::System.Drawing.Bitmap expand_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_20), resourceCulture));

        internal static global::System.Drawing.Bitmap expand_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_24), resourceCulture));

        internal static global::System.Drawing.Bitmap expand_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_32), resourceCulture));

        internal static global::System.Drawing.Bitmap expand_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_48), resourceCulture));

        internal static global::System.Drawing.Bitmap expand_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(expand_64), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_16), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_20), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_24), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_32), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_48), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_64), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_16), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_20), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_24), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_32), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_48), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_blue_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_blue_64), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_16), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_20), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_24), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_32), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_48), resourceCulture));

        internal static global::System.Drawing.Bitmap favorites_orange_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(favorites_orange_64), resourceCulture));

        internal static global::System.Drawing.Bitmap flush_dialog_history_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(flush_dialog_history_16), resourceCulture));

        internal static global::System.Drawing.Bitmap flush_dialog_history_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(flush_dialog_history_20), resourceCulture));

        internal static global::System.Drawing.Bitmap flush_dialog_history_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(flush_dialog_history_24), resourceCulture));

        internal static global::System.Drawing.Bitmap flush_dialog_history_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(flush_dialog_history_32), resourceCulture));

        internal static global::System.Drawing.Bitmap flush_dialog_history_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(flush_dialog_history_48), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_16), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_20), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_24), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_32), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_48), resourceCulture));

        internal static global::System.Drawing.Bitmap folder_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(folder_64), resourceCulture));

        internal static global::System.Drawing.Bitmap help => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(help), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_16), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_20), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_24), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_32), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_48), resourceCulture));

        internal static global::System.Drawing.Bitmap keyboard_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(keyboard_64), resourceCulture));

        internal static string Label_Wait => ResourceManager.GetString(nameof(Label_Wait), resourceCulture);

        internal static string LicenseCheck_Error_ReactivationFail => ResourceManager.GetString(nameof(LicenseCheck_Error_ReactivationFail), resourceCulture);

        internal static string LicenseCheck_Status_CheckingLicense => ResourceManager.GetString(nameof(LicenseCheck_Status_CheckingLicense), resourceCulture);

        internal static string LicenseCheck_Status_ReactivatingLicense_Renewal => ResourceManager.GetString(nameof(LicenseCheck_Status_ReactivatingLicense_Renewal), resourceCulture);

        internal static string LicenseCheck_Status_ReactivatingLicense_SystemChange => ResourceManager.GetString(nameof(LicenseCheck_Status_ReactivatingLicense_SystemChange), resourceCulture);

        internal static string LicenseCheck_Title => ResourceManager.GetString(nameof(LicenseCheck_Title), resourceCulture);

        internal static string LicenseTroubleshoot_Action_LicenseActivation => ResourceManager.GetString(nameof(LicenseTroubleshoot_Action_LicenseActivation), resourceCulture);

        internal static string LicenseTroubleshoot_Action_LicenseDeactivation => ResourceManager.GetString(nameof(LicenseTroubleshoot_Action_LicenseDeactivation), resourceCulture);

        internal static string LicenseTroubleshoot_Action_None => ResourceManager.GetString(nameof(LicenseTroubleshoot_Action_None), resourceCulture);

        internal static string LicenseTroubleshoot_Label_Action => ResourceManager.GetString(nameof(LicenseTroubleshoot_Label_Action), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_ActivationMessageSubject => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_ActivationMessageSubject), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_ActivationMessageTpl => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_ActivationMessageTpl), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Button_Activate => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Button_Activate), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Button_Deactivate => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Button_Deactivate), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Button_GenerateEmail => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Button_GenerateEmail), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_DeactivationMessageSubject => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_DeactivationMessageSubject), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_DeactivationMessageTpl => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_DeactivationMessageTpl), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Instructions_Activate => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Instructions_Activate), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Instructions_Deactivate => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Instructions_Deactivate), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Label_ActivationCode => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Label_ActivationCode), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Label_DeactivationCode => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Label_DeactivationCode), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Label_LicenseCode => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Label_LicenseCode), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_ActivationCodeInvalid => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_ActivationCodeInvalid), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_ActivationInfoInvalid => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_ActivationInfoInvalid), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_ActivationSuccessful => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_ActivationSuccessful), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_CopySuccess => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_CopySuccess), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_DeactivationCodeInvalid => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_DeactivationCodeInvalid), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_DeactivationSuccessful => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_DeactivationSuccessful), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_EditionInvalid => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_EditionInvalid), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_InvalidCode => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_InvalidCode), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_Message_ValidUntilInvalid => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_Message_ValidUntilInvalid), resourceCulture);

        internal static string LicenseTroubleshoot_LicenseActivator_MessageHeaderTpl => ResourceManager.GetString(nameof(LicenseTroubleshoot_LicenseActivator_MessageHeaderTpl), resourceCulture);

        internal static string LicenseTroubleshoot_Message => ResourceManager.GetString(nameof(LicenseTroubleshoot_Message), resourceCulture);

        internal static string LicenseTroubleshoot_SubjectTpl => ResourceManager.GetString(nameof(LicenseTroubleshoot_SubjectTpl), resourceCulture);

        internal static string LicenseTroubleshoot_Title => ResourceManager.GetString(nameof(LicenseTroubleshoot_Title), resourceCulture);

        internal static string Licensing_AboutBox_UpgradePrompt_Message => ResourceManager.GetString(nameof(Licensing_AboutBox_UpgradePrompt_Message), resourceCulture);

        internal static string Licensing_Button_Activate => ResourceManager.GetString(nameof(Licensing_Button_Activate), resourceCulture);

        internal static string Licensing_Button_CopyLicenseCode => ResourceManager.GetString(nameof(Licensing_Button_CopyLicenseCode), resourceCulture);

        internal static string Licensing_Button_DeactivateLicense => ResourceManager.GetString(nameof(Licensing_Button_DeactivateLicense), resourceCulture);

        internal static string Licensing_Button_GetLicenseCode => ResourceManager.GetString(nameof(Licensing_Button_GetLicenseCode), resourceCulture);

        internal static string Licensing_Button_ManualActivation => ResourceManager.GetString(nameof(Licensing_Button_ManualActivation), resourceCulture);

        internal static string Licensing_Button_ManualDeactivation => ResourceManager.GetString(nameof(Licensing_Button_ManualDeactivation), resourceCulture);

        internal static string Licensing_Button_RetryDeactivation => ResourceManager.GetString(nameof(Licensing_Button_RetryDeactivation), resourceCulture);

        internal static string Licensing_Edition_Advanced => ResourceManager.GetString(nameof(Licensing_Edition_Advanced), resourceCulture);

        internal static string Licensing_Edition_Intermediate => ResourceManager.GetString(nameof(Licensing_Edition_Intermediate), resourceCulture);

        internal static string Licensing_Edition_Starter => ResourceManager.GetString(nameof(Licensing_Edition_Starter), resourceCulture);

        internal static string Licensing_Error_ServerTimeout_Description => ResourceManager.GetString(nameof(Licensing_Error_ServerTimeout_Description), resourceCulture);

        internal static string Licensing_Error_ServerTimeout_Text => ResourceManager.GetString(nameof(Licensing_Error_ServerTimeout_Text), resourceCulture);

        internal static string Licensing_Label_EnterLicenseCode => ResourceManager.GetString(nameof(Licensing_Label_EnterLicenseCode), resourceCulture);

        internal static string Licensing_Label_LicenseCodeTpl => ResourceManager.GetString(nameof(Licensing_Label_LicenseCodeTpl), resourceCulture);

        internal static string Licensing_Label_LicenseExpiryTpl => ResourceManager.GetString(nameof(Licensing_Label_LicenseExpiryTpl), resourceCulture);

        internal static string Licensing_Menu_Activate => ResourceManager.GetString(nameof(Licensing_Menu_Activate), resourceCulture);

        internal static string Licensing_Menu_DeactivateLicense => ResourceManager.GetString(nameof(Licensing_Menu_DeactivateLicense), resourceCulture);

        internal static string Licensing_Menu_Upgrade => ResourceManager.GetString(nameof(Licensing_Menu_Upgrade), resourceCulture);

        internal static string Licensing_Message_ActivationLimitReached => ResourceManager.GetString(nameof(Licensing_Message_ActivationLimitReached), resourceCulture);

        internal static string Licensing_Message_ActivationSuccessful => ResourceManager.GetString(nameof(Licensing_Message_ActivationSuccessful), resourceCulture);

        internal static string Licensing_Message_DisabledLicense => ResourceManager.GetString(nameof(Licensing_Message_DisabledLicense), resourceCulture);

        internal static string Licensing_Message_NoRegisteredLicense => ResourceManager.GetString(nameof(Licensing_Message_NoRegisteredLicense), resourceCulture);

        internal static string Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitExceeded => ResourceManager.GetString(nameof(Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitExceeded), resourceCulture);

        internal static string Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitReached => ResourceManager.GetString(nameof(Licensing_Message_PromptLibrary_CreateOperation_UserPromptLimitReached), resourceCulture);

        internal static string Licensing_Message_PromptLibrary_UserPromptLimitExceeded => ResourceManager.GetString(nameof(Licensing_Message_PromptLibrary_UserPromptLimitExceeded), resourceCulture);

        internal static string Licensing_Message_SubscriptionExpired => ResourceManager.GetString(nameof(Licensing_Message_SubscriptionExpired), resourceCulture);

        internal static string Licensing_ProgressLabel_ActivatingLicense => ResourceManager.GetString(nameof(Licensing_ProgressLabel_ActivatingLicense), resourceCulture);

        internal static string Licensing_Prompt_EnterLicenseCode => ResourceManager.GetString(nameof(Licensing_Prompt_EnterLicenseCode), resourceCulture);

        internal static string Licensing_StarterPrompt_Button_ActivateLicense => ResourceManager.GetString(nameof(Licensing_StarterPrompt_Button_ActivateLicense), resourceCulture);

        internal static string Licensing_StarterPrompt_Button_ContinueWithStarter => ResourceManager.GetString(nameof(Licensing_StarterPrompt_Button_ContinueWithStarter), resourceCulture);

        internal static string Licensing_StarterPrompt_Button_Upgrade => ResourceManager.GetString(nameof(Licensing_StarterPrompt_Button_Upgrade), resourceCulture);

        internal static string Licensing_StarterPrompt_Message => ResourceManager.GetString(nameof(Licensing_StarterPrompt_Message), resourceCulture);

        internal static string Licensing_StarterPrompt_Title => ResourceManager.GetString(nameof(Licensing_StarterPrompt_Title), resourceCulture);

        internal static string Licensing_WindowTitle_LicenseActivation => ResourceManager.GetString(nameof(Licensing_WindowTitle_LicenseActivation), resourceCulture);

        internal static global::System.Drawing.Bitmap lock_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_16), resourceCulture));

        internal static global::System.Drawing.Bitmap lock_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_20), resourceCulture));

        internal static global::System.Drawing.Bitmap lock_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_24), resourceCulture));

        internal static global::System.Drawing.Bitmap lock_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_32), resourceCulture));

        internal static global::System.Drawing.Bitmap lock_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_48), resourceCulture));

        internal static global::System.Drawing.Bitmap lock_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(lock_64), resourceCulture));

        internal static string MainDialog_Action_ClearButton_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_ClearButton_Tooltip), resourceCulture);

        internal static string MainDialog_Action_ClearChat_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_ClearChat_Tooltip), resourceCulture);

        internal static string MainDialog_Action_ClearTextboxes_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_ClearTextboxes_Tooltip), resourceCulture);

        internal static string MainDialog_Action_ClearTextboxesAndChat_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_ClearTextboxesAndChat_Tooltip), resourceCulture);

        internal static string MainDialog_Action_Compare_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_Compare_Tooltip), resourceCulture);

        internal static string MainDialog_Action_CopyButton_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_CopyButton_Tooltip), resourceCulture);

        internal static string MainDialog_Action_CopyChat_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_CopyChat_Tooltip), resourceCulture);

        internal static string MainDialog_Action_CopyTopWindows_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_CopyTopWindows_Tooltip), resourceCulture);

        internal static string MainDialog_Action_FlushChatHistory => ResourceManager.GetString(nameof(MainDialog_Action_FlushChatHistory), resourceCulture);

        internal static string MainDialog_Action_FlushChatHistory_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_FlushChatHistory_Tooltip), resourceCulture);

        internal static string MainDialog_Action_KeepContext => ResourceManager.GetString(nameof(MainDialog_Action_KeepContext), resourceCulture);

        internal static string MainDialog_Action_KeepContext_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_KeepContext_Tooltip), resourceCulture);

        internal static string MainDialog_Action_SelectPrompt => ResourceManager.GetString(nameof(MainDialog_Action_SelectPrompt), resourceCulture);

        internal static string MainDialog_Action_SelectPrompt_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_SelectPrompt_Tooltip), resourceCulture);

        internal static string MainDialog_Action_SendAdhoc_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_SendAdhoc_Tooltip), resourceCulture);

        internal static string MainDialog_Action_SendNew => ResourceManager.GetString(nameof(MainDialog_Action_SendNew), resourceCulture);

        internal static string MainDialog_Action_SendNew_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_SendNew_Tooltip), resourceCulture);

        internal static string MainDialog_Action_Undo_Tooltip => ResourceManager.GetString(nameof(MainDialog_Action_Undo_Tooltip), resourceCulture);  
        
        internal static string MainDialog_AiSettings_Edit_Tooltip => ResourceManager.GetString(nameof(MainDialog_AiSettings_Edit_Tooltip), resourceCulture);
        
        internal static string MainDialog_AiSettings_Help_Tooltip => ResourceManager.GetString(nameof(MainDialog_AiSettings_Help_Tooltip), resourceCulture);

        internal static string MainDialog_DialogTitle_OpenTabFile => ResourceManager.GetString(nameof(MainDialog_DialogTitle_OpenTabFile), resourceCulture);

        internal static string MainDialog_DialogTitle_OpenWorkspaceFile => ResourceManager.GetString(nameof(MainDialog_DialogTitle_OpenWorkspaceFile), resourceCulture);

        internal static string MainDialog_DialogTitle_SaveTabFile => ResourceManager.GetString(nameof(MainDialog_DialogTitle_SaveTabFile), resourceCulture);

        internal static string MainDialog_DialogTitle_SaveWorkspaceFile => ResourceManager.GetString(nameof(MainDialog_DialogTitle_SaveWorkspaceFile), resourceCulture);

        internal static string MainDialog_Grid_AdhocPrompt => ResourceManager.GetString(nameof(MainDialog_Grid_AdhocPrompt), resourceCulture);

        internal static string MainDialog_Grid_DialogSeparatorTpl => ResourceManager.GetString(nameof(MainDialog_Grid_DialogSeparatorTpl), resourceCulture);

        internal static string MainDialog_Grid_Prompt => ResourceManager.GetString(nameof(MainDialog_Grid_Prompt), resourceCulture);

        internal static string MainDialog_LoadedPrompt_Modified_Text => ResourceManager.GetString(nameof(MainDialog_LoadedPrompt_Modified_Text), resourceCulture);

        internal static string MainDialog_LoadedPrompt_Text => ResourceManager.GetString(nameof(MainDialog_LoadedPrompt_Text), resourceCulture);

        internal static string MainDialog_Message_CannotSaveEmptyTab => ResourceManager.GetString(nameof(MainDialog_Message_CannotSaveEmptyTab), resourceCulture);

        internal static string MainDialog_Message_CompanionMessageIgnored => ResourceManager.GetString(nameof(MainDialog_Message_CompanionMessageIgnored), resourceCulture);

        internal static string MainDialog_Message_LoadFromTabFileErrorTpl => ResourceManager.GetString(nameof(MainDialog_Message_LoadFromTabFileErrorTpl), resourceCulture);

        internal static string MainDialog_Message_LoadFromWorkspaceFileErrorTpl => ResourceManager.GetString(nameof(MainDialog_Message_LoadFromWorkspaceFileErrorTpl), resourceCulture);

        internal static string MainDialog_Message_LoadingTabErrorTpl => ResourceManager.GetString(nameof(MainDialog_Message_LoadingTabErrorTpl), resourceCulture);

        internal static string MainDialog_Message_NoFavoritesOrRecentPrompts => ResourceManager.GetString(nameof(MainDialog_Message_NoFavoritesOrRecentPrompts), resourceCulture);

        internal static string MainDialog_Message_PromptButtonList_FavoritePrompts => ResourceManager.GetString(nameof(MainDialog_Message_PromptButtonList_FavoritePrompts), resourceCulture);

        internal static string MainDialog_Message_PromptButtonList_RecentPrompts => ResourceManager.GetString(nameof(MainDialog_Message_PromptButtonList_RecentPrompts), resourceCulture);

        internal static string MainDialog_Message_PromptNoLongerExists => ResourceManager.GetString(nameof(MainDialog_Message_PromptNoLongerExists), resourceCulture);

        internal static string MainDialog_Message_ReopenTabErrorTpl => ResourceManager.GetString(nameof(MainDialog_Message_ReopenTabErrorTpl), resourceCulture);

        internal static string MainDialog_Message_SaveTabErrorTpl => ResourceManager.GetString(nameof(MainDialog_Message_SaveTabErrorTpl), resourceCulture);
        
        internal static string MainDialog_StatusBar_TokenCounts_AdhocPrompt => ResourceManager.GetString(nameof(MainDialog_StatusBar_TokenCounts_AdhocPrompt), resourceCulture);
        
        internal static string MainDialog_StatusBar_TokenCounts_PreviousPrompt => ResourceManager.GetString(nameof(MainDialog_StatusBar_TokenCounts_PreviousPrompt), resourceCulture);
        
        internal static string MainDialog_StatusBar_TokenCounts_StructuredPrompt => ResourceManager.GetString(nameof(MainDialog_StatusBar_TokenCounts_StructuredPrompt), resourceCulture);
        
        internal static string MainDialog_StatusBar_TokenCounts_Tpl => ResourceManager.GetString(nameof(MainDialog_StatusBar_TokenCounts_Tpl), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Dropdown_Custom => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Dropdown_Custom), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Dropdown_Default => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Dropdown_Default), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Dropdown_Off => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Dropdown_Off), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Dropdown_SelectCustom => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Dropdown_SelectCustom), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_StatusBar_Custom => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_StatusBar_Custom), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_StatusBar_Default => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_StatusBar_Default), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_StatusBar_Off => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_StatusBar_Off), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Tooltip_Custom => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Tooltip_Custom), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Tooltip_Custom_NotFound => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Tooltip_Custom_NotFound), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Tooltip_Default => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Tooltip_Default), resourceCulture);
        
        internal static string MainDialog_SystemPrompt_Tooltip_Off => ResourceManager.GetString(nameof(MainDialog_SystemPrompt_Tooltip_Off), resourceCulture);

        internal static string MainDialog_TabNamePrompt_Text => ResourceManager.GetString(nameof(MainDialog_TabNamePrompt_Text), resourceCulture);

        internal static string MainDialog_TabNamePrompt_Title => ResourceManager.GetString(nameof(MainDialog_TabNamePrompt_Title), resourceCulture);

        internal static string MainDialog_TabNameTpl => ResourceManager.GetString(nameof(MainDialog_TabNameTpl), resourceCulture);

        internal static string MainDialog_TabTooltip_LoadedPrompt => ResourceManager.GetString(nameof(MainDialog_TabTooltip_LoadedPrompt), resourceCulture);

        internal static string MainDialog_TabTooltip_LoadedPrompt_Modified => ResourceManager.GetString(nameof(MainDialog_TabTooltip_LoadedPrompt_Modified), resourceCulture);

        internal static string MainDialog_TabTooltip_ManualPrompt => ResourceManager.GetString(nameof(MainDialog_TabTooltip_ManualPrompt), resourceCulture);

        internal static string MainDialog_TabTooltip_Title => ResourceManager.GetString(nameof(MainDialog_TabTooltip_Title), resourceCulture);

        internal static string MainDialog_Tooltip_LastLoadedPrompt => ResourceManager.GetString(nameof(MainDialog_Tooltip_LastLoadedPrompt), resourceCulture);

        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_DefaultModel_Tpl => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_DefaultModel_Tpl), resourceCulture);

        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_Name_Tpl => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_Name_Tpl), resourceCulture);

        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_Params_Tpl => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_Params_Tpl), resourceCulture);

        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_Title => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_Title), resourceCulture);
        
        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_Type_External => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_Type_External), resourceCulture);

        internal static string MainDialog_Tooltips_AiSettingProfileList_Tooltip_Type_Local => ResourceManager.GetString(nameof(MainDialog_Tooltips_AiSettingProfileList_Tooltip_Type_Local), resourceCulture);

        internal static string MainDialog_Wait_TabLoading => ResourceManager.GetString(nameof(MainDialog_Wait_TabLoading), resourceCulture);

        internal static string MainDialog_Wait_TabReopened => ResourceManager.GetString(nameof(MainDialog_Wait_TabReopened), resourceCulture);

        internal static string MainDialog_Wait_TabsLoaded => ResourceManager.GetString(nameof(MainDialog_Wait_TabsLoaded), resourceCulture);

        internal static string MainDialog_Wait_TabsRestored => ResourceManager.GetString(nameof(MainDialog_Wait_TabsRestored), resourceCulture);

        internal static string MainDialog_Wait_WorkspaceSaved => ResourceManager.GetString(nameof(MainDialog_Wait_WorkspaceSaved), resourceCulture);

        internal static string Message_AdHocInstructionsIncorrect => ResourceManager.GetString(nameof(Message_AdHocInstructionsIncorrect), resourceCulture);

        internal static string Message_ApiKeyEmpty => ResourceManager.GetString(nameof(Message_ApiKeyEmpty), resourceCulture);

        internal static string Message_ApiKeyInvalid => ResourceManager.GetString(nameof(Message_ApiKeyInvalid), resourceCulture);

        internal static string Message_ApiKeyUnchanged_OnApiRequest => ResourceManager.GetString(nameof(Message_ApiKeyUnchanged_OnApiRequest), resourceCulture);

        internal static string Message_ChatEmpty => ResourceManager.GetString(nameof(Message_ChatEmpty), resourceCulture);

        internal static string Message_ChatTextCopiedToClipboard => ResourceManager.GetString(nameof(Message_ChatTextCopiedToClipboard), resourceCulture);

        internal static string Message_Comparison_CannotAccessWord_Error => ResourceManager.GetString(nameof(Message_Comparison_CannotAccessWord_Error), resourceCulture);

        internal static string Message_Comparison_CannotCloseDuringComparison => ResourceManager.GetString(nameof(Message_Comparison_CannotCloseDuringComparison), resourceCulture);

        internal static string Message_Comparison_Error => ResourceManager.GetString(nameof(Message_Comparison_Error), resourceCulture);

        internal static string Message_Comparison_Error_New => ResourceManager.GetString(nameof(Message_Comparison_Error_New), resourceCulture);

        internal static string Message_Comparison_NothingToCompare => ResourceManager.GetString(nameof(Message_Comparison_NothingToCompare), resourceCulture);

        internal static string Message_Comparison_SegmentEmptyPrompt => ResourceManager.GetString(nameof(Message_Comparison_SegmentEmptyPrompt), resourceCulture);

        internal static string Message_ConfirmFlushChatHistory => ResourceManager.GetString(nameof(Message_ConfirmFlushChatHistory), resourceCulture);

        internal static string Message_EmptyChatTextForClipboard => ResourceManager.GetString(nameof(Message_EmptyChatTextForClipboard), resourceCulture);

        internal static string Message_FlushChatHistory_Empty => ResourceManager.GetString(nameof(Message_FlushChatHistory_Empty), resourceCulture);

        internal static string Message_FlushChatHistory_MultipleTabs_Empty => ResourceManager.GetString(nameof(Message_FlushChatHistory_MultipleTabs_Empty), resourceCulture);

        internal static string Message_IncorrectInstructions => ResourceManager.GetString(nameof(Message_IncorrectInstructions), resourceCulture);

        internal static string Message_InstructionsEmpty => ResourceManager.GetString(nameof(Message_InstructionsEmpty), resourceCulture);

        internal static string Message_LoadedPromptModelInvalid => ResourceManager.GetString(nameof(Message_LoadedPromptModelInvalid), resourceCulture);

        internal static string Message_LogFolderNotFound => ResourceManager.GetString(nameof(Message_LogFolderNotFound), resourceCulture);

        internal static string Message_ModelInvalid => ResourceManager.GetString(nameof(Message_ModelInvalid), resourceCulture);

        internal static string Message_NoPredefinedPrompts => ResourceManager.GetString(nameof(Message_NoPredefinedPrompts), resourceCulture);

        internal static string Message_OpenAI_ExpiredTrialCredits => ResourceManager.GetString(nameof(Message_OpenAI_ExpiredTrialCredits), resourceCulture);

        internal static string Message_OpenAI_InvalidApiKey => ResourceManager.GetString(nameof(Message_OpenAI_InvalidApiKey), resourceCulture);

        internal static string Message_OpenAI_InvalidConfigurationForModel => ResourceManager.GetString(nameof(Message_OpenAI_InvalidConfigurationForModel), resourceCulture);

        internal static string Message_OpenAI_MaxTokensTooLarge => ResourceManager.GetString(nameof(Message_OpenAI_MaxTokensTooLarge), resourceCulture);

        internal static string Message_OpenAI_ModelNotAllowed_Extra => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotAllowed_Extra), resourceCulture);

        internal static string Message_OpenAI_ModelNotAllowed_Tpl => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotAllowed_Tpl), resourceCulture);

        internal static string Message_OpenAI_ModelNotAllowed_Unknown_Tpl => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotAllowed_Unknown_Tpl), resourceCulture);

        internal static string Message_OpenAI_ModelNotFound_Gpt4 => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotFound_Gpt4), resourceCulture);

        internal static string Message_OpenAI_ModelNotFound_Others => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotFound_Others), resourceCulture);

        internal static string Message_OpenAI_ModelNotFound_Tpl => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotFound_Tpl), resourceCulture);

        internal static string Message_OpenAI_ModelNotFound_Unknown_Tpl => ResourceManager.GetString(nameof(Message_OpenAI_ModelNotFound_Unknown_Tpl), resourceCulture);

        internal static string Message_OpenAI_PromptTooLong => ResourceManager.GetString(nameof(Message_OpenAI_PromptTooLong), resourceCulture);

        internal static string Message_OpenAI_ReasoningEffortParameterNotSupported => ResourceManager.GetString(nameof(Message_OpenAI_ReasoningEffortParameterNotSupported), resourceCulture);

        internal static string Message_OpenAI_ServiceUnavailable => ResourceManager.GetString(nameof(Message_OpenAI_ServiceUnavailable), resourceCulture);

        internal static string Message_OpenAI_TimeoutExceeded => ResourceManager.GetString(nameof(Message_OpenAI_TimeoutExceeded), resourceCulture);

        internal static string Message_PromptFileNotFound => ResourceManager.GetString(nameof(Message_PromptFileNotFound), resourceCulture);

        internal static string Message_PromptFileNotRead => ResourceManager.GetString(nameof(Message_PromptFileNotRead), resourceCulture);

        internal static string Message_PromptFolderNotFound => ResourceManager.GetString(nameof(Message_PromptFolderNotFound), resourceCulture);

        internal static string Message_PromptReadError => ResourceManager.GetString(nameof(Message_PromptReadError), resourceCulture);

        internal static string Message_SegmentEmpty => ResourceManager.GetString(nameof(Message_SegmentEmpty), resourceCulture);

        internal static string Message_SelectedPromptNotFound => ResourceManager.GetString(nameof(Message_SelectedPromptNotFound), resourceCulture);

        internal static string Message_TopWindowsEmpty => ResourceManager.GetString(nameof(Message_TopWindowsEmpty), resourceCulture);

        internal static string Message_UpdatingPromptWithComments => ResourceManager.GetString(nameof(Message_UpdatingPromptWithComments), resourceCulture);

        internal static global::System.Drawing.Bitmap move_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_16), resourceCulture));

        internal static global::System.Drawing.Bitmap move_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_20), resourceCulture));

        internal static global::System.Drawing.Bitmap move_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_24), resourceCulture));

        internal static global::System.Drawing.Bitmap move_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_32), resourceCulture));

        internal static global::System.Drawing.Bitmap move_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_48), resourceCulture));

        internal static global::System.Drawing.Bitmap move_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(move_64), resourceCulture));

        internal static string Msg_AddNewTabIntermediate => ResourceManager.GetString(nameof(Msg_AddNewTabIntermediate), resourceCulture);

        internal static string Msg_AddNewTabStarter => ResourceManager.GetString(nameof(Msg_AddNewTabStarter), resourceCulture);

        internal static string Msg_CloseAllTabs => ResourceManager.GetString(nameof(Msg_CloseAllTabs), resourceCulture);

        internal static string Msg_ClosingWorkingTab => ResourceManager.GetString(nameof(Msg_ClosingWorkingTab), resourceCulture);

        internal static string Msg_ClosingWorkingTabs => ResourceManager.GetString(nameof(Msg_ClosingWorkingTabs), resourceCulture);

        internal static string Msg_CompareInputAndOutputStarter => ResourceManager.GetString(nameof(Msg_CompareInputAndOutputStarter), resourceCulture);

        internal static string Msg_EnterValidApiKey => ResourceManager.GetString(nameof(Msg_EnterValidApiKey), resourceCulture);

        internal static string Msg_MaxTabPages => ResourceManager.GetString(nameof(Msg_MaxTabPages), resourceCulture);

        internal static string Msg_PendingLicenseExpiration => ResourceManager.GetString(nameof(Msg_PendingLicenseExpiration), resourceCulture);

        internal static string Msg_PendingLicenseExpiration_Title => ResourceManager.GetString(nameof(Msg_PendingLicenseExpiration_Title), resourceCulture);

        internal static string Msg_SavePromptsFromMainWindow_Intermediate => ResourceManager.GetString(nameof(Msg_SavePromptsFromMainWindow_Intermediate), resourceCulture);

        internal static string Msg_SavePromptsFromMainWindow_Starter => ResourceManager.GetString(nameof(Msg_SavePromptsFromMainWindow_Starter), resourceCulture);

        internal static string Msg_TabIsBusyWithAiRequest => ResourceManager.GetString(nameof(Msg_TabIsBusyWithAiRequest), resourceCulture);

        internal static string Msg_TooltipTitleFeatureNotSupported => ResourceManager.GetString(nameof(Msg_TooltipTitleFeatureNotSupported), resourceCulture);

        internal static global::System.Drawing.Bitmap newfolder_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_16), resourceCulture));

        internal static global::System.Drawing.Bitmap newfolder_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_20), resourceCulture));

        internal static global::System.Drawing.Bitmap newfolder_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_24), resourceCulture));

        internal static global::System.Drawing.Bitmap newfolder_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_32), resourceCulture));

        internal static global::System.Drawing.Bitmap newfolder_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_48), resourceCulture));

        internal static global::System.Drawing.Bitmap newfolder_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(newfolder_64), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_16), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_20), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_24), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_32), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_48), resourceCulture));

        internal static global::System.Drawing.Bitmap notice_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(notice_64), resourceCulture));

        internal static string NullOrUpDownControl_AutoSet => ResourceManager.GetString(nameof(NullOrUpDownControl_AutoSet), resourceCulture);

        internal static string NullOrUpDownControl_Custom => ResourceManager.GetString(nameof(NullOrUpDownControl_Custom), resourceCulture);

        internal static string OverallAiStatisticsControl_NoReset_TextTpl => ResourceManager.GetString(nameof(OverallAiStatisticsControl_NoReset_TextTpl), resourceCulture);

        internal static string OverallAiStatisticsControl_ResetButton => ResourceManager.GetString(nameof(OverallAiStatisticsControl_ResetButton), resourceCulture);

        internal static string OverallAiStatisticsControl_ResetDate_TextTpl => ResourceManager.GetString(nameof(OverallAiStatisticsControl_ResetDate_TextTpl), resourceCulture);

        internal static string Picklist_Model_ChatGpt => ResourceManager.GetString(nameof(Picklist_Model_ChatGpt), resourceCulture);

        internal static string Picklist_Model_Gpt3_Davinci => ResourceManager.GetString(nameof(Picklist_Model_Gpt3_Davinci), resourceCulture);

        internal static string Picklist_Model_Gpt35 => ResourceManager.GetString(nameof(Picklist_Model_Gpt35), resourceCulture);

        internal static string Picklist_Model_Gpt4 => ResourceManager.GetString(nameof(Picklist_Model_Gpt4), resourceCulture);

        internal static string Picklist_Model_InstructGpt => ResourceManager.GetString(nameof(Picklist_Model_InstructGpt), resourceCulture);

        internal static string Picklist_Model_Tpl => ResourceManager.GetString(nameof(Picklist_Model_Tpl), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiFrequencyPenalty => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiFrequencyPenalty), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiMaxLength => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiMaxLength), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiModel => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiModel), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiPresencePenalty => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiPresencePenalty), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiReasoningEffort => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiReasoningEffort), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiTemperature => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiTemperature), resourceCulture);

        internal static string ProfileEditor_Tooltip_OpenAiTopP => ResourceManager.GetString(nameof(ProfileEditor_Tooltip_OpenAiTopP), resourceCulture);

        internal static global::System.Drawing.Bitmap prompt_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_16), resourceCulture));

        internal static global::System.Drawing.Bitmap prompt_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_20), resourceCulture));

        internal static global::System.Drawing.Bitmap prompt_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_24), resourceCulture));

        internal static global::System.Drawing.Bitmap prompt_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_32), resourceCulture));

        internal static global::System.Drawing.Bitmap prompt_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_48), resourceCulture));

        internal static global::System.Drawing.Bitmap prompt_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompt_64), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_16), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_20), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_24), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_32), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_48), resourceCulture));

        internal static global::System.Drawing.Bitmap prompthot_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(prompthot_64), resourceCulture));

        internal static string PromptParams_Label_CustomFinalMarker => ResourceManager.GetString(nameof(PromptParams_Label_CustomFinalMarker), resourceCulture);

        internal static string PromptParams_Label_CustomTempOnly => ResourceManager.GetString(nameof(PromptParams_Label_CustomTempOnly), resourceCulture);

        internal static string PromptParams_Label_CustomTempPlusMarker => ResourceManager.GetString(nameof(PromptParams_Label_CustomTempPlusMarker), resourceCulture);

        internal static string PromptParams_Tooltip_CustomSettingsTpl => ResourceManager.GetString(nameof(PromptParams_Tooltip_CustomSettingsTpl), resourceCulture);

        internal static string PromptParams_Tooltip_FinalMarker_Tpl => ResourceManager.GetString(nameof(PromptParams_Tooltip_FinalMarker_Tpl), resourceCulture);

        internal static string PromptParams_Tooltip_TemperatureUsed_Tpl => ResourceManager.GetString(nameof(PromptParams_Tooltip_TemperatureUsed_Tpl), resourceCulture);
        
        internal static string PromptSelector_Button_InsertPrompt => ResourceManager.GetString(nameof(PromptSelector_Button_InsertPrompt), resourceCulture);
        
        internal static string PromptSelector_Button_LoadPrompt => ResourceManager.GetString(nameof(PromptSelector_Button_LoadPrompt), resourceCulture);

        internal static string PromptSelector_Confirmation_DeleteFolder => ResourceManager.GetString(nameof(PromptSelector_Confirmation_DeleteFolder), resourceCulture);

        internal static string PromptSelector_Confirmation_DeleteFolderNotEmpty => ResourceManager.GetString(nameof(PromptSelector_Confirmation_DeleteFolderNotEmpty), resourceCulture);

        internal static string PromptSelector_Confirmation_DeletePrompt => ResourceManager.GetString(nameof(PromptSelector_Confirmation_DeletePrompt), resourceCulture);

        internal static string PromptSelector_Confirmation_Title_Delete => ResourceManager.GetString(nameof(PromptSelector_Confirmation_Title_Delete), resourceCulture);

        internal static string PromptSelector_CopyPrompt_SameFolder_Prompt => ResourceManager.GetString(nameof(PromptSelector_CopyPrompt_SameFolder_Prompt), resourceCulture);

        internal static string PromptSelector_CopyPrompt_SameFolder_Title => ResourceManager.GetString(nameof(PromptSelector_CopyPrompt_SameFolder_Title), resourceCulture);

        internal static string PromptSelector_CurrentShortcut_Tpl => ResourceManager.GetString(nameof(PromptSelector_CurrentShortcut_Tpl), resourceCulture);

        internal static string PromptSelector_CurrentTemperature_Tooltip_Tpl => ResourceManager.GetString(nameof(PromptSelector_CurrentTemperature_Tooltip_Tpl), resourceCulture);

        internal static string PromptSelector_CustomModel => ResourceManager.GetString(nameof(PromptSelector_CustomModel), resourceCulture);

        internal static string PromptSelector_CustomModel_Prompt => ResourceManager.GetString(nameof(PromptSelector_CustomModel_Prompt), resourceCulture);

        internal static string PromptSelector_CustomModel_Title => ResourceManager.GetString(nameof(PromptSelector_CustomModel_Title), resourceCulture);

        internal static string PromptSelector_DefaultTemperature_Tpl => ResourceManager.GetString(nameof(PromptSelector_DefaultTemperature_Tpl), resourceCulture);

        internal static string PromptSelector_Favorites => ResourceManager.GetString(nameof(PromptSelector_Favorites), resourceCulture);

        internal static string PromptSelector_Favorites_Empty => ResourceManager.GetString(nameof(PromptSelector_Favorites_Empty), resourceCulture);

        internal static string PromptSelector_Label_FavoritePrompt => ResourceManager.GetString(nameof(PromptSelector_Label_FavoritePrompt), resourceCulture);

        internal static string PromptSelector_Label_FolderName => ResourceManager.GetString(nameof(PromptSelector_Label_FolderName), resourceCulture);

        internal static string PromptSelector_Label_PromptName => ResourceManager.GetString(nameof(PromptSelector_Label_PromptName), resourceCulture);
        
        internal static string PromptSelector_Message_BuiltInHotKey_Tpl => ResourceManager.GetString(nameof(PromptSelector_Message_BuiltInHotKey_Tpl), resourceCulture);

        internal static string PromptSelector_Message_Copy_PromptCopyError => ResourceManager.GetString(nameof(PromptSelector_Message_Copy_PromptCopyError), resourceCulture);

        internal static string PromptSelector_Message_CreateFolder_FolderExists => ResourceManager.GetString(nameof(PromptSelector_Message_CreateFolder_FolderExists), resourceCulture);

        internal static string PromptSelector_Message_CreateFolder_FolderNotSelected => ResourceManager.GetString(nameof(PromptSelector_Message_CreateFolder_FolderNotSelected), resourceCulture);

        internal static string PromptSelector_Message_CreatePrompt_FolderNotSelected => ResourceManager.GetString(nameof(PromptSelector_Message_CreatePrompt_FolderNotSelected), resourceCulture);

        internal static string PromptSelector_Message_CreatePrompt_PromptExists => ResourceManager.GetString(nameof(PromptSelector_Message_CreatePrompt_PromptExists), resourceCulture);
        
        internal static string PromptSelector_Message_DuplicateHotKey_Tpl => ResourceManager.GetString(nameof(PromptSelector_Message_DuplicateHotKey_Tpl), resourceCulture);

        internal static string PromptSelector_Message_EmptyFilename => ResourceManager.GetString(nameof(PromptSelector_Message_EmptyFilename), resourceCulture);

        internal static string PromptSelector_Message_EmptyFolder => ResourceManager.GetString(nameof(PromptSelector_Message_EmptyFolder), resourceCulture);

        internal static string PromptSelector_Message_EmptyPromptTextWhenCopying => ResourceManager.GetString(nameof(PromptSelector_Message_EmptyPromptTextWhenCopying), resourceCulture);

        internal static string PromptSelector_Message_EmptyUncommentedPromptTextWhenCopying => ResourceManager.GetString(nameof(PromptSelector_Message_EmptyUncommentedPromptTextWhenCopying), resourceCulture);
        
        internal static string PromptSelector_Message_InvalidMainKeyCode => ResourceManager.GetString(nameof(PromptSelector_Message_InvalidMainKeyCode), resourceCulture);
        
        internal static string PromptSelector_Message_MissingMainKeyCode => ResourceManager.GetString(nameof(PromptSelector_Message_MissingMainKeyCode), resourceCulture);
        
        internal static string PromptSelector_Message_MissingModifiers => ResourceManager.GetString(nameof(PromptSelector_Message_MissingModifiers), resourceCulture);

        internal static string PromptSelector_Message_Move_DestinationEqualsToSource => ResourceManager.GetString(nameof(PromptSelector_Message_Move_DestinationEqualsToSource), resourceCulture);

        internal static string PromptSelector_Message_Move_DestinationFolderNotInTree => ResourceManager.GetString(nameof(PromptSelector_Message_Move_DestinationFolderNotInTree), resourceCulture);

        internal static string PromptSelector_Message_Move_DestinationNotExists => ResourceManager.GetString(nameof(PromptSelector_Message_Move_DestinationNotExists), resourceCulture);

        internal static string PromptSelector_Message_Move_DestinationNotSelected => ResourceManager.GetString(nameof(PromptSelector_Message_Move_DestinationNotSelected), resourceCulture);

        internal static string PromptSelector_Message_Move_PromptExistsAtDestination => ResourceManager.GetString(nameof(PromptSelector_Message_Move_PromptExistsAtDestination), resourceCulture);

        internal static string PromptSelector_Message_Move_PromptMoveError => ResourceManager.GetString(nameof(PromptSelector_Message_Move_PromptMoveError), resourceCulture);

        internal static string PromptSelector_Message_PromptNotFound => ResourceManager.GetString(nameof(PromptSelector_Message_PromptNotFound), resourceCulture);

        internal static string PromptSelector_Message_TextCopied => ResourceManager.GetString(nameof(PromptSelector_Message_TextCopied), resourceCulture);

        internal static string PromptSelector_Message_TextCopied_Title => ResourceManager.GetString(nameof(PromptSelector_Message_TextCopied_Title), resourceCulture);
        
        internal static string PromptSelector_Message_UnacceptableSingleModifierAlt => ResourceManager.GetString(nameof(PromptSelector_Message_UnacceptableSingleModifierAlt), resourceCulture);
        
        internal static string PromptSelector_Message_UnacceptableSingleModifierShift => ResourceManager.GetString(nameof(PromptSelector_Message_UnacceptableSingleModifierShift), resourceCulture);

        internal static string PromptSelector_MovePromptOrFolder_Location_Label => ResourceManager.GetString(nameof(PromptSelector_MovePromptOrFolder_Location_Label), resourceCulture);

        internal static string PromptSelector_MovePromptOrFolder_Prompt_Title => ResourceManager.GetString(nameof(PromptSelector_MovePromptOrFolder_Prompt_Title), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_Button_Copy => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_Button_Copy), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_Button_Create => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_Button_Create), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_Copy_Location_Label => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_Copy_Location_Label), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_CopyPrompt_Label => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_CopyPrompt_Label), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_CopyReadonlyPrompt_Title => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_CopyReadonlyPrompt_Title), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_CopyWritablePrompt_Title => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_CopyWritablePrompt_Title), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_Create_Location_Label => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_Create_Location_Label), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_NewFolder_Label => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_NewFolder_Label), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_NewFolder_Title => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_NewFolder_Title), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_NewPrompt_Label => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_NewPrompt_Label), resourceCulture);

        internal static string PromptSelector_NewPromptOrFolder_NewPrompt_Title => ResourceManager.GetString(nameof(PromptSelector_NewPromptOrFolder_NewPrompt_Title), resourceCulture);

        internal static string PromptSelector_Notice_ReadonlyFolder => ResourceManager.GetString(nameof(PromptSelector_Notice_ReadonlyFolder), resourceCulture);

        internal static string PromptSelector_Notice_ReadonlyPrompt => ResourceManager.GetString(nameof(PromptSelector_Notice_ReadonlyPrompt), resourceCulture);

        internal static string PromptSelector_Notice_RestrictedPrompt => ResourceManager.GetString(nameof(PromptSelector_Notice_RestrictedPrompt), resourceCulture);

        internal static string PromptSelector_Notification_DeleteFavoriteLink => ResourceManager.GetString(nameof(PromptSelector_Notification_DeleteFavoriteLink), resourceCulture);

        internal static string PromptSelector_Notification_DeleteFavoriteLink_Title => ResourceManager.GetString(nameof(PromptSelector_Notification_DeleteFavoriteLink_Title), resourceCulture);

        internal static string PromptSelector_Notification_OpenPromptsFolder => ResourceManager.GetString(nameof(PromptSelector_Notification_OpenPromptsFolder), resourceCulture);

        internal static string PromptSelector_Notification_OpenPromptsFolder_Title => ResourceManager.GetString(nameof(PromptSelector_Notification_OpenPromptsFolder_Title), resourceCulture);
        
        internal static string PromptSelector_Optio_ShowOnPromptButtonList => ResourceManager.GetString(nameof(PromptSelector_Optio_ShowOnPromptButtonList), resourceCulture);

        internal static string PromptSelector_Optio_ShowOnQuickRunMenu => ResourceManager.GetString(nameof(PromptSelector_Optio_ShowOnQuickRunMenu), resourceCulture);

        internal static string PromptSelector_Optio_ShowOnQuickRunMenu_AdvancedOnly => ResourceManager.GetString(nameof(PromptSelector_Optio_ShowOnQuickRunMenu_AdvancedOnly), resourceCulture);
        
        internal static string PromptSelector_PromptLabelTpl_Quick => ResourceManager.GetString(nameof(PromptSelector_PromptLabelTpl_Quick), resourceCulture);
        
        internal static string PromptSelector_PromptLabelTpl_QuickWithHotkey => ResourceManager.GetString(nameof(PromptSelector_PromptLabelTpl_QuickWithHotkey), resourceCulture);

        internal static string PromptSelector_RenameFolder_Prompt => ResourceManager.GetString(nameof(PromptSelector_RenameFolder_Prompt), resourceCulture);

        internal static string PromptSelector_RenameFolder_Title => ResourceManager.GetString(nameof(PromptSelector_RenameFolder_Title), resourceCulture);

        internal static string PromptSelector_RenamePrompt_Prompt => ResourceManager.GetString(nameof(PromptSelector_RenamePrompt_Prompt), resourceCulture);

        internal static string PromptSelector_RenamePrompt_Title => ResourceManager.GetString(nameof(PromptSelector_RenamePrompt_Title), resourceCulture);
        
        internal static string PromptSelector_SelectMainKey => ResourceManager.GetString(nameof(PromptSelector_SelectMainKey), resourceCulture);
        
        internal static string PromptSelector_SelectPrompt => ResourceManager.GetString(nameof(PromptSelector_SelectPrompt), resourceCulture);
        
        internal static string PromptSelector_ShortcutAction_Tooltip => ResourceManager.GetString(nameof(PromptSelector_ShortcutAction_Tooltip), resourceCulture);

        internal static string PromptSelector_Title => ResourceManager.GetString(nameof(PromptSelector_Title), resourceCulture);

        internal static string PromptSelector_Tooltip_TreePromptInfo_Location => ResourceManager.GetString(nameof(PromptSelector_Tooltip_TreePromptInfo_Location), resourceCulture);

        internal static string PromptSelector_Tooltip_TreePromptInfo_Prompt => ResourceManager.GetString(nameof(PromptSelector_Tooltip_TreePromptInfo_Prompt), resourceCulture);

        internal static string PromptSelector_Tooltip_TreePromptInfo_Shortcut => ResourceManager.GetString(nameof(PromptSelector_Tooltip_TreePromptInfo_Shortcut), resourceCulture);

        internal static string PromptSelector_ValueAsPerOptions_Tpl => ResourceManager.GetString(nameof(PromptSelector_ValueAsPerOptions_Tpl), resourceCulture);

        internal static string PromptSelector_ValueDefault => ResourceManager.GetString(nameof(PromptSelector_ValueDefault), resourceCulture);

        internal static string PromptSelector_ValueNone => ResourceManager.GetString(nameof(PromptSelector_ValueNone), resourceCulture);

        internal static string PromptSelector_ValuePerOptions_Tpl => ResourceManager.GetString(nameof(PromptSelector_ValuePerOptions_Tpl), resourceCulture);

        internal static string PromptSelector_Wait_FolderLoading => ResourceManager.GetString(nameof(PromptSelector_Wait_FolderLoading), resourceCulture);

        internal static string PromptSelector_Warning_ClosingWithUnsavedChanges => ResourceManager.GetString(nameof(PromptSelector_Warning_ClosingWithUnsavedChanges), resourceCulture);

        internal static string PromptSelector_Warning_Copy_AlreadyExists => ResourceManager.GetString(nameof(PromptSelector_Warning_Copy_AlreadyExists), resourceCulture);

        internal static string PromptSelector_Warning_Copy_ReadonlyPrompt_ReadonlyTargetLocation => ResourceManager.GetString(nameof(PromptSelector_Warning_Copy_ReadonlyPrompt_ReadonlyTargetLocation), resourceCulture);

        internal static string PromptSelector_Warning_Copy_ReadonlyPrompt_SameLocation => ResourceManager.GetString(nameof(PromptSelector_Warning_Copy_ReadonlyPrompt_SameLocation), resourceCulture);

        internal static string PromptSelector_Warning_Copy_SameFolder_NewNameSameAsOldName => ResourceManager.GetString(nameof(PromptSelector_Warning_Copy_SameFolder_NewNameSameAsOldName), resourceCulture);

        internal static string PromptSelector_Warning_FolderDeleteFailure => ResourceManager.GetString(nameof(PromptSelector_Warning_FolderDeleteFailure), resourceCulture);

        internal static string PromptSelector_Warning_FolderNoLongerExists => ResourceManager.GetString(nameof(PromptSelector_Warning_FolderNoLongerExists), resourceCulture);

        internal static string PromptSelector_Warning_FolderRenameError => ResourceManager.GetString(nameof(PromptSelector_Warning_FolderRenameError), resourceCulture);

        internal static string PromptSelector_Warning_InvalidFileNameCharacters => ResourceManager.GetString(nameof(PromptSelector_Warning_InvalidFileNameCharacters), resourceCulture);

        internal static string PromptSelector_Warning_PromptDeleteFailure => ResourceManager.GetString(nameof(PromptSelector_Warning_PromptDeleteFailure), resourceCulture);

        internal static string PromptSelector_Warning_PromptNoLongerExists => ResourceManager.GetString(nameof(PromptSelector_Warning_PromptNoLongerExists), resourceCulture);

        internal static string PromptSelector_Warning_PromptRenameError => ResourceManager.GetString(nameof(PromptSelector_Warning_PromptRenameError), resourceCulture);

        internal static string PromptSelector_Warning_Rename_Folder_AlreadyExists => ResourceManager.GetString(nameof(PromptSelector_Warning_Rename_Folder_AlreadyExists), resourceCulture);

        internal static string PromptSelector_Warning_Rename_Prompt_AlreadyExists => ResourceManager.GetString(nameof(PromptSelector_Warning_Rename_Prompt_AlreadyExists), resourceCulture);

        internal static string PromptSelector_Warning_SaveUnsavedChanges => ResourceManager.GetString(nameof(PromptSelector_Warning_SaveUnsavedChanges), resourceCulture);

        internal static global::System.Drawing.Bitmap question_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_16), resourceCulture));

        internal static global::System.Drawing.Bitmap question_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_20), resourceCulture));

        internal static global::System.Drawing.Bitmap question_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_24), resourceCulture));

        internal static global::System.Drawing.Bitmap question_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_32), resourceCulture));

        internal static global::System.Drawing.Bitmap question_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_48), resourceCulture));

        internal static global::System.Drawing.Bitmap question_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(question_64), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_16), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_20), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_24), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_32), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_48), resourceCulture));

        internal static global::System.Drawing.Bitmap refresh_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(refresh_64), resourceCulture));

        internal static string Registration_OpenRegPage => ResourceManager.GetString(nameof(Registration_OpenRegPage), resourceCulture);

        internal static global::System.Drawing.Bitmap rename_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_16), resourceCulture));

        internal static global::System.Drawing.Bitmap rename_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_20), resourceCulture));

        internal static global::System.Drawing.Bitmap rename_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_24), resourceCulture));

        internal static global::System.Drawing.Bitmap rename_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_32), resourceCulture));

        internal static global::System.Drawing.Bitmap rename_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_48), resourceCulture));

        internal static global::System.Drawing.Bitmap rename_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(rename_64), resourceCulture));

        internal static global::System.Drawing.Bitmap select_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(select_16), resourceCulture));

        internal static global::System.Drawing.Bitmap select_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(select_20), resourceCulture));

        internal static global::System.Drawing.Bitmap select_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(select_24), resourceCulture));

        internal static global::System.Drawing.Bitmap select_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(select_32), resourceCulture));

        internal static global::System.Drawing.Bitmap select_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(select_48), resourceCulture));

        internal static string SelectionToSegmentBehaviourControl_CheckboxText => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_CheckboxText), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Message_SeparatorInvalid => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Message_SeparatorInvalid), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_Blank => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_Blank), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_CustomTpl => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_CustomTpl), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_Linebreak => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_Linebreak), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_Semicolon => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_Semicolon), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_SetCustom => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_SetCustom), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_Slash => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_Slash), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Option_Tab => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Option_Tab), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_OtherSeparator_Prompt => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_OtherSeparator_Prompt), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_OtherSeparator_Title => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_OtherSeparator_Title), resourceCulture);

        internal static string SelectionToSegmentBehaviourControl_Separator => ResourceManager.GetString(nameof(SelectionToSegmentBehaviourControl_Separator), resourceCulture);

        internal static global::System.Drawing.Bitmap send_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_16), resourceCulture));

        internal static global::System.Drawing.Bitmap send_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_20), resourceCulture));

        internal static global::System.Drawing.Bitmap send_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_24), resourceCulture));

        internal static global::System.Drawing.Bitmap send_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_32), resourceCulture));

        internal static global::System.Drawing.Bitmap send_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_48), resourceCulture));

        internal static global::System.Drawing.Bitmap send_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(send_64), resourceCulture));

        internal static string SetupProcess_Button_CloseWindow => ResourceManager.GetString(nameof(SetupProcess_Button_CloseWindow), resourceCulture);

        internal static string SetupProcess_Button_EnterApiKey => ResourceManager.GetString(nameof(SetupProcess_Button_EnterApiKey), resourceCulture);

        internal static string SetupProcess_Button_EnterLicenseCode => ResourceManager.GetString(nameof(SetupProcess_Button_EnterLicenseCode), resourceCulture);

        internal static string SetupProcess_Button_GoToApp_ApiKeyMissing => ResourceManager.GetString(nameof(SetupProcess_Button_GoToApp_ApiKeyMissing), resourceCulture);

        internal static string SetupProcess_Button_GoToApp_BothMissing => ResourceManager.GetString(nameof(SetupProcess_Button_GoToApp_BothMissing), resourceCulture);

        internal static string SetupProcess_Button_GoToApp_LicenseMissing => ResourceManager.GetString(nameof(SetupProcess_Button_GoToApp_LicenseMissing), resourceCulture);

        internal static string SetupProcess_Button_ObtainApiKey_ApiKeyMissing => ResourceManager.GetString(nameof(SetupProcess_Button_ObtainApiKey_ApiKeyMissing), resourceCulture);

        internal static string SetupProcess_Button_ObtainApiKey_BothMissing => ResourceManager.GetString(nameof(SetupProcess_Button_ObtainApiKey_BothMissing), resourceCulture);

        internal static string SetupProcess_Button_OtherOptions => ResourceManager.GetString(nameof(SetupProcess_Button_OtherOptions), resourceCulture);

        internal static string SetupProcess_Button_OtherOptions_ApiKeyIssueWhenSending => ResourceManager.GetString(nameof(SetupProcess_Button_OtherOptions_ApiKeyIssueWhenSending), resourceCulture);

        internal static string SetupProcess_Button_PurchaseLicense => ResourceManager.GetString(nameof(SetupProcess_Button_PurchaseLicense), resourceCulture);

        internal static string SetupProcess_Button_Submit => ResourceManager.GetString(nameof(SetupProcess_Button_Submit), resourceCulture);

        internal static string SetupProcess_Label_ChooseStatement => ResourceManager.GetString(nameof(SetupProcess_Label_ChooseStatement), resourceCulture);

        internal static string SetupProcess_Label_LicenseCode => ResourceManager.GetString(nameof(SetupProcess_Label_LicenseCode), resourceCulture);

        internal static string SetupProcess_Label_OpenAiApiKey => ResourceManager.GetString(nameof(SetupProcess_Label_OpenAiApiKey), resourceCulture);

        internal static string SetupProcess_Message_ApiKeyIssueWhenSending => ResourceManager.GetString(nameof(SetupProcess_Message_ApiKeyIssueWhenSending), resourceCulture);

        internal static string SetupProcess_Message_ApiKeyMissing => ResourceManager.GetString(nameof(SetupProcess_Message_ApiKeyMissing), resourceCulture);

        internal static string SetupProcess_Message_BothMissing => ResourceManager.GetString(nameof(SetupProcess_Message_BothMissing), resourceCulture);

        internal static string SetupProcess_Message_Complete => ResourceManager.GetString(nameof(SetupProcess_Message_Complete), resourceCulture);

        internal static string SetupProcess_Message_EnterApiKey => ResourceManager.GetString(nameof(SetupProcess_Message_EnterApiKey), resourceCulture);

        internal static string SetupProcess_Message_EnterLicense => ResourceManager.GetString(nameof(SetupProcess_Message_EnterLicense), resourceCulture);

        internal static string SetupProcess_Message_LicenseMissing => ResourceManager.GetString(nameof(SetupProcess_Message_LicenseMissing), resourceCulture);

        internal static string SetupProcess_Msg_ApiKeyIncorrectlyCopied => ResourceManager.GetString(nameof(SetupProcess_Msg_ApiKeyIncorrectlyCopied), resourceCulture);

        internal static string SetupProcess_Msg_ApiKeyInvalid => ResourceManager.GetString(nameof(SetupProcess_Msg_ApiKeyInvalid), resourceCulture);

        internal static string SetupProcess_MsgTpl_ApiKeyIssues => ResourceManager.GetString(nameof(SetupProcess_MsgTpl_ApiKeyIssues), resourceCulture);

        internal static string SetupProcess_Title_ApiKeyIssueWhenSending => ResourceManager.GetString(nameof(SetupProcess_Title_ApiKeyIssueWhenSending), resourceCulture);

        internal static string SetupProcess_Title_ApiKeyMissing => ResourceManager.GetString(nameof(SetupProcess_Title_ApiKeyMissing), resourceCulture);

        internal static string SetupProcess_Title_BothMissing => ResourceManager.GetString(nameof(SetupProcess_Title_BothMissing), resourceCulture);

        internal static string SetupProcess_Title_Complete => ResourceManager.GetString(nameof(SetupProcess_Title_Complete), resourceCulture);

        internal static string SetupProcess_Title_EnterApiKey => ResourceManager.GetString(nameof(SetupProcess_Title_EnterApiKey), resourceCulture);

        internal static string SetupProcess_Title_EnterLicense => ResourceManager.GetString(nameof(SetupProcess_Title_EnterLicense), resourceCulture);

        internal static string SetupProcess_Title_LicenseMissing => ResourceManager.GetString(nameof(SetupProcess_Title_LicenseMissing), resourceCulture);

        internal static global::System.Drawing.Bitmap shortcut_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_16), resourceCulture));

        internal static global::System.Drawing.Bitmap shortcut_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_20), resourceCulture));

        internal static global::System.Drawing.Bitmap shortcut_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_24), resourceCulture));

        internal static global::System.Drawing.Bitmap shortcut_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_32), resourceCulture));

        internal static global::System.Drawing.Bitmap shortcut_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_48), resourceCulture));

        internal static global::System.Drawing.Bitmap shortcut_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(shortcut_64), resourceCulture));

        internal static string ShortcutList_Button_Customize => ResourceManager.GetString(nameof(ShortcutList_Button_Customize), resourceCulture);

        internal static string ShortcutList_Col_PromptFile => ResourceManager.GetString(nameof(ShortcutList_Col_PromptFile), resourceCulture);

        internal static string ShortcutList_Col_PromptFileNotAvailable => ResourceManager.GetString(nameof(ShortcutList_Col_PromptFileNotAvailable), resourceCulture);

        internal static string ShortcutList_Col_Shortcut => ResourceManager.GetString(nameof(ShortcutList_Col_Shortcut), resourceCulture);

        internal static string ShortcutList_Col_ShortcutAction => ResourceManager.GetString(nameof(ShortcutList_Col_ShortcutAction), resourceCulture);

        internal static string ShortcutList_Confirmation_RestoreDefaultBuiltinShortcuts => ResourceManager.GetString(nameof(ShortcutList_Confirmation_RestoreDefaultBuiltinShortcuts), resourceCulture);

        internal static string ShortcutList_Label_TitleComment => ResourceManager.GetString(nameof(ShortcutList_Label_TitleComment), resourceCulture);

        internal static string ShortcutList_Message_Prompts => ResourceManager.GetString(nameof(ShortcutList_Message_Prompts), resourceCulture);

        internal static string ShortcutList_Message_PromptsClashWithBuiltInShortcut => ResourceManager.GetString(nameof(ShortcutList_Message_PromptsClashWithBuiltInShortcut), resourceCulture);

        internal static string ShortcutList_Message_PromptsClashWithDefaultBuiltInShortcuts => ResourceManager.GetString(nameof(ShortcutList_Message_PromptsClashWithDefaultBuiltInShortcuts), resourceCulture);

        internal static string ShortcutList_Message_RestoreDefaultBuiltinShortcuts_NoChanges => ResourceManager.GetString(nameof(ShortcutList_Message_RestoreDefaultBuiltinShortcuts_NoChanges), resourceCulture);

        internal static string ShortcutList_Message_ShortcutReportCopied => ResourceManager.GetString(nameof(ShortcutList_Message_ShortcutReportCopied), resourceCulture);

        internal static string ShortcutList_Message_StandardKeys_Label => ResourceManager.GetString(nameof(ShortcutList_Message_StandardKeys_Label), resourceCulture);

        internal static string ShortcutList_Report_ErrorTpl => ResourceManager.GetString(nameof(ShortcutList_Report_ErrorTpl), resourceCulture);

        internal static string ShortcutList_Report_PromptPathTpl => ResourceManager.GetString(nameof(ShortcutList_Report_PromptPathTpl), resourceCulture);

        internal static string ShortcutList_Section_BuiltInShortcuts => ResourceManager.GetString(nameof(ShortcutList_Section_BuiltInShortcuts), resourceCulture);

        internal static string ShortcutList_Section_PromptShortcuts => ResourceManager.GetString(nameof(ShortcutList_Section_PromptShortcuts), resourceCulture);

        internal static string ShortcutList_Title => ResourceManager.GetString(nameof(ShortcutList_Title), resourceCulture);

        internal static string ShortcutList_Tooltip_PromptShortcutActionLineTpl => ResourceManager.GetString(nameof(ShortcutList_Tooltip_PromptShortcutActionLineTpl), resourceCulture);

        internal static string ShortcutList_Tooltip_PromptShortcutLineTpl => ResourceManager.GetString(nameof(ShortcutList_Tooltip_PromptShortcutLineTpl), resourceCulture);

        internal static string ShortcutList_Tooltip_PromptTextLineTpl => ResourceManager.GetString(nameof(ShortcutList_Tooltip_PromptTextLineTpl), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutGetResponse => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutGetResponse), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutGetResponseAdhoc => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutGetResponseAdhoc), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutPasteResponse => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutPasteResponse), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutPasteResponseAdhoc => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutPasteResponseAdhoc), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutShowQuickRunMenu => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutShowQuickRunMenu), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutTransferOnly => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutTransferOnly), resourceCulture);

        internal static string ShortcutList_Tooltip_ShortcutTransferOnlyAdhoc => ResourceManager.GetString(nameof(ShortcutList_Tooltip_ShortcutTransferOnlyAdhoc), resourceCulture);

        internal static string ShortcutList_Tooltip_WarningLineTpl => ResourceManager.GetString(nameof(ShortcutList_Tooltip_WarningLineTpl), resourceCulture);

        internal static string ShortcutList_Warning_DuplicateBuiltInShortcut => ResourceManager.GetString(nameof(ShortcutList_Warning_DuplicateBuiltInShortcut), resourceCulture);

        internal static string ShortcutList_Warning_DuplicateShortcut => ResourceManager.GetString(nameof(ShortcutList_Warning_DuplicateShortcut), resourceCulture);

        internal static string ShortcutList_Warning_ReservedShortcut => ResourceManager.GetString(nameof(ShortcutList_Warning_ReservedShortcut), resourceCulture);

        internal static global::System.Drawing.Bitmap swap_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(swap_16), resourceCulture));

        internal static global::System.Drawing.Bitmap swap_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(swap_20), resourceCulture));

        internal static global::System.Drawing.Bitmap swap_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(swap_24), resourceCulture));

        internal static global::System.Drawing.Bitmap swap_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(swap_32), resourceCulture));

        internal static global::System.Drawing.Bitmap swap_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(swap_48), resourceCulture));

        internal static string TabList_CheckTabsToFlush_Prompt => ResourceManager.GetString(nameof(TabList_CheckTabsToFlush_Prompt), resourceCulture);

        internal static string TabList_CheckTabsToFlush_Title => ResourceManager.GetString(nameof(TabList_CheckTabsToFlush_Title), resourceCulture);

        internal static string TokenCounter_CountTpl => ResourceManager.GetString(nameof(TokenCounter_CountTpl), resourceCulture);

        internal static string TokenCounter_Note => ResourceManager.GetString(nameof(TokenCounter_Note), resourceCulture);

        internal static string Tooltip_CopyToClipboard => ResourceManager.GetString(nameof(Tooltip_CopyToClipboard), resourceCulture);

        internal static string Troubleshooter_Details => ResourceManager.GetString(nameof(Troubleshooter_Details), resourceCulture);

        internal static string Troubleshooter_Details_ErrorStack => ResourceManager.GetString(nameof(Troubleshooter_Details_ErrorStack), resourceCulture);

        internal static string Troubleshooter_Details_Template_Context => ResourceManager.GetString(nameof(Troubleshooter_Details_Template_Context), resourceCulture);

        internal static string Troubleshooter_Details_Template_DeviceId => ResourceManager.GetString(nameof(Troubleshooter_Details_Template_DeviceId), resourceCulture);

        internal static string Troubleshooter_Details_Template_Time => ResourceManager.GetString(nameof(Troubleshooter_Details_Template_Time), resourceCulture);

        internal static string Troubleshooter_Instructions => ResourceManager.GetString(nameof(Troubleshooter_Instructions), resourceCulture);

        internal static string Troubleshooter_Instructions_LicenseActivation => ResourceManager.GetString(nameof(Troubleshooter_Instructions_LicenseActivation), resourceCulture);

        internal static string Troubleshooter_Instructions_LicenseCheck => ResourceManager.GetString(nameof(Troubleshooter_Instructions_LicenseCheck), resourceCulture);

        internal static string Troubleshooter_Message => ResourceManager.GetString(nameof(Troubleshooter_Message), resourceCulture);

        internal static string Troubleshooter_Title => ResourceManager.GetString(nameof(Troubleshooter_Title), resourceCulture);

        internal static string Troubleshooter_Title_LicenseActivation => ResourceManager.GetString(nameof(Troubleshooter_Title_LicenseActivation), resourceCulture);

        internal static string Troubleshooter_Title_LicenseDeactivation => ResourceManager.GetString(nameof(Troubleshooter_Title_LicenseDeactivation), resourceCulture);

        internal static string Troubleshooter_Title_LicenseReactivation => ResourceManager.GetString(nameof(Troubleshooter_Title_LicenseReactivation), resourceCulture);

        internal static string TroubleshootingReport_Message_Html => ResourceManager.GetString(nameof(TroubleshootingReport_Message_Html), resourceCulture);

        internal static string TroubleshootingReport_Template => ResourceManager.GetString(nameof(TroubleshootingReport_Template), resourceCulture);

        internal static global::System.Drawing.Bitmap uncheck_all_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_16), resourceCulture));

        internal static global::System.Drawing.Bitmap uncheck_all_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_20), resourceCulture));

        internal static global::System.Drawing.Bitmap uncheck_all_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_24), resourceCulture));

        internal static global::System.Drawing.Bitmap uncheck_all_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_32), resourceCulture));

        internal static global::System.Drawing.Bitmap uncheck_all_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_48), resourceCulture));

        internal static global::System.Drawing.Bitmap uncheck_all_64 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(uncheck_all_64), resourceCulture));

        internal static global::System.Drawing.Bitmap undo_16 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(undo_16), resourceCulture));

        internal static global::System.Drawing.Bitmap undo_20 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(undo_20), resourceCulture));

        internal static global::System.Drawing.Bitmap undo_24 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(undo_24), resourceCulture));

        internal static global::System.Drawing.Bitmap undo_32 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(undo_32), resourceCulture));

        internal static global::System.Drawing.Bitmap undo_48 => (global::System.Drawing.Bitmap)(ResourceManager.GetObject(nameof(undo_48), resourceCulture));

        internal static string Value_PromptShortcutAction_GetResponse => ResourceManager.GetString(nameof(Value_PromptShortcutAction_GetResponse), resourceCulture);

        internal static string Value_PromptShortcutAction_GetResponse_Description => ResourceManager.GetString(nameof(Value_PromptShortcutAction_GetResponse_Description), resourceCulture);

        internal static string Value_PromptShortcutAction_GetResponseAdhoc => ResourceManager.GetString(nameof(Value_PromptShortcutAction_GetResponseAdhoc), resourceCulture);

        internal static string Value_PromptShortcutAction_PasteResponse => ResourceManager.GetString(nameof(Value_PromptShortcutAction_PasteResponse), resourceCulture);

        internal static string Value_PromptShortcutAction_PasteResponse_Description => ResourceManager.GetString(nameof(Value_PromptShortcutAction_PasteResponse_Description), resourceCulture);

        internal static string Value_PromptShortcutAction_PasteResponseAdhoc => ResourceManager.GetString(nameof(Value_PromptShortcutAction_PasteResponseAdhoc), resourceCulture);

        internal static string Value_PromptShortcutAction_Template => ResourceManager.GetString(nameof(Value_PromptShortcutAction_Template), resourceCulture);

        internal static string Value_PromptShortcutAction_TransferOnly => ResourceManager.GetString(nameof(Value_PromptShortcutAction_TransferOnly), resourceCulture);

        internal static string Value_PromptShortcutAction_TransferOnly_Description => ResourceManager.GetString(nameof(Value_PromptShortcutAction_TransferOnly_Description), resourceCulture);

        internal static string Value_PromptShortcutAction_TransferOnlyAdhoc => ResourceManager.GetString(nameof(Value_PromptShortcutAction_TransferOnlyAdhoc), resourceCulture);

        internal static string Value_ShortcutAction_ShowQuickRunMenu => ResourceManager.GetString(nameof(Value_ShortcutAction_ShowQuickRunMenu), resourceCulture);

        internal static string VersionCheck_Choice_DoNotCheckUpdates_Month => ResourceManager.GetString(nameof(VersionCheck_Choice_DoNotCheckUpdates_Month), resourceCulture);

        internal static string VersionCheck_Choice_DoNotCheckUpdates_Week => ResourceManager.GetString(nameof(VersionCheck_Choice_DoNotCheckUpdates_Week), resourceCulture);

        internal static string VersionCheck_DialogTitle => ResourceManager.GetString(nameof(VersionCheck_DialogTitle), resourceCulture);

        internal static string VersionCheck_DownloadPrompt_Tpl => ResourceManager.GetString(nameof(VersionCheck_DownloadPrompt_Tpl), resourceCulture);

        internal static string VersionCheck_Label_DoNotCheckUpdates => ResourceManager.GetString(nameof(VersionCheck_Label_DoNotCheckUpdates), resourceCulture);

        internal static string VersionCheck_LatestChanges => ResourceManager.GetString(nameof(VersionCheck_LatestChanges), resourceCulture);

        internal static string VersionCheck_LatestVersion_Tpl => ResourceManager.GetString(nameof(VersionCheck_LatestVersion_Tpl), resourceCulture);

        internal static string VersionCheck_MajorVersionHeader_Tpl => ResourceManager.GetString(nameof(VersionCheck_MajorVersionHeader_Tpl), resourceCulture);

        internal static string VersionCheck_NotUsingLatestVersion_Para1_Tpl => ResourceManager.GetString(nameof(VersionCheck_NotUsingLatestVersion_Para1_Tpl), resourceCulture);

        internal static string VersionCheck_NotUsingLatestVersion_Para2_Tpl => ResourceManager.GetString(nameof(VersionCheck_NotUsingLatestVersion_Para2_Tpl), resourceCulture);

        internal static string VersionCheck_VersionHeader_Tpl => ResourceManager.GetString(nameof(VersionCheck_VersionHeader_Tpl), resourceCulture);

        internal static string Warning_ProfileNameExists => ResourceManager.GetString(nameof(Warning_ProfileNameExists), resourceCulture);

        internal static string Warning_ProfileNameInUseAmongTabs_Creating => ResourceManager.GetString(nameof(Warning_ProfileNameInUseAmongTabs_Creating), resourceCulture);

        internal static string Workspaces_Load_InvalidFileExtension => ResourceManager.GetString(nameof(Workspaces_Load_InvalidFileExtension), resourceCulture);

        internal static string Workspaces_Load_MaxTabCountExceeded => ResourceManager.GetString(nameof(Workspaces_Load_MaxTabCountExceeded), resourceCulture);

        internal static string Workspaces_Load_ReplaceTabsWarning => ResourceManager.GetString(nameof(Workspaces_Load_ReplaceTabsWarning), resourceCulture);

        internal static string Workspaces_Load_SelectTabPrompt_Message => ResourceManager.GetString(nameof(Workspaces_Load_SelectTabPrompt_Message), resourceCulture);

        internal static string Workspaces_Load_SelectTabPrompt_Title => ResourceManager.GetString(nameof(Workspaces_Load_SelectTabPrompt_Title), resourceCulture);

        internal static string Workspaces_Load_WorkspaceEmpty => ResourceManager.GetString(nameof(Workspaces_Load_WorkspaceEmpty), resourceCulture);

        internal static string Workspaces_Save_SelectTabPrompt_Message => ResourceManager.GetString(nameof(Workspaces_Save_SelectTabPrompt_Message), resourceCulture);

        internal static string Workspaces_Save_SelectTabPrompt_Title => ResourceManager.GetString(nameof(Workspaces_Save_SelectTabPrompt_Title), resourceCulture);

    }
#pragma warning restore CS1591
}

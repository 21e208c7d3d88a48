using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dravinor.OpenAi.Api;
using JalbeRia.Properties;

namespace JalbeRia
{
    /// <summary>
    /// The main window's part of the prompt library: Tools > Prompt Library, and the prompts that the library hands
    /// back.
    /// </summary>
    public partial class DialogMain
    {
        private DialogPromptLibrary _promptLibrary;

        private void OnPromptLibraryMenuItemClick(object sender, EventArgs e)
        {
            ShowPromptLibrary();
        }

        /// <summary>
        /// Status bar > Select custom system prompt: the prompt loaded in the library becomes the system prompt.
        /// </summary>
        private void OnStatusSystemPromptSelectClick(object sender, EventArgs e)
        {
            DialogPromptLibrary library = ShowPromptLibrary();
            if (library != null)
            {
                library.CustomPromptFileSelector = path => SaveSystemMessage(new AiSystemMessage(AiSystemMessageOptions.Custom, path));
            }
        }

        /// <summary>
        /// Opens the prompt library, or activates the one already open; null when it fails to open.
        /// </summary>
        private DialogPromptLibrary ShowPromptLibrary()
        {
            try
            {
                // One library window at a time, beside the main window.
                if (_promptLibrary == null || _promptLibrary.IsDisposed)
                {
                    _promptLibrary = new DialogPromptLibrary
                    {
                        MainAppWindow = this,
                        DisplayFontSize = AppHelpers.GetRegistryFontSize()
                    };
                    _promptLibrary.Show(this);
                }
                else
                {
                    _promptLibrary.Activate();
                }

                return _promptLibrary;
            }
            catch (Exception ex)
            {
                AppExceptionHandler.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Shows the prompt's text (without the shortcut kept in its file) in the selected tab, in a text box of its own.
        /// </summary>
        public Task LoadPrompt(string promptPath)
        {
            PredefinedPrompt prompt = new PredefinedPromptReaderWriter().ReadFromFile(promptPath);
            if (prompt == null)
            {
                MessageBox.Show(Resources.PromptSelector_Message_PromptNotFound, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Task.CompletedTask;
            }

            TabPage tabPage = ctlTabs.SelectedTabPage;
            TextBox txtPrompt = tabPage.Controls.OfType<TextBox>().FirstOrDefault();
            if (txtPrompt == null)
            {
                txtPrompt = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
                tabPage.Controls.Add(txtPrompt);
            }

            txtPrompt.Text = prompt.Text;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks the companion program to insert the prompt where the user is typing.
        /// </summary>
        public void InsertPromptViaCompanion(string promptPath)
        {
            CompanionAppHelpers.RequestCompanionToInsertPrompt(promptPath);
        }
    }
}

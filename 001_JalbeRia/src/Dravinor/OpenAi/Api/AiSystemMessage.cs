namespace Dravinor.OpenAi.Api
{
    /// <summary>
    /// The system prompt setting: the default prompt, none, or a custom prompt kept in a file.
    /// </summary>
    public class AiSystemMessage
    {
        public AiSystemMessage(AiSystemMessageOptions type, string? customPromptFilePath)
        {
            Type = type;
            CustomPromptFilePath = customPromptFilePath;
        }

        public AiSystemMessageOptions Type { get; }

        /// <summary>
        /// The file of the custom system prompt; used only when Type is Custom.
        /// </summary>
        public string? CustomPromptFilePath { get; }
    }
}

namespace Dravinor.OpenAi.Api
{
    /// <summary>
    /// Which system prompt goes with a request to the AI model.
    /// </summary>
    public enum AiSystemMessageOptions
    {
        /// <summary>The program's default system prompt.</summary>
        Default,

        /// <summary>No system prompt.</summary>
        Off,

        /// <summary>The system prompt read from a prompt file.</summary>
        Custom
    }
}

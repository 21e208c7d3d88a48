namespace JalbeRia
{
    /// <summary>
    /// A named set of the AI request settings. A null setting is set automatically.
    /// </summary>
    public class AiSettingProfile
    {
        public string Name { get; set; }

        /// <summary>
        /// The model; blank for the default model.
        /// </summary>
        public string Model { get; set; }

        public double? Temperature { get; set; }

        public double? FrequencyPenalty { get; set; }

        public double? PresencePenalty { get; set; }

        public double? TopP { get; set; }

        public int? MaxTokens { get; set; }

        public AiReasoningEffort? ReasoningEffort { get; set; }
    }

    public enum AiReasoningEffort
    {
        Low,
        Medium,
        High
    }
}

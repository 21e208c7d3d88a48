using System.Collections.Generic;

namespace JalbeRia
{
	/// <summary>
	/// Settings of a favorite prompt that are not kept in its file.
	/// </summary>
	public class PromptAuxInformation
	{
		public bool ShowOnPromptButtonList { get; set; }

		public bool ShowOnQuickRunMenu { get; set; }
	}

	/// <summary>
	/// Keeps the favorite settings of the prompts, by prompt object, so they follow a prompt that
	/// is renamed or moved.
	/// </summary>
	public class PromptAuxInformationTracker
	{
		private readonly Dictionary<PredefinedPrompt, PromptAuxInformation> _auxInformation = new Dictionary<PredefinedPrompt, PromptAuxInformation>();

		public void UpdateFavoriteProperties(PredefinedPrompt prompt, bool showOnPromptButtonList, bool showOnQuickRunMenu)
		{
			_auxInformation[prompt] = new PromptAuxInformation
			{
				ShowOnPromptButtonList = showOnPromptButtonList,
				ShowOnQuickRunMenu = showOnQuickRunMenu
			};
		}

		/// <summary>
		/// Returns null when the prompt has no recorded settings.
		/// </summary>
		public PromptAuxInformation GetAuxInformation(PredefinedPrompt prompt)
		{
			_auxInformation.TryGetValue(prompt, out PromptAuxInformation result);
			return result;
		}
	}
}

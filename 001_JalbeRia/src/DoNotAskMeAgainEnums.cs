using System;

namespace JalbeRia
{
	public enum DoNotAskMeAgainButtonSet
	{
		Ok,
		OkCancel,
		YesNo,
		YesNoCancel
	}

	public enum DoNotAskMeAgainDefaultButton
	{
		Yes,
		No,
		Ok,
		Cancel
	}

	[Flags]
	public enum DoNotAskMeAgainOptions
	{
		None = 0,
		DoNotAcceptSilentYes = 1,
		DoNotAcceptSilentNo = 2
	}

	/// <summary>
	/// The answer kept in the registry. Ask is 0, which is what a missing value reads as.
	/// </summary>
	public enum DoNotAskMeAgainDialogResult
	{
		Ask = 0,
		AskDefaultYes = 1,
		AskDefaultNo = 2,
		SilentYes = 3,
		SilentNo = 4
	}
}

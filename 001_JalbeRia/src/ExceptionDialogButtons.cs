namespace JalbeRia
{
	/// <summary>
	/// The buttons that ExceptionDialog shows.
	/// </summary>
	public enum ExceptionDialogButtons
	{
		OK,
		AbortIgnore
	}
}

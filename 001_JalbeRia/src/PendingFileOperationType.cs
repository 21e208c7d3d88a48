namespace JalbeRia
{
	/// <summary>
	/// A file operation waiting to be carried out.
	/// </summary>
	public enum PendingFileOperationType
	{
		None
	}
}

namespace JalbeRia.Resx
{
	/// <summary>
	/// Helpers for the program's resources. The files import this namespace but call none of them.
	/// </summary>
	public static class ResxHelpers
	{
	}
}

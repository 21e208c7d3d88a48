namespace JaldeNia.ExceptionExtension
{
	/// <summary>
	/// Extension methods for exceptions. The files import this namespace but call none of them.
	/// </summary>
	public static class ExceptionExtensions
	{
	}
}

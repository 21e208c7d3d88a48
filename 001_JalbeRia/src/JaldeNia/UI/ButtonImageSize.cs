namespace JaldeNia.UI
{
	/// <summary>
	/// The sizes, in pixels, of the square images on buttons and in trees.
	/// </summary>
	public enum ButtonImageSize
	{
		Size16,
		Size20,
		Size24,
		Size32,
		Size48
	}
}

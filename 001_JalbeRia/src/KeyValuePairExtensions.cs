namespace System.Collections.Generic
{
	/// <summary>
	/// Lets a foreach deconstruct a KeyValuePair into its key and value, as newer .NET does and
	/// .NET Framework 4.8 does not.
	/// </summary>
	internal static class KeyValuePairExtensions
	{
		public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
		{
			key = pair.Key;
			value = pair.Value;
		}
	}
}

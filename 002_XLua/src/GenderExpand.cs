/// <summary>
/// Holder of the GenderExpand.* types the callers name; only these nested types are used.
/// </summary>
public class GenderExpand
{
	/// <summary>
	/// Values of GenderExpand.GenderType as SingleItemData.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public static class GenderType
	{
		public const int Boy = 0;
	}
}

namespace GenderExpand
{
	/// <summary>
	/// Values of GenderExpand.GenderType as SingleItemData.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum GenderType
	{
		Boy
	}
}

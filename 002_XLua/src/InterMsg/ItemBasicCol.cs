namespace InterMsg
{
	/// <summary>
	/// Values of InterMsg.ItemBasicCol as QuickHPButton.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ItemBasicCol
	{
		VALUE,
		CD
	}
}

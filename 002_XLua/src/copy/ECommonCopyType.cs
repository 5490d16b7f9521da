namespace copy
{
	/// <summary>
	/// Values of copy.ECommonCopyType as PalacePanelData.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ECommonCopyType
	{
		COMMON_TOWER
	}
}

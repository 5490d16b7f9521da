namespace shopsystem
{
	/// <summary>
	/// Values of shopsystem.ePShopState as SuiShenShopItemView.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum ePShopState
	{
		CAN_BUY,
		HAS_BUY
	}
}

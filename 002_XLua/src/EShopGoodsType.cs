namespace ShopSystem
{
	/// <summary>
	/// Values of ShopSystem.EShopGoodsType as InterClient.SendReceive.cs and its neighbours use them; callers
	/// cast them to and from int. They are GetAppearanceID keys, as Global.cs reads the head frame
	/// at 2000, the chat bubble at 2100 and the head icon at 2200.
	/// </summary>
	public enum EShopGoodsType
	{
		HeadFrame = 2000,
		Headicon = 2200,
		ChatFrame = 2100
	}
}

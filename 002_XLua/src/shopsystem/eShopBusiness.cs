namespace shopsystem
{
	/// <summary>
	/// Message ids of the shop script system. CS_BUY_ITEM carries a c_s_pShop_buy, which the card
	/// shop sends as 202.
	/// </summary>
	public enum eShopBusiness
	{
		CS_BUY_ITEM = 202
	}
}

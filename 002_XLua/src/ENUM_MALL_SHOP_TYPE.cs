/// <summary>
/// Values of ENUM_MALL_SHOP_TYPE as RedPacketRecordItemView.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum ENUM_MALL_SHOP_TYPE
{
	Player,
	WorldMap,
	Map,
	System_Map,
	Country,
	FirstCharge
}

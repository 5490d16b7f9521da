/// <summary>
/// Values of MoneyType as BorderFightPanelView.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum MoneyType
{
	MT_YUANBAO,
	YinLiang,
	YuanBao,
	MT_GOLD,
	MT_Red_Packet_Coins
}

/// <summary>
/// Values of MonthCardProto as VipPayPanelView.cs and its neighbours use them; callers cast them to
/// and from int. They are the "MonthCard" talk ids ForeverVipPanelView.cs sends: 200 the card data
/// request with no body, 101 the C_S_RecReward claim.
/// </summary>
public enum MonthCardProto
{
	s_c_openpanel = 200,
	c_s_recreward = 101
}

/// <summary>
/// Values of MonthCardProto as VipPayPanelView.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum MonthCardProto
{
	s_c_openpanel,
	c_s_recreward
}

/// <summary>
/// Values of eSysOpenID as BossAttertionNoticeTipData.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eSysOpenID
{
	RechargePanel
}

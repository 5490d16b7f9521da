/// <summary>
/// Screen a shared item cell is shown on (UtilItemParam.UIType). 0 is the unset default of that
/// field, meaning an ordinary item, so the named screens start at 1; beyond that nothing gives the
/// numbers and members keep the order PubItemInitLogic first names them in.
/// </summary>
public enum UtilPubItemUIType
{
	FourSysEqpStr = 1,
	FourSysSuit,
	FazhenSystem,
	TraceSystem,
	Cloak,
	Jade,
	FourSysWear,
	FourSysEqpBag,
	HorseSystem
}

/// <summary>
/// Why a bag or depot slot is locked; None is an open slot. Members keep the order of the ShowLock
/// switches.
/// </summary>
public enum UtilBagLockType
{
	None,
	Level,
	VipLevel,
	Buy,
	DepotVipLevel,
	DepotBuy
}

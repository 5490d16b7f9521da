/// <summary>
/// Values of ENUM_PACKET_TYPE as MainPanelIconNotify.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum ENUM_PACKET_TYPE
{
	SELF,
	WORLD,
	ACTIVITY,
	SYSTEM,
	COUNTRY
}

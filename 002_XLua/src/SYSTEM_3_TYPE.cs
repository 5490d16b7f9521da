/// <summary>
/// Values of SYSTEM_3_TYPE as RedPacketRecordPanelView.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum SYSTEM_3_TYPE
{
	SEND_RED_PACKET_3
}

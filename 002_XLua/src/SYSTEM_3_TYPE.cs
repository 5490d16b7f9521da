/// <summary>
/// Values of SYSTEM_3_TYPE as RedPacketRecordPanelView.cs and its neighbours use them. Members
/// whose names end in a number have that number.
/// </summary>
public enum SYSTEM_3_TYPE
{
	SEND_RED_PACKET_3 = 3
}

/// <summary>
/// Values of ENUM_SEND_RED_PACKET_EVENT as RedPacketRecordPanelView.cs and its neighbours use them;
/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
/// order they are first met in.
/// </summary>
public enum ENUM_SEND_RED_PACKET_EVENT
{
	GET_TARGET_PLAYER_RED_PACKET_INFO,
	GET_MONEY_REFRESH
}

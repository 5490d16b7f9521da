/// <summary>
/// Values of WINDOW_SERVER_MSG_DEF as MainPanelIconNotify.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum WINDOW_SERVER_MSG_DEF
{
	S2C_RED_PACKET_HAVE_RESP,
	C2S_CHECK_OFFLINE_MINUTES_REQ,
	C2S_DOMAIN_WAR_PANEL_INFO
}

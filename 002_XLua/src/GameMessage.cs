/// <summary>
/// Ids GameYimManager.cs passes through MsgDispatch as GameMessage: the LocalMsgType ids that
/// VoiceController listens on (SEND_VOIDE_MAG_TO_SERVER, RECV_YM_MESSAGE, DOWN_VOIDE_FINIDH).
/// </summary>
public enum GameMessage
{
	GM_YM_FINSIH_SPEACH = 100303,
	GM_YM_RECV_MSG = 100300,
	GM_YM_DOWN_VOIDE_FINIDH = 100304
}

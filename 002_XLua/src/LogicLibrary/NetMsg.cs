/// <summary>
/// Ids of network-side messages passed through MsgDispatch. MSG_RESET_GAMEDATA is 100033 and
/// MSG_LOAD_COMPLETELY 100002, the reset and load-done ids of LocalMsgType that the same handlers
/// listen on. MSG_S_C_NPCProtoTalk is 703, InterProtocol.S_C_NPCProtoTalk, the id InterClient
/// dispatches the NPC dialog under. MSG_S_C_NpcTalk is the common Lua reply 219, MSG_PLAY_VOICE
/// and MSG_NPCTALK_CLOSE the NPC voice's LocalMsgType PLAY_NPC_SOUND and STOP_NPC_SOUND that
/// AudioManager hears. Nothing gives the others; they keep the order they are first met in, numbered upward
/// from 2101000, above every id in use; no file sends or hears them under another number.
/// </summary>
public static class NetMsg
{
	public const int MSG_S_C_NPCProtoTalk = 703;
	public const int MSG_S_C_NpcTalk = 219;
	public const int MSG_RESET_GAMEDATA = 100033;
	public const int MSG_LOAD_COMPLETELY = 100002;
	public const int MSG_RESET_INPUTJOYSTICK = 2101012;
	public const int MSG_PLAY_VOICE = 100256;
	public const int MSG_NPCTALK_CLOSE = 100257;

	/// <summary>
	/// Link-state message ids SittingData passes through MsgDispatch. Nothing gives the numbers;
	/// they keep the order they are first met in, numbered upward from 2101000.
	/// </summary>
	public enum MsgTypeCode
	{
		MSG_S2C_BUFF_STATUS = 2101000,
		MSG_S2C_TICKOUT = 2101001,
		MSG_S2C_CONNECT_CLOSE = 2101002,
		MSG_S2C_DISCONNECT = 2101003,
		MSG_S2C_JUHUA_CMD = 2101004
	}
}

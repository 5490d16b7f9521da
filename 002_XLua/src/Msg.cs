/// <summary>
/// Ids passed through MsgDispatch as Msg. MsgID_Common_LuaMessage is 219, the Lua-module id its
/// handler listens on elsewhere. MsgID_ResInfoPlayer is 118 and MsgID_NotifyPlayerSystemInfo 221,
/// InterProtocol.cResInfoPlayer and cNotifyPlayerSystemInfo, the ids InterClient dispatches those
/// replies under (and other player-info listeners hear 118).
/// </summary>
public static class Msg
{
	public const int MsgID_ResInfoPlayer = 118;
	public const int MsgID_NotifyPlayerSystemInfo = 221;
	public const int MsgID_Common_LuaMessage = 219;

	/// <summary>
	/// Ids InterClient passes to dispatchMsg (and so through MsgDispatch) after reading a server
	/// packet. A packet's handler dispatches under the packet's own InterProtocol number, which the
	/// listeners hear (200 the VIP change, 206, 208, the mail replies 1003 to 1012, 199 the
	/// auto-fight state, 812 the guild level).
	/// </summary>
	public enum MSGID
	{
		MCS_BUFF_LIST = 120,
		BATTLE_TAP_PAUSE_STATE = 199,
		MCS_MAIL_CHANG_ID = 1012,
		MMSG_VIP_UP = 200,
		MMSG_GUILD_LEVEL_CHANGED = 812,
		MCS_EVERYDAY_UPDATE_SHOWUP = 206,
		MMSG_UPDATE_MAIN_PLAYER_POSITION_ROT = 208,
		MCS_GET_NEW_MAIL = 1001,
		MCS_DELETE = 1003,
		MCS_CLIENT_MES = 1005,
		MCS_SINGLE_TITLE = 1007,
		MCS_SINGLE_MAIL = 1009,
		MCS_GET_ITEM = 1011,
		MSG_UPDATE_CONTAINER_NAME = 1093
	}
}

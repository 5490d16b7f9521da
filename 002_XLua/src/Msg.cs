/// <summary>
/// Ids passed through MsgDispatch as Msg. MsgID_Common_LuaMessage is 219, the Lua-module id its
/// handler listens on elsewhere. Nothing gives the others; they keep the order they are first met
/// in, numbered upward from 2709000, above every id in use, so they cannot collide with another
/// message.
/// </summary>
public static class Msg
{
	public const int MsgID_ResInfoPlayer = 2709000;
	public const int MsgID_NotifyPlayerSystemInfo = 2709001;
	public const int MsgID_Common_LuaMessage = 219;

	/// <summary>
	/// Ids InterClient passes to dispatchMsg (and so through MsgDispatch) after reading a server
	/// packet. Nothing gives the numbers; they keep the order InterClient first sends them in,
	/// numbered upward from 2709100, above every id in use.
	/// </summary>
	public enum MSGID
	{
		MCS_BUFF_LIST = 2709100,
		BATTLE_TAP_PAUSE_STATE = 2709101,
		MCS_MAIL_CHANG_ID = 2709102,
		MMSG_VIP_UP = 2709103,
		MMSG_GUILD_LEVEL_CHANGED = 2709104,
		MCS_EVERYDAY_UPDATE_SHOWUP = 2709105,
		MMSG_UPDATE_MAIN_PLAYER_POSITION_ROT = 2709106,
		MCS_GET_NEW_MAIL = 2709107,
		MCS_DELETE = 2709108,
		MCS_CLIENT_MES = 2709109,
		MCS_SINGLE_TITLE = 2709110,
		MCS_SINGLE_MAIL = 2709111,
		MCS_GET_ITEM = 2709112,
		MSG_UPDATE_CONTAINER_NAME = 2709113
	}
}

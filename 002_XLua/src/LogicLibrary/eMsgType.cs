/// <summary>
/// Ids ZaiXianJiangLiLogic.cs passes through MsgDispatch as eMsgType. Members whose handler another
/// listener registers under a literal id have that id (MSG_COMMON_RECEIVE_LUA_MSG 219,
/// MSG_DIS_CONNECT_SERVER 1000001). Where nothing gives a number, members keep the order they are
/// first met in, numbered upward from 2800000, above every id in use; no file sends or hears
/// them under another number.
/// MSG_CREATE_DAOJU is 100017: sent with a UtilItemParam, like every literal sender of 100017.
/// </summary>
public enum eMsgType
{
	MSG_COMMON_RECEIVE_LUA_MSG = 219,
	MSG_SHOW_HIDE_ICON = 2800000,
	MSG_CLOSE_FULI_SYS_BUTTON = 2800001,
	MSG_DIS_CONNECT_SERVER = 1000001,
	MSG_FEMALE_SWITCH_LINE_BEGIN = 2800002,
	MSG_MALE_SWITCH_LINE_BEGIN = 2800003,
	MSG_START_CHANGE_ROLE = 2800004,
	MSG_CLOSE_OTHER_WINDOW = 2800005,
	MSG_CREATE_DAOJU = 100017,
	InterMsg_IS_ChangeBagItemNum = 2800007,
	MSG_FEMALE_GAME_OBJ_INIT_FINISH = 2800008,
	MSG_OPEN_LOGINPANEL = 100057,
	MSG_FIRSTANIAMTION = 2800010,
	MSG_ShowLoading = 2800011,
	MSG_DO_LOGIN = 100133
}

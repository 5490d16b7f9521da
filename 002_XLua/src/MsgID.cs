/// <summary>
/// Ids of messages passed through MsgDispatch; they share one int space with the literal ids and
/// LocalMsgType. Where a listener or sender elsewhere uses the same handler or payload with a
/// literal id, the member has that id (several names can share one). The rest are not given by
/// any caller; they are numbered in the order they are first met, upward from 2000000, above
/// every id in use; no file sends or hears them under another number.
/// </summary>
public static class MsgID
{
	public const int MsgIDHandleLansSkillChange = 172;
	public const int MsgIDTeamInfoChanged = 2000001;
	public const int MsgIDSelEntity = 2000002;
	public const int NOTIFY_ATTACK_MODE = 134;
	public const int NOTIFY_SKILL_Start = 2000004;
	public const int NOTIFY_ActiveWork_END = 2000005;
	public const int MaintenanceNotice = 2000006;
	public const int NOTIFY_Grassroots_MicTip = 2000007;
	public const int CommonLuaMsgRelation = 2000008;
	public const int MSG_REQUEST_RED_POINT_RESULT = 2000009;
	public const int Msg_EquipListUpdate_update = 2000010;

	// Lua module messages (listeners named CommonLuaMsg use 219).
	public const int CommonLuaMsg = 219;
	public const int EPID_LuaMsg = 219;
	public const int MSG_Tip_Lua = 219;

	public const int MsgIDBackHandle = 17;
	public const int RES_GET_CHART_INFO = 161;
	public const int EPID_GameMoneyChange = 175;
	public const int NOTIFY_LEVEL_CHANGE = 179;
	public const int s_Notify_chname = 132;
	public const int NOTIFY_VIP_CHANGE = 200;
	public const int LUA_RES_CHART_PLAYER_FACADE = 212;
	public const int MsgIDResUpdateEscortCarInfo = 229;
	public const int eGroupLeaveQuest = 891;
	public const int eInterAllJoinGroupInfo = 922;

	// Client events, as in LocalMsgType.
	public const int UtilItem_SetItem = 100017;
	public const int MsgIDBackMain = 100033;
	public const int MsgIDBackLogin = 100074;
	public const int MsgIDBackSelRole = 100075;
	public const int MsgBox_TipsPanel = 100095;
	public const int OpenTipPanel = 100095;
	public const int EPID_CommTipPanel = 100095;
	public const int MSG_OpenNormalUI_CommTitle = 100095;
	public const int ReloadRedPoint = 100121;
	public const int NOTIFY_REDPONITTIPS = 100121;
	public const int InGameOver = 100173;
	public const int eShowPubBgPrefab = 100202;
	public const int EPID_LoadPubBgPrefab = 100202;
	public const int EPID_PreviewGetItemModel = 100203;

	// Link-level events.
	public const int MSG_DisConnect = 1000001;
	public const int PLAYERSUC_LIST_ITEM_CHANGE_MSG = 1000003;
}

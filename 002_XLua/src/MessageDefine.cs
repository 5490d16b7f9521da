/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as MessageDefine. Each member has the number
/// its senders use: the LocalMsgType id of the same message (MSG_LOADCHAR is SELECTCHARACTERPANEL
/// 100059, MSG_OPENLOGINPANEL is LOGINPANEL 100057, ...), a literal id (MSG_CREATENPCTALK 704,
/// MSG_CONNECT_AGAIN 100232 from AFSocket) or, for MSG_TIPSVIP_OPEN, 100095: sent with a TipParam,
/// like every literal sender of 100095. MSG_ADDVCOIN has no sender in any file and keeps a number
/// of its own, 2002014, above every id in use.
/// </summary>
public static class MessageDefine
{
	public const int MSG_LOADCHAR = 100059;
	public const int MSG_LOADNONETWORK = 100088;
	public const int MSG_CLOSENEWPLAYERTIP = 100094;
	public const int MSG_OPENREVIVALPANEL = 100086;
	public const int MSG_CLOSEREVIVALPANEL = 100087;
	public const int MSG_ADDFRIEND = 100023;
	public const int MSG_SHOWINVITETEAM = 100019;
	public const int MSG_ADDACTIVITYTIPS = 100046;
	public const int MSG_ADDACTIVATETIPS = 100044;
	public const int MSG_ADDEQUIPTIPS = 100050;
	public const int MSG_ADDTASKTIPS = 100052;
	public const int MSG_ADDCHANGEITEM = 100048;
	public const int MSG_OPEN_CZJL = 100104;
	public const int MSG_ADDROTARY = 100034;
	public const int MSG_ADDVCOIN = 2002014;
	public const int MSG_OPENOTHERPLAYERPanel = 100036;
	public const int MSG_OPENBGPANEL = 100069;
	public const int MSG_OPENLOGINPANEL = 100057;
	public const int MSG_BACKLOGIN = 100074;
	public const int MSG_BACKSELECTCHAR = 100075;
	public const int MSG_CHANGEMAP = 100076;
	public const int MSG_ADDCONNECTAGAINTIPS = 100092;
	public const int MSG_TAB_TARGET = 100105;
	public const int OnShowNewFunctionSpecial = 100106;
	public const int MSG_DISCONNECTNET = 100129;
	public const int MSG_UI_ENTERGAME = 100130;
	public const int MSG_UNUSUALTIP = 100134;
	public const int MSG_CREATEITEM = 100017;
	public const int MSG_CREATEFLYSHOOEBUTTON = 100025;
	public const int MSG_CREATEBUYVIP = 100027;
	public const int MSG_CREATENPCTALK = 704;
	public const int MSG_GAMECAMERA_SHOW = 100155;
	public const int MSG_BUYSELLITEM_WINDOW = 100137;
	public const int MSG_BUYSELLITEM_KEYBOARD = 100114;
	public const int MSG_SETUISIZE = 100013;
	public const int MSG_RENAMEPERSON = 100174;
	public const int MSG_ZHIYIN = 100175;
	public const int MSG_SHOW_PUB_BGPREFAB = 100202;
	public const int MSG_SHOW_ANCHOR_PUB_BGPREFAB = 100205;
	public const int MSG_CONNECT_AGAIN = 100232;
	public const int MSG_ASSETBUNDLE_UPDATECHECK = 100239;
	public const int MSG_ASSET_UPDATE_FAILED = 100244;
	public const int MSG_BARRAGETIPS = 100251;
	public const int MSG_PLAYENDMUSIC = 100301;
	public const int MSG_TIPSVIP_OPEN = 100095;

	/// <summary>
	/// Lua message ids of the bullet-comment (DanMu) module; only the send request is named.
	/// </summary>
	public enum ID
	{
		DanMu_cSendMsg
	}

	/// <summary>
	/// Keys of InterClient.BigNewStateDic; only BigNew is named.
	/// </summary>
	public enum InteractTaskId
	{
		BigNew
	}
}

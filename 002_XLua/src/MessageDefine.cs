/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as MessageDefine. Members whose handler another
/// listener registers under a literal id have that id (MSG_CREATENPCTALK 704,
/// MSG_ASSETBUNDLE_UPDATECHECK 100239). Where nothing gives a number, members keep the order they
/// are first met in, numbered upward from 2002000, above every id in use, so they cannot collide
/// with another message. MSG_TIPSVIP_OPEN is 100095: sent with a TipParam, like every literal
/// sender of 100095.
/// </summary>
public static class MessageDefine
{
	public const int MSG_LOADCHAR = 2002000;
	public const int MSG_LOADNONETWORK = 2002001;
	public const int MSG_CLOSENEWPLAYERTIP = 2002002;
	public const int MSG_OPENREVIVALPANEL = 2002003;
	public const int MSG_CLOSEREVIVALPANEL = 2002004;
	public const int MSG_ADDFRIEND = 2002005;
	public const int MSG_SHOWINVITETEAM = 2002006;
	public const int MSG_ADDACTIVITYTIPS = 2002007;
	public const int MSG_ADDACTIVATETIPS = 2002008;
	public const int MSG_ADDEQUIPTIPS = 2002009;
	public const int MSG_ADDTASKTIPS = 2002010;
	public const int MSG_ADDCHANGEITEM = 2002011;
	public const int MSG_OPEN_CZJL = 2002012;
	public const int MSG_ADDROTARY = 2002013;
	public const int MSG_ADDVCOIN = 2002014;
	public const int MSG_OPENOTHERPLAYERPanel = 2002015;
	public const int MSG_OPENBGPANEL = 2002016;
	public const int MSG_OPENLOGINPANEL = 2002017;
	public const int MSG_BACKLOGIN = 2002018;
	public const int MSG_BACKSELECTCHAR = 2002019;
	public const int MSG_CHANGEMAP = 2002020;
	public const int MSG_ADDCONNECTAGAINTIPS = 2002021;
	public const int MSG_TAB_TARGET = 2002022;
	public const int OnShowNewFunctionSpecial = 2002023;
	public const int MSG_DISCONNECTNET = 2002024;
	public const int MSG_UI_ENTERGAME = 2002025;
	public const int MSG_UNUSUALTIP = 2002026;
	public const int MSG_CREATEITEM = 2002027;
	public const int MSG_CREATEFLYSHOOEBUTTON = 2002028;
	public const int MSG_CREATEBUYVIP = 2002029;
	public const int MSG_CREATENPCTALK = 704;
	public const int MSG_GAMECAMERA_SHOW = 2002030;
	public const int MSG_BUYSELLITEM_WINDOW = 2002031;
	public const int MSG_BUYSELLITEM_KEYBOARD = 2002032;
	public const int MSG_SETUISIZE = 2002033;
	public const int MSG_RENAMEPERSON = 2002034;
	public const int MSG_ZHIYIN = 2002035;
	public const int MSG_SHOW_PUB_BGPREFAB = 2002036;
	public const int MSG_SHOW_ANCHOR_PUB_BGPREFAB = 2002037;
	public const int MSG_CONNECT_AGAIN = 2002038;
	public const int MSG_ASSETBUNDLE_UPDATECHECK = 100239;
	public const int MSG_ASSET_UPDATE_FAILED = 2002039;
	public const int MSG_BARRAGETIPS = 2002040;
	public const int MSG_PLAYENDMUSIC = 2002041;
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

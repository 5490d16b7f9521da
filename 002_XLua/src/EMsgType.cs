/// <summary>
/// Ids of the login flow's messages on AllaNor.MsgDispatch (LoginController). Each is the number
/// under which the same message travels elsewhere: the server's message number that InterClient
/// dispatches, or the LocalMsgType / AFSocket id of the client event.
/// </summary>
public enum EMsgType
{
    /// <summary>LocalMsgType.SELECTCHARACTERPANEL: no role yet, the role panel opens (UIMsgReceive.loadChar).</summary>
    EMSG_SETMAPTARGET_OK = 100059,
    /// <summary>No file holds another side of it; a number of its own, below every id in use.</summary>
    EMSG_CONNECT_GAMESERVER_FAILED = -2,

    /// <summary>Server message 2: the login result code (100 ok, 101..106 failures).</summary>
    EMSG_LOGIN_STATUS = 2,
    /// <summary>Server message 4: the character list; param is the character count.</summary>
    EMSG_LIST_CHARACTER = 4,
    /// <summary>Server message 10: the enter-game result code (100 or 106 ok).</summary>
    EMSG_ENTER_GAME = 10,

    /// <summary>LocalMsgType.USERENTERGAME.</summary>
    EMSG_REQ_USER_ENTERGAME = 100000,
    /// <summary>LocalMsgType.ENTERGAME: resources are loaded (NetLoaderMaster), the enter request goes out.</summary>
    EMSG_REQ_USER_ENTERGAME_OK = 100001,
    /// <summary>LocalMsgType.UPDATE_PROGRESS_TEXT.</summary>
    EMSG_UPDATE_PROGRESSTEXT = 100029,
    /// <summary>LocalMsgType.UPDATE_PROGRESS.</summary>
    EMSG_UPDATE_PROGRESS = 100032,
    /// <summary>LocalMsgType.LOGINPANEL: the login flow starts (again).</summary>
    EMSG_GAMELOGIN = 100057,
    /// <summary>LocalMsgType.BACKLOGIN: back to the login screen.</summary>
    EMSG_NGUIBACK = 100074,
    /// <summary>The shared confirm tip, filled from a TipParam (CommTipData).</summary>
    EMSG_SHOW_TIPS = 100095,
    /// <summary>LocalMsgType.CONNECTSERVER.</summary>
    EMSG_START_CONNECT_GAMESERVER = 100128,
    /// <summary>LocalMsgType.DISCONNECT: the connect failed; param is the error code.</summary>
    EMSG_CONNECTGSERROR = 100129,
    /// <summary>LocalMsgType.OPENMAINBULLENTIN.</summary>
    EMSG_OPEN_NOTICE_BULLENTIN = 100131,
    /// <summary>LocalMsgType.CHAGESERVER: param is the server to log in to.</summary>
    EMSG_START_LOGIN_GAMESERVER = 100133,
    /// <summary>LocalMsgType.UNUSUALTIPS.</summary>
    EMSG_UNUSUAL_OPTIONS = 100134,
    /// <summary>LocalMsgType.SHOWBG.</summary>
    EMSG_BACK_SET_STATIC_BG = 100135,
    /// <summary>LocalMsgType.HIDEBG.</summary>
    EMSG_BACK_UNSET_STATIC_BG = 100136,
    /// <summary>LocalMsgType.PLAY_MOVIE_OVER.</summary>
    EMSG_PLAY_MOVIE_OVER = 100163,
    /// <summary>LocalMsgType.PLAY_GAME_MOVIE.</summary>
    EMSG_PLAY_GAME_MOVIE = 100168,
    /// <summary>LocalMsgType.HIDE_PROGRESS.</summary>
    EMSG_HIDE_PROGRESS = 100170,
    /// <summary>LocalMsgType.ENTER_GAME_OVER: entering the game has finished.</summary>
    EMSG_NEWLOGIN_PROCESSENTERGAME = 100173,
    /// <summary>LocalMsgType.END_MAP_LOADING: the loading screen is done.</summary>
    EMSG_LOADING_PROGRESS_OVER = 100184,
    /// <summary>LocalMsgType.UPDATE_CHECK_COMPLETE.</summary>
    EMSG_CHECK_UPDATE_COMPLETE = 100239,
    /// <summary>AFSocket's connect result (1000001): 0 connected, else an error code.</summary>
    EMSG_CONNECT = 1000001,
}

/*
 * Drives the client from the login screen into the game, with handlers registered on the message
 * dispatcher carrying each step. The steps run from opening the socket and authenticating, through
 * listing characters, to entering the game and reporting the result. A typical pass runs
 * connectServer, Process_CONNECT, Connect, then LoginVerifyCompleted where needed, then
 * checkLogin, ListCharacter, Process_LIST_CHARACTER, userEntergame, processEnterOK and
 * Process_ENTER_GAME. Network steps schedule connectTimeout eight seconds ahead and the reply
 * handlers cancel it, so a missing reply returns the player to the login state. Static fields
 * carry cross-server state from one login to the next, while the rest of the class manages the
 * login background, its optional animated effect, the progress panel and the notice bulletin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using static GarteRel.StaticData;
using System;
using LitJson;
using AllaNor;

/// <summary>
/// Listeners exist only while the component is enabled, so login messages reach this class only
/// between OnEnable and OnDisable.
/// </summary>
public class LoginController : MonoBehaviour 
{
	/// <summary>
	/// Character name to enter directly on the next ListCharacter; userEntergame sets it when the
	/// chosen character sits on another server, and ListCharacter clears it to empty once used.
	/// </summary>
	public static string crossPlayName;
	/// <summary>
	/// Server id that Connect applies to DisplayMap.mServerId on the next connection; nonzero only
	/// between a cross-server redirect in userEntergame and the following Connect, which resets it
	/// to 0.
	/// </summary>
	public static int crossPlayiMasterCrossServerID;
	public GameObject QQButton;
	public GameObject WeiChatButton;
	public GameObject mBg;
	public UITexture StaticBG;
	/// <summary>
	/// Object found by name in Awake that hosts the AFSocket and InterClient components rebuilt by
	/// every connectServer call; static, so all instances share it.
	/// </summary>
	public static GameObject mRecieve;
    public GameObject loginEffect_go;
    private GameObject loginEffect;
    /// <summary>
    /// Parent objects created for the effect's animal models; destroying a parent also destroys the
    /// model placed under it.
    /// </summary>
    private List<GameObject> animalList = new List<GameObject>();
    /// <summary>
    /// Handles of the WaitForPlayAnim loops, kept so PlayLoginEffect(false) can stop them.
    /// </summary>
    private List<Coroutine> coroutineList = new List<Coroutine>();
    
    /// <summary>
    /// Read by index alongside Global.mInterClient.mCharList; Process_LIST_CHARACTER takes element
    /// 0 of both as the same character, so both lists need the same order.
    /// </summary>
    public static List<long> ullRoleIDList = new List<long>();
    /// <summary>
    /// Set by Connect: 0 for a normal connection or when no lastserver_id is saved, 1 for a
    /// cross-server connection to a server other than the saved one, 2 when the cross-server id
    /// equals the saved id.
    /// </summary>
    public static int serverType = -1;
    /// <summary>
    /// Candidates for the random background picked by ShowStaticBG(1).
    /// </summary>
    public static string[] bgNames = new string[] { "bg_01", "bg_02", "bg_03", "bg_04" };
    /// <summary>
    /// Raised when the player accepts the create-limit tip and is sent on to the recommended
    /// server.
    /// </summary>
    public static bool limitCreateCharAutoEnter = false;
    /// <summary>
    /// Becomes true only in OnUpdateCheckComplete; until then PlayLoginEffect(true) does nothing.
    /// </summary>
    private bool isCheckUpdate = false;
    /// <summary>
    /// True from the moment an effect load is requested until PlayLoginEffect(false) tears it down;
    /// it keeps the effect from being loaded twice.
    /// </summary>
    private bool isPlayLoginEffect = false;
    public ProgressUIPanel progressUIPanel;
    /// <summary>
    /// Character picked by userEntergame and used later by processEnterOK; the auto-login and
    /// cross-server paths reuse these values from an earlier pass.
    /// </summary>
    private string mCharacterName;
    private long mCharacterUid;

	/// <summary>
	/// Registers the handler for each login step and only then sends EMSG_GAMELOGIN; connectTimeout
	/// sends the same message again after a timeout.
	/// </summary>
	void OnEnable()
	{
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_LOGIN_STATUS, new Action<object>(checkLogin));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_LIST_CHARACTER, new Action<object>(Process_LIST_CHARACTER));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_CONNECT, new Action<object>(Process_CONNECT));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_ENTER_GAME, new Action<object>(Process_ENTER_GAME));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_PLAY_GAME_MOVIE, new Action<object>(PLAY_GAME_MOVIE));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_PLAY_MOVIE_OVER, new Action<object>(PLAY_MOVIE_OVER));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_UPDATE_PROGRESS,new Action<object>(UpdateProgress));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_UPDATE_PROGRESSTEXT,new Action<object>(UpdateProgressText));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_HIDE_PROGRESS,new Action<object>(HIDE_PROGRESS));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_REQ_USER_ENTERGAME,new Action<object>(userEntergame));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_REQ_USER_ENTERGAME_OK,new Action<object>(processEnterOK));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_START_CONNECT_GAMESERVER,new Action<object>(connectServer));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_BACK_SET_STATIC_BG, new Action<object>(ShowStaticBG));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_BACK_UNSET_STATIC_BG, new Action<object>(HideStaticBG));
		AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_OPEN_NOTICE_BULLENTIN, new Action<object>(Open_BullentinPanel));
        AllaNor.MsgDispatch.AddListener(EMsgType.EMSG_CHECK_UPDATE_COMPLETE, new Action<object>(OnUpdateCheckComplete));

        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_GAMELOGIN, null);
    }

    /// <summary>
    /// Awake runs before OnEnable and Start, so mRecieve is set before any handler can reach
    /// connectServer.
    /// </summary>
    void Awake()
    {
        mRecieve = GameObject.Find("AF_Recieve");
    }
	// Use this for initialization
	void Start()
    {
		
        // Type 0 loads the update image from the streaming path and keeps the login effect off;
        // the QQButton and WeiChatButton objects start hidden.
        ShowStaticBG(0);
        GameObjectExpand.AFHide(QQButton);
        GameObjectExpand.AFHide(WeiChatButton);
    }    

	/// <summary>
	/// Mirrors the registrations in OnEnable one for one; a handler added there needs its matching
	/// removal here.
	/// </summary>
	void OnDisable()
	{
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_LOGIN_STATUS, new Action<object>(checkLogin));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_LIST_CHARACTER, new Action<object>(Process_LIST_CHARACTER));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_CONNECT, new Action<object>(Process_CONNECT));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_ENTER_GAME, new Action<object>(Process_ENTER_GAME));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_PLAY_GAME_MOVIE, new Action<object>(PLAY_GAME_MOVIE));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_PLAY_MOVIE_OVER, new Action<object>(PLAY_MOVIE_OVER));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_UPDATE_PROGRESS,new Action<object>(UpdateProgress));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_UPDATE_PROGRESSTEXT,new Action<object>(UpdateProgressText));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_HIDE_PROGRESS,new Action<object>(HIDE_PROGRESS));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_REQ_USER_ENTERGAME,new Action<object>(userEntergame));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_REQ_USER_ENTERGAME_OK,new Action<object>(processEnterOK));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_START_CONNECT_GAMESERVER,new Action<object>(connectServer));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_BACK_SET_STATIC_BG, new Action<object>(ShowStaticBG));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_BACK_UNSET_STATIC_BG, new Action<object>(HideStaticBG));
		AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_OPEN_NOTICE_BULLENTIN, new Action<object>(Open_BullentinPanel));
        AllaNor.MsgDispatch.RemoveListener(EMsgType.EMSG_CHECK_UPDATE_COMPLETE, new Action<object>(OnUpdateCheckComplete));
    }
    
    /// <summary>
    /// Starts a fresh game-server connection. It returns early and resets the start collider when
    /// the SDK login has not succeeded, when Global.serverIP is empty (EMSG_CONNECTGSERROR code 1)
    /// or when the network is unreachable (code 2); connectTimeout uses code 3. Whether the socket
    /// connected is only known later, when Process_CONNECT receives the EMSG_CONNECT result.
    /// </summary>
    public void connectServer(object param)
    {
		LoggerHelper.Debug("gamenet--->>connectServer........." + GameSdkManager._instance.mLoginSucceed);
		GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用LoginController方法connectServer(连接服务器)");

		if(!GameSdkManager._instance.mLoginSucceed)
		{
			AllaNor.MsgDispatch.SendMsg("NewLogin_ResetStartCollider", null);
			LoggerHelper.Warning("sdk 没有成功登陆！");
			GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
			return;
		}
		if(string.IsNullOrEmpty(Global.serverIP))
		{
			AllaNor.MsgDispatch.SendMsg("NewLogin_ResetStartCollider", null);
			LoggerHelper.Error("connectServer------------->Global.serverIP is null! ");
			AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_CONNECTGSERROR, 1);
			GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
			return;
		}
		if(!NetworkHelper.isNetworkReachable())
		{
			AllaNor.MsgDispatch.SendMsg("NewLogin_ResetStartCollider", null);
			HIDE_PROGRESS(null);
			LoggerHelper.Error("connectServer------------->no netWork(网络不可用)!");
			AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_CONNECTGSERROR, 2);
			return;
		}

        ResetStartCollider();

		// The previous client is shut down and its dispatch hook cleared, so it no longer forwards
		// messages into the dispatcher alongside the new one.
		if(Global.mInterClient != null)
		{
			Global.mInterClient.DestroyTheEnd();
			Global.mInterClient.fdispatchmsg = null;
			Global.mInterClient = null;
		}
        // DestroyImmediate removes the old component at once, so the AddComponent that follows
        // never runs beside a socket or client still waiting to be destroyed.
        AFSocket nsocket = mRecieve.GetComponent<AFSocket>();
        if (nsocket != null)
        {
            nsocket.Close();
            DestroyImmediate(nsocket);
        }
		nsocket = mRecieve.AddComponent<AFSocket>();

		InterClient nInter = mRecieve.GetComponent<InterClient>();
		if(nInter != null)
		{
			DestroyImmediate(nInter);
		}
		nInter = mRecieve.AddComponent<InterClient>();
		// The new client talks through the socket just created; the two are always replaced
		// together.
		nInter.socket = nsocket;

        // Opens the timing report that Connect closes with ReportedLoginGameServerLogEnd.
        GameHttpReportedManager._instance.ReportedLoginGameServerLogBegin();

		LoggerHelper.Debug("ServerIP = " + Global.serverIP + ":"+Global.serverPort);

		nsocket.OnStartConnect_Click(Global.serverIP, Global.serverPort);
		Global.mInterClient = nInter;
		// Hooks the client's outgoing messages into the dispatcher, so its replies can reach the
		// listeners registered in OnEnable.
		Global.mInterClient.fdispatchmsg += AllaNor.MsgDispatch.SendMsg;
			GameObjectExpand.AFShow(UIMsgReceive.instance.mNetLoadingIcon);
		
		// Invoke works by name: a CancelInvoke("connectTimeout") in any reply handler cancels
		// every pending call of that name, including ones scheduled by other steps.
		Invoke("connectTimeout", 8.0f);
    }

    private void ResetStartCollider()
    {
    }
    
    /// <summary>
    /// Receives the socket result as an int. 0 continues to Connect; any other value is logged and
    /// forwarded as EMSG_CONNECT_GAMESERVER_FAILED with the same code. The timeout is cancelled
    /// first in both cases.
    /// </summary>
    void Process_CONNECT(object param)
    {
		GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用LoginController方法Process_CONNECT(连接服务器返回)");
        CancelInvoke("connectTimeout");
        if ((int)param != 0)
        {
            GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
			LoggerHelper.Error("CONNECT Error: " + (int)param);
			LoggerHelper.Debug("gamenet--->>login Process_CONNECT");
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_CONNECT_GAMESERVER_FAILED, param);
            return;
        }
        Connect();
    }

    /// <summary>
    /// Authenticates over the open connection. A pending cross-server id decides serverType and the
    /// displayed server id; without one, the random login background is requested instead.
    /// </summary>
    void Connect()
    {
        GameHttpReportedManager._instance.ReportedLoginGameServerLogEnd();

        serverType = 0;

        // Example: a cross-server id of 2005 with saved lastserver_id "2005" gives serverType 2, a
        // saved "2001" gives 1, and no saved key leaves 0. The id is then cleared, so a later
        // reconnect counts as a normal one.
        if (crossPlayiMasterCrossServerID != 0)
        {
            LoggerHelper.Debug("跨服id---------->" + crossPlayiMasterCrossServerID);
            DisplayMap.mServerId = crossPlayiMasterCrossServerID.ToString();
            crossPlayiMasterCrossServerID = 0;
            
            if (PlayerPrefs.HasKey("lastserver_id"))
            {
                string serverID = PlayerPrefs.GetString("lastserver_id");
                if (DisplayMap.mServerId == serverID)
                {
                    serverType = 2;
                    
                }
                else
                {
                    serverType = 1;
                }
            }
            
            
		}
        else
        {
			AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_BACK_SET_STATIC_BG, 1);
        }


		// Global.server must be set before authenticating. Until it is, Connect retries itself
		// every second, and cancelling first keeps at most one retry pending.
		if (string.IsNullOrEmpty(Global.server))
		{
            CancelInvoke("Connect");
			Invoke("Connect",1.0f);
			return ;
		}
		
		// Intranet builds skip SDK verification and authenticate at once with an empty sign and a
		// uID of channel and user id joined by an underscore; for example, channel "c1" and user
		// "42" give "c1_42".
		if (GameConfigManager.IS_Intranet())
		{
			string channel = GameSdkManager._instance.GetChannel();
			string uID = channel + "_" + GameSdkManager._instance.GetUserID();
			int time = TimerManager.GetCurrentTime();
			LoggerHelper.Debug("Authenticate--->uID:" + uID + "      time:" + time+"    plat_id:" + channel);
			LoggerHelper.Debug("uID====>" + uID);
			Global.mInterClient.Authenticate(101, "", uID, time, channel);

			Invoke("connectTimeout", 8.0f);

			UIMsgReceive.instance.mIsSessionClosed = false;

			return ;

		}
		
        // Other builds ask the SDK to verify the login first. Authentication then happens in
        // LoginVerifyCompleted, which cancels this timeout and schedules its own.
        GameSdkManager._instance.LoginVerify(LoginVerifyCompleted);
		Invoke("connectTimeout", 8.0f);
	}

    bool CheckNeedUpdateApkOrRes()
    {
        return GameSdkManager._instance.CheckNeedUpdate();
    }

	/// <summary>
	/// The update check runs before the success flag, so a pending update stops the login even when
	/// verification succeeded. On success the SDK's LoginUser supplies the user id, login time and
	/// sign sent with Authenticate; on failure only the loading icon is hidden.
	/// </summary>
	void LoginVerifyCompleted(bool issucceed,object loginUser)
	{
		LoggerHelper.Debug("LoginVerifyCompleted--->issucceed:"+issucceed.ToString());
		
        CancelInvoke("connectTimeout");

        if (CheckNeedUpdateApkOrRes())
        {
            UnityEngine.Debug.Log("Check---->LoginVerifyCompleted回调，检测到需要更新！");
            GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
            return;
        }

        if (!issucceed)
        {
            GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
            return;
        }

		LoginUser nLoginUser = (LoginUser)loginUser;
		string plat = GameSdkManager._instance.GetChannel();
		string uID = nLoginUser.user_id;
        int time = nLoginUser.login_time;
		LoggerHelper.Debug("Authenticate--->uID:" + uID + "      time:" + time+"    plat_id:" + plat);
        Global.mInterClient.Authenticate(101, nLoginUser.login_sign, uID, time, plat);


		Invoke("connectTimeout", 8.0f);

        UIMsgReceive.instance.mIsSessionClosed = false;
    }
    
    /// <summary>
    /// Handles the authentication result. 100 moves on to ListCharacter; 101 to 105 each show a
    /// type-101 tip with their own text, and 106 shows a type-106 tip. Any other code only hides
    /// the icon and cancels the timeout.
    /// </summary>
    void checkLogin(object param)
    {

		LoggerHelper.Debug("checkLogin----------->" + ((param == null) ? null : param.ToString()));

        GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
        CancelInvoke("connectTimeout");

        switch ((int)param)
        {
            case 100:
                {
                    ListCharacter();
                }
                break;
            case 101:
                {
                    ShowLoginFailTips(101, (int)param, Global.GetTip("L_C_11489"));
                }
                break;
            case 102:
                {
					ShowLoginFailTips(101, (int)param, Global.GetTip("L_C_11490"));
                }
                break;
            case 103:
                {
					ShowLoginFailTips(101, (int)param, Global.GetTip("L_C_11491"));
				}
                break;
            case 104:
                {
					ShowLoginFailTips(101, (int)param, Global.GetTip("L_C_11492"));
				}
                break;
            case 105:
                {
					ShowLoginFailTips(101, (int)param, Global.GetTip("L_C_11493"));
				}
                break;
            case 106:
                {
					ShowLoginFailTips(106, (int)param, Global.GetTip("L_C_11494"));
				}
                break;
        }
    }
    
    /// <summary>
    /// After a cross-server redirect, crossPlayName is set and that character is entered directly
    /// with the stored uid, skipping the character list. The name is then cleared, so it is used
    /// only once.
    /// </summary>
    void ListCharacter()
    {
        GameObjectExpand.AFShow(UIMsgReceive.instance.mNetLoadingIcon);
		if (!string.IsNullOrEmpty(crossPlayName))
		{
			LoggerHelper.Debug("ListCharacter----->>>" + crossPlayName);
			
			Dictionary<string, object> nDictionary = new Dictionary<string, object>();
			nDictionary.Add("enterCharName", crossPlayName);
			nDictionary.Add("enterCharUid", mCharacterUid);
			userEntergame(nDictionary);
			UpdateProgress(1);
			crossPlayName = "";
			return;
		}
		else
		{
			LoggerHelper.Debug("ListCharacter----->>>null" + crossPlayName);
		}

		// A non-numeric or empty DisplayMap.mGameArea leaves area at 0; for example, "12" gives 12
		// and "" gives 0.
		int area = 0;
		int.TryParse(DisplayMap.mGameArea,out area);
        Global.mInterClient.ListCharacter(area);
		Invoke("connectTimeout", 8.0f);
    }
   
    /// <summary>
    /// Chooses what follows the character list. Auto-login re-enters the stored character. With
    /// characters, either the role-select panel opens or the first character is entered. With none,
    /// chat history is cleared and, unless creation is limited, the intro movie path runs.
    /// </summary>
    void Process_LIST_CHARACTER(object param)
    {
		GameHttpReportedManager._instance.ReportedLoginUserLog();

		GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用LoginController方法Process_LIST_CHARACTER(显示角色列表)");
		GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
		CancelInvoke("connectTimeout");

		Dictionary<string, object> nDictionary = new Dictionary<string, object>();
		// Auto-login reuses mCharacterName and mCharacterUid from the previous entry rather than
		// reading the list.
		if(DisplayMap.mIsAutoLogin)
		{
			LoggerHelper.Debug("DisplayMap.mIsAutoLogin---------------------------->>>>");
			nDictionary.Add("enterCharName", mCharacterName);
			nDictionary.Add("enterCharUid", mCharacterUid);
			userEntergame(nDictionary);
			UpdateProgress(1);
		}
		else
		{
			LoggerHelper.Debug("DisplayMap.mIsAutoLogin--------------------noooooooo-------->>>>");
		    UIManager.GetInstance().Close("login");
			if (Global.mInterClient.mCharList.Count > 0)
			{
                // When more than one role is configured the player chooses in the panel, and this
                // method stops here.
                if (NeedOpenSelectRolePanel())
                {
                    UIManager.GetInstance().Open("selectrolepanel", null, 0, UIMsgReceive.instance.Login.transform);
                    return;
                }

				nDictionary.Add("enterCharName", Global.mInterClient.mCharList[0].mName);
				nDictionary.Add("enterCharUid", ullRoleIDList[0]);

                // A server id above 0 is passed on, so userEntergame can detect a character that
                // lives on another server.
                if (Global.mInterClient.mCharList[0].mServerID > 0)
                {
					LoggerHelper.Debug("角色当前所在的服务器id------------------------------->>>" + Global.mInterClient.mCharList[0].mServerID);
                    nDictionary.Add("serverID", Global.mInterClient.mCharList[0].mServerID);
                    // Chat logs are kept only when the saved last_roleid matches this role; a
                    // different or missing saved id clears every chat list and the chat text
                    // before the new id is stored. Example: saved "1001" with role 1001 keeps the
                    // chat, while role 1002 clears it and saves "1002".
                    if (PlayerPrefs.HasKey("last_roleid"))
                    {
                        string roleId = PlayerPrefs.GetString("last_roleid");
                        long onlyRoleId = ullRoleIDList[0];
                        if (!roleId.Equals(onlyRoleId.ToString()))
                        {
                            Global.ZongHeChatList.Clear();
                            Global.ShiJieChatList.Clear();
                            Global.GongHuiChatList.Clear();
                            Global.DuiWuChatList.Clear();
                            Global.FuJinChatList.Clear();
                            Global.ZhuBoChatList.Clear();
                            Global.XiTongChatList.Clear();
                            Global.CountryAllyChatList.Clear();
                            Global.CountryChatList.Clear();
                            Global.FriendChatDic.Clear();
                            LoggerHelper.Debug("聊天消息==清除==1");
                            UIMsgReceive.instance._ChatMessage.ClearChatText();
                        }
                        PlayerPrefs.SetString("last_roleid", onlyRoleId.ToString());
                    }
                    else
                    {
                        Global.ZongHeChatList.Clear();
                        Global.ShiJieChatList.Clear();
                        Global.GongHuiChatList.Clear();
                        Global.DuiWuChatList.Clear();
                        Global.FuJinChatList.Clear();
                        Global.ZhuBoChatList.Clear();
                        Global.XiTongChatList.Clear();
                        Global.CountryAllyChatList.Clear();
                        Global.CountryChatList.Clear();
                        Global.FriendChatDic.Clear();
                        LoggerHelper.Debug("聊天消息==清除==1");
                        PlayerPrefs.SetString("last_roleid", ullRoleIDList[0].ToString());
                        UIMsgReceive.instance._ChatMessage.ClearChatText();
                    }
                        
                }
                else
                {
                    // Without a server id the chat logs are always cleared before entering.
                    Global.ZongHeChatList.Clear();
                    Global.ShiJieChatList.Clear();
                    Global.GongHuiChatList.Clear();
                    Global.DuiWuChatList.Clear();
                    Global.FuJinChatList.Clear();
                    Global.ZhuBoChatList.Clear();
                    Global.XiTongChatList.Clear();
                    Global.CountryAllyChatList.Clear();
                    Global.CountryChatList.Clear();
                    Global.FriendChatDic.Clear();
                    LoggerHelper.Debug("聊天消息==清除==2");
                    UIMsgReceive.instance._ChatMessage.ClearChatText();

                    if (!CheckCanCreateCharacter())
                    {
                        LimitCreateCharacter();
                        return;
                    }
                }

				userEntergame(nDictionary);
				UpdateProgress(1);
			}
			else
			{
                // No characters: the chat is cleared, and when the server limits creation the
                // player is sent back with the limit tip instead of starting the movie.
                Global.ZongHeChatList.Clear();
                Global.ShiJieChatList.Clear();
                Global.GongHuiChatList.Clear();
                Global.DuiWuChatList.Clear();
                Global.FuJinChatList.Clear();
                Global.ZhuBoChatList.Clear();
                Global.XiTongChatList.Clear();
                Global.CountryAllyChatList.Clear();
                Global.CountryChatList.Clear();
                Global.FriendChatDic.Clear();
                LoggerHelper.Debug("聊天消息==清除==3");
                UIMsgReceive.instance._ChatMessage.ClearChatText();

                if (!CheckCanCreateCharacter())
                {
                    LimitCreateCharacter();
                    return;
                }
                PlayMovie();
            }
		}
    }
    /// <summary>
    /// True only when NEED_MORE_ROLES_NO is present and converts to a number above 1; for example,
    /// "3" gives true, while "1" or an empty value gives false.
    /// </summary>
    private bool NeedOpenSelectRolePanel()
    {
        bool result = false;
        string globalSingleRoleLogin = Global.GetGlobalConfig("NEED_MORE_ROLES_NO");

        if (!String.IsNullOrEmpty(globalSingleRoleLogin) && StringExpand.AFToInt(globalSingleRoleLogin, 0) > 1)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Calls PLAY_MOVIE_OVER directly with "movie1", so the new-character path goes on as if the
    /// first movie had finished.
    /// </summary>
    void PlayMovie()
    {
        PLAY_MOVIE_OVER("movie1");
    }

    /// <summary>
    /// Exceptions from opening the movie UI are logged and swallowed, so the dispatcher call
    /// returns normally.
    /// </summary>
    void PLAY_GAME_MOVIE(object param=null)
    {
        try
        {
            UIManager.GetInstance().Open("playmovieobj", param);
        }
        catch (Exception e)
        {
            LoggerHelper.Error("PLAY_GAME_MOVIE Error: " + e.Message);
        }
    }
    
    /// <summary>
    /// The id left after removing "movie" selects the action. "movie1" gives 1 and plays the login
    /// sound; when no map target is set and the character list is empty, it also shows progress at
    /// 0 and runs PlayProgress(1). Ids from 2000000 up to 2999999 pass silently, and every other
    /// value is logged. A null or non-string param throws and is caught below.
    /// </summary>
    void PLAY_MOVIE_OVER(object param)
    {
        try
        {
            string nId = (string)param;
			int nIdType = AFUtil.ParseInt(nId.Replace("movie",""));
            if (nIdType == 1)
            {
				Global.uiMsgReceive.PlayDengLuSound();

				if(DisplayMap.mTarget == null && Global.mInterClient && Global.mInterClient.mCharList != null && Global.mInterClient.mCharList.Count <= 0)
				{
					ShowProgressUI();
					UpdateProgress(0);
					StartCoroutine(PlayProgress(1));
				}
            }
			else if (nIdType < 2000000 || nIdType >= 3000000)
            {
                LoggerHelper.Error("PLAY_MOVIE_OVER " + nId);
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error("PLAY_MOVIE_OVER Error: " + e.Message);
        }
    }

    /// <summary>
    /// Returns false only when the platform server is found, its role_limit is above 0 and the
    /// player has no characters. For example, role_limit 1 with zero characters blocks creation,
    /// while a server that is not found allows it.
    /// </summary>
    bool CheckCanCreateCharacter()
    {
        ServerItem server = GameHttpManager._instance.FindServer(GameSdkManager.GetPlatServerID());
        if (server != null && server.role_limit > 0 && Global.mInterClient.mCharList.Count <= 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns to the login view first, then shows the tip whose button leads to the recommended
    /// server.
    /// </summary>
    void LimitCreateCharacter()
    {
        LimitedCreateCharacterBack();
        ShowCreateCharacterLimitedTips();
    }

    void ShowCreateCharacterLimitedTips()
    {
        TipParam safeLockTip = new TipParam();
        safeLockTip.Text = Global.GetTip("TIP_LIMIT_CREATECHARACTER");
        safeLockTip.isSystemTip = true;
        safeLockTip.TextPivot = UIWidget.Pivot.Center;
        safeLockTip.RCallBack = new CommTipData.ButtonClick(EnterRecommondServer);
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_SHOW_TIPS, safeLockTip);
    }

    /// <summary>
    /// Nothing happens when no recommended server exists; otherwise the flag is raised before the
    /// login request is sent.
    /// </summary>
    void EnterRecommondServer()
    {
        ServerItem server = GameHttpManager._instance.FindRecommendServer();
        if (server != null)
        {
            limitCreateCharAutoEnter = true;
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_START_LOGIN_GAMESERVER, server);
        }
    }

    /// <summary>
    /// Hides progress, then sends the back-navigation and static-background messages; ShowStaticBG
    /// treats a bool true as the bg_01 background with the login effect.
    /// </summary>
    void LimitedCreateCharacterBack()
    {
        HideProgressUI();
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_NGUIBACK, 1);
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_BACK_SET_STATIC_BG, true, true);
    }
   
    /// <summary>
    /// Waits the cached two-second delay, then enters with the given dictionary and sets progress
    /// to 1.
    /// </summary>
    IEnumerator DelayAutoEnterGame(Dictionary<string, object> dic)
    {
        yield return WaitForSecondsCache.WaitForSeconds_2;
        userEntergame(dic);
		UpdateProgress(1);
    }
    
    /// <summary>
    /// Expects a dictionary with enterCharName, normally enterCharUid, and optionally serverID. A
    /// missing uid shows a one-button tip whose button calls Back2Login, and the method still
    /// carries on. A serverID other than config.serverThisID stores the name and id in the static
    /// cross-server fields and goes back to login, where Connect and ListCharacter pick them up;
    /// otherwise map loading starts through a new NetLoaderMaster.
    /// </summary>
    void userEntergame(object param)
    {
		GameTimeWatchLog.GameEnterMapWatchPrint("调用LoginController方法userEntergame");

        Dictionary<string, object> nDictionary = (Dictionary<string, object>)param;
        // The dictionary index has no fallback, so a missing enterCharName key throws.
        mCharacterName = (string)nDictionary["enterCharName"];
        if (nDictionary.ContainsKey("enterCharUid"))
        {
            mCharacterUid = (long)nDictionary["enterCharUid"];
        }
        else
        {
            TipParam ntipParam = new TipParam();
            ntipParam.isSystemTip = true;
            ntipParam.Width = 640;
            ntipParam.Height = 360;
            ntipParam.Title = Global.GetTip("A_U_G_P_L_10119");
            ntipParam.Text = Global.GetTip("L_C_11495");
            ntipParam.TextPivot = UIWidget.Pivot.Center;
            ntipParam.isOneButton = true;
            ntipParam.MButtonFont = Global.GetTip("Sure_tip2");
            ntipParam.MCallBack = new CommTipData.ButtonClick(Back2Login);
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_SHOW_TIPS, ntipParam);
        }

        if (nDictionary.ContainsKey("serverID"))
        {
            int serverid = (int)nDictionary["serverID"];
            if (serverid != config.serverThisID)
            {
                
				LoggerHelper.Debug("跨服重新链接------------------>>>>");
                crossPlayiMasterCrossServerID = serverid;
                crossPlayName = mCharacterName;

                Global.uiMsgReceive.BackToLogin(false);
                 return;
            }
        }

        DisplayMap.netloaderM = new GarteRel.NetLoaderMaster();
        DisplayMap.netloaderM.TheInit();
    }
    
	void Back2Login()
	{
		Global.uiMsgReceive.BackToLogin(true);
	}
	
	/// <summary>
	/// Sends EnterGame with the name and uid stored by userEntergame. Any exception is logged with
	/// the name and reported as result 999, which Process_ENTER_GAME treats as a generic failure.
	/// </summary>
	public void processEnterOK (object param)
	{
		GameTimeWatchLog.GameEnterMapWatchPrint("调用LoginController方法processEnterOK(网络进入游戏)");
		try
		{
			LoggerHelper.Debug(StringHelper.BuildStringFormat("processEnterOK------------------->mCharacterName:{0}    mCharacterUid:{1}    time:{2}",mCharacterName,mCharacterUid,Time.time));
			Global.mInterClient.EnterGame(mCharacterName, mCharacterUid);
		}
		catch (Exception e)
		{
			LoggerHelper.Error(e.Message + "\n" + mCharacterName);
			Process_ENTER_GAME(999);
		}

		Invoke("connectTimeout", 8.0f);
	}

    /// <summary>
    /// Repeats processEnterOK at the end of the current frame; Process_ENTER_GAME starts it for
    /// result 106.
    /// </summary>
    IEnumerator InvokeEnter()
    {
        yield return new WaitForEndOfFrame();

        processEnterOK(null);
    }

    /// <summary>
    /// Results 100 and 106 count as success: the login UI closes, plugins and reports are notified,
    /// CheckOffLine runs after four seconds and InGameScene is set. 101 and 102 share one failure
    /// text, 103 to 105 each have their own, and any other value, such as 999 from processEnterOK,
    /// gets the generic text.
    /// </summary>
    void Process_ENTER_GAME(object param)
    {
	  	GameTimeWatchLog.GameEnterMapWatchPrint("调用LoginController方法Process_ENTER_GAME 0");
		
        GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
        CancelInvoke("connectTimeout");
        int nParam = (int)param;
        LoggerHelper.Debug("Process_ENTER_GAME " + nParam);
        if (nParam == 100 || nParam == 106)
		{
			GameSdkManager._instance.ReportLoginRole();
			Global.mInterClient.LuaMsg("plugin", 104, "");
			Global.mInterClient.UpdateChinaLimit("","", GameSdkManager.isChild);
			Global.mInterClient.IconTalk("FunctionLevel","","100");
            UIManager.GetInstance().Close("login");
			Invoke("CheckOffLine", 4.0f);

            if (nParam == 106)
            {
                StartCoroutine(InvokeEnter());
            }
            GameTimeWatchLog.GameEnterMapWatchPrint("调用LoginController方法Process_ENTER_GAME 1");
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_NEWLOGIN_PROCESSENTERGAME, param);
            // The UI's part of entering (UIMsgReceive.processUIentergame) takes the same result code.
            AllaNor.MsgDispatch.SendMsg(MessageDefine.MSG_UI_ENTERGAME, param);

            GameHttpReportedManager._instance.ReportedJoinSceneLog();

            GameHttpReportedManager._instance.ReportedRoleLoginLog();

            GameHttpReportedManager._instance.ReportedRoleDataUpdateLog(2);

            GameSdkManager._instance.ReportRebateEvent(GameSdkManager.GetRoleID());

            SetInLoginScene();
        }
        else if (nParam == 101 || nParam == 102)
        {
			ShowEnterGameFailTips(nParam,Global.GetTip("L_C_11496"));
        }
        else if (nParam == 103)
        {
			ShowEnterGameFailTips(nParam,Global.GetTip("L_C_11497"));
        }
        else if (nParam == 104)
        {
			ShowEnterGameFailTips(nParam,Global.GetTip("L_C_11498"));
		}
        else if (nParam == 105)
        {
			ShowEnterGameFailTips(nParam,Global.GetTip("L_C_11499"));
		}
        else
        {
			ShowEnterGameFailTips(nParam,Global.GetTip("L_C_11500"));
		}
    }

    /// <summary>
    /// Sets UIMsgReceive.InGameScene to true as the last step after a successful entry.
    /// </summary>
    void SetInLoginScene()
    {
        UIMsgReceive.InGameScene = true;
		LoggerHelper.Debug("gamenet--->>SetInLoginScene InGameScene = "+UIMsgReceive.InGameScene);
    }

	void LoginYm()
	{
	}

	/// <summary>
	/// Runs four seconds after a successful entry, scheduled by Process_ENTER_GAME.
	/// </summary>
	void CheckOffLine()
	{
		Global.mInterClient.IconTalk("lxgj", "", "101");
	}

    /// <summary>
    /// Runs when a reply does not arrive within eight seconds. It resets the start collider, hides
    /// loading and progress, reports EMSG_CONNECTGSERROR code 3 and sends EMSG_GAMELOGIN again, the
    /// same message OnEnable sends.
    /// </summary>
    void connectTimeout()
    {
        AllaNor.MsgDispatch.SendMsg("NewLogin_ResetStartCollider", null);
        GameObjectExpand.AFHide(UIMsgReceive.instance.mNetLoadingIcon);
		AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_CONNECTGSERROR, 3);
		AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_GAMELOGIN, null);
        HIDE_PROGRESS(null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// The only place isCheckUpdate becomes true, so the login effect can start only after this
    /// message; it then shows bg_01 with the effect.
    /// </summary>
    void OnUpdateCheckComplete(object param)
    {
        isCheckUpdate = true;
        ShowStaticBG(true);
        PlayLoginEffect(true);
    }

    /// <summary>
    /// 是否显示登陆静态图片
    /// </summary>
	public void ShowStaticBG(object param)
	{
        LoggerHelper.Debug("--ShowStaticBG" + Time.time);

        // Forces collections of generations 0, 1 and 2 each time this handler runs.
        System.GC.Collect(0, GCCollectionMode.Forced);
        System.GC.Collect(1, GCCollectionMode.Forced);
        System.GC.Collect(2, GCCollectionMode.Forced);

        if (param is bool)
        {
            if ((bool)param)
            {
                ChannelAssetsConfigData channelAsset = AssetsManager._instance.GetChannelAssetsConfig("bg_01");

                if (channelAsset == null)
                {
                    Global.netload.LoadTexture(AssetsManager.data_loginbjPath + "bg_01", LoadDone, null);
                }
                else
                {
                    Global.netload.LoadTextureNoBytes(channelAsset.GetPath(), LoadDone, null);
                }
                PlayLoginEffect(true);
            }
            else
            {
                PlayLoginEffect(false);
            }
        }
        else
        {
            int type = (int)param;
            if (type == 0)
            {
                string url = GameConfigManager.STREAM_PATH_D + AssetsManager.channelassets_dir + "update.jpg";
                
                Global.netload.LoadTextureNoBytes(url, LoadDone, null);

                PlayLoginEffect(false);
            }
            else if (type == 1)
            {
                // Random.Range with int bounds excludes the maximum, so the index runs from 0 to 3
                // for the four names.
                int index = UnityEngine.Random.Range(0, bgNames.Length);

                ChannelAssetsConfigData channelAsset = AssetsManager._instance.GetChannelAssetsConfig(bgNames[index]);

                if (channelAsset == null)
                {
                    Global.netload.LoadTexture(AssetsManager.data_loginbjPath + bgNames[index], LoadDone, null);
                }
                else
                {
                    Global.netload.LoadTextureNoBytes(channelAsset.GetPath(), LoadDone, null);
                }

                PlayLoginEffect(false);
            }
        }

        StaticBG.transform.localPosition = Vector3.zero;

        GameObjectExpand.AFShow(mBg);

        Global.SetUICameraSize(1f);
	}

    /// <summary>
    /// 是否显示登陆静态图片
    /// </summary>
    public void HideStaticBG(System.Object param)
    {
        LoggerHelper.Debug("--HideStaticBG");
        GameObjectExpand.AFHide(mBg);
        UIManager.GetInstance().ChangeSpecificLayer(mBg.gameObject, UIManager.UILayerType.Background);
        PlayLoginEffect(false);
        Resources.UnloadUnusedAssets();
        if (Global.uiMsgReceive != null && Global.uiMsgReceive._GamePanelController != null)
        {
            Global.uiMsgReceive._GamePanelController.QuitMapLoading(null);
        }
    }

    /// <summary>
    /// Callback for every background texture load. A null texture is assigned and nothing else
    /// happens. Otherwise the widget takes the texture's pixel size, and the UI scale is computed
    /// from whether the screen is no wider than the image. Example: a 1920x1080 screen (ratio 1.78)
    /// with a 2048x1024 image (ratio 2.0) counts as narrow.
    /// </summary>
    void LoadDone(System.Object retValue,System.Object param)
    {
		StaticBG.mainTexture = (Texture2D)retValue;
		if(StaticBG.mainTexture == null)
		{
			return;
		}
		StaticBG.MakePixelPerfect();
		bool isNarrowScrren = (float)Screen.width/(float)Screen.height <= (float)StaticBG.width/(float)StaticBG.height;
		Global.ComputeAndSetUIScale(StaticBG.transform,isNarrowScrren,StaticBG.width,StaticBG.height);
		LoggerHelper.Debug("StaticBG----0>>>"+Screen.width+"---"+Screen.height+"---"+StaticBG.transform.localScale.ToString());
		
		
		
		// Scales below 0 or above 1.2 are replaced by 1; for example, a computed 1.5 resets to (1,
		// 1, 1).
		if(StaticBG.transform.localScale.x < 0 || StaticBG.transform.localScale.x > 1.2)
		{
				StaticBG.transform.localScale = Vector3.one;
				LoggerHelper.Debug("StaticBG----1>>>"+Screen.width+"---"+Screen.height+"---"+StaticBG.transform.localScale.ToString());
		}
    }

    /// <summary>
    /// Starting needs the update check done, a channel asset named login with a non-empty effect
    /// name, and no effect already running. The flag is set right after the asynchronous load is
    /// requested, so repeated calls do not load twice. Stopping destroys the effect, stops the
    /// animal coroutines and destroys their parents.
    /// </summary>
    void PlayLoginEffect(bool isPlay)
    {
        if (isPlay)
        {
            if (!isCheckUpdate)
            {
                return;
            }
            if (!isPlayLoginEffect)
            {
                ChannelAssetsConfigData channelAssetsConfigData = AssetsManager._instance.GetChannelAssetsConfig("login");
                if (channelAssetsConfigData == null)
                {
                    return;
                }
                string loginName = channelAssetsConfigData.effect;

                if (string.IsNullOrEmpty(loginName))
                {
                    return;
                }

                UIEffectParam uiEffectParam = new UIEffectParam();
                uiEffectParam.effectName = loginName;
                uiEffectParam.uiCenterSprite = loginEffect_go.GetComponent<UISprite>();
                uiEffectParam.parentTf = loginEffect_go.transform;
                // If the load finishes after playback was stopped, or while an effect already
                // exists, the loaded object and any current effect are destroyed. Only the effect
                // named login_effect goes on to load the animal models.
                uiEffectParam.loadDoneAction = (go) =>
                {
                    if (loginEffect != null || !isPlayLoginEffect)
                    {
                        Destroy(go);
                        Destroy(loginEffect);
                        loginEffect = null;
                        return;
                    }
                    loginEffect = go;

                    if ("login_effect" == loginName)
                    {
                        Global.netload.LoadGameAsset("login_animal_model", OnLoadAnimalModelDone, null, "", false, true, SourceLoderType.AFASSET);
                    }        
                };
               
                UIEffectManager.Instance.LoadUIEffect(uiEffectParam, SourceLoderType.EFECT);
                isPlayLoginEffect = true;
            }
        }
        else
        {
            if (isPlayLoginEffect)
            {
                if (loginEffect != null)
                {
                    Destroy(loginEffect);
                    loginEffect = null;
                }
                for(int i=0;i<coroutineList.Count;i++)
                {
                    StopCoroutine(coroutineList[i]);
                }
                coroutineList.Clear();
                for(int i = 0; i < animalList.Count; i++)
                {
                    Destroy(animalList[i]);
                }
                animalList.Clear();
                isPlayLoginEffect = false;
            }
        }
    }

    /// <summary>
    /// Returns at once if the effect is gone or the animals already exist. Otherwise five inactive
    /// copies of the model are created, each under its own parent inside the effect and each driven
    /// by its own WaitForPlayAnim loop; only the first shows without an initial wait.
    /// </summary>
    void OnLoadAnimalModelDone(object retval, object param)
    {
        if (loginEffect == null || animalList.Count > 0)
        {
            return;
        }
        for (int i = 0; i < 5; i++)
        {
            GameObject obj = new GameObject();
            obj.name = "animalParent";
            obj.transform.SetParent(loginEffect.transform);
            obj.transform.localScale = Vector3.one;
            animalList.Add(obj);

            GameObject go = Instantiate<GameObject>(retval as GameObject);
            go.transform.SetParent(obj.transform);
            go.SetActive(false);
            coroutineList.Add(StartCoroutine(WaitForPlayAnim(go, i==0)));
        }
        // After the children are added, the effect's RenderQueueBySprite, if present, is told to
        // update.
        RenderQueueBySprite rq = loginEffect.GetComponent<RenderQueueBySprite>();
        if (rq != null)
        {
            rq.ForeceUpdate();
        }
    }

    /// <summary>
    /// Loops until stopped. Each pass waits 0 to 5 seconds (skipped on the first pass when
    /// isFirst), scales the model by a random factor from 0.5 to 1 of (215, 156, 156), moves its
    /// parent to a random height from 0 to 300, shows it for five seconds, then hides it. Example:
    /// a factor of 0.8 gives a scale of (172, 124.8, 124.8).
    /// </summary>
    IEnumerator WaitForPlayAnim(GameObject obj,bool isFirst)
    {
        while (true)
        {
            if (!isFirst)
            {
                yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 5f));
            }
            else
            {
                isFirst = false;
            }
            float scale = UnityEngine.Random.Range(0.5f, 1f);
            obj.transform.localScale = new Vector3(215 * scale, 156 * scale, 156 * scale);

            obj.transform.parent.transform.localPosition = new Vector3(0f, UnityEngine.Random.Range(0f, 300f), 0f);
            
            obj.SetActive(true);
            yield return new WaitForSeconds(5);
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Always shows the progress panel and raises the background to the Loading layer before
    /// passing the value on.
    /// </summary>
    void UpdateProgress(object param)
    {
        ShowProgressUI();
        progressUIPanel.UpdateProgress(param);
    }

    void ShowProgressUI()
    {
        progressUIPanel.ShowProgressUI();
        UIManager.GetInstance().ChangeSpecificLayer(mBg.gameObject, UIManager.UILayerType.Loading);
    }

    /// <summary>
    /// Returns the background to the Background layer, undoing ShowProgressUI.
    /// </summary>
    void HideProgressUI()
    {
        progressUIPanel.HideProgressUI();
        UIManager.GetInstance().ChangeSpecificLayer(mBg.gameObject, UIManager.UILayerType.Background);
    }

    void UpdateProgressText(object param)
    {
        progressUIPanel.UpdateProgressText(param);
    }
    /// <summary>
    /// If the panel is active, progress first jumps to 100. Type 0 applies the map camera scale,
    /// announces the end of loading, waits one second and hides the panel; type 1 only sends
    /// EMSG_SETMAPTARGET_OK; type 2 hides the panel at once.
    /// </summary>
    public IEnumerator PlayProgress(int type = 0)
    {
        if(progressUIPanel._instance.activeSelf)
        {
            UpdateProgress(100);
        }
        if (type == 0)
        {
            Global.SetUICameraSize(DisplayMap.ChangeCameraParam);
            AfWindowMgrView.Instance.SetScaleSize(DisplayMap.ChangeCameraParam);
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_LOADING_PROGRESS_OVER, null);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            HideProgressUI();
        }
        else if (type == 1)
        {
            AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_SETMAPTARGET_OK, null, true);
        }
        else if(type == 2)
        {
            HideProgressUI();
        }
    }
       
    /// <summary>
    /// Passes -1 to the panel, which through UpdateProgress also shows it, and then hides it,
    /// leaving the background on the Background layer.
    /// </summary>
    void HIDE_PROGRESS(object param)
    {
        UpdateProgress(-1);
        HideProgressUI();
    }
        
    /// <summary>
    /// Logs the raw code and sends the tip type and text as EMSG_UNUSUAL_OPTIONS; checkLogin passes
    /// 101 as the type for codes 101 to 105.
    /// </summary>
    void ShowLoginFailTips(int nType, int nParam,string strContent)
    {
        UnusualTipParam param = new UnusualTipParam();
        LoggerHelper.Error("error: " + nParam);
        param.Type = nType;
		param.Tips = strContent;
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_UNUSUAL_OPTIONS, param);
    }

    /// <summary>
    /// Clears progress, sends the back-navigation message and shows a one-button system tip with no
    /// button callback.
    /// </summary>
    void ShowEnterGameFailTips(int state,string strText)
    {
        LoggerHelper.Debug("ENTER_GAME_ERROR : " + state);
        HIDE_PROGRESS(null);
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_NGUIBACK, null);

        TipParam nTipParam = new TipParam();
        nTipParam.isSystemTip = true;
        nTipParam.Title = Global.GetTip("A_U_G_P_L_10119");
		nTipParam.Text = strText;
        nTipParam.isOneButton = true;
        nTipParam.MButtonFont = Global.GetTip("Sure_tip2");
        AllaNor.MsgDispatch.SendMsg(EMsgType.EMSG_SHOW_TIPS, nTipParam);
    }
 	    
    /// <summary>
    /// A running request is stopped before a new one starts, so only one bulletin request is in
    /// flight; requests start only when the PC SDK type is Other.
    /// </summary>
    void Open_BullentinPanel(object obj)
    {
        if(bullentinCor != null)
        {
            StopCoroutine(bullentinCor);
        }
        if(GamePCSDK.InterfacePCsdk.PCSdkType == GamePCSDK.InterfacePCsdk.PCSdkTypeEnum.Other)
        {
            bullentinCor = StartCoroutine(PostBullentin());
        }
    }
    private Coroutine bullentinCor;
    /// <summary>
    /// Builds the notice query from config.noticeQueryUrl, the channel and fixed flag values; for
    /// example, channel c1 appends ?spid=c1&amp;server=1&amp;type=1&amp;vip_level=0. Errors are
    /// only logged. On success the stored list is cleared before InitBullentin refills it.
    /// </summary>
    IEnumerator PostBullentin()
    {
        string channel = GameSdkManager._instance.GetChannel();
        string pay = "1"; //是否已付费  1为已付费，其他为未付费
        string firstPay = pay == "1" ? "1" : "0"; // 0=非首充用户, 1=首充用户
        string vip_level = "0";
        string strServiceName = config.noticeQueryUrl;
        strServiceName = string.Format("{0}?spid={1}&server={2}&type={3}&vip_level={4}", strServiceName, channel, pay, firstPay, vip_level);
        WWW www = new WWW(strServiceName);

        yield return www;

        if (www.error != null)
        {
            LoggerHelper.Debug(www.error.ToString());
            
        }
        else
        {           
            m_BullentinDatas.Clear();
            InitBullentin(www.text);
        }
        www.Dispose();
        www = null;
    }
    List<BullentinData> m_BullentinDatas = new List<BullentinData>();
    /// <summary>
    /// Reads the data array of the JSON reply and copies content, img_url, title and info_type from
    /// each entry. The panel opens, with the list under the content key, only when at least one
    /// entry exists; empty text returns at once.
    /// </summary>
    void InitBullentin(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        var json = JsonMapper.ToObject(text)["data"];
        if (json.Count > 0)
        {
            for (int i = 0; i < json.Count; i++)
            {
                LoggerHelper.Debug(json[i]["content"]);
                BullentinData bullentin = new BullentinData();
                bullentin.Content = AFJsonUtil.GetString(json[i], "content");
                bullentin.Img_url = AFJsonUtil.GetString(json[i], "img_url");
                bullentin.Title = AFJsonUtil.GetString(json[i], "title");
                bullentin.Tpye = AFJsonUtil.GetString(json[i], "info_type");

                m_BullentinDatas.Add(bullentin);
            }
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("content", m_BullentinDatas);
            UIManager.GetInstance().Open("bullentinpanel", dic);
        }
    }

}

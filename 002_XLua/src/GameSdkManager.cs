/*
 * Connects the game to a channel SDK (Zenvetec.ChannelAgent) and a PC SDK (InterfacePCsdk) through
 * one lazily created MonoBehaviour singleton. Login runs as a chain: the PC SDK result enters
 * LoginCallback, OnLogin stores the raw login data, and LoginVerify sends it base64-encoded to the
 * verify server. OnVerifyLogin then fills the shared login_user, requests the player's role server
 * list, checks for updates and reports the outcome to any stored callback. Payment either asks a
 * web-pay endpoint which route to take or calls the PC SDK directly, depending on a server switch.
 * Demo mode (GameConfigManager.IS_AF_DEMO) bypasses the SDK in login, logout and several lookups.
 */
using System;
using System.Collections;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using Zenvetec;
using LitJson;
using GamePCSDK;

/// <summary>
///  管理渠道SDK
/// </summary>
public class GameSdkManager : MonoBehaviour
{
    /// <summary>
    /// Message ids for MsgDispatch.SendMsg. BACK_TO_LOGIN is sent with (true, true) by BackToLogin
    /// and by the re-login tip. TIP_INFO_BASE carries a TipParam describing a dialog.
    /// OBB_CHECK_FINISH carries the OBB check result string.
    /// </summary>
    private const int MSG_BACK_TO_LOGIN = 100074;
    private const int MSG_TIP_INFO_BASE = 100095;
    private const int MSG_OBB_CHECK_FINISH = 100241;

    /// <summary>
    /// Backing field for the lazy singleton; it is filled only by the _instance getter.
    /// </summary>
    private static GameSdkManager instance;
    /// <summary>
    /// Set by Init so that SDK_Initialize runs at most once for the singleton.
    /// </summary>
    public bool isCallInitialize = false;
    /// <summary>
    /// Cleared by both branches of LoginCallback.
    /// </summary>
    private bool isFirstLogin = true;
    /// <summary>
    /// Set true by OnLogin and forced true in demo mode. It is polled by WaitAndTryLogin and gates
    /// BackToLogin.
    /// </summary>
    public bool mLoginSucceed;
    /// <summary>
    /// Raw string from the latest login callback; LoginVerify base64-encodes it into the verify
    /// URL.
    /// </summary>
    public string loginSucceedData;
    /// <summary>
    /// Result of the last login verification, written by SendLoginMsgToGame.
    /// </summary>
    public bool LoginVerifySucceed;
    /// <summary>
    /// Written by CheckNeedUpdate. The resource flag is not recomputed when the APK flag comes out
    /// true.
    /// </summary>
    public bool LoginVerifyNeedUpdateApk;
    public bool LoginVerifyNeedUpdateGameRes;
    /// <summary>
    /// True from the moment LoginVerify sends its request until http_login_call_back runs.
    /// </summary>
    public bool LoginVerifying;
    /// <summary>
    /// SDK_Login returns early while this is true; every LoginCallback clears it.
    /// </summary>
    public bool SDK_Logining;
    /// <summary>
    /// Callback stored by LoginVerify and invoked by SendLoginMsgToGame with login_user. It may be
    /// null, because OnLogin passes null.
    /// </summary>
    private System.Action<bool, object> LoginVerifyAction;
    /// <summary>
    /// Shared account record that ParseLoginUser overwrites after a successful verify. Payment,
    /// order ids and user-id lookups read it.
    /// </summary>
    public LoginUser login_user = new LoginUser();
    /// <summary>
    /// ToWaitAndTryLogin shows a busy tip while this is true; WaitAndTryLogin clears it once login
    /// succeeds.
    /// </summary>
    private bool isLogining;

    public static string gamereporturl = "";

    /// <summary>
    /// The first access creates a new GameObject and adds this component. Unity runs Awake inside
    /// AddComponent on an active object, so the SDK events are subscribed before the getter
    /// returns.
    /// </summary>
    public static GameSdkManager _instance
    {
        get
        {
            if (instance == null)
            {
                LoggerHelper.Debug("GameSdkManager Instance");
                GameObject obj = new GameObject(@"GameSdkManager");
                instance = obj.AddComponent<GameSdkManager>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Goes through _instance, so calling Init on any component still initializes the singleton's
    /// SDK only once.
    /// </summary>
    public void Init()
    {
        if (_instance.isCallInitialize == false)
        {
            _instance.isCallInitialize = true;
            _instance.SDK_Initialize();
        }
    }


    /// <summary>
    /// Awake and OnDestroy are paired so the static SDK events never keep a destroyed component as
    /// a handler.
    /// </summary>
    private void Awake()
    {
        AddSdkEvent();
    }

    void OnDestroy()
    {
        RemoveSdkEvent();
    }

    #region SDK初始化
    /// <summary>
    /// Routes the five ChannelAgent events to this component's callbacks and listens for the
    /// account-switch message.
    /// </summary>
    private void AddSdkEvent()
    {
        Zenvetec.ChannelAgent.InitializedEvent += InitializedCallback;
        Zenvetec.ChannelAgent.LoginEvent += LoginCallback;
        Zenvetec.ChannelAgent.LogoutEvent += LogoutCallback;
        Zenvetec.ChannelAgent.ExitEvent += ExitCallback;
        Zenvetec.ChannelAgent.CommonEvent += CommonCallBack;

        AllaNor.MsgDispatch.AddListener("Recieve_SwitchAccount", SwitchAccountAction);
    }

    /// <summary>
    /// Must remove exactly the same handlers that AddSdkEvent added, or the static events keep
    /// references to this object.
    /// </summary>
    private void RemoveSdkEvent()
    {
        Zenvetec.ChannelAgent.InitializedEvent -= InitializedCallback;
        Zenvetec.ChannelAgent.LoginEvent -= LoginCallback;
        Zenvetec.ChannelAgent.LogoutEvent -= LogoutCallback;
        Zenvetec.ChannelAgent.ExitEvent -= ExitCallback;
        Zenvetec.ChannelAgent.CommonEvent -= CommonCallBack;

        AllaNor.MsgDispatch.RemoveListener("Recieve_SwitchAccount", SwitchAccountAction);
    }

    public void ExtrasCallback(string extras)
    {

        // A null or empty extras string is dropped. Otherwise the SDK receives a fresh snapshot
        // from GetUserInfo with the zone prefix kept in the role name; OnExit sends "exit" this
        // way before quitting.
        if (!string.IsNullOrEmpty(extras))
        {
            Debug.Log("SDK ExtrasCallback--------------->>>");
            Zenvetec.ChannelAgent.ExtrasCallback(GetUserInfo(), extras);
        }

    }

    public void CommonUToS(string key, string value)
    {
        Debug.Log("CommonUToS--------------->>>key:" + key + "    value:" + value);
        // Forwards the key/value pair together with a fresh user-info snapshot, with no filtering.
        Zenvetec.ChannelAgent.CommonUToS(GetUserInfo(), key, value);
    }

    /// <summary>
    /// obb检测
    /// </summary>
    /// <param name="str"></param>
    public void ObbCheckFinish(string str)
    {
        Debug.Log("obb检测完成" + str);
        // Relays the OBB result string unchanged as a game message.
        AllaNor.MsgDispatch.SendMsg(MSG_OBB_CHECK_FINISH, str, false);
    }

	
	/// <summary>
	/// 通用的SDK接口
	/// </summary>
	public void SDK_Initialize()
	{
		// Completion arrives asynchronously through InitializedCallback.
		Zenvetec.ChannelAgent.Initialize();
	}
	
	
	/// <summary>
	/// 初始化回调
	/// </summary>
	/// <param name="state"></param>
	void InitializedCallback(bool state)
	{
		// Runs whatever the state value is. It opens the loading panel, then starts the three
		// voice/audio managers in this order.
		Debug.Log("SDK InitializedCallback--------------->>>" + state);

		UIMsgReceive.instance.OpenLoadingpanel();
		InitBugly();

		//  启动音频系统
		GameYTalkManager._instance.Init();
		GameYimManager._instance.Init();
		GameYmMp3Manager._instance.Init();
	}
	#endregion

	#region SDK登陆
	public void SDK_Login()
	{
		// In demo mode login is marked successful at once, and the PC SDK login below is skipped.
		if (GameConfigManager.IS_AF_DEMO())
		{
			_instance.mLoginSucceed = true;
		}

		// A login already in flight makes repeated calls no-ops.
		if (SDK_Logining)
		{
			return;
		}



		if (!GameConfigManager.IS_AF_DEMO())
		{
			// The PC SDK reports back through PcLoginCallback, which turns the result into the
			// same path that channel login events use.
			InterfacePCsdk.OpenLogin(PcLoginCallback);
		}
	}

	/// <summary>
	/// On success the SDK user id is wrapped into a one-field JSON string, for example id 123 gives
	/// {"uid":"123"}, and passed to LoginCallback as if a channel login event had arrived. On
	/// failure only an error is logged.
	/// </summary>
	private void PcLoginCallback(bool suc)
	{
		if (suc)
		{
			string sdkUserID = GamePCSDK.InterfacePCsdk.GetSDKUserID();
			string jsonFormatStrLoginParam = "{\"uid\":\"" + sdkUserID + "\"}";
			if (string.IsNullOrEmpty(jsonFormatStrLoginParam))
			{
				Debug.LogError("InterfacePCsdk.GetSDKUserID is null!");
			}
			this.LoginCallback(jsonFormatStrLoginParam);
		}
		else
		{
			LoggerHelper.Error("SDK PcLoginCallback-------------->>>false");
		}

	}
	/// <summary>
	/// Non-empty data counts as a successful login. An empty string resets the login flags and
	/// stores the empty data, which clears the logged-in account.
	/// </summary>
	void LoginCallback(string str)
	{
		LoggerHelper.Debug("SDK LoginCallback-------------->>>" + str);
		if (!string.IsNullOrEmpty(str))
		{
			OnLogin(str);
		}
		else
		{
			SDK_Logining = false;
			mLoginSucceed = false;
			isFirstLogin = false;
			loginSucceedData = str;
			LoggerHelper.Debug("SDK发送清空登录账号！" + str);
		}
	}

	/// <summary>
	/// SDK登陆回调返回成功状态
	/// </summary>
	/// <param name="data"></param>
	private void OnLogin(string data)
	{
		// The flags are updated before verification starts, so mLoginSucceed is true even if the
		// server check later fails. LoginVerify(null) registers no callback, so its outcome is
		// visible only through LoginVerifySucceed.
		SDK_Logining = false;
		mLoginSucceed = true;
		isFirstLogin = false;
		loginSucceedData = data;
		Debug.Log("SDK登陆成功！" + data);
		_instance.LoginVerify(null);
	}

	private void SendLoginMsgToGame(bool state)
	{
		// The stored callback runs before LoginVerifySucceed is updated, so inside the callback
		// the flag still holds the previous result.
		if (state)
		{
			if (LoginVerifyAction != null)
			{
				LoginVerifyAction(true, login_user);
			}
			LoginVerifySucceed = true;
			Debug.Log("登陆验证成功！" + LoginVerifySucceed.ToString());
		}
		else
		{
			if (LoginVerifyAction != null)
			{
				LoginVerifyAction(false, login_user);
			}
			LoginVerifySucceed = false;
			Debug.Log("登陆验证失败！" + LoginVerifySucceed.ToString());
		}
	}

	/// <summary>
	/// Logins the verify.
	/// </summary>
	/// <param name="loginVerifyAction">Login verify action.</param>
	public void LoginVerify(System.Action<bool, object> loginVerifyAction)
	{
		// Verification is asynchronous: this method sends the request and http_login_call_back
		// continues the flow.
		Debug.Log("开始登陆验证！");
		LoginVerifying = true;

		GameHttpReportedManager._instance.ReportedVerifyPHPLogBeging();
		// Replaces any earlier callback, so a second LoginVerify before the first reply means only
		// the newer caller is notified.
		LoginVerifyAction = loginVerifyAction;

		string gamePlat = _instance.GetChannel();
		string channelId = Zenvetec.ChannelAgent.GetAgentID();
		string url = "";
		Debug.Log("开始登陆验证！send url");
		// Demo mode sends GetUserDevID unencoded, for example channel "dev" with login name "abc"
		// gives data=dev_abc. Otherwise the stored login data goes through StringMiniB64.
		if (GameConfigManager.IS_AF_DEMO())
		{
			url = string.Format(config.serverVerify + "?plat_id={0}&data={1}&device_id={2}", gamePlat, GetUserDevID(), DeviceTool.GetDeviceID());
		}
		else
		{
            url = string.Format(config.serverVerify + "?plat_id={0}&data={1}&device_id={2}", gamePlat, this.StringMiniB64(loginSucceedData), DeviceTool.GetDeviceID());
		}

		Debug.Log("[AgentAdapter.VerifyLogin]Request " + url);
		// The URL is passed as the callback parameter so that OnVerifyLogin can log which request
		// answered.
		Global.netload.LoadUrl(url, http_login_call_back, url);
	}

	void http_login_call_back(object retValue, object param)
	{
		LoginVerifying = false;

		// A null, empty or non-string response is treated as a failed verification.
		string data = retValue as string;
		string url = (string)param;
		if (!string.IsNullOrEmpty(data))
		{
			OnVerifyLogin(url, true, data);
		}
		else
		{
			OnVerifyLogin(url, false, data);
		}
	}

	void ShowBackLoginTip()
	{
		// One-button system dialog. Pressing it disables auto-login, sends back-to-login, then
		// logs out and logs in again through SwitchAccount.
		TipParam tp = new TipParam();
		tp.isSystemTip = true;
		tp.Width = 640;
		tp.Height = 360;
		tp.Title = Global.GetTip("A_U_G_P_L_10119");
		tp.Text = Global.GetTip("N_L_L_10831");
		tp.TextPivot = UIWidget.Pivot.Center;

		tp.isOneButton = true;
		tp.MButtonFont = Global.GetTip("UIM_R_10502");
		tp.MCallBack = () =>
		{
			DisplayMap.mIsAutoLogin = false;
			MsgDispatch.SendMsg(MSG_BACK_TO_LOGIN, true, true);
			SwitchAccount(true);
		};
		AllaNor.MsgDispatch.SendMsg(MSG_TIP_INFO_BASE, tp);
	}

	void OnVerifyLogin(string url, bool is_succ, string data)
	{
		LoggerHelper.Debug("[AgentAdapter.VerifyLogin]OnRequeset url:" + url + "     is_succ:" + is_succ + "     data:" + data);
		// Every failure path shows the re-login dialog and reports false to the stored callback
		// before returning.
		if (!is_succ)
		{
			LoggerHelper.Error("[AgentAdapter.VerifyLogin]failed: ");
			ShowBackLoginTip();
			SendLoginMsgToGame(false);
			return;
		}
		JsonData json = JsonMapper.ToObject(data);
		if (json == null)
		{
			LoggerHelper.Error("[AgentAdapter.VerifyLogin]json format failed");
			ShowBackLoginTip();
			SendLoginMsgToGame(false);
			return;
		}

		// ret defaults to 1 when the key is absent, so the result then depends on whether
		// LoginResCode.OPERATION_OK equals 1.
		int ret = 1;
		string msg = AFJsonUtil.GetStringSafe(json, "msg", "");
		if (JsonCastHelper.JsonDataContainsKey(json, "ret"))
		{
			ret = AFJsonUtil.GetIntSafe(json, "ret");
		}

		if (ret != (int)LoginResCode.OPERATION_OK)
		{
			LoggerHelper.Error("[AgentAdapter.VerifyLogin]failed with code: " + ret + " msg:" + msg);
			ShowBackLoginTip();
			SendLoginMsgToGame(false);
			return;
		}


		LoggerHelper.Debug("[AgentAdapter.VerifyLogin] ret:" + ret + " msg:" + msg);
		// jsonData stays null when the reply has no "data" key, and that null is what the next two
		// calls receive.
		JsonData jsonData = null;
		if (JsonCastHelper.JsonDataContainsKey(json, "data"))
		{
			jsonData = json["data"];
		}

		// CheckNeedUpdate must run after ParseLoginUser, because it reads login_user.version and
		// res_version. Here it is used for the two update flags it sets; its return value is not
		// checked.
		ReqRoleIds(jsonData);
		ParseLoginUser(jsonData);
		CheckNeedUpdate();
		Debug.Log("发送登陆验证成功消息！");
		GameHttpReportedManager._instance.ReportedVerifyPHPLogEnd();
		SendLoginMsgToGame(true);
	}

	/// <summary>
	/// 请求所有区服列表
	/// </summary>
	/// <param name="json"></param>
	private void ReqRoleIds(JsonData json)
	{
		// The request is skipped when no server-record URL is configured. The sign is the MD5 hex
		// of spid + uid + a fixed suffix, for example spid "p1" and uid "u9" hash "p1u9" followed
		// by that suffix.
		string uid = AFJsonUtil.GetStringSafe(json, "user_id", "");
		string spid = AFJsonUtil.GetStringSafe(json, "plat_id", "");
		if (!string.IsNullOrEmpty(GameHttpManager._instance.server_record_url))
		{
			string sign = FileHelper.GetMD5HashHex(spid + uid + "SERVER_RECORD_SIGN_KEY");
			string server_url = string.Format("{0}?spid={1}&uid={2}&sign={3}",
				GameHttpManager._instance.server_record_url, spid, uid, sign);

			LoggerHelper.Debug("ReqRoleIds url===" + server_url);
			Global.netload.LoadUrl(server_url, http_server_record_call_back, server_url);
		}
	}
	void http_server_record_call_back(object retValue, object param)
	{
		string data = retValue as string;
		if (!string.IsNullOrEmpty(data))
		{
			// The list is cleared as soon as any reply text arrives, before "code" is checked. A
			// non-zero code therefore leaves it empty.
			GameHttpManager._instance.roleServerIdList.Clear();
			JsonData json = JsonMapper.ToObject(data);
			if (AFJsonUtil.GetIntSafe(json, "code") == 0)
			{
				if (JsonCastHelper.JsonDataContainsKey(json, "data"))
				{
					JsonData subjson = json["data"];
					for (int i = 0; i < subjson.Count; i++)
					{
						// Each array element is converted by text to an int server id.
						GameHttpManager._instance.roleServerIdList.Add((subjson[i].ToString().AFToInt()));
					}
				}
			}
		}
	}
	public bool CheckNeedUpdate()
	{
		// The APK version is checked first. When it needs an update, the method returns before the
		// resource check, so LoginVerifyNeedUpdateGameRes keeps its earlier value.
		if (login_user == null)
		{
			return false;
		}
		LoginVerifyNeedUpdateApk = GameHttpManager._instance.CheckApkVersionUpdateByVerifyLogin(login_user.version);
		if (LoginVerifyNeedUpdateApk)
		{
			Debug.Log("需要更新游戏包,直接返回登录验证失败！");
			return true;
		}

		LoginVerifyNeedUpdateGameRes = GameHttpManager._instance.CheckResVersionUpdateByVerifyLogin(login_user.res_version);
		if (LoginVerifyNeedUpdateGameRes)
		{
			Debug.Log("需要更新资源包,直接返回登录验证失败！");
			return true;
		}
		Debug.Log("不需要更新，游戏和资源已经是最新的！");
		return false;
	}

	#endregion

	#region SDK注销
	public void SDK_Logout()
	{
		// Outside demo mode the flag drops before the SDK call. A logout callback that follows
		// therefore finds mLoginSucceed false, and BackToLogin does not send its message.
		mLoginSucceed = false;
		if (GameConfigManager.IS_AF_DEMO())
		{
			mLoginSucceed = true;
		}

		Zenvetec.ChannelUserInfo user_info = GetUserInfo();
		PrintLog("[SDK_Logout]", user_info);

		ChannelAgent.Logout(user_info);
	}
	void LogoutCallback()
	{
		Debug.Log("SDK LogoutCallback--------------->>>");

		// OnLogout reports the role logout to both SDKs before returning the game to the login
		// screen.
		OnLogout();
	}

	private void OnLogout()
	{
		ReportLogoutRole();
		BackToLogin();
	}

	/// <summary>
	/// 切换账号的返回，重新返回到登录界面
	/// </summary>
	private void BackToLogin()
	{
		// Demo mode never leaves the game. Otherwise the message is sent only when a login had
		// succeeded.
		if (GameConfigManager.IS_AF_DEMO())
		{
			return;
		}
		if (mLoginSucceed)
		{
			MsgDispatch.SendMsg(MSG_BACK_TO_LOGIN, true, true);
			DisplayMap.mIsAutoLogin = false;
		}
	}
	#endregion

	#region SDK退出
	void ExitCallback()
	{
		Debug.Log("SDK ExitCallback--------------->>>");

		OnExit();
	}

	void OnExit()
	{
		// Two-button confirm dialog: cancel does nothing, confirm notifies the SDK with "exit" and
		// then quits the app.
		TipParam tp = new TipParam();
		tp.isSystemTip = true;
		tp.Width = 640;
		tp.Height = 360;
		tp.Title = Global.GetTip("G_S_M_10376");
		tp.Text = Global.GetTip("G_S_M_10377");
		tp.TextPivot = UIWidget.Pivot.Center;
		tp.LButtonFont = Global.GetTip("C_cancel2");
		tp.RButtonFont = Global.GetTip("Sure_tip2");
		tp.LCallBack = () => { };
		tp.RCallBack = () =>
		{
			ExtrasCallback("exit");
			DeviceTool.Quit();
		};

		MsgDispatch.SendMsg(MSG_TIP_INFO_BASE, tp);
	}
	#endregion

	#region SDK其它功能接口
	/// <summary>
	/// 根据渠道配置的key，获取渠道服务器的值
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public static string GetSdkInfoByKey(string key)
	{
		return ChannelAgent.GetSdkInfo(key);
	}

	public static string GetGameReportUrl()
	{
		return ChannelAgent.mPcReportUrl;
	}

	void CommonCallBack(string key, string value)
	{
		Debug.Log("CommonCallBack Success!!!!");
		// SDK-to-game common messages are handled in CommonSToU.
		CommonSToU(key, value);
	}

	void CommonSToU(string key, string value)
	{
		try
		{
			// The whole dispatch sits inside the try, so a bad value is logged instead of breaking
			// the event. For example "18|1" gives age 18 and rz 1, while "18" alone throws an
			// index error that the catch logs.
			if (key == "CheckAge")
			{
				string[] values = StringHelper.SplitString(value, '|');
				int age = System.Convert.ToInt32(values[0]);
				int rz = System.Convert.ToInt32(values[1]);
				Global.SendPlayerLimitInfo(age, rz);
			}
			else if (key == GetSDKCommonKey(0))
			{
				AllaNor.MsgDispatch.SendMsg("CommonSToU_Common_1", value);
			}
			else if (key == "sdkToast")
			{
				// These are substring checks tried in order, and the first match wins. Failure
				// texts have their prefix removed before display, for example "LOGIN_FAIL:bad
				// token" shows "bad token".
				if (value.Contains("LOOUT_SUCCESS"))
				{
					Global.Alert(Global.GetTip("LOOUT_SUCCESS"));
				}
				else if (value.Contains("LOOUT_FAIL"))
				{
					Global.Alert(value.Replace("LOOUT_FAIL:", ""));
				}
				else if (value.Contains("LOGIN_SUCCESS"))
				{
					Global.Alert(Global.GetTip("LOGIN_SUCCESS"));
				}
				else if (value.Contains("LOGIN_FAIL"))
				{
					Global.Alert(value.Replace("LOGIN_FAIL:", ""));
				}
			}
		}
		catch (System.Exception ex)
		{
			Debug.LogError("CommonSToU--->>key=" + key + "value=" + value + "error=" + ex.StackTrace);
		}
	}

	string GetSDKCommonKey(int index)
	{
		// Only index 0 has a key; any other index yields an empty string.
		if (index == 0)
		{
			return "common|1";
		}
		return "";
	}

	public void SDK_Pay(string product_id, float amount, int RechargeType = 100, string product_name = "")
	{
		if (string.IsNullOrEmpty(product_name))
		{
			// An empty product name falls back to a localized default.
			product_name = Global.GetTip("VIPW_I_3");
		}
		// The product id may be replaced by a per-amount mapping from the server pay config.
		product_id = GetProductId(amount, product_id);
		LoggerHelper.Debug("SDK_Pay---->> product_id=" + product_id + ",product_name=" + product_name + ",amount=" + amount);
		// A server pay type of 100 blocks payment with an alert.
		if (Global.mInterClient.mServerPayType == 100)
		{
			Global.Alert(Global.GetTip("G_S_M_10378"));
			return;
		}
		// false strips a leading "(digits)" zone tag from the role name sent to the SDK.
		Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
		user_info.ProductName = product_name;

		user_info.ProductDesc = SetProductDesc(product_id, amount, product_name);
		user_info.Ratio = Global.GetGlobalConfig("RECHARGE_PROPORTION");
		user_info.RechargeType = RechargeType;

		// The order id is built after RechargeType is set, because MakeOrderID includes it.
		string order_id = MakeOrderID(user_info, amount);

		PrintLog("[Pay]", user_info);

		bool supportWebPay = false;

		// Web pay is used only when the server switch list holds a true "gamewp"; a missing key
		// means the PC SDK path.
		if (JsonCastHelper.JsonDataContainsKey(GameHttpManager._instance.switch_listJson, "gamewp"))
		{
			supportWebPay = JsonCastHelper.JsonDataGetBool(GameHttpManager._instance.switch_listJson, "gamewp");
		}
		if (supportWebPay)
		{
			string data = GetPayData(amount, order_id, user_info);
			string url = GetPayUrl(data);

			LoggerHelper.Debug("[WebPay] data----->>" + data, null, false);
			LoggerHelper.Debug("[WebPay] url----->>" + url, null, false);

			WebPayCallInfo info = new WebPayCallInfo();
			info.payUrl = url;
			info.user_info = user_info;
			info.order_id = order_id;
			info.product_id = product_id;
			info.amount = amount;
			// The web-pay reply decides between SDK payment and opening a browser page.
			// WebPayCallInfo carries everything Web_Pay_Callback needs for either route.
			Global.netload.LoadUrl(url, Web_Pay_Callback, info);
		}
		else
		{
			LoggerHelper.Debug("[SDKPay] orderID=" + order_id + ",product_id=" + product_id + ",amount=" + amount);
			//  PC平台调用PCSDK 充值
			double _amount = GetAmount(amount);

			// Pass-through data returned with the payment, for example server 5, type 100, role
			// 123456 gives "5|100|123456".
			string callbackinfo = string.Format("{0}|{1}|{2}", user_info.ServerThisID, user_info.RechargeType, user_info.RoleID);
			InterfacePCsdk.PcSdkCallPay(user_info.UserID, user_info.ServerThisID.ToString(), _amount.ToString(), user_info.RoleID.ToString(), product_id, callbackinfo,
				user_info.ProductName, user_info.ProductDesc);
		}
	}
	string SetProductDesc(string product_id, float amount, string product_name = "")
	{
		// A localized description keyed by product id wins when it is non-empty.
		string desc = Global.GetTip("Game_Pay_Product_Des_" + product_id);
		if (desc != "")
		{
			return desc;
		}

		// Fallback description is amount × recharge ratio followed by the product name, for
		// example amount 6 and ratio 10 gives "60" + name.
		float CZY = amount * Global.GetGlobalConfig("RECHARGE_PROPORTION").AFToInt();
		return CZY.ToString() + product_name;
	}


	string GetProductId(float amount, string product_id)
	{
		if (GameHttpManager._instance.pay_infoJson != null)
		{
			// The lookup key is the amount as text, for example 6 looks up "6" and 6.5 looks up
			// "6.5". A missing or empty entry keeps the caller's id.
			string str = JsonCastHelper.JsonDataGetString(GameHttpManager._instance.pay_infoJson, amount.ToString());
			if (!string.IsNullOrEmpty(str))
			{
				return str;
			}
		}
		return product_id;
	}

	public double GetAmount(float amount)
	{
		double _amount = amount;
		if (GameHttpManager._instance.pay_infoJson != null)
		{
			// The key is "amount_" + amount, for example "amount_6". An unparsable value falls
			// back to the original amount.
			string str = JsonCastHelper.JsonDataGetString(GameHttpManager._instance.pay_infoJson, "amount_" + amount.ToString());
			if (!string.IsNullOrEmpty(str))
			{
				_amount = str.AFToDouble((double)amount);
			}
		}
		return _amount;
	}

	public float GetRealAmount(int price)
	{
		float newC = price;
		long newLong = 0;
		// The recharge price table stores prices in cents, for example 648 becomes 6.48. When
		// there is no entry or it is not an integer, the price itself is used.
		string str = Global.Get_newJsondb_value_byConfigName("RechargeNewPriceDB", price.ToString(), "rechargePrice");
		if (!string.IsNullOrEmpty(str) && long.TryParse(str, out newLong))
		{
			newC = newLong / 100f;
		}

		// Round-trips through a two-decimal string so the returned float carries at most two
		// decimals.
		return (newC.ToString("f2")).AFToFloat();
	}

	public string GetAmountShow(int price)
	{
		float newC = price;
		long newLong = 0;
		string str = Global.Get_newJsondb_value_byConfigName("RechargeNewPriceDB", price.ToString(), "rechargePrice");
		if (!string.IsNullOrEmpty(str) && long.TryParse(str, out newLong))
		{
			newC = newLong / 100f;
		}
		string money_flag = Global.GetGlobalConfig("Money_Flag");
		// Whole prices show without decimals: 600 cents shows money flag + "6", while 648 cents
		// shows money flag + "6.48".
		if (newC % 1 > 0)
		{
			return money_flag + newC.ToString("f2");
		}
		else
		{
			return money_flag + newC.ToString();
		}
	}

	void Web_Pay_Callback(object retValue, object param)
	{
		string data = retValue as string;
		WebPayCallInfo info = (WebPayCallInfo)param;
		if (!string.IsNullOrEmpty(data))
		{
			WebPayInfo wp_info = ParseWebPayInfo((JsonData)data);
			// A non-OK ret only logs an error; nothing is shown to the player.
			if (wp_info.ret != (int)LoginResCode.OPERATION_OK)
			{
				LoggerHelper.Error("Webpay request error: " + wp_info.msg);
				return;
			}

			// wptype 0 continues with SDK payment using the info saved before the request. Any
			// other type treats data as a URL to open in the web view.
			if (wp_info.wptype == 0)
			{
				LoggerHelper.Debug("[SDKPay] orderID=" + info.order_id + ",product_id=" + info.product_id + ",amount=" + info.amount);
				PrintLog("[SDKPay]", info.user_info);
				ChannelAgent.Pay(info.user_info, info.order_id, info.product_id, info.amount);
			}
			else
			{
				LoggerHelper.Debug("[WebPay]: open url: " + wp_info.data);
				Zenvetec.WebView.Open(wp_info.data);
			}

		}
		else
		{
			LoggerHelper.Error("Webpay request failed: " + info.payUrl);
		}
	}
	string GetPayUrl(string data)
	{
		string gamePlat = _instance.GetChannel();
		string channelId = Zenvetec.ChannelAgent.GetAgentID();
		// The placeholders are filled in this order: platform, platform again, agent id, app
		// version, base64 pay data, device id. The template from config.GetWebPayUrl must use the
		// same order.
		string url = string.Format(config.GetWebPayUrl(), gamePlat, gamePlat, channelId, DeviceTool.GetVersion(), StringMiniB64(data), DeviceTool.GetDeviceID());
		return url;
	}
	public void SDK_Pay(int key, string product_name = "")
	{
		// Looks up a recharge grade. Its price is in cents and goes through GetRealAmount before
		// reaching the float overload; a missing grade only logs an error.
		RechargeGradeDB db = JsonDB.Get_RechargeGradeDB(key);
		if (db != null)
		{
			string product = "";
			if (string.IsNullOrEmpty(product_name))
			{
				product = db._goodsName;
			}
			else
			{
				product = product_name;
			}
			float realAmount = GetRealAmount(db._rechargePrice);
			SDK_Pay(db._productId, realAmount, db._rechargeType, product);
		}
		else
		{
			LoggerHelper.Error("RechargeGradeDB充值档位表不存在 key   -->  " + key);
		}
	}

	/// <summary>
	///  获得UserDevID作为账号
	/// </summary>
	/// <returns></returns>
	public string GetUserDevID()
	{
		// Demo mode derives the account from channel and login name, for example "dev_abc".
		// Otherwise it is the verified user id.
		string userid_dev = "";
		if (GameConfigManager.IS_AF_DEMO())
		{
			userid_dev = GetChannel() + "_" + DisplayMap.mLoginName;
		}
		else
		{
			userid_dev = login_user.user_id;
		}
		return userid_dev;
	}

	/// <summary>
	///  获取平台账号id
	/// </summary>
	/// <returns></returns>
	public string GetUserID()
	{
		// Returns an empty string when login_user is null outside demo mode.
		string loginname = "";
		if (GameConfigManager.IS_AF_DEMO())
		{
			loginname = DisplayMap.mLoginName;
		}
		else
		{
			if (login_user != null)
				loginname = login_user.user_id;
		}

		return loginname;
	}

	/// <summary>
	///  获取平台账号类型
	/// </summary>
	/// <returns></returns>
	public int GetUserType()
	{
		int type = 0;
		// Intranet builds always report type 1. Otherwise the verified user_type is used,
		// defaulting to 0.
		if (GameConfigManager.IS_Intranet())
		{
			type = 1;
		}
		else
		{
			//测试账号 = 0  正式账号 = 1
			if (login_user != null)
				type = login_user.user_type;
		}
		return type;
	}

	/// <summary>
	/// 获得角色名, base64编码
	/// </summary>
	/// <param name="urlEncode"></param>
	/// <returns></returns>
	public string GetRoleNameBase64(bool urlEncode = true, bool base64 = true)
	{
		string base64RoleName = "";
		// Returns "" when no main character exists or its name is empty.
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			if (!String.IsNullOrEmpty(Global.mInterClient.mMainCharacter.mName))
			{
				base64RoleName = Base64.EncodeBase64(Global.mInterClient.mMainCharacter.mName, urlEncode, base64);
			}
			return base64RoleName;
		}
		else
			return "";
	}
	
	public string GetRoleName()
	{
		string RoleName = "";
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			if (!String.IsNullOrEmpty(Global.mInterClient.mMainCharacter.mName))
			{
				RoleName = Global.mInterClient.mMainCharacter.mName;
			}
			return RoleName;
		}
		else
			return "";
	}

	string StringMiniB64(string data)
	{
		// An empty input yields an empty string instead of an encoding of nothing. Otherwise the
		// text is base64-encoded with both encoder flags on.
		if (string.IsNullOrEmpty(data))
		{
			LoggerHelper.Info("StringMiniB64---->>data is null!");
			return "";
		}
		return Base64.EncodeBase64(data, true, true);
	}
	/// <summary>
	/// The outer braces come in as arguments {0} and {8}, so the format string needs no escaped
	/// braces. A result looks like
	/// {amount:6,uid:u1,roleid:7,serverid:3,cpoid:...,rolename:Hero,userdata:}.
	/// </summary>
	const string temp_str = "{0}amount:{1},uid:{2},roleid:{3},serverid:{4},cpoid:{5},rolename:{6},userdata:{7}{8}";
	string GetPayData(float amount, string order_id, Zenvetec.ChannelUserInfo user_info)
	{
		// userdata is always empty. The role name comes from user_info, which SDK_Pay built with
		// the zone tag stripped.
		return string.Format(temp_str, "{", amount, login_user.user_id, GetRoleID(), GetPlatServerID(), order_id, user_info.RoleName, "", "}");
	}

	/// <summary>
	/// 获得整数类型的区服ID
	/// </summary>
	/// <returns></returns>
	public static int GetPlatServerID()
	{
		// Missing or non-numeric server ids yield 0, since int.TryParse writes 0 on failure.
		int serverID = 0;
		if (!string.IsNullOrEmpty(DisplayMap.mServerId))
		{
			int.TryParse(DisplayMap.mServerId, out serverID);
		}
		return serverID;
	}
	public static string GetPlatServerName()
	{
		if (!string.IsNullOrEmpty(DisplayMap.mServerName))
		{
			return DisplayMap.mServerName;
		}
		return "";
	}

	/// <summary>
	/// 获得整型类型的角色ID
	/// </summary>
	/// <returns></returns>
	public static long GetRoleID()
	{
		// Like the role getters below, this returns 0 until a main character exists.
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.roleID;
		}
		else
		{
			return 0;
		}
	}
	public static long GetRolePower()
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.mAllce;
		}
		else
		{
			return 0;
		}
	}

	public static int GetRoleLv()
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.mLevel;
		}
		else
		{
			return 0;
		}
	}

	public static int GetRolemDiamond()
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.mDiamond;
		}
		else
		{
			return 0;
		}
	}

	public static int GetRoleJob()
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.mJob;
		}
		else
		{
			return 0;
		}
	}

	public static string GetRoleJobStrBase64(bool urlEncode = true, bool base64 = true)
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			// The job name is encoded only when it is non-empty; otherwise it is returned as it
			// came back.
			string RoleJobStr = Global.GetJobString(Global.mInterClient.mMainCharacter.mJob);
			if (!String.IsNullOrEmpty(RoleJobStr))
			{
				RoleJobStr = Base64.EncodeBase64(RoleJobStr, urlEncode, base64);
			}
			return RoleJobStr;
		}
		else
		{
			return "";
		}
	}

	public static int GetRoleGender()
	{
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			return Global.mInterClient.mMainCharacter.mGhostGender;
		}
		else
		{
			return 0;
		}
	}
	/// <summary>
	/// 产生订单ID
	/// </summary>
	/// <param name="user_info">User info.</param>
	/// <param name="amount">Amount.</param>
	public string MakeOrderID(Zenvetec.ChannelUserInfo user_info, float amount)
	{
		// Seven pipe-joined fields: zone, channel, recharge type, user id, amount, role id,
		// current time. For example 3|dev|100|u1|6|7|<time>. The time makes repeated purchases
		// produce distinct ids.
		return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}", user_info.ZoneID, _instance.GetChannel()
			, user_info.RechargeType, login_user.user_id, amount.ToString(), user_info.RoleID, TimerManager.GetCurrentTime());
	}
	#endregion

	#region open报点
	/// <summary>
	/// SDK进入区服
	/// </summary>
	/// <param name="is_succ"></param>
	public void ReportEnterZone(bool is_succ)
	{
		// Only a successful entry is reported to the SDK; a failure is just logged.
		if (is_succ)
		{
			Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
			PrintLog("[AgentAdapter.ReportEnterZone]", user_info);
			ChannelAgent.ReportEnterZone(user_info);
		}
		else
		{
			LoggerHelper.Debug("[AgentAdapter.ReportEnterZone]--->>false");
		}
	}

	/// <summary>
	/// SDK创建角色
	/// </summary>
	/// <param name="charName"></param>
	/// <param name="roleID"></param>
	public void ReportCreateRole(string charName, long roleID)
	{
		Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
		// The live character's id wins. The passed roleID is used only while no character id is
		// known yet.
		if (user_info.RoleID <= 0)
		{
			user_info.RoleID = roleID;
		}
		if (string.IsNullOrEmpty(user_info.RoleName))
		{
			string regex = @"^\(\d+\)";
			// A leading "(digits)" tag is removed from non-empty names, for example "(12)Hero"
			// gives "Hero". A null or empty charName is assigned as it is.
			user_info.RoleName = string.IsNullOrEmpty(charName) ? charName : System.Text.RegularExpressions.Regex.Replace(charName, regex, "");
		}
		// Nothing is reported until a positive role id is available.
		if (user_info.RoleID > 0)
		{
			PrintLog("[AgentAdapter.ReportCreateRole]", user_info);
			ChannelAgent.ReportCreateRole(user_info);
		}
	}

	public void ReportRebateEvent(long roleID)
	{
		// Fires only when the server parameter list has a non-empty "event_url". The request
		// itself is built from config.GetRebateUrl.
		if ((GameHttpManager._instance.param_listJson != null) && !string.IsNullOrEmpty(JsonCastHelper.JsonDataGetString(GameHttpManager._instance.param_listJson, "event_url")))
		{
			string MSG_TYPE = "1";
			string GAME_PLAT = _instance.GetChannel();
			string UID = GetUserID();
			string GAME_ROLE_ID = roleID.ToString();
			string GAME_PLAT_ZONE_ID = GetPlatServerID().ToString();
			string REQUEST_TIME = TimerManager.GetCurrentTime().ToString();
			// The sign is the MD5 hex of the six fields joined in URL order, so the server must
			// rebuild them in the same order.
			string SIGN = FileHelper.GetMD5HashHex(MSG_TYPE + GAME_PLAT + UID + GAME_ROLE_ID + GAME_PLAT_ZONE_ID + REQUEST_TIME);
			string url = string.Format(config.GetRebateUrl(), MSG_TYPE, GAME_PLAT, UID, GAME_ROLE_ID, GAME_PLAT_ZONE_ID, REQUEST_TIME, SIGN);
			LoggerHelper.Debug("[ReportRebateEvent]Request " + url);
			Debug.Log("[ReportRebateEvent]Request");
			StartCoroutine(CheckUrlValid(url));
		}
	}

	/// <summary>
	/// SDK升级
	/// </summary>
	public void ReportLevelUp()
	{
		Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
		PrintLog("[AgentAdapter.ReportLevelUp]", user_info);
		// Sends the current role snapshot, with the zone tag stripped from the name, as a level-up
		// event.
		ChannelAgent.ReportLevelUp(user_info);
	}

	/// <summary>
	/// SDK角色登陆
	/// </summary>
	public void ReportLoginRole()
	{
		Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
		PrintLog("[AgentAdapter.ReportLoginRole]", user_info);
		ChannelAgent.ReportLoginRole(user_info);
	}

	/// <summary>
	/// SDK角色登出
	/// </summary>
	public void ReportLogoutRole()
	{
		Zenvetec.ChannelUserInfo user_info = GetUserInfo(false);
		PrintLog("[AgentAdapter.ReportLogoutRole]", user_info);
		// Reports to the channel SDK, then also logs event 15 with no parameters to the PC SDK.
		ChannelAgent.ReportLogoutRole(user_info);
		//PCsdk
		Dictionary<string, string> paramDic = new Dictionary<string, string>();
		GamePCSDK.InterfacePCsdk.PcSendSDKLogDot(15, paramDic);
	}
	#endregion

	#region 初始化Variables参数
	/// <summary>
	/// 领取礼包
	/// </summary>
	/// <param name="giftBagKey"></param>
	public void GetGiftBag(string giftBagKey)
	{
		string gamePlat = _instance.GetChannel();
		string server = GetPlatServerID().ToString();
		string user = GetUserID();
		string role = GetRoleID().ToString();
		string level = GetRoleLv().ToString();
		string card = giftBagKey;
		string time = TimerManager.GetCurrentTime().ToString();
		string role_name = GetRoleName();
		LoggerHelper.Debug("[GetGiftBag]role_name=" + role_name);
		// The sign covers the fields in this order with config.giftFetchKey appended; the URL
		// carries the same values in the same order.
		string sign = FileHelper.GetMD5HashHex(gamePlat + server + user + role + level + card + time + role_name + config.giftFetchKey);
		string url = string.Format(config.giftFetchUrl + "?spid={0}&server={1}&user={2}&role={3}&level={4}&card={5}&time={6}&role_name={7}&sign={8}", gamePlat, server, user, role, level, card, time, role_name, sign);
		LoggerHelper.Debug("[GetGiftBag]Request=" + url);

		// The reply is handled in get_giftBag_call_back; the URL travels along only for that
		// callback.
		Global.netload.LoadUrl(url, get_giftBag_call_back, url);
	}

	private void get_giftBag_call_back(object retValue, object param)
	{
		string data = retValue as string;
		string url = (string)param;
		LoggerHelper.Debug("[GetGiftBag]CallBack " + data);
		if (!string.IsNullOrEmpty(data))
		{
			JsonData jsonData = JsonMapper.ToObject(data);
			if (jsonData == null)
			{
				Global.Alert(Global.GetTip("p_10200"));
				return;
			}

			// ret stays -1 when the key is missing or reading it throws. That value falls into the
			// default branch and shows the generic failure tip.
			int ret = -1;
			if (JsonCastHelper.JsonDataContainsKey(jsonData, "ret"))
			{
				try
				{
					ret = AFJsonUtil.GetInt(jsonData, "ret", 0);
				}
				catch (Exception ex)
				{
					LoggerHelper.Error("get_giftBag_call_back------->>" + ex.Message);
				}
			}
			if (JsonCastHelper.JsonDataContainsKey(jsonData, "msg"))
			{
				string msg = AFJsonUtil.GetStringSafe(jsonData, "msg", "");
			}

			// Each result code maps to a localized alert; several codes share the same tip.
			switch (ret)
			{
				case (int)GiftBagCode.CODE_SUCCESS:
				Global.Alert(Global.GetTip("p_10201"));
				break;
				case (int)GiftBagCode.CODE_PARAM_ERROR:
				Global.Alert(Global.GetTip("p_10202"));
				break;
				case (int)GiftBagCode.CODE_SIGN_ERROR:
				Global.Alert(Global.GetTip("p_10202"));
				break;
				case (int)GiftBagCode.CODE_GIFT_NOT_ON:
				Global.Alert(Global.GetTip("p_10202"));
				break;
				case (int)GiftBagCode.CODE_GIFT_NOT_BEGIN:
				Global.Alert(Global.GetTip("p_10203"));
				break;
				case (int)GiftBagCode.CODE_GIFT_EXPIRE:
				Global.Alert(Global.GetTip("Duihuanma_Tip_1"));
				break;
				case (int)GiftBagCode.CODE_GIFT_ALREADY_USED:
				Global.Alert(Global.GetTip("p_10205"));
				break;
				case (int)GiftBagCode.CODE_GIFT_USED:
				Global.Alert(Global.GetTip("p_10204"));
				break;
				case (int)GiftBagCode.CODE_NET_CONNECT_ERROR:
				Global.Alert(Global.GetTip("p_10206"));
				break;
				case (int)GiftBagCode.CODE_REQUEST_METHOD_ERROR:
				case (int)GiftBagCode.CODE_REQUEST_REJECT:
				Global.Alert(Global.GetTip("p_10207"));
				break;
				case (int)GiftBagCode.CODE_REQUEST_ARGUMENT_ERROR:
				Global.Alert(Global.GetTip("p_10208"));
				break;
				default:
				Global.Alert(Global.GetTip("p_10200"));
				break;
			}
		}
		else
		{
			// An empty or missing reply shows the same generic failure tip as an unknown code.
			Global.Alert(Global.GetTip("p_10200"));
		}
	}
	#endregion

	#region 私有方法

	/// <summary>
	/// 解析Webpay返回的数据
	/// </summary>
	/// <param name="json"></param>
	/// <returns></returns>
	WebPayInfo ParseWebPayInfo(JsonData json)
	{
		// Every field starts with a sentinel (-1 or "") so a reply with missing keys fails the
		// OPERATION_OK check or opens no page.
		WebPayInfo info = new WebPayInfo();
		info.ret = -1;
		info.msg = "";
		info.wptype = -1;
		info.data = "";
		if (JsonCastHelper.JsonDataContainsKey(json, "ret"))
		{
			info.ret = AFJsonUtil.GetIntSafe(json, "ret");
		}
		if (JsonCastHelper.JsonDataContainsKey(json, "msg"))
		{
			info.msg = AFJsonUtil.GetStringSafe(json, "msg", "");
		}
		if (JsonCastHelper.JsonDataContainsKey(json, "wptype"))
		{
			info.wptype = AFJsonUtil.GetIntSafe(json, "wptype");
		}
		if (JsonCastHelper.JsonDataContainsKey(json, "data"))
		{
			info.data = AFJsonUtil.GetStringSafe(json, "data", "");
		}
		return info;
	}

	/// <summary>
	/// 解析登陆数据
	/// </summary>
	/// <param name="json">JSON.</param>
	private void ParseLoginUser(JsonData json)
	{

		// Overwrites the fields of the shared login_user in place, so every reader sees the new
		// account after verification.
		login_user.user_id = AFJsonUtil.GetStringSafe(json, "user_id", "");
		login_user.channelId = AFJsonUtil.GetStringSafe(json, "plat_id", "");
		login_user.user_type = AFJsonUtil.GetIntSafe(json, "user_type");
		login_user.login_time = AFJsonUtil.GetIntSafe(json, "login_time");
		login_user.login_sign = AFJsonUtil.GetStringSafe(json, "login_sign", "");
		login_user.version = AFJsonUtil.GetStringSafe(json, "version", "");
		login_user.res_version = AFJsonUtil.GetStringSafe(json, "res_version", "");
		LoggerHelper.Debug("[ParseLoginUser] uid=" + login_user.user_id + ",channelId=" + login_user.channelId + ",user_type=" + login_user.user_type + ",login_sign=" + login_user.login_sign + ",login_time=" + login_user.login_time);

	}

	/// <summary>
	/// 获取游戏用户信息
	/// </summary>
	/// <returns></returns>
	public Zenvetec.ChannelUserInfo GetUserInfo(bool needRoleNameWithZoneName = true)
	{
		// Builds a new snapshot on each call from the server ids, the main character and
		// login_user. Role fields fall back to zeros and empty strings when no character is
		// loaded.
		Zenvetec.ChannelUserInfo user_info = new Zenvetec.ChannelUserInfo();
		user_info.ZoneID = GetPlatServerID();
		user_info.ZoneName = GetPlatServerName();
		user_info.ServerThisID = config.serverThisID;
		user_info.RoleID = GetRoleID();
		user_info.Power = GetRolePower().ToString();
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			string roleName = Global.mInterClient.mMainCharacter.mName;
			// Only callers passing false get the leading "(digits)" zone tag removed, for example
			// "(12)Hero" becomes "Hero".
			if (!needRoleNameWithZoneName && !string.IsNullOrEmpty(roleName))
			{
				Debug.Log(roleName);
				string regex = @"^\(\d+\)";
				roleName = System.Text.RegularExpressions.Regex.Replace(roleName, regex, "");
				Debug.Log("After Replace:" + roleName);
			}

			user_info.RoleName = roleName;
			user_info.RoleLevel = Global.mInterClient.mMainCharacter.mLevel;
			user_info.Currency = Global.mInterClient.mMainCharacter.mGold;
			user_info.Diamond = Global.mInterClient.mMainCharacter.mDiamond;
			user_info.BindDiamond = Global.mInterClient.mMainCharacter.mDiamondBind;
			user_info.VIP = Global.mInterClient.mMainCharacter.mVipLevel;
			user_info.GuildName = Global.mInterClient.mMainCharacter.mGuildName;
			user_info.CreateTime = Global.mInterClient.mMainCharacter.mCreatTime;
		}
		else
		{
			user_info.RoleName = "";
			user_info.RoleLevel = 0;
			user_info.Currency = 0;
			user_info.Diamond = 0;
			user_info.BindDiamond = 0;
			user_info.VIP = 0;
			user_info.GuildName = "";
			user_info.CreateTime = 0;
		}
		if (login_user != null)
			user_info.UserID = login_user.user_id;
		// Default product texts; SDK_Pay overwrites ProductName and ProductDesc for real
		// purchases.
		user_info.ProductName = Global.GetTip("G_S_M_10380");
		user_info.ProductDesc = Global.GetTip("G_S_M_10381");
		user_info.Ratio = Global.GetGlobalConfig("RECHARGE_PROPORTION");
		return user_info;
	}

	public void PrintLog(string msgHead, Zenvetec.ChannelUserInfo user_info)
	{
		// Writes the header to the Unity console and dumps the snapshot fields to the game logger.
		Debug.Log(msgHead);
		LoggerHelper.Debug(msgHead +
			"   user_info==" +
			"   ZoneID:" + user_info.ZoneID +
			"   ServerThisID:" + user_info.ServerThisID +
			"   ZoneName:" + user_info.ZoneName +
			"   RoleID:" + user_info.RoleID +
			"   RoleName:" + user_info.RoleName +
			"   RoleLevel:" + user_info.RoleLevel +
			"   Currency:" + user_info.Currency +
			"   Diamond:" + user_info.Diamond +
			"   VIP:" + user_info.VIP +
			"   GuildName:" + user_info.GuildName +
			"   CreateTime:" + user_info.CreateTime +
			"   UserID:" + user_info.UserID +
			"   ProductName:" + user_info.ProductName +
			"   ProductDesc:" + user_info.ProductDesc +
			"   Ratio:" + user_info.Ratio +
			"   RechargeType:" + user_info.RechargeType);
	}

	/// <summary>
	/// Bugly上报
	/// </summary>
	private string BuglyAppID = "";
	private void InitBugly()
	{
	}

	/// <summary>
	/// 设置Bugly的userId
	/// </summary>
	/// <param name="userId"></param>
	public void SetBuglyUserId(string userId)
	{
	}
	#endregion

	#region sdk重新登录

	/// <summary>
	/// 登录回调，但是没有成功
	/// </summary>
	public void ToWaitAndTryLogin()
	{
		// Does nothing in demo mode. While a retry is marked in progress, it shows a "logging in"
		// tip instead.
		if (!GameConfigManager.IS_AF_DEMO())
		{
			Debug.Log("isLogining:" + isLogining + "  mLoginSucceed:" + mLoginSucceed);
			if (!isLogining)
			{
				if (!mLoginSucceed)
				{
					// Stops any earlier retry first, so only one WaitAndTryLogin runs at a time.
					if (waitAndTryLoginCor != null)
					{
						StopCoroutine(waitAndTryLoginCor);
					}
					waitAndTryLoginCor = StartCoroutine(WaitAndTryLogin());
				}
				else
				{
					waitAndTryLoginCor = null;
				}
			}
			else
			{
				Global.Alert(Global.GetTip("LOGINING_TIPS"));
			}
		}
	}

	Coroutine waitAndTryLoginCor;
	IEnumerator WaitAndTryLogin()
	{
		// Polls once per second until asset updating finishes, so login is never attempted
		// mid-update.
		Debug.Log("Do WaitAndTryLogin!!!!!!!!!  AssetsManager.FinishUpdateProcess = " + AssetsManager.FinishUpdateProcess);
		while (!AssetsManager.FinishUpdateProcess)
		{
			yield return WaitForSecondsCache.WaitForSeconds_1;
		}

		Debug.Log("Do WaitAndTryLogin!!!!!!!!!  mLoginSucceed = " + mLoginSucceed);
		if (!mLoginSucceed)
		{
			// Skips SDK_Login if login already succeeded while waiting. In both cases it then
			// waits for mLoginSucceed before clearing isLogining.
			SDK_Login();
		}

		yield return new WaitUntil(() => { return mLoginSucceed; });
		isLogining = false;
	}

	void SwitchAccountAction(object param)
	{

	}

	/// <summary>
	/// 切换账号
	/// </summary>
	public void SwitchAccount(bool needLogout = true)
	{
		// The logout step is optional. Login is always attempted afterwards, and SDK_Login itself
		// returns early if a login is in flight.
		Global.uiMsgReceive.PlayDengLuSound();
		if (needLogout)
		{
			SDK_Logout();
		}
		SDK_Login();
	}

	/// <summary>
	/// sdk支持挂机check，检测session是否被顶掉
	/// </summary>
	public void isSessionValid()
	{
		// Any session check forces a full logout and a fresh login.
		SwitchAccount(true);
	}

	void Enter_Game()
	{

	}
	#endregion

	#region 获得一些参数
	/// <summary>
	/// 获得渠道参数
	/// </summary>
	/// <returns></returns>
	public string GetChannel()
	{
		// Demo mode falls back to "dev" when the SDK has no channel id. Otherwise the SDK value is
		// returned unchanged, even if empty.
		if (GameConfigManager.IS_AF_DEMO())
		{
			string gamePlat = ChannelAgent.GetChannelID();
			if (string.IsNullOrEmpty(gamePlat))
			{
				return "dev";
			}
			else
			{
				return gamePlat;
			}
		}
		else
		{
			return ChannelAgent.GetChannelID();
		}
	}
	public static bool GetIsUseObb()
	{
		return ChannelAgent.CheckUseObb();
	}

	public static string GetObbDecoPath()
	{
		return ChannelAgent.GetObbDecoPath();
	}
	public static string LoadFileForPackage(string filepath)
	{
		return ChannelAgent.LoadFileForPackage(filepath);
	}
	public string GetVersion()
	{
		return DeviceTool.GetVersion();
	}
	public float getBatteryPercent()
	{
		// Unity returns a value from 0 to 1, or -1 when the battery level is unavailable.
		return SystemInfo.batteryLevel;
	}
	#endregion

	#region 返利活动相关 FreshVcoin CheckUrlValid

	/// <summary>
	/// 返利点击充值
	/// </summary>
	public void FreshVcoin()
	{
	}


	/// <summary>
	/// 检查url是否有效
	/// </summary>
	/// <returns></returns>
	public IEnumerator CheckUrlValid(string url)
	{
		// Waits for the request, then yields true when there is no error and false otherwise. A
		// caller iterating the enumerator by hand can read that value as Current.
		WWW www = new WWW(url);

		yield return www;

		if (string.IsNullOrEmpty(www.error))
		{
			yield return true;
		}
		else
		{
			yield return false;
		}

		www.Dispose();
	}
	#endregion

	#region 未成年判断
	/// <summary>
	///  是否成年 V5.0改为使用SDK接口获取
	/// </summary>
	/// <returns></returns>
	private static string mIsChild = "100";
	/// <summary>
	/// Parses mIsChild on every read; with the value "100" this returns 100.
	/// </summary>
	public static int isChild
	{
		get
		{
			return Convert.ToInt32(mIsChild);
		}
	}
	#endregion

	/// <summary>
	/// 将字符串进行Url编码
	/// </summary>
	public static string UrlEncode(string str)
	{
		// Percent-encodes every UTF-8 byte, letters included, in lowercase hex. For example "A"
		// becomes "%41" and "é" becomes "%c3%a9". A null string throws from GetBytes.
		StringBuilder result = new StringBuilder();
		byte[] byteArr = Encoding.UTF8.GetBytes(str); ;  //获取字节数组 
		for (int i = 0; i < byteArr.Length; i++)
		{
			result.Append("%" + Convert.ToString(byteArr[i], 16).PadLeft(2, '0'));
		}

		return result.ToString();
	}
}

/*
 * Drives the interface through app start, login, character selection, reconnection and the return
 * to login, and it resets the shared game state that these moves need. Startup opens the loading
 * panel, whose load callback requests the HTTP init info; the login path may stop first at a
 * terms-of-use panel. BackToLogin, BackToSelectChar and CleanConnectAgainData all begin with
 * ResetGameData, then set mBackState to 1, 2 or 3 (the first two also set mBgState). Reconnection
 * goes through GoConnectAgain, which stores its flag in mFromConnect2 so that confirm-button
 * callbacks can retry with the same value. A cached chat horn widget is also created lazily and
 * re-parented on demand.
 */
using System;
using XLua.LuaDLL;
using System.Collections;
using UnityEngine;
using AllaNor;
using DataLibrary;
using System.Collections.Generic;
using LogicLibrary;
using XLua;

public partial class UIMsgReceive : MonoBehaviour
{
	/// <summary>
	/// 打开检测更新页面
	/// </summary>
	public void OpenLoadingpanel()
	{
		Debug.Log("打开检测更新加载界面！");
		Setting3DStatic.LoadData();
		GameHttpReportedManager._instance.StartApp();
		// loadCheckUpdatePanelDown runs only after the panel has finished loading, so the init
		// request never starts before the panel exists.
		UIManager.GetInstance().Open("loadingpanel", 0, 0, null, loadCheckUpdatePanelDown, false, UIManager.UILayerType.Default);
	}

	private void loadCheckUpdatePanelDown(GameObject go, object param)
	{
		GameTimeWatchLog.GameUpdateLoadWatchPrint("UIMsgReceive方法loadCheckUpdatePanelDown(GameHttpManager loadCheckUpdatePanelDown回调)完成打开检测更新加载界面");
		LoggerHelper.Debug("完成打开检测更新加载界面!");
		// Issues the HTTP init-info request once the loading panel is shown; whatever follows
		// startup depends on that request.
		GameHttpManager._instance.Get_Http_InitInfo();
	}

	/// <summary>
	/// 打开登录界面
	/// </summary>
	public void OpenLoginPanel()
	{
		// Starts the coroutine by its string name; the private overload with a parameter runs only
		// after the coroutine's delay.
		StartCoroutine("DelayOpenLoginPanel");
	}
	IEnumerator DelayOpenLoginPanel()
	{
		// Waits 0.4 seconds of scaled game time, then opens login with a null parameter.
		yield return new WaitForSeconds(0.4f);
		OpenLoginPanel(null);
	}
	/// <summary>
	/// 打开登录界面
	/// </summary>
	/// <param name="param">Parameter.</param>
	private void OpenLoginPanel(object param)
	{
		GameTimeWatchLog.GameUpdateLoadWatchStart();
		GameTimeWatchLog.GameUpdateLoadWatchPrint("调用UIMsgReceive方法OpenLoginPanel 其他方式打开登录界面(不是更新界面调用的)");
		// Resets enterOpenUIID to 0 before login loads; OpenBGPANEL reaches loadLogin without this
		// reset.
		SystemOpenUtil.enterOpenUIID = 0;
		loadLogin(param);
	}
	/// <summary>
	/// 加载登录界面
	/// </summary>
	/// <param name="param">Parameter.</param>
	private void loadLogin(object param)
	{
		// When consent is needed, only the terms panel opens. The early return skips opening
		// login, stopping the map music, the login sound and the timing-log stop.
		if (NeedOpenTermsOfUsePanel())
		{
			UIManager.GetInstance().Open("termsofusepanel", null, 0, null, null, false, UIManager.UILayerType.Default);
			return;
		}

		GameTimeWatchLog.GameUpdateLoadWatchPrint("调用UIMsgReceive方法loadLogin UIManager.GetInstance().Open login");
		// Sets serverType to -1 before the login panel opens.
		LoginController.serverType = -1;
		// Opens the login panel under the Login transform and forwards the caller's param.
		UIManager.GetInstance().Open("login", param, 0, Login);
		MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);
		PlayDengLuSound();

		UIManager.GetInstance().CloseAll("login");
		
		GameTimeWatchLog.GameUpdateLoadWatchPrint("调用UIMsgReceive方法loadLogin1 CloseAll");
		GameTimeWatchLog.GameUpdateLoadWatchStop();
	}
	
	/// <summary>
	/// 리전 체크 후 이용약관 동의 팝업 실행할지
	/// </summary>
	/// <returns></returns>
	private bool NeedOpenTermsOfUsePanel()
	{
		// Returns true only when CURRENT_BRANCH_ENVIRONMENT equals "Korean" exactly
		// (case-sensitive) and stored consent is not 1. A missing key reads as -1, so first launch
		// shows the panel; a stored 0 also shows it; any other branch never shows it.
		bool needOpenTermsOfUsePanel = false;
		
		string CurrentBranchEnv = Global.GetGlobalConfig("CURRENT_BRANCH_ENVIRONMENT");
		if (!string.IsNullOrEmpty(CurrentBranchEnv) && CurrentBranchEnv.Equals("Korean"))
		{
			if (PlayerPrefs.GetInt("TermsOfUse_Consent", -1) != 1)
				needOpenTermsOfUsePanel = true;
		}
		
		return needOpenTermsOfUsePanel;
	}

	/// <summary>
	/// 加载角色选择界面
	/// </summary>
	/// <param name="param">Parameter.</param>
	private void loadChar(object param)
	{
		MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);
		PlayDengLuSound();
		// Stops map music and plays the login sound before opening the character panel under
		// Login, the same order loadLogin uses.
		UIManager.GetInstance().Open("characterpanel", null, 0, Login);
	}

	/// <summary>
	/// 回到登陆界面清空占领家族数据
	/// </summary>
	void RestMic()
	{
		// Always raises ResetGrabMic, even when there is no client or main character.
		AnchorSystemViewData.ResetGrabMic = true;
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			// The ID is cast to long to compare with roleID. If it matches the guild entry, the
			// method returns without checking the nation entry, so an ID stored in both clears
			// only the guild one.
			if ((long)NationSystemPanelViewData.GuildMcId == Global.mInterClient.mMainCharacter.roleID)
			{
				NationSystemPanelViewData.GuildMcId = 0;
				NationSystemPanelViewData.GuildMcName = "";
				return;
			}
			if ((long)NationSystemPanelViewData.NationMcId == Global.mInterClient.mMainCharacter.roleID)
			{
				NationSystemPanelViewData.NationMcId = 0;
				NationSystemPanelViewData.NationMcName = "";
			}
		}
	}

    /// <summary>
    /// 回到登录界面
    /// </summary>
    /// <param name="param">Parameter.</param>
    void BackLogin(object param)
	{
		// RestMic runs before BackToLogin because it reads the main character's roleID, and the
		// teardown that follows calls DestroyTheEnd on the client.
		this.RestMic();
		AnchorSystemViewData.isMineGrabMic = false;
		bool shouldCallLogin = true;
		if (param != null)
		{
			// A null param means true. Any non-null param must be a boxed bool, or the unboxing
			// cast throws InvalidCastException.
			shouldCallLogin = (bool)param;
		}
		BackToLogin(shouldCallLogin);
		_ChatMessage.Clear();
		UIManager.GetInstance().Close("equiptipspanel");
		// Re-arms the zhuanpan tip flag so it shows again in the next session.
		mIfShowZhuanPanTips = true;
		mAllReqFriendInfoDic.Clear();
        this.ClearMonsterDeadEffect();
        instance.isClickHandleCtrlMount = false;
    }

	/// <summary>
	/// 回到角色选择界面
	/// </summary>
	/// <param name="param">Parameter.</param>
	void BackSelectChar(object param=null)
	{
		// Always passes true, so the SHOWBG message sent from BackToSelectChar always carries
		// true.
		BackToSelectChar(true);
		_ChatMessage.Clear();
        this.ClearMonsterDeadEffect();
        UIManager.GetInstance().Close("equiptipspanel");
	}

	/// <summary>
	/// 处理UI切换到游戏内容里
	/// param:100 通过创建角色进游戏
	/// param:106 通过服务器老韩服的方式登录的
	/// </summary>
	/// <param name="param">Parameter.</param>
	private void processUIentergame(object param)
	{
		// Unboxing needs a boxed int; null or another type throws. Only 100 (entered by creating a
		// role) and 106 (old-server login) run the entry steps; every other value does nothing.
		int enterflag = (int)param;
		if (enterflag == 100 || enterflag == 106)
		{	
            Setting3DStatic.OnUIEnterGame();
			Global.mInterClient.IconTalk("czxg", "", "100");
			FuBenMessage();
            this.ReqChangeName();
        }
	}

    void ReqChangeName()
    {
        // Sends the "change_name" Lua message with code 101 and an empty argument.
        Global.mInterClient.LuaMsg("change_name",101,"");
    }


    private void processUnusualtip(object param)
	{
		// Each call instantiates a new ConnectFailTips panel under Login with reset scale and
		// position. A missing prefab or component is skipped silently, so no tip appears.
		GameObject prefab = Resources.Load("Login/ConnectFailTipPanel", typeof(GameObject)) as GameObject;

		if(prefab != null)
		{
			GameObject go = GameObject.Instantiate(prefab) as GameObject;
			if(go != null)
			{
				go.transform.parent = Login;
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = Vector3.zero;
				ConnectFailTips connecTips = go.GetComponent<ConnectFailTips>();
				if(connecTips != null)
				{
					connecTips.SetData(param);
				}
			}
		}
	}

	/// <summary>
	/// 登录界面的登录声播放
	/// </summary>
	public void PlayDengLuSound()
	{
        // Sends the login sound request with id "1003"; loadLogin, loadChar and GoConnectAgain all
        // play it through this method.
        MsgDispatch.SendMsg(LocalMsgType.PLAY_LOGIN_SOUND, "1003");
	}
	/// <summary>
	/// 网络断开之后重连游戏
	/// </summary>
	private void ConnectGameAgain()
	{
		// With no network and no map target, the player is not in a map, so the login panel opens
		// at once. With no network inside a map, the no-network tip of type 0 opens instead. With
		// a network, sound is toggled and the reconnect tip is requested.
		if (!NetworkHelper.isNetworkReachable())
		{
			
			if (null == DisplayMap.mTarget)
			{
				LoggerHelper.Debug("gamenet--->>uim ConnectGameAgain OpenLoginPanel");
				OpenLoginPanel(null);
			}
			else
			{
				LoggerHelper.Debug("gamenet--->>uim ConnectGameAgain loadNoNetworkTips(DEFAULT)");
				loadNoNetworkTips(0);

			}
		}
		else
		{
			Global.OpenCloseSound();
			LoggerHelper.Debug("gamenet--->>uim ConnectGameAgain CONNECTAGAINTIPS");
			MsgDispatch.SendMsg(LocalMsgType.CONNECTAGAINTIPS, null);
		}
	}
	/// <summary>
	/// 重连游戏的界面显示
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="param">Parameter.</param>
	private void loadConnectAgainTips(GameObject go, object param)
	{
		MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);
		LoggerHelper.Warning("loadConnectAgainTips------------------------------------------->>>", null, true);
		// Parents the panel under Login, resets its scale and position, and sets depth 55. It also
		// stores the panel's LoadingPanelData in loadController, which ShowLoadingBar later
		// reuses.
		go.transform.parent = Login;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;
		SetDepth(go, 55);
		loadController = go.GetComponent<LoadingPanelData>();
		loadController.mType = LoadingPanelData.MyType.ConnectAgainTips;
		loadController.StartLoadProcess(0);

	}

	/// <summary>
	/// 进入游戏
	/// </summary>
	public void InGame()
	{
		LoggerHelper.Debug("UIMsgReceive--->>InGame()");
		GameObjectExpand.AFShow(_GamePanelController.gameObject);
		GameObjectExpand.AFShow(_ChatMessage.gameObject);
		// Restores full main panel opacity; ResetGameData sets the same value.
		mMainPanel.alpha = 1;

		// Cancelling first means repeated InGame calls restart the 13-second timer instead of
		// queueing several network-state tips.
		CancelInvoke("ShowNetStateTip");
		Invoke("ShowNetStateTip", 13);
	}

	private void ShowNetStateTip()
	{
		// Places a new tip under Login at x 0, with y copied from the right-top anchor's local y.
		GameObject connecTip = GameObject.Instantiate(Resources.Load("Login/NetStateTip", typeof(GameObject)) as GameObject) as GameObject;
		connecTip.transform.parent = Login;
		connecTip.transform.localScale = Vector3.one;
		connecTip.transform.localPosition = new Vector3(0, Global.mRTAnchor.transform.localPosition.y);
	}


    /// <summary>
    /// 回到登录界面
    /// </summary>
    public void BackToLogin(bool shouldCallLogin = true)
	{
		LoggerHelper.Debug("BackToLogin------------------------------>>>>"+shouldCallLogin.ToString());
        // Teardown comes first so that panels and map objects are gone before the background and
        // state flags change. The pending CloseLoading invoke is then cancelled so it cannot fire
        // after leaving the game.
        ResetGameData();
		_DisplayGround.CancelInvoke("CloseLoading");
		CloseRevivalPanel();
		Global.SetUICameraSize(1);
		MsgDispatch.SendMsg(LocalMsgType.SHOWBG, shouldCallLogin, true);//页游退出到登陆界面时的逻辑，即便客户端不退出，也要发送与sdk退出的消息，以免sdk那边没有调用退出方法
		// 1 marks the return to login; BackToSelectChar uses 2 and GoConnectAgain uses 3 for
		// mBackState.
		mBackState = 1;
		mBgState = 1;

		GameObjectExpand.AFHide(hideUIBtn);

		// The dispose-flag collection is emptied and dropped, so it must be null-checked wherever
		// it is next used.
		if (mDisposeFlag != null)
		{
			mDisposeFlag.Clear();
			mDisposeFlag = null;
		}

        MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);

        // In the AF demo configuration, login data is kept and no SDK account switch happens.
        if (!GameConfigManager.IS_AF_DEMO())
        {
            CleanLoginData();
            // CleanLoginData has just set mIsGameBack to true, so this branch always runs here and
            // leaves the flag false. The SDK switch then depends only on shouldCallLogin.
            if (mIsGameBack)
            {
                mIsGameBack = false;
                if (shouldCallLogin)
                {
                    GameSdkManager._instance.SwitchAccount(true);
                }
            }
        }
	}

	public void Hide_HideUIBtn(object param)
	{
		GameObjectExpand.AFHide(hideUIBtn);
	}

	/// <summary>
	/// 清除登录时候加载的数据
	/// </summary>
	private void CleanLoginData()
	{
		LoggerHelper.Debug("CleanLoginData------------------------------>>>>");
		mIsGameBack = true;
		DisplayMap.mPreLoaderFlag = false;
		// Releases all managed loader resources before the map target and map data are destroyed.
		Loader.Instance.ClearAllManaged();
		if (null != DisplayMap.mTarget)
		{
			DisplayMap.mTarget.StopAutoMove();
			DisplayMap.mTarget.AttackTarget = null;
			GameObject.Destroy(DisplayMap.mTarget.gameObject);
		}
		XmlDataParse.BeginPickUp = false;
		DisplayMap.mIsAutoLogin=false;

		// The true argument is used on the full login exit; ResetGameData calls the same two
		// methods with false.
		DisplayMap.CleanData(true);
		DisplayMap.DestroyTheEnd(true);
		DisplayMap.mContinuFindRoud = "";
		Global.mGameMsgReceive.MeetList.Clear();
		Global.ReplaceWelcomeName = true;
		Global.DetectCacheParam = "";
        // Sends ControllerShowUIFun for all controllers again after the map data is cleared.
        ControllerShowData show = new ControllerShowData(ControllerShowData.EventType.All, true);
        MsgDispatch.SendMsg("ControllerShowUIFun", show);
    }

    /// <summary>
    /// 回到角色选择界面
    /// </summary>
    private void BackToSelectChar(bool shouldCallLogin = true)
	{
		LoggerHelper.Debug("BackToSelectChar------------------------------>>>>");

        // Mirrors BackToLogin with state 2, but without the CloseLoading cancel, hiding hideUIBtn,
        // CleanLoginData and the SDK account switch.
        ResetGameData();
        CloseRevivalPanel();
		Global.SetUICameraSize(1);
        MsgDispatch.SendMsg(LocalMsgType.SHOWBG, shouldCallLogin, true);//页游退出到登陆界面时的逻辑，即便客户端不退出，也要发送与sdk退出的消息，以免sdk那边没有调用退出方法
        mBackState = 2;
		mBgState = 2;

		if (mDisposeFlag != null)
		{
			mDisposeFlag.Clear();
			mDisposeFlag = null;
		}
        MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);
    }

	/// <summary>
	/// 清楚选角色界面的数据
	/// </summary>
	void CleanSelectCharData()
	{
		LoggerHelper.Debug("CleanSelectCharData------------------------------>>>>");
	    // ResetGameData runs before the map loading quits and the loader is cleared. The
	    // CONNECTSERVER message then starts a server connection with the emptied state.
	    ResetGameData();
        
        MsgDispatch.SendMsg(LocalMsgType.QUITMAPLOADING, null);
		DisplayMap.mPreLoaderFlag = false;
		Loader.Instance.ClearAllManaged();
		if (null != DisplayMap.mTarget)
		{
			DisplayMap.mTarget.StopAutoMove();
			DisplayMap.mTarget.AttackTarget = null;
			GameObject.Destroy(DisplayMap.mTarget.gameObject);
		}
		XmlDataParse.BeginPickUp = false;
		Global.mGameMsgReceive.MeetList.Clear();
		MsgDispatch.SendMsg(LocalMsgType.CONNECTSERVER, null);
		Global.ReplaceWelcomeName = true;
        Global.DetectCacheParam = "";
	}
    private void ShowConnectAgainTips(bool fromConnect2 = false)
    {
        GoConnectAgain(fromConnect2);
    }

    private void GoConnectAgain(bool fromConnect2 = false)
    {
        // While mIsSessionClosed is set, no reconnect step runs at all.
        if(mIsSessionClosed)
        {
            return;
        }
        // With no network inside a map, only a one-button confirm is shown. Its callback,
        // ConnectAgain, calls back here with the stored mFromConnect2, so each press re-checks the
        // network until it is reachable or there is no map target.
        if (!NetworkHelper.isNetworkReachable() && null != DisplayMap.mTarget)
        {
            mFromConnect2 = fromConnect2;
            TipParam tip = new TipParam();
            tip.isSystemTip = true;
            tip.Title = Global.GetTip("A_U_G_P_L_10119");
            tip.Text = Global.GetTip("UIM_R_10516");
            tip.isOneButton = true;
            tip.MButtonFont = Global.GetTip("Sure_tip2");
            tip.MCallBack = ConnectAgain;

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip);
            return;
        }

        // From here on the network is reachable or there is no map target, so the reconnect
        // proceeds: the common tip and afmenu close, and auto-login is enabled.
        MsgDispatch.SendMsg("CommTip_Close_Click", null);

        if (UIManager.GetInstance() != null)
            UIManager.GetInstance().Close("afmenu");

        DisplayMap.mIsAutoLogin = true;

        mBackState = 3;

        MsgDispatch.SendMsg(LocalMsgType.QUITRELIVEPANEL, null);//开启重连倒计时

        CleanConnectAgainData(fromConnect2);
        MsgDispatch.SendMsg(LocalMsgType.STOP_MAP_MUSIC, null);
        PlayDengLuSound();
    }

    public void ConnectAgain()
    {
        // Uses the stored mFromConnect2 because confirm-window callbacks take no arguments.
        GoConnectAgain(mFromConnect2);
    }

    private void ConnectAgainByMsg(object param)
    {
        // The message param is ignored; the stored mFromConnect2 decides the path.
        GoConnectAgain(mFromConnect2);
    }

	/// <summary>
	/// 清除重连游戏时候的数据
	/// </summary>
	private void CleanConnectAgainData(bool fromConnect2 = false)
	{
        // With fromConnect2, CONNECTSERVER is sent at once. Otherwise a confirm window appears
        // whose button leads to login through loadConnectAgainTips11, and CallNetworkOutage(2)
        // runs without waiting for the click.
        ResetGameData();
        MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);//页游退出到登陆界面时的逻辑，即便客户端不退出，也要发送与sdk退出的消息，以免sdk那边没有调用退出方法
        LoggerHelper.Debug("ShowConnectAgainPanel");
		if(fromConnect2)
		{
            LoggerHelper.Debug("gamenet--->>uim CleanConnectAgainData fromConnect2");
			MsgDispatch.SendMsg(LocalMsgType.CONNECTSERVER, null, true);
		}
		else
		{
            LoggerHelper.Debug("gamenet--->>uim CleanConnectAgainData fromConnect1");
            TipParam tip = new TipParam();
            tip.isSystemTip = true;
            tip.Title = Global.GetTip("A_U_G_P_L_10119");
            tip.Text = Global.GetTip("UIM_R_10520");
			tip.isOneButton = true;
            tip.MButtonFont = Global.GetTip("Sure_tip2");
            tip.MCallBack = loadConnectAgainTips11;
			MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip);
            LoggerHelper.Debug("ShowConnectAgainPanel-----------------------------------------Loading");
			CallNetworkOutage(2);
		}

		if (null != DisplayMap.mTarget)
		{
			// Destroys the map target if ResetGameData left it non-null.
			GameObject.Destroy(DisplayMap.mTarget.gameObject);
		}
		
		Global.ReplaceWelcomeName = true;
        Global.DetectCacheParam = "";
		DisplayMap.mContinuFindRoud = "";
	}

	private void loadConnectAgainTips11()
	{
		// Runs from the confirm button and requests the login panel through the LOGINPANEL
		// message.
		UIManager.GetInstance().CloseAll("login");
		MsgDispatch.SendMsg(LocalMsgType.LOGINPANEL, null);
	}

	/// <summary>
	/// 加载登录界面
	/// </summary>
	private void OpenBGPANEL(object param)
	{
		// Unlike OpenLoginPanel(object), this skips the timing log start and the enterOpenUIID
		// reset.
		loadLogin(param);
	}

    /// <summary>
    /// 对游戏数据重置 包括界面关闭等
    /// </summary>
    private void ResetGameData()
    {
        // The ResetGameData broadcast goes out first so listeners clear their own data. The mail
        // is then dropped and the unread count shown as 0 before panels close.
        MsgDispatch.SendMsg(LocalMsgType.ResetGameData, null);
        EmailControllerData.mEmail = null;
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_EMAIL_NUM, 0, true);
        if (UIManager.GetInstance() != null)
        {
            UIManager.GetInstance().Close("newfunctiontipsspecial");
            UIManager.GetInstance().Close("afmenu");
            UIManager.GetInstance().CloseAll("");
        }
        ControllerShowData cData = new ControllerShowData(ControllerShowData.EventType.All, true);
        MsgDispatch.SendMsg("ControllerShowUIFun", cData);
        MsgDispatch.SendMsg(LocalMsgType.BGPANEL, null);

        if (null != DisplayMap.mTarget)
        {
            DisplayMap.mTarget.StopAutoMove();
            DisplayMap.mTarget.AttackTarget = null;
            GameObject.Destroy(DisplayMap.mTarget.gameObject);
        }

        if (Global.mInterClient != null)
        {
            Global.mInterClient.DestroyTheEnd();
        }

        // These are static fields, so without this reset their values would carry into the next
        // session or character.
        DisplayMap.DigDic = null;
        DisplayMap.ChangeMapLoading = false;
        DisplayMap.mIsCrossAuto = false;
        DisplayMap.mUpdatePos = false;
        DisplayMap.mIsOutHookPoint = false;
        DisplayMap.mLastFindTargetID = 0;
        DisplayMap.mLastFindTargetName = "";
        DisplayMap.ResetLastFindData();
        DisplayMap.mContinuFindRoud = "";
        DisplayMap.mIsPickUpItem = false;
        DisplayMap.mStartFindTarget = false;
        DisplayMap.mLastTarget = "";
        DisplayMap.initflag = false;
        DisplayMap.mFlyToFight = false;
        DisplayMap.mOneSkill = 0;
        DisplayMap.mIsDoTask = false;
        DisplayMap.CouldUseFeiXie = false;
        DisplayMap.ShowJHM = false;
        DisplayMap.mFollowTargetID = 0;
        SkillUtil.bestSkillIndex = -1;
        MsgDispatch.SendMsg(LocalMsgType.WORLD_LEVEL_EFF_EXP, 0, true);
        HDTSData.RecPKHDTS = true;
        mIsShoeLuckTenGou = false;
        todayWillOpenGYGT = false;

        FuBenMessage();
        if (LeftTopControllerView.Instance != null)
        {
            LeftTopControllerView.Instance.ClearCritText();
        }

        GameCameraEffect.DestroyMapLoading();
        MsgDispatch.SendMsg(LocalMsgType.HOTKEYSTATE, false);

        DisplayMap.CleanData(false);
        DisplayMap.DestroyTheEnd(false);
        ModelManager.Instance.Dispose();
        StoryManager._instance.Dispose();
        if (ConfirmWindow.Instance != null)
        {
            GameObjectExpand.AFHide(ConfirmWindow.Instance.mContent);
        }
        MsgDispatch.SendMsg(LocalMsgType.CLOSEACTIVITYTIPS, null);
        // 恢复小地图所有图标【按钮，文字等等】
        LoggerHelper.Debug("ResetGameData send littleMap_ShowHideAllIcon true---------------------------------------");
        MsgDispatch.SendMsg("littleMap_ShowHideAllIcon", true, true);
        XmlDataParse.BeginPickUp = false;
		mMainPanel.alpha = 1;
		_LessLifeWarn.CloseRedShine();
        XmlDataParse.mInstance.CleanData();
        AddMainPanelAlpha = false;
        GameObjectExpand.AFHide(_ChatMessage.gameObject);
        if (_DisplayGround != null && _DisplayGround._LeftTopController != null)
        {
            _DisplayGround._LeftTopController.soul_sbar.value = 0.0f;
            NGUITools.DestroyChildren(_DisplayGround._LeftTopController.soulParent_grid.transform);
        }
        if(Global.uiMsgReceive.littleChatPanel != null)
        {
            GameObjectExpand.AFHide(Global.uiMsgReceive.littleChatPanel.GetComponent<LittleChatPanelData>().NPCTalkButton);
        }

		GameObjectExpand.AFHide(_GamePanelController.gameObject);
        if (mainPanelIconNotify != null)
        {
            mainPanelIconNotify.ReSetAll();
        }
        // The summon countdown dictionary is cleared only when the coroutine reference exists; the
        // reference itself is not set to null.
        if (summonCDTimeCountCor != null)
        {
            StopCoroutine(summonCDTimeCountCor);
            ModelManager.Instance.Get<SummonPanelViewData>().summonCountTimeDic.Clear();
        }
        Global.mGameMsgReceive.CleanPlayerItem();
        if (HookController.instance != null)
        {
            HookController.instance.ReSetHookButton();
        }
        if (_AutoActTip != null)
        {
            _AutoActTip.HideAutoTips();
        }
        if(panelDic != null)
        {
            panelDic.Clear();
        }

        if(BuffManagerData.Instance != null)
        {
            BuffManagerData.Instance.Clear();
        }

        if(BuffManagerData.InstanceOther != null)
        {
            BuffManagerData.InstanceOther.Clear();
        }
        // 关闭自动战斗
        DisplayMap.SetmAutoFightState(0);
        //重连时 返回登录 朋友清空pk状态
        if (mAllReqFriendInfoDic != null)
        {
            mAllReqFriendInfoDic.Clear();
        }
        Global.mInterClient.BigNewEventDic.Clear();
        // Each icon's GameObject is destroyed before the dictionary is cleared; clearing alone
        // would leave the objects in the scene.
        foreach (IconButtonData item in LogicLibrary.IconsManagerLogic.bigNewItemDic.Values)
        {
            GameObject.Destroy(item.gameObject);
        }
        LogicLibrary.IconsManagerLogic.bigNewItemDic.Clear();

        Global.mInterClient.isEnterGameOver = false;
        isShowFlyShoesTips = false;
        ClearMonsterDeadEffect();

        //清理资源
        Resources.UnloadUnusedAssets();
        // Unused assets are unloaded and the garbage collector forced at the end, after the
        // references above are released. UnloadUnusedAssets runs asynchronously, so it may finish
        // after GC.Collect returns.
        GC.Collect();
    }

    /// <summary>
    /// 回城清除掉怪物死亡特效
    /// </summary>
    private void ClearMonsterDeadEffect()
    {
        // Null entries are skipped; each remaining effect is destroyed at once and the dictionary
        // is emptied.
        foreach (var node in mMonsterDeadEffectDic.Values)
        {
            if (node != null)
            {
               node.DestroyNow();
            }
        }
        mMonsterDeadEffectDic.Clear();
    }

    /// <summary>
    /// 展示loading状态条
    /// </summary>
    	/// <param name="Type">Type.</param>
	/// <param name="Depth">Depth.</param>
	private void ShowLoadingBar(int Type = 0, int Depth = 0)
    {
        // Does nothing until loadConnectAgainTips has set loadController; otherwise it applies the
        // depth, then starts the given load type.
        if (loadController != null)
        {
            SetDepth(loadController.gameObject, Depth);
            loadController.StartLoadProcess(Type);
        }
    }
    /// <summary>
    /// 游戏会话层关闭
    /// </summary>
    /// <param name="param">Parameter.</param>
    IEnumerator SessionClosed(object param)
    {
        // Sets the flag that GoConnectAgain checks, closes the revival panel, then ends, so the
        // coroutine completes in its first step.
        mIsSessionClosed = true;
        CloseRevivalPanel();//关闭复活界面
        //断线重连效果
        ShowConnectAgainTips();
        yield break;
    }

    /// <summary>
    /// 返回屏幕顶端的聊天喇叭
    /// </summary>
    /// <returns></returns>
    public ChatHornItemData GetChatHornItemData()
    {
        if (mChatHornItemData != null)//先判断是否为空
        {
            //判断父对象是否为空或其父对象不是小地图聊天面板（说明是缓存对象，需要重新赋值父对象）
            if (mChatHornItemData.transform.parent == null || (LittleChatPanelData.Instance != null && mChatHornItemData.transform.parent != LittleChatPanelData.Instance.transform))
            {
                if (LittleChatPanelData.Instance != null)
                {
                    mChatHornItemData.transform.parent = LittleChatPanelData.Instance.transform;
                    mChatHornItemData.transform.localScale = Vector3.one;
                }
            }
            // Returns the cached horn even when no chat panel exists, so it may still have no
            // parent.
            return mChatHornItemData;
        }
        //若为空则先创建一个
        LoadChatHornItemData();
        if (LittleChatPanelData.Instance != null && mChatHornItemData != null)
        {
            mChatHornItemData.transform.parent = LittleChatPanelData.Instance.transform;
            mChatHornItemData.transform.localScale = Vector3.one;
        }
        return mChatHornItemData;
    }

    /// <summary>
    /// 加载屏幕顶端的聊天喇叭
    /// </summary>
    public void LoadChatHornItemData()
    {
        if (mChatHornItemData == null)
        {
            // The widget is created under this object and moved to local position (10000, 10000),
            // far from the origin, until it is re-parented.
            mChatHornItemData = Global.AddWidget<ChatHornItemData>(transform, labaChat_pref);
            mChatHornItemData.transform.localPosition = new Vector3(10000, 10000);
        }
    }
}

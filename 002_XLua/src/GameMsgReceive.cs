/*
 * Turns game and local messages from MsgDispatch into changes on the scene's display objects, the
 * main character and the static DisplayMap state. Awake publishes this component on Global and
 * registers its handlers. Start launches MapMeet, which spawns display objects from the MeetList
 * queue one id per frame, and a one-second loop that recomputes the nearby NPC or plant. Ghost
 * data lives in Global.mInterClient.mMap.mGhosts, keyed by the id as a string, while the matching
 * display object is found through DisplayMap.mLayerMid.find_object, so handlers commonly return
 * early when either side is missing. When a path ends, processGotoEnd walks the ghosts and hands
 * the first match to a per-type handler that starts a talk, a fight, a collect or a pickup.
 */
using InterMsg;
using LogicLibrary;
using MessageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using AllaNor;
using HpBar;

[LuaCallCSharp]
public class GameMsgReceive : MonoBehaviour
{
	/// <summary>
	/// Backing field for NearNPCscrid: the mParam of the NPC, or related pig monster, that
	/// CheckNearNpc last found in range, and 0 when none is.
	/// </summary>
	private uint _NearNPCscrid;
	/// <summary>
	/// Backing field for NearPlantScrid: the mParam of the plant object in range, and 0 when none
	/// is.
	/// </summary>
	private uint _NearPlantScrid;
	/// <summary>
	/// Prefab cloned by processMapMeet for each ghost that is neither a map item nor of type THIS.
	/// Clones are parented under otherPlayerParent, so CleanPlayerItem can wipe them on a map
	/// change.
	/// </summary>
	public GameObject otherPlayerPrefab;
	public GameObject otherPlayerParent;
	/// <summary>
	/// Prefab and parent for dropped map items. processMapMeet instantiates straight into
	/// dropItemParent, which CleanPlayerItem also empties.
	/// </summary>
	public GameObject dropItemPrefab;
	public Transform dropItemParent;
	/// <summary>
	/// Camera whose CameraEffect decides whether a resumed NPC talk plays its sound at once or
	/// defers it while a loading screen is shown.
	/// </summary>
	public Camera GameCamera;
	public Transform fightLabelTran;

	/// <summary>
	/// Ring instance created by LoadTargetRing as a child of this object and hidden right after
	/// creation.
	/// </summary>
	[HideInInspector]
	public GameObject TargetRingObj;
	/// <summary>
	/// True while an NPC talk reached through path finding is pending. While it is true, Update
	/// keeps the main character's AttackTarget on mTalkNpc. NpcTalkOver resets it together with
	/// LastFindNpcID, LastFindNpcName and mTalkNpc.
	/// </summary>
	[HideInInspector]
	public bool TalkToNpc = false;
	[HideInInspector]
	public uint LastFindNpcID = 0u;
	[HideInInspector]
	public string LastFindNpcName = "";
	[HideInInspector]
	public int flyBossId = 0;
	/// <summary>
	/// Queue of ghost ids, as boxed uint, waiting to become display objects. processMapMeetAddQueue
	/// fills it, MapMeet drains it one id per frame, and map enter and map leave clear it.
	/// List.Contains and Remove compare boxed values with Equals, so ids match by value.
	/// </summary>
	[HideInInspector]
	public List<object> MeetList = new List<object>();

	/// <summary>
	/// The private setter broadcasts NOTIFY_NEARBY_NPC_STATUS on every assignment, even when the
	/// value is unchanged. CheckNearNpc runs every second and assigns this property, so listeners
	/// receive the message about once a second.
	/// </summary>
	public uint NearNPCscrid
	{
		get
		{
			return this._NearNPCscrid;
		}
		private set
		{
			this._NearNPCscrid = value;
			MsgDispatch.SendMsg(LocalMsgType.NOTIFY_NEARBY_NPC_STATUS, this._NearNPCscrid);
		}
	}
	/// <summary>
	/// Unlike NearNPCscrid, this setter broadcasts NOTIFY_NEARBY_PLANT_STATUS only when the id
	/// changes. Assigning 0 twice in a row sends at most one message.
	/// </summary>
	public uint NearPlantScrid
	{
		get
		{
			return this._NearPlantScrid;
		}
		private set
		{
			if (value != this._NearPlantScrid)
			{
				this._NearPlantScrid = value;
				MsgDispatch.SendMsg(LocalMsgType.NOTIFY_NEARBY_PLANT_STATUS, this._NearPlantScrid);
			}
		}
	}

	/// <summary>
	/// Display object of the NPC being walked to for a talk. processMapMeet and HandleTypeNpc keep
	/// it in step with LastFindNpcID.
	/// </summary>
	[HideInInspector]
	public DisplayPixesObject mTalkNpc;

	/// <summary>
	/// Main character HP seen in the previous processHpMpChange. It starts at 0, so the first
	/// update reports no reduction unless the HP is negative.
	/// </summary>
	private long LastMainCharacterHP;

	//分段移图相关
	private int MapMeetPing = 0;//分段移图神包计数
	/// <summary>
	/// MapMeet increments MapMeetPing on every loop. Update checks it each time MapMeetPingTime
	/// passes 3 seconds and restarts MapMeet when no loop ran in that window.
	/// </summary>
	private float MapMeetPingTime = 0;

	/// <summary>
	/// Keyed by the boss's srcId. LoadBossSkillEffectDone keeps one effect per key by destroying
	/// the old effect before adding the new one. BossUseSkill, RemoveBossBigSkillEffect and
	/// ClearBossUseSkillEffect remove entries.
	/// </summary>
	private Dictionary<int, GameObject> mBossUseSkillEffectDic = new Dictionary<int, GameObject>(); //记录boss唯一ID及其释放的技能特效

	public Dictionary<int, int> mPlantScaleDic = new Dictionary<int, int>();//记录植物大小
	/// <summary>
	/// Both ranges are read lazily from the global config inside CheckNearNpc, and 0 means not
	/// loaded yet. A missing, empty or zero config value therefore causes a reread on every check.
	/// </summary>
	private int showNpcTalkBtnRange = 0;
	private int showGyjtTaklBtnRange = 0;

	/// <summary>
	/// Set by processMapMeet to the mCloth value of a slave owned by the main character.
	/// </summary>
	public static int mGhostDieID;
	public static bool mGhostIsDie = false;

	/// <summary>
	/// Publishes this component and its GameObject on Global before registering listeners, so other
	/// code can reach them as soon as Awake ends. The ghost cloth shader is looked up once here and
	/// stored on UtilGameShaderManager.
	/// </summary>
	private void Awake()
	{
		Global.mGameReceive = base.gameObject;
		Global.mGameMsgReceive = this;
		this.LoadTargetRing();
		this.RegisterGameEvent();
		Debug.Log("GameMsgReceive Awake!");
		UtilGameShaderManager.GameClothGhost = Shader.Find("GameShaders/GameClothGhost");
	}

	private void Start()
	{
		// Started by its string name because Update stops and restarts it with
		// StopCoroutine("MapMeet"). Unity's string overload only stops coroutines that were
		// started by name.
		this.StartCoroutine("MapMeet");
		this.InitSingleton();
		// CheckNpcTalk calls CheckNearNpc once a second for as long as this component runs.
		StartCoroutine(this.CheckNpcTalk());
	}

	/// <summary>
	/// Binds dispatcher ids to handlers. processPlay_Effect is bound both to 187 and to
	/// LocalMsgType.PLAY_EFFECT. UpdateEscortCarInfo sends 171 itself, which routes back into
	/// processPlayerChange.
	/// </summary>
	private void RegisterGameEvent()
	{
		MsgDispatch.AddListener(11, new Action<object>(this.Process_CHARACTER_LOAD));
		MsgDispatch.AddListener(1071, new Action<object>(this.Process_MAP_ENTER));
		MsgDispatch.AddListener(1072, new Action<object>(this.processMapMeetAddQueue));
		MsgDispatch.AddListener(1073, new Action<object>(this.Process_MAP_LEAVE));
		MsgDispatch.AddListener(1074, new Action<object>(this.processMapDequeue));
		MsgDispatch.AddListener(105, new Action<object>(this.processTurn));
		MsgDispatch.AddListener(103, new Action<object>(this.Process_Walk));
		MsgDispatch.AddListener(180, new Action<object>(this.Process_FORCE_MOVE));
		MsgDispatch.AddListener(169, new Action<object>(this.ProcessInjury));
		MsgDispatch.AddListener(170, new Action<object>(this.processDie));
		MsgDispatch.AddListener(1089, new Action<object>(this.ProcessBossDie));
		MsgDispatch.AddListener(171, new Action<object>(this.processPlayerChange));
		MsgDispatch.AddListener(1083, new Action<object>(this.processPlayerAddInfo));
		MsgDispatch.AddListener(111, new Action<object>(this.processUseSkill));
		MsgDispatch.AddListener(123, new Action<object>(this.processCollecting));
		MsgDispatch.AddListener(124, new Action<object>(this.processEndCollect));
		MsgDispatch.AddListener(176, new Action<object>(this.processHpMpChange));
		MsgDispatch.AddListener(174, new Action<object>(this.processActiveObjAttChange));
		MsgDispatch.AddListener(115, new Action<object>(this.processRelive));
		MsgDispatch.AddListener(184, new Action<object>(this.processFindRoadGoto));
		MsgDispatch.AddListener(121, new Action<object>(this.processPlayer_BuffChange));
		MsgDispatch.AddListener(144, new Action<object>(this.processItemTalk));
		MsgDispatch.AddListener(187, new Action<object>(this.processPlay_Effect));
		MsgDispatch.AddListener(208, new Action<object>(this.processMainPlayerPosition));
		MsgDispatch.AddListener(224, new Action<object>(this.processPickUpEffect));
		MsgDispatch.AddListener(1000002, new Action<object>(this.processResRun));
		MsgDispatch.AddListener(LocalMsgType.GOTOEND, new Action<object>(this.processGotoEnd));
		MsgDispatch.AddListener(LocalMsgType.STOP_MAIN_PLAYER_ACTION, new Action<object>(this.StopMainPlayerAction));
		MsgDispatch.AddListener(LocalMsgType.PLAY_EFFECT, new Action<object>(this.processPlay_Effect));
		MsgDispatch.AddListener(128, new Action<object>(this.processUseLeap));
		MsgDispatch.AddListener(131, new Action<object>(this.processSkillBuffPicture));
		MsgDispatch.AddListener(126, ChangeSitting);
		// 监听Boss使用技能
		MsgDispatch.AddListener(112, BossUseSkill);
		MsgDispatch.AddListener(1098, processDoubleMountStateNtfy);
		MsgDispatch.AddListener(1099, processUpdateShipInfoNtfy);
		MsgDispatch.AddListener(229, UpdateEscortCarInfo);
		MsgDispatch.AddListener("MarrySystemLogic_UPDATE_SCENE_MARRIAGE_NAME", this.UpdateSceneObjectMarriageName);
	}

	/// <summary>
	/// Loads the TargetRing prefab from Resources and instantiates it under this object. It gets
	/// unit scale and a fixed local offset, then is hidden.
	/// </summary>
	private void LoadTargetRing()
	{
		GameObject original = (GameObject)Resources.Load("GameController/Player/TargetRing", typeof(GameObject));
		TargetRingObj = UnityEngine.Object.Instantiate(original) as GameObject;
		TargetRingObj.transform.parent = this.transform;
		TargetRingObj.transform.localScale = new Vector3(1f, 1f, 1f);
		TargetRingObj.transform.localPosition = new Vector3(21f, -19f, 0f);
		GameObjectExpand.AFHide(TargetRingObj);
	}

	/// <summary>
	/// The parameter must be an S_C_DisMateTitle. The ghost is found by nID as a string key and its
	/// mCoupleName is updated. The head-name widget is then found by the display object's
	/// GameObject instance id. Any missing link (ghost, middle layer, display object or widget)
	/// ends the update silently.
	/// </summary>
	private void UpdateSceneObjectMarriageName(object param)
	{
		MarrySystem.S_C_DisMateTitle s_C_DisMateTitle = param as MarrySystem.S_C_DisMateTitle;
		if (s_C_DisMateTitle != null)
		{
			//更新场景中角色头顶的结婚称号
			if (Global.mInterClient.mMap.mGhosts.ContainsKey(s_C_DisMateTitle.nID.ToString()))
			{
				Global.mInterClient.mMap.mGhosts[s_C_DisMateTitle.nID.ToString()].mCoupleName = s_C_DisMateTitle.strMateName;
				var ig = Global.mInterClient.mMap.mGhosts[s_C_DisMateTitle.nID.ToString()];
				if (DisplayMap.mLayerMid != null)
				{
					DisplayPixesObject displayObj = DisplayMap.mLayerMid.find_object(ig.mID);
					if (displayObj != null)
					{
						SceneHeadNameItemData nameSign;
						if (SceneUIManager.sceneObjHeadNames.TryGetValue(displayObj.gameObject.GetInstanceID(), out nameSign))
						{
							var coupleName = StringHelper.GetShortName(ig.mCoupleName);
							// The colour config is parsed as hexadecimal; for example, "FFFFFF"
							// becomes 16777215.
							nameSign.UpdateCoupleName(ig, coupleName, Convert.ToInt32(Global.GetGlobalConfig("SceneNameColor_Default"), 16));
						}
					}
				}
			}
		}
	}

	private void LoginYm()
	{
		GameYimManager._instance.Login();
	}
	/// <summary>
	/// Logs in through GameYimManager, then resets both nearby ids, and each reset broadcasts its
	/// status. The low-life warning is seeded with the current HP, so the first HP change is
	/// compared against a real value. The UI is then switched to in-game.
	/// </summary>
	private void Process_CHARACTER_LOAD(object param)
	{
		LoginYm();
		GameTimeWatchLog.GameEnterMapWatchPrint("调用GameMsgReceive方法Process_CHARACTER_LOAD 0开始");
		this.NearNPCscrid = 0u;
		this.NearPlantScrid = 0u;
		UIMsgReceive.instance._LessLifeWarn.lastHp = Global.mInterClient.mMainCharacter.mHp;
		UIMsgReceive.instance.InGame();
		UIMsgReceive.instance.Rotary.Init();
		GameTimeWatchLog.GameEnterMapWatchPrint("调用GameMsgReceive方法Process_CHARACTER_LOAD 1结束");
	}

	/// <summary>
	/// 本地收到CellClient._OnMapEnter生成的事件
	/// </summary>
	/// <param name="param"></param>
	private void Process_MAP_ENTER(object param)
	{
		// The order matters. Loading panels and dialogs from the old map are closed first. Next
		// comes either the old-scene teardown or first-entry setup, and only then
		// DisplayMap.entermap. Buff sync, HP refresh and auto-hook all run after entermap, once
		// the new map and main character exist.
		GameTimeWatchLog.GameEnterMapWatchPrint("调用GameMsgReceive方法Process_MAP_ENTER 0开始");

		UIEffectManager.Instance.UnloadEff();

		DisplayMap.mIsOutHookPoint = false;
		DisplayMap.mHookPoint = Vector3.zero;
		// Hard cast: a parameter that is not an InterMap throws here.
		InterMsg.InterMap interMap = (InterMsg.InterMap)param;
		if (GameConfigManager.IS_AF_DEMO())
		{
			LoggerHelper.Debug("Process_MAP_ENTER" + Global.GetMapID() + "  mMapFile:" + interMap.mMapFile + "  mName:" + interMap.mName);
		}
		DisplayMap.mOneAttack = false;
		DisplayMap.mOneSkill = 0;

		if (DisplayMap.mPlantLoading != null)
		{
			if (DisplayMap.mPlantLoading.mShowLoading)
			{
				DisplayMap.mPlantLoading.StopLoading();
			}
		}

		if (YunShiPanelView.mYunShiPanel != null)
		{
			if (YunShiPanelView.mYunShiPanel.mShowLoading)
			{
				YunShiPanelView.mYunShiPanel.StopLoading();
			}
		}

		if (JiMaoXinChangePanelView.JiMaoXin != null)
		{
			if (JiMaoXinChangePanelView.JiMaoXin.mShowPanel_JiMaoXin)
			{
				JiMaoXinChangePanelView.JiMaoXin.HidePanel_JiMaoXin();
			}
		}

		if (ConfirmWindow.Instance != null)
		{
			GameObjectExpand.AFHide(ConfirmWindow.Instance.mContent);
		}
		//根据地图表判断切换地图前是否显示登陆loading界面
		if (DisplayMap.initflag)
		{
			// initflag true means a map is already loaded, so this is a map change. Hotkeys and
			// auto fight are turned off and the old main character object is destroyed. The spawn
			// queue and display data are cleared, and every child under otherPlayerParent and
			// dropItemParent is removed.
			MsgDispatch.SendMsg(LocalMsgType.ChANGEMAP, false);
			DisplayMap.ChangeMapLoading = true;
			MsgDispatch.SendMsg(LocalMsgType.HOTKEYSTATE, false);
			DisplayMap.SetmAutoFightState(0);
			if (DisplayMap.mTarget != null)
			{
				if (!DisplayMap.mIsCrossAuto)
				{
					DisplayMap.mTarget.StopAutoMove();
				}
				Destroy(DisplayMap.mTarget.gameObject);
			}

			DisplayMap.mIsStopDoingSth = true;
			DisplayMap.mIsPickUpItem = false;
			this.MeetList.Clear();
			DisplayMap.CleanData(true);
			this.CleanPlayerItem();
			XmlDataParse.mInstance.ClearTargetSelect(false);
		}
		else
		{
			// First entry after login: the login time is stored as UTC ticks in TimerManager and
			// mail is opened.
			DisplayMap.mIsDoingTask = false;
			DateTime universalTime = DateTime.Now;
			universalTime = universalTime.ToUniversalTime();
			TimerManager.LoginTime = universalTime.Ticks;
			Global.mInterClient.OpenMail();
		}
		// The main character's current logic position is passed, so the new map builds around it.
		DisplayMap.entermap(interMap.mMapFile, (int)interMap.mWeather, Global.mInterClient.mMainCharacter.mX, Global.mInterClient.mMainCharacter.mY);
		//刷新血量显示
		if (LeftTopControllerView.Instance)
		{
			LeftTopControllerView.Instance.UpdateHpMp();
		}
		UIMsgReceive.instance.LoginMusicSlowDown();
		// Resyncs buff effects on the new main character. This dereferences DisplayMap.mTarget, so
		// entermap has to have created it by now.
		processPlayer_Buff(DisplayMap.mTarget.mParam);
		UIMsgReceive.instance.littleMap.RefreshNeedHelpButton();

		// 监测地图规则是否开启自动挂机
		var mapInfo = JsonDB.Get_mapinfoDB(Global.GetMapID());
		// _automatic_fighting from the map table decides hooking: 1 starts it through a coroutine
		// a frame later, and 2 puts HookController in wait. Any other value, or a missing row,
		// leaves hooking alone.
		int automaticState = 0;
		if (mapInfo != null)
		{
			automaticState = mapInfo._automatic_fighting;
		}
		if (automaticState == 1)
		{
			base.StartCoroutine(Next2FrameToHook());
		}
		else if (automaticState == 2)
		{
			HookController.instance.SetWait();
		}
		MsgDispatch.SendMsg(LocalMsgType.PRE_LOAD_ON_LOADING, null);
		// The BagItemNumDic indexer throws when the item id is not a key. The empty catch treats
		// that as not owning the item, and no button message is sent.
		try
		{
			if (Global.mInterClient.mMainCharacter.mLevel >= InterClient.mItemDesp2[1456]._DB._need_level
				&& Global.mInterClient.BagItemNumDic[1456] > 0)
			{
				MsgDispatch.SendMsg("DownController_ShowBecomeStrBtn", true, true);
			}
		}
		catch { }
		GameTimeWatchLog.GameEnterMapWatchPrint("调用GameMsgReceive方法Process_MAP_ENTER 1结束");
	}

	/// <summary>
	/// 等待一帧后开始自动挂机
	/// </summary>
	/// <returns>The frame to hook.</returns>
	IEnumerator Next2FrameToHook()
	{
		// Unity treats a yielded value that is not a special yield instruction as a one-frame
		// wait, so yielding 2 resumes on the next frame.
		yield return 2;
		MsgDispatch.SendMsg("hook", true);
	}

	/// <summary>
	/// Clears the nearby ids and the spawn queue before the next map arrives. The loading view gets
	/// 1 when IsSameMapVdm is true and 0 otherwise. Only the second case closes all UI except the
	/// chat panel.
	/// </summary>
	private void Process_MAP_LEAVE(object param)
	{
		this.NearNPCscrid = 0u;
		this.NearPlantScrid = 0u;
		this.MeetList.Clear();
		//同地图切换地图时显示新地图加载进度条
		if (DisplayMap.IsSameMapVdm())
		{
			MsgDispatch.SendMsg(LocalMsgType.OPENMAPLOADING, 1, true);
		}
		else
		{
			MsgDispatch.SendMsg(LocalMsgType.OPENMAPLOADING, 0, true);
			UIManager.GetInstance().CloseAll("chatpanel");
		}
		//清除boss技能特效
		ClearBossUseSkillEffect();
		Global.UISlideIn();
	}

	/// <summary>
	/// Unity objects that have already been destroyed compare equal to null, hence the check before
	/// Destroy. The dictionary is emptied afterwards, whatever the values were.
	/// </summary>
	private void ClearBossUseSkillEffect()
	{
		foreach (var effectObj in mBossUseSkillEffectDic.Values)
		{
			if (effectObj != null)
				Destroy(effectObj);
		}
		mBossUseSkillEffectDic.Clear();
	}

	/// <summary>
	/// Expects a Dictionary&lt;object, object&gt; with srcid (uint), dir (int), newx and newy
	/// (float) and walkSpeedGap (int). Unboxing a value stored as any other type throws
	/// InvalidCastException.
	/// </summary>
	private void Process_Walk(object param)
	{
		if (DisplayMap.mLayerMid == null)
			return;

		Dictionary<object, object> pkg = param as Dictionary<object, object>;
		if (pkg == null)
			return;

		uint srcId = (uint)pkg["srcid"];
		int dir = (int)pkg["dir"];
		float new_x = (float)pkg["newx"];
		float new_y = (float)pkg["newy"];
		int walkSpeedGap = (int)pkg["walkSpeedGap"];
		Player3D dop = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
		if (dop != null && Global.mInterClient != null && Global.mInterClient.mMap != null)
		{
			// The received position is stored first, then passed with walkSpeedGap to
			// ConvertMoveSpeedByLastRec. The main character gets the speed through
			// SetMainMoveSpeed and everyone else through SetMoveSpeed.
			dop.SetLastRecMoveInfo(new_x, new_y);
			float moveSpeed = dop.ConvertMoveSpeedByLastRec(new_x, new_y, walkSpeedGap);
			if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mID == srcId)
				dop.SetMainMoveSpeed(moveSpeed);
			else
				dop.SetMoveSpeed(moveSpeed);

			dop.Walk(dir, new_x, new_y);
		}
		// Runs even when the object is not displayed, so a followed target still produces
		// FOLLOWTARGETMOVE.
		CheckTargetMove(srcId);
	}

	//找怪途中，攻击目标移动则重新寻路地图的requestFindTargetPath()
	void CheckTargetMove(uint playerid)
	{
		// Only the id stored in DisplayMap.mFollowTargetID triggers the follow-target message.
		if (DisplayMap.mFollowTargetID == playerid)
		{
			MsgDispatch.SendMsg(LocalMsgType.FOLLOWTARGETMOVE, null, true);
		}
	}

	/// <summary>
	/// Same flow as Process_Walk, but the coordinates are unboxed as int and walkSpeedGap is passed
	/// straight in as the speed. No last-move info is stored.
	/// </summary>
	private void Process_RUN(object param)
	{
		if (DisplayMap.mLayerMid == null)
			return;

		Dictionary<object, object> pkg = param as Dictionary<object, object>;
		if (pkg == null)
			return;

		uint srcId = (uint)pkg["srcid"];
		int dir = (int)pkg["dir"];
		int new_x = (int)pkg["newx"];
		int new_y = (int)pkg["newy"];
		int walkSpeedGap = (int)pkg["walkSpeedGap"];
		Player3D dop = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
		if (dop != null)
		{
			if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mID == srcId)
				dop.SetMainMoveSpeed(walkSpeedGap);
			else
				dop.SetMoveSpeed(walkSpeedGap);

			dop.Walk(dir, new_x, new_y);
		}
		CheckTargetMove(srcId);
	}

	/// <summary>
	/// action picks the move. 1 delays a quick move at speed 10, 2 runs QuickMove, and 3 snaps the
	/// logic position. 0 stops the object and idles it facing dir, passing true to ForceIdle for a
	/// double-mount follower. Any other value does nothing.
	/// </summary>
	private void Process_FORCE_MOVE(object pparam)
	{
		Dictionary<object, object> pkg = pparam as Dictionary<object, object>;

		if (pkg == null)
			return;

		uint src_id = (uint)pkg["srcid"];
		float new_x = (float)pkg["newx"];
		float new_y = (float)pkg["newy"];
		int dir = (int)pkg["dir"];
		int flags = (int)pkg["action"];

		DisplayPixesObject src_dpo = DisplayMap.mLayerMid.find_object(src_id);
		if (src_dpo != null)
		{
			Player3D player3d = src_dpo as Player3D;

			if (flags == 1)
			{
				if (player3d != null)
				{
					player3d.DelayQuickMoveToLogic(new_x, new_y, 10, 0);
				}
			}
			else if (flags == 2)
			{
				// player3d can be null here. QuickMove only checks it at the end, after its waits.
				StartCoroutine(QuickMove(player3d, new_x, new_y));
			}
			else if (flags == 3)
			{
				src_dpo.SetPositionLogic(new_x, new_y);
			}
			else if (flags == 0)
			{
				if (player3d != null)
				{
					player3d.StopMove();
					if (player3d.IsDoubleMountFollow(false))
					{
						player3d.ForceIdle(dir, new_x, new_y, true);
					}
					else
					{
						player3d.ForceIdle(dir, new_x, new_y);
					}
				}
				else
				{
					src_dpo.SetPositionLogic(new_x, new_y);
				}
			}

		}
	}
	/// <summary>
	/// Derives a dash speed from the fetched skill definition. _t_change_pos_time holds
	/// '|'-separated segments of "delayMs;durationMs": the second segment applies while the main
	/// character is mounted and the first otherwise. With "200;300|100;250" on foot, it waits 0.2 s
	/// and uses 0.3 s as the duration. A missing segment keeps the 0.3 s default and skips the
	/// wait.
	/// </summary>
	IEnumerator QuickMove(Player3D dop, float new_x, float new_y)
	{
		yield return 1;
		skilldefDB sk = SkillUtil.GetDefByIDAndLevel(6, -1);
		if (sk != null)
		{
			string[] dataStr = sk._t_change_pos_time.Split('|');
			float walk_jx_yk_time = 0.3f;
			if (DisplayMap.mTarget.IsOnMount())
			{
				if (dataStr.Length > 1)
				{
					string[] juxin_yk = dataStr[1].Split(';');
					if (juxin_yk.Length > 1)
					{
						walk_jx_yk_time = StringExpand.AFToFloat(juxin_yk[1], 0) / 1000f;
						yield return new WaitForSeconds(StringExpand.AFToFloat(juxin_yk[0], 0) / 1000f);
					}
				}
			}
			else if (dataStr.Length > 0)
			{
				string[] juxin_jz = dataStr[0].Split(';');
				if (juxin_jz.Length > 1)
				{
					walk_jx_yk_time = StringExpand.AFToFloat(juxin_jz[1], 0) / 1000f;
					yield return new WaitForSeconds(StringExpand.AFToFloat(juxin_jz[0], 0) / 1000f);
				}
			}

			// Probes up to |_t_pos_change| one-unit steps from the main character
			// (DisplayMap.mTarget, not dop), in the direction chosen by the value's sign. The
			// first step fixposition rejects cuts the distance back to the last good step; for
			// example, 6 steps with step 4 blocked gives 3.
			int sg = Mathf.Abs(sk._t_pos_change);
			Vector3 dir = DisplayMap.mTarget.GetDirForPlayer(sk._t_pos_change >= 0);
			bool isOne = false;
			for (int i = 1; i <= sg; ++i)
			{
				Vector3 _pos = DisplayMap.mTarget.GetTransformXYZ() + dir * i;
				if (GameRecastManager._instance.fixposition(_pos, ref isOne, true) == null)
				{
					sg = i - 1;
					break;
				}
			}
			// The expression reduces to sg / walk_jx_yk_time. For example, with sg 6, a time of
			// 0.3 s and deltaTime 0.02: 0.3/0.02 = 15, 6/15 = 0.4 and 0.4/0.02 = 20.
			float v = sg / (walk_jx_yk_time / Time.deltaTime) / (Time.deltaTime);
			if (dop != null)
			{
				dop.DelayQuickMoveToLogic(new_x, new_y, v, 0);
			}
		}
	}

	/// <summary>
	/// Reading ThreadLogger.Instance makes sure that singleton is created. The scene UI and story
	/// managers are then initialised.
	/// </summary>
	private void InitSingleton()
	{
		var _threadLogger = ThreadLogger.Instance;
		SceneUIManager.Init();
		StoryManager._instance.Init();
	}

	/// <summary>
	/// Unity defers Destroy to the end of the frame, so childCount and the GetChild indexes stay
	/// stable during both loops.
	/// </summary>
	public void CleanPlayerItem()
	{
		for (int i = 0; i < this.otherPlayerParent.transform.childCount; i++)
		{
			UnityEngine.Object.Destroy(this.otherPlayerParent.transform.GetChild(i).gameObject);
		}
		for (int j = 0; j < this.dropItemParent.childCount; j++)
		{
			UnityEngine.Object.Destroy(this.dropItemParent.GetChild(j).gameObject);
		}
	}

	private void Update()
	{
		MapMeetPingTime += Time.deltaTime;
		// Watchdog: if MapMeet looped at least once in the last 3 seconds, the counter is simply
		// reset. Otherwise the coroutine is stopped and restarted by name.
		if (MapMeetPingTime >= 3f)
		{
			MapMeetPingTime = 0f;
			if (MapMeetPing > 0)
			{
				MapMeetPing = 0;
			}
			else
			{
				StopCoroutine("MapMeet");
				StartCoroutine("MapMeet");
			}
		}

		// While a talk is pending, the talk ends when both the find name and the find id differ
		// from the stored NPC. If either still matches, AttackTarget is set back to mTalkNpc every
		// frame, which restores it if anything else changed it.
		if (DisplayMap.mTarget != null && TalkToNpc)
		{
			if (DisplayMap.mLastFindTargetName != LastFindNpcName && DisplayMap.mLastFindTargetID != LastFindNpcID)
			{
				if (DisplayMap.mTarget.AttackTarget != null)
				{
					DisplayMap.mTarget.AttackTarget = null;
				}
				this.NpcTalkOver();
				return;
			}
			if (mTalkNpc != null)
			{
				DisplayMap.mTarget.AttackTarget = mTalkNpc;
			}
		}
	}

	/// <summary>
	/// Cancels movement and the attack target and clears the find and task flags on DisplayMap.
	/// Does nothing when there is no main character object.
	/// </summary>
	private void StopMainPlayerAction(object param)
	{
		if (DisplayMap.mTarget)
		{
			DisplayMap.mTarget.StopAutoMove();
			DisplayMap.mTarget.AttackTarget = null;
			DisplayMap.mStartFindTarget = false;
			DisplayMap.mLastFindTargetName = "";
			DisplayMap.mLastFindTargetID = 0U;
			DisplayMap.ResetLastFindData();
			if (DisplayMap.mIsCrossAuto)
			{
				DisplayMap.mIsCrossAuto = false;
			}
			if (DisplayMap.mIsDoTask)
			{
				DisplayMap.mIsDoTask = false;
			}
			if (DisplayMap.mIsDoingTask)
			{
				DisplayMap.mIsDoingTask = false;
			}
		}
	}

	/// <summary>
	/// Scans mLayerMid.mObjs in order and stores the first qualifying object as the nearby NPC or
	/// plant, then returns. When a match is found, the other id keeps its previous value. When
	/// nothing qualifies, both ids become 0.
	/// </summary>
	private void CheckNearNpc(object param)
	{
		if (!DisplayMap.mTarget)
		{
			return;
		}
		foreach (DisplayPixesObject displayPixesObject in DisplayMap.mLayerMid.mObjs)
		{
			// A pig monster counts only when related to the player. That holds when some map
			// ghost's mNamePre equals the player's guild name, or when some ghost belongs to
			// neither the player's nation nor its ally nation while this pig's meet data has
			// nKillFlag 1. The meet-data test does not depend on which ghost triggered it.
			if (Global.MonsterIsPig(displayPixesObject.mUniqueID))
			{
				//客户端判断跟猪有关系的帮会
				bool isRelated = false;
				List<InterGhost> list = new List<InterGhost>(Global.mInterClient.mMap.mGhosts.Values);
				for (int j = 0; j < list.Count; j++)
				{
					if (Global.mInterClient.mMainCharacter.mGuildName == list[j].mNamePre)
					{
						isRelated = true;
						break;
					}
					if (Global.mInterClient.mMainCharacter.mNation != list[j].mNation
						&& Global.mInterClient.mMainCharacter.mAllyNation != list[j].mNation)
					{
						var bpModelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
						if (bpModelLogic.pigMeetDatas.ContainsKey(displayPixesObject.mParam))
						{
							if (bpModelLogic.pigMeetDatas[displayPixesObject.mParam].nKillFlag == 1)
							{
								isRelated = true;
								break;
							}
						}
					}
				}
				if (isRelated)
				{
					var bpModelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
					if (bpModelLogic.pigMeetDatas.ContainsKey(displayPixesObject.mParam))
					{
						BossMeet.S_C_MeetGuildPig pigMeetData = bpModelLogic.pigMeetDatas[displayPixesObject.mParam];
						// A related pig also needs meet data with a guild name, and it must be
						// within range 3. That range is fixed here and does not use the configured
						// ranges.
						if (pigMeetData != null && !string.IsNullOrEmpty(pigMeetData.sGuildName))
						{
							if (DisplayMap.IsCheckNearNpc(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), displayPixesObject.GetTransformX(), displayPixesObject.GetTransformZ(), 3))
							{
								NearNPCscrid = displayPixesObject.mParam;
								return;
							}
						}
					}
				}
			}
			if (displayPixesObject && (displayPixesObject.mObjectType == InterGhost.GHOST_TYPE_NPC || displayPixesObject.mObjectType == InterGhost.GHOST_TYPE_PLANT))
			{
				if (showNpcTalkBtnRange == 0)
				{
					string value = Global.GetGlobalConfig("ShowNpcTalkBtnRange");
					if (!string.IsNullOrEmpty(value))
						showNpcTalkBtnRange = StringExpand.AFToInt(value, 0);
				}
				int range = showNpcTalkBtnRange;
				int npc_id = 0;
				// The four ids in IsGyjtNPC use ShowGyjtTalkBtnRange instead. A non-numeric
				// mUniqueID keeps the default range.
				if (int.TryParse(displayPixesObject.mUniqueID, out npc_id) && IsGyjtNPC(npc_id))
				{
					if (showGyjtTaklBtnRange == 0)
					{
						string value = Global.GetGlobalConfig("ShowGyjtTalkBtnRange");
						if (!string.IsNullOrEmpty(value))
							showGyjtTaklBtnRange = StringExpand.AFToInt(value, 0);
					}
					range = showGyjtTaklBtnRange;
				}
				// The first NPC or plant in range ends the scan, so a nearer object later in mObjs
				// is never considered.
				if (DisplayMap.IsCheckNearNpc(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), displayPixesObject.GetTransformX(), displayPixesObject.GetTransformZ(), range))
				{
					if (displayPixesObject.mObjectType == InterGhost.GHOST_TYPE_NPC)
						NearNPCscrid = displayPixesObject.mParam;
					else
						NearPlantScrid = displayPixesObject.mParam;
					return;
				}
			}
		}
		NearNPCscrid = 0;
		NearPlantScrid = 0;
	}

	private bool IsGyjtNPC(int npc_id)
	{
		return (npc_id == 10408 || npc_id == 10409 || npc_id == 10410 || npc_id == 10411);
	}

	/// <summary>
	/// Queues the ghost id for MapMeet. A duplicate id is ignored, so repeated meet messages before
	/// spawning still create one object.
	/// </summary>
	private void processMapMeetAddQueue(object param)
	{
		InterGhost ig = (InterGhost)param;
		if (!this.MeetList.Contains(ig.mID))
		{
			this.MeetList.Add(ig.mID);
		}
	}

	/// <summary>
	/// An id still in the queue has no display object yet, so dropping it from the queue is enough.
	/// Otherwise processMapBye removes the displayed object. In both cases the map-item owner entry
	/// is removed.
	/// </summary>
	private void processMapDequeue(object param)
	{
		if (this.MeetList.Contains(param))
		{
			this.MeetList.Remove(param);
		}
		else
		{
			this.processMapBye(param);
		}
		if (Global.mInterClient != null)
		{
			uint key = (uint)param;
			if (Global.mInterClient.mMapItemOwnerIdDic.ContainsKey(key))
			{
				Global.mInterClient.mMapItemOwnerIdDic.Remove(key);
			}
		}
	}

	/// <summary>
	/// 进行真正的分批生成
	/// </summary>
	/// <returns></returns>
	private IEnumerator MapMeet()
	{
		// Handles at most one queued id per frame. The head is removed before processMapMeet runs,
		// so an exception there is logged and that id is dropped instead of retried. Ids whose
		// ghost has already left mGhosts are dropped silently.
		for (;;)
		{
			InterGhost ig = null;
			// Counted on every iteration, busy or idle, so Update's watchdog sees a live coroutine
			// even when the queue is empty.
			MapMeetPing++;
			if (this.MeetList.Count > 0)
			{
				if (Global.mInterClient != null && Global.mInterClient.mMap != null)
				{
					var id = this.MeetList[0].ToString();
					try
					{
						Global.mInterClient.mMap.mGhosts.TryGetValue(id, out ig);
						this.MeetList.Remove(this.MeetList[0]);
						if (ig != null)
							this.processMapMeet(ig);
					}
					catch (Exception ex)
					{
						LoggerHelper.Warning("MapMeet 异常:" + ex.Message + "    StackTrace:" + ex.StackTrace);
					}
				}
				yield return null;
			}
			else
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// Builds the display object for one ghost, and a ghost that is already displayed is skipped.
	/// Map items get a DisplayObjectItem, and ghosts of type THIS get no object. Any other type
	/// gets a Player3D that is dressed, positioned and given speed and direction. The head-info
	/// message at the end is sent in every case that reaches it.
	/// </summary>
	private void processMapMeet(object param)
	{
		if (param == null)
			return;

		InterGhost ig = param as InterGhost;

		if (DisplayMap.mLayerMid != null && DisplayMap.mLayerMid.find_object(ig.mID) != null)
			return;

		Transform modelT = null;
		bool show = true;

		if (ig.mType != InterGhost.GHOST_TYPE_MAP_ITEM && ig.mType != InterGhost.GHOST_TYPE_THIS)
		{
			GameObject pObj = UnityEngine.Object.Instantiate<GameObject>(this.otherPlayerPrefab);
			pObj.transform.parent = this.otherPlayerParent.transform;
			pObj.transform.localScale = Vector3.one;
			modelT = pObj.transform;

			Player3D pPlayer = pObj.GetComponent<Player3D>();
			if (ig.mNameHeight > 0)
				pPlayer.mPlayerTitlePos = new Vector3(pPlayer.mPlayerTitlePos.x, ig.mNameHeight, pPlayer.mPlayerTitlePos.z);
			pPlayer.mParam = ig.mID;
			pPlayer.mObjectType = ig.mType;
			pPlayer.mGhostJob = ig.mGhostJob;
			pPlayer.mGender = ig.mGhostGender;
			pPlayer.mTeXiao = ig.mTeXiao;
			pPlayer.mShipId = ig.mShipID;
			pPlayer.mUniqueID = ig.mUniqueID;
			pPlayer.mGender = ig.mGhostGender;
			UtilPlayer3DHelper.ForceRenderChangeByMap(pPlayer);
			if (ig.mType == InterGhost.GHOST_TYPE_SLAVE && ig.mOwnerID == Global.mInterClient.mMainCharacter.mID)
			{
				pPlayer.mIsMainSlave = true;
			}

			//运镖跟随者逻辑
			if (ig.escortCarStatus == 2) //运镖状态
			{
				// escortCarStatus 2 replaces the appearance with the car model from EscortCarCfgDB
				// and blanks or hides the other slots. Any other status dresses every slot from
				// the ghost's own appearance data.
				EscortCarCfgDB dtEscortCar = JsonDB.Get_EscortCarCfgDB(ig.escortCarQuality);
				if (dtEscortCar != null)
				{
					pPlayer.Dress(0, dtEscortCar._model, true);
				}
				pPlayer.Dress(1, -100, true);        // 武器部位，-100隐藏
				pPlayer.Dress(100, -100, true);      // 翅膀
				pPlayer.Dress(200, 0, true);        // 光效
				pPlayer.Dress(3000, 0, true);        // 宠物隐藏
				pPlayer.Dress(2900, 0, true);        // 坐骑隐藏
				pPlayer.Dress(407, 0, true);       // 足迹隐藏
				pPlayer.Dress(2400, 0, false);  // 魂环
				pPlayer.Dress(3200, 0, false);  //  魂骨
				pPlayer.Dress(3300, 0, false);  //  宝物
				pPlayer.mPlayer3DRenderComponent.ShowHousePet(false);//宅院宠物隐藏
				pPlayer.mPlayer3DRenderComponent.ShowHunHuan(false);
				pPlayer.mPlayer3DRenderComponent.ShowHunGu(false);
				pPlayer.mPlayer3DRenderComponent.ShowTreasure(false);
			}
			else
			{
				pPlayer.Dress(0, ig.mCloth, false);
				pPlayer.Dress(1, ig.mWeapon, false);
				// NPCs and monsters take the wing slot from mWing, and all other types from
				// GetAppearanceID(100).
				if (ig.mType == InterGhost.GHOST_TYPE_NPC || ig.mType == InterGhost.GHOST_TYPE_MONSTER)
					pPlayer.Dress(100, ig.mWing, false);
				else
					pPlayer.Dress(100, ig.GetAppearanceID(100), false);
				pPlayer.Dress(200, ig.GetAppearanceID(200), false);
				pPlayer.Dress(3000, ig.GetAppearanceID(3000), false);
				pPlayer.Dress(2900, ig.GetAppearanceID(2900), false);
				pPlayer.Dress(407, ig.GetAppearanceID(407), false);
				pPlayer.Dress(2800, ig.GetAppearanceID(2800), false);
				pPlayer.Dress(3100, ig.GetAppearanceID(3100), false);
				pPlayer.Dress(2400, ig.GetAppearanceID(2400), false);
				pPlayer.Dress(3200, ig.GetAppearanceID(3200), false);
				pPlayer.Dress(3300, ig.GetAppearanceID(3300), false);
			}

			// The double-mount info has to be assigned before IsDoubleMountMode can be checked.
			pPlayer.mDoubleMountFollowInfo = ig.mDoubleMountFollowInfo;
			if (pPlayer.IsDoubleMountMode())
			{
				pPlayer.SetDoubleMount();
			}
			GameObjectExpand.AFShow(pPlayer.gameObject);
			pPlayer.SetPositionLogic(ig.mX, ig.mY);
			pPlayer.SetMoveSpeed(ig.mWalkSpeed);
			// Only the type branches below call add_object. A type with no branch is created and
			// dressed but not registered in mLayerMid, so find_object will not return it.
			if (ig.mType == InterGhost.GHOST_TYPE_GHOST_ITEM)
			{
				DisplayMap.mLayerMid.add_object(pPlayer);
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_MONSTER)
			{
				pPlayer.mGhostJob = ig.mGhostJob;
				pPlayer.mID = ig.mID;
				DisplayMap.mLayerMid.add_object(pPlayer);
				pPlayer.mLevel = ig.mLevel;
				pPlayer.mDisableRun = true;
				pPlayer.mBossDieCountDown = ig.mBossDieCountDown;
				// processPlayer_Buff looks the object up in mLayerMid, which works because
				// add_object ran just above.
				if (IsEscortCar(ig.mMonsterTypeID))
				{
					//处理神兽运镖状态
					processPlayer_Buff(pPlayer.mParam);
				}
				pPlayer.mSpecialMonster = ig.mSpecialMonster;
				pPlayer.IsHookMonster = ig.IsHookMonster();
				pPlayer.IsCruiseMonster = ig.IsCruiseMonster();
				pPlayer.mPlayer3DRenderComponent.PlayRefreshMonsterEffect();
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_NEUTRAL)
			{
				DisplayMap.mLayerMid.add_object(pPlayer);
				pPlayer.mName = ig.mName;
				pPlayer.mID = ig.mID;
				pPlayer.mDisableRun = true;
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_PLANT)
			{
				DisplayMap.mLayerMid.add_object(pPlayer);
				pPlayer.mDisableRun = true;
				pPlayer.mName = ig.mName;
				pPlayer.ShowDropEffect(ig.mCloth);
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_PLAYER)
			{
				// A player's HP bar is refreshed and its identity set before registration. Buffs
				// and sitting state are restored after it, since processPlayer_Buff needs the
				// registered object.
				pPlayer.RefreshHpBar();
				pPlayer.mID = ig.mID;
				pPlayer.mName = ig.mName;
				pPlayer.mGhostJob = ig.mGhostJob;
				pPlayer.mGender = ig.mGhostGender;
				pPlayer.mLevel = ig.mLevel;
				LoggerHelper.Debug("Meet==mId-->" + ig.mID);
				DisplayMap.mLayerMid.add_object(pPlayer);
				processPlayer_Buff(pPlayer.mParam);

				//增加打坐
				if (ig.mSittingState > 0)
				{
					pPlayer.mSittingState = ig.mSittingState;
					pPlayer.mPlayer3DRenderComponent.Drink(true);
				}
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_SLAVE)
			{
				pPlayer.RefreshHpBar();
				// A slave owned by the main character gets a green HP bar, and its mCloth is
				// stored in the static mGhostDieID.
				if (ig.mOwnerID == Global.mInterClient.mMainCharacter.mID)
				{
					pPlayer.mIsMainSlave = true;
					pPlayer.hpBarColor = HPBarColor.Green;
					pPlayer.RefreshHpBar(false);
					if (pPlayer.mIsMainSlave)
					{
						mGhostDieID = ig.mCloth;
					}
				}
				DisplayMap.mLayerMid.add_object(pPlayer);
				pPlayer.mDisableRun = true;
				//seek owner get follower
				InterGhost mother_ig;
				// Links the owner's ghost to this slave through mPetID. When the owner's display
				// object is swimming, show is set to false, and that value goes out as show in the
				// head-info message.
				if (Global.mInterClient.mMap.mGhosts.TryGetValue(ig.mOwnerID.ToString(), out mother_ig))
				{
					mother_ig.mPetID = ig.mID;
				}
				DisplayPixesObject ownerDPO = DisplayMap.mLayerMid.find_object((uint)ig.mOwnerID);
				if (ownerDPO != null && ownerDPO.GetComponent<Player3D>().isSwim)
				{
					show = false; // 跟自己跟随在游泳的状态
				}
			}
			else if (ig.mType == InterGhost.GHOST_TYPE_NPC)
			{
				DisplayMap.mLayerMid.add_object(pPlayer);
				// If this NPC is the one a path search was heading for, the talk resumes: the NPC
				// becomes the attack target and its sound plays. When CameraEffect reports a
				// loading screen, the name, position and a delay flag are handed to it instead.
				if (ig.mName == this.LastFindNpcName)
				{
					this.TalkToNpc = true;
					this.LastFindNpcName = ig.mName;
					this.LastFindNpcID = ig.mID;
					this.mTalkNpc = DisplayMap.mLayerMid.find_object(this.LastFindNpcID);
					if (this.mTalkNpc != null && DisplayMap.mTarget != null)
					{
						DisplayMap.mTarget.AttackTarget = this.mTalkNpc;
						CameraEffect _GameCameraEffect = this.GameCamera.GetComponent<CameraEffect>();
						if (!_GameCameraEffect.showLoading)
						{
							XmlDataParse.mInstance.PlayNpcSound(this.LastFindNpcName, this.mTalkNpc.transform.position);
						}
						else
						{
							_GameCameraEffect.NpcName = this.LastFindNpcName;
							_GameCameraEffect.NpcPos = this.mTalkNpc.transform.position;
							_GameCameraEffect.DelyPlayNpcSound = true;
						}
					}
				}
				pPlayer.AutoGreet();
			}

			pPlayer.Direction = ig.mDir;
			//Monster血量需额外判断
			if (ig.mMaxHp > 0)
			{
				// HP applies only when mMaxHp is positive. A ghost that arrives with HP 0 or less
				// is shown dead at once through QuickDie.
				if (ig.mHp <= 0)
				{
					pPlayer.SetHP(0, 0);
					pPlayer.QuickDie();
				}
				else
				{
					pPlayer.SetHP(ig.mHp, ig.mMaxHp);
				}
			}
			// Players at HP 0 or less are marked isDie, which processMapBye reads to delay their
			// destruction by one second.
			if (ig.mType == InterGhost.GHOST_TYPE_PLAYER)
			{
                if (ig.mHp <= 0)
                {
					pPlayer.isDie = true;
                }
            }
		}
		else if (ig.mType == InterGhost.GHOST_TYPE_MAP_ITEM)//掉落
		{
			// Drop items are instantiated directly under dropItemParent and configured from the
			// ghost by Display_ObjectItem.
			GameObject pObj = UnityEngine.Object.Instantiate<GameObject>(this.dropItemPrefab, this.dropItemParent);
			modelT = pObj.transform;

			DisplayObjectItem pPlayer = pObj.GetComponent<DisplayObjectItem>();
			pPlayer.mParam = ig.mID;
			pPlayer.mTeXiao = ig.mTeXiao;
			pPlayer.mNumber = ig.mNumber;
			pPlayer.mObjectType = ig.mType;
			pPlayer.mUniqueID = ig.mUniqueID;
			pPlayer.Display_ObjectItem(ig);
			DisplayMap.mLayerMid.add_object(pPlayer);
		}

		// modelT is null for ghosts of type THIS. show is false only for a slave whose owner is
		// swimming.
		Dictionary<string, object> kvPairs = new Dictionary<string, object>();
		kvPairs["userTempID"] = ig.mID;
		kvPairs["modelTf"] = modelT;
		kvPairs["objectType"] = ig.mType;
		kvPairs["show"] = show;

		MsgDispatch.SendMsg(LocalMsgType.UPDATE_SCENE_PLAYER_HEAD_INFO, kvPairs);
	}

	/// <summary>
	/// Single monster type id that processMapMeet treats as the escort car when deciding to resync
	/// buffs.
	/// </summary>
	private bool IsEscortCar(int monster_id)
	{
		return monster_id == 4700001;
	}

	/// <summary>
	/// Removes a departed ghost's display object. If it was the attack target, the target is
	/// cleared, and if it was the NPC being sought, the talk ends. Dead objects are destroyed after
	/// one second, others at once. remove_object receives the id even when no display object was
	/// found.
	/// </summary>
	private void processMapBye(object param)
	{
		if (DisplayMap.mLayerMid == null)
		{
			return;
		}
		uint playerID = (uint)param;
		DisplayPixesObject pDPO = DisplayMap.mLayerMid.find_object(playerID);
		if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null)
		{
			if (DisplayMap.mTarget.AttackTarget.mParam == playerID)
			{
				DisplayMap.mTarget.AttackTarget = null;
				if (this.LastFindNpcID == playerID)
				{
					this.NpcTalkOver();
				}
			}
		}
		if (pDPO != null)
		{
			if (pDPO.isDie)
			{
				SetLocalGhostData(pDPO);
				GameObject.Destroy(pDPO.gameObject, 1f);
			}
			else
			{
				GameObject.Destroy(pDPO.gameObject);
			}
		}
		DisplayMap.mLayerMid.remove_object(pDPO, playerID);
		//只处理退出时是目标怪物的情况
		this.CheckTargetMove(playerID);
	}

	void SetLocalGhostData(DisplayPixesObject _palyer3d)
	{

	}

	/// <summary>
	/// Only the main character is touched. Its speed is set from walkSpeedGap, and while auto fight
	/// is off it tries to pick up items at the new position.
	/// </summary>
	private void processResRun(object param)
	{
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary == null)
		{
			return;
		}
		if (DisplayMap.mTarget != null)
		{
			DisplayMap.mTarget.SetMainMoveSpeed((int)dictionary["walkSpeedGap"]);
			if (DisplayMap.mAutoFightState == 0)
			{
				float newx = (float)dictionary["newx"];
				float newy = (float)dictionary["newy"];
				XmlDataParse.mInstance.TryPickupItem(newx, newy);
			}
		}
	}

	/// <summary>
	/// With CurrentAction 2 or 9 the main character moves there through MoveLogic. With any other
	/// action it is placed there with SetPositionLogic. The facing is set either way.
	/// </summary>
	private void ResRunHander(int dir, float newx, float newy)
	{
		if (DisplayMap.mTarget.CurrentAction == 2 ||
			DisplayMap.mTarget.CurrentAction == 9)
		{
			DisplayMap.mTarget.Direction = dir;
			DisplayMap.mTarget.MoveLogic(newx, newy);
		}
		else
		{
			DisplayMap.mTarget.Direction = dir;
			DisplayMap.mTarget.SetPositionLogic(newx, newy);
		}
	}

	/// <summary>
	/// Passes msg, item_id and seed to ShowItemTask. A missing key or a value stored as another
	/// type throws.
	/// </summary>
	private void processItemTalk(object param)
	{
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary != null)
		{
			XmlDataParse.mInstance.ShowItemTask((string)dictionary["msg"], (int)dictionary["item_id"], (int)dictionary["seed"]);
		}
	}

	/// <summary>
	/// Updates only the move speed, taken from the ghost's mWalkSpeed. Convert.ToUInt32 accepts any
	/// numeric boxed id.
	/// </summary>
	private void processPlayerAddInfo(object param)
	{
		if (Global.mInterClient == null || DisplayMap.mLayerMid == null)
		{
			return;
		}
		uint objId = Convert.ToUInt32(param);
		Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(objId);
		if (player3D != null)
		{
			if (Global.mInterClient.mMap.mGhosts.ContainsKey(objId.ToString()))
			{
				InterGhost interGhost = Global.mInterClient.mMap.mGhosts[objId.ToString()];
				player3D.SetMoveSpeed(interGhost.mWalkSpeed);
			}
		}
	}

	/// <summary>
	/// Re-dresses a displayed object from its ghost after an appearance change. UpdateEscortCarInfo
	/// also reaches this by sending 171 when escort status ends, which restores the normal
	/// appearance.
	/// </summary>
	private void processPlayerChange(object param)
	{
		if (Global.mInterClient == null || DisplayMap.mLayerMid == null)
		{
			return;
		}
		uint objId = Convert.ToUInt32(param);
		Player3D player3D = DisplayMap.mLayerMid.find_object(objId) as Player3D;
		if (player3D != null)
		{
			if (Global.mInterClient.mMap.mGhosts.ContainsKey(objId.ToString()))
			{
				InterGhost interGhost = Global.mInterClient.mMap.mGhosts[objId.ToString()];
				UtilPlayer3DHelper.ForceRenderChangeByMap(player3D);
				player3D.mTeXiao = interGhost.mTeXiao;
				player3D.Dress(0, interGhost.mCloth, false);
				player3D.Dress(1, interGhost.mWeapon, false);
				// The two ids in IsKingNpc keep their mWing in the wing slot, and everyone else
				// uses GetAppearanceID(100).
				if (IsKingNpc(AFUtil.ParseInt(interGhost.mUniqueID, 0)))
					player3D.Dress(100, interGhost.mWing, false);
				else
					player3D.Dress(100, interGhost.GetAppearanceID(100), false);
				player3D.Dress(200, interGhost.GetAppearanceID(200), false);
				player3D.Dress(2800, interGhost.GetAppearanceID(2800), false);
				player3D.Dress(3000, interGhost.GetAppearanceID(3000), false);
				player3D.Dress(2900, interGhost.GetAppearanceID(2900), false);
				player3D.Dress(3100, interGhost.GetAppearanceID(3100), false);
				player3D.Dress(407, interGhost.GetAppearanceID(407), false);
				player3D.Dress(2400, interGhost.GetAppearanceID(2400), false);
				player3D.Dress(3200, interGhost.GetAppearanceID(3200), false);
				player3D.Dress(3300, interGhost.GetAppearanceID(3300), false);
				//刷新addBuff和changeBuff，由于切换换时装后，addbuff和combatUI层里的变化buff就会消失，要重新刷新一下
				if (DisplayMap.mTarget != null && objId == DisplayMap.mTarget.mParam)
				{
					//addBuff服务器端不会重发，需要刷新一次前端
					MsgDispatch.SendMsg(LocalMsgType.EQUIP_RESET_POWER_TITLE, null);
				}
			}
		}
	}

	private bool IsKingNpc(int npc_id)
	{
		return (npc_id == 10401 || npc_id == 10421);
	}

	/// <summary>
	/// Sets the HP bar from the ghost. An mDead value above 0 forces 0/0 whatever HP is stored.
	/// </summary>
	private void processActiveObjAttChange(object param)
	{
		if (DisplayMap.mLayerMid == null || Global.mInterClient == null)
		{
			return;
		}
		if (Global.mInterClient.mMap == null)
		{
			return;
		}
		if (Global.mInterClient.mMap.mGhosts == null)
		{
			return;
		}
		uint objId = (uint)param;
		InterGhost interGhost;
		if (Global.mInterClient.mMap.mGhosts.TryGetValue(objId.ToString(), out interGhost))
		{
			Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(objId);
			if (player3D != null)
			{
				if (interGhost.mDead > 0)
				{
					player3D.SetHP(0, 0);
				}
				else
				{
					player3D.SetHP(interGhost.mHp, interGhost.mMaxHp);
				}
			}
		}
	}

	/// <summary>
	/// Requires id (uint) and hp (long). hp_change is optional and defaults to 0. The ghost's mHp
	/// is written only when its display object exists.
	/// </summary>
	private void processHpMpChange(object param)
	{
		if (DisplayMap.mLayerMid == null || Global.mInterClient == null)
		{
			return;
		}
		if (Global.mInterClient.mMap == null)
		{
			return;
		}
		if (Global.mInterClient.mMap.mGhosts == null)
		{
			return;
		}
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary == null)
		{
			return;
		}
		uint objId = (uint)dictionary["id"];
		long hp = (long)dictionary["hp"];
		long hpChange = 0L;
		if (dictionary.ContainsKey("hp_change"))
		{
			hpChange = (long)dictionary["hp_change"];
		}
		InterGhost interGhost;
		Global.mInterClient.mMap.mGhosts.TryGetValue(objId.ToString(), out interGhost);
		if (interGhost != null)
		{
			Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(objId);
			if (player3D != null)
			{
				interGhost.mHp = hp;
				if (interGhost.mDead > 0)
				{
					player3D.SetHP(0, 0);
				}
				else
				{
					player3D.SetHP(interGhost.mHp, interGhost.mMaxHp);
				}
				if (objId == Global.mInterClient.mMainCharacter.mID)
				{
					Global.mInterClient.mMainCharacter.mHp = hp;
					if (hpChange > 0L)
					{
						player3D.playerTextManager.AddHPChangeText(hpChange);
					}
					if (LeftTopControllerView.Instance)
					{
						LeftTopControllerView.Instance.UpdateHpMp();
					}
					// A reduction is judged against the previous update: a last value of 500 and a
					// new one of 450 sends true, while equal or higher sends false. The main
					// character's mHp is mirrored, and floating text appears only for a positive
					// change.
					bool main_cha_hp_reduce = hp < this.LastMainCharacterHP;
					MsgDispatch.SendMsg(LocalMsgType.MAIN_CHARACTER_HP_CHANGE, main_cha_hp_reduce);
					this.LastMainCharacterHP = hp;
				}
				// The main character's own slave also shows positive HP changes as floating text.
				if (interGhost.mOwnerID == Global.mInterClient.mMainCharacter.mID)
				{
					if (player3D.mIsMainSlave)
					{
						if (hpChange > 0L)
						{
							player3D.playerTextManager.AddHPChangeText(hpChange);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// All fields are read before dispatch, and each must be stored with its exact type.
	/// IsServerTrigger is checked before IsAttack, so a type that satisfies both goes to
	/// ServerAutomaticMagic.
	/// </summary>
	private void processUseSkill(object param)
	{
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary == null)
		{
			return;
		}
		Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object((uint)dictionary["srcid"]);
		if (player3D == null)
		{
			return;
		}
		Eff eff = new Eff();
		eff.ownerID = (uint)dictionary["srcid"];
		eff.skill_type = (int)dictionary["skill_type"];
		eff.skill_name = (string)dictionary["skill_name"];
		eff.paramX = (float)dictionary["paramX"];
		eff.paramY = (float)dictionary["paramY"];
		eff.paramID = (uint)dictionary["paramID"];
		eff.resID = (int)dictionary["skill_id"];
		eff.godSkillAppearType = (int)dictionary["godSkillAppearType"];
		if (InterMsg.InterSkill.IsServerTrigger(eff.skill_type))
		{
			player3D.ServerAutomaticMagic(eff);
		}
		else if (InterMsg.InterSkill.IsAttack(eff.skill_type))
		{
			player3D.ServerAttack(eff);
		}
		else
		{
			player3D.ServerMagic(eff);
		}
	}

	private void processUseLeap(object param)
	{
		Dictionary<object, object> dictionary = param as Dictionary<object, object>;
		if (dictionary == null)
		{
			return;
		}
		// srcid is stored as a boxed int, and unboxing must use the exact stored type. It is
		// therefore unboxed to int first and then converted to uint.
		uint srcId = (uint)((int)dictionary["srcid"]);
		Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
		if (player3D == null)
		{
			return;
		}
		player3D.ServerLeap(dictionary);
	}

    /// <summary>
    /// 改变打坐状态
    /// </summary>
    /// <param name="param"></param>
    private void ChangeSitting(object param)
    {
        // Expects a Dictionary<string, object> with int nPlayerObjId and nStatus. nStatus above 0
        // begins sitting, and 0 or less cancels it. For the main character, the state is mirrored
        // into DisplayMap.mIsSitting.
        var pkg = param as Dictionary<string, object>;
        var nPlayerObjId = (int)pkg["nPlayerObjId"];

        Player3D playerObj = DisplayMap.mLayerMid.find_object((uint)nPlayerObjId) as Player3D;
        if (playerObj == null)
            return;

        var nStatus = (int)pkg["nStatus"];
        playerObj.mSittingState = nStatus;
        if (nStatus > 0)
        {
            playerObj.BeginSitting();
        }
        else
        {
            playerObj.CanelSitting();
        }

        if (playerObj.mIsMain)
        {
            DisplayMap.mIsSitting = (nStatus > 0);
        }
    }

    /// <summary>
    /// Boss释放大招
    /// </summary>
    /// <param name="param"></param>
    private void BossUseSkill(object param)
    {
        // type 1 returns without doing anything. type 2 sets the animator speed back to 1 and
        // shows the boss effect again on boss monsters. It also destroys the recorded skill effect
        // for srcId.
        var pkg = param as Dictionary<object, object>;

        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
            return;

        if (DisplayMap.mLayerMid == null)
            return;

        int srcId = (int)pkg["srcId"];
        int skillTypeId = (int)pkg["skillTypeId"];
        int type = (int)pkg["type"];    //1表示开始，2表示结束
        Player3D player = (Player3D)DisplayMap.mLayerMid.find_object((uint)srcId);
        if (player != null)
        {
            if (type == 1)
            {
                return;
            }
            else if (type == 2)
            {
                if (player.mPlayer3DRenderComponent.playerAnimator != null)
                {
                    player.mPlayer3DRenderComponent.playerAnimator.animator.speed = 1.0f;
                }
                if(player.mObjectType == InterGhost.GHOST_TYPE_MONSTER && player.IsBoss())
                {
                    player.mPlayer3DRenderComponent.SetBossEffectShow(true);
                }
                if (mBossUseSkillEffectDic.ContainsKey(srcId))
                {

                    GameObject.Destroy(mBossUseSkillEffectDic[srcId]);
                    mBossUseSkillEffectDic.Remove(srcId);
                }
            }
        }
    }

    /// <summary>
    /// 移除boss大招动画
    /// </summary>
    /// <param name="player"></param>
    /// <param name="srcId"></param>
    public void RemoveBossBigSkillEffect(Player3D player, int srcId)
    {
        // Acts only when an effect is recorded for srcId, and then restores speed and boss-effect
        // visibility the same way BossUseSkill type 2 does. processDie calls it for dying
        // monsters.
        if (player == null)
            return;
        if (mBossUseSkillEffectDic.ContainsKey(srcId))
        {
            player.mPlayer3DRenderComponent.playerAnimator.animator.speed = 1.0f;
            if (player.mObjectType == InterGhost.GHOST_TYPE_MONSTER && player.IsBoss())
            {
                player.mPlayer3DRenderComponent.SetBossEffectShow(true);
            }
            GameObject.Destroy(mBossUseSkillEffectDic[srcId]);
            mBossUseSkillEffectDic.Remove(srcId);
        }
    }

    /// <summary>
    /// The parameter is the ghost id string. For the main character with a MOUNT-type follow info,
    /// the double-mount button is switched by nState. SetDoubleMount runs for any displayed ghost.
    /// </summary>
    private void processDoubleMountStateNtfy(object param)
    {
        string ghostId = (string)param;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(ghostId, out InterGhost interGhost))
        {
            Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(interGhost.mID);
            if (player3D != null)
            {
                player3D.mDoubleMountFollowInfo = interGhost.mDoubleMountFollowInfo;
                if (player3D.mIsMain && player3D.mDoubleMountFollowInfo.nType == (int)DoubleMountType.MOUNT)
                {
                    if (player3D.mDoubleMountFollowInfo.nState == 0)
                        UIMsgReceive.instance.mainPanelIconNotify.DoubleMountButton(false);
                    else
                        UIMsgReceive.instance.mainPanelIconNotify.DoubleMountButton(true);
                }
                player3D.SetDoubleMount();
            }
        }
    }

    /// <summary>
    /// Copies the ship id from the ghost, and CheckDressShip then applies it to the model.
    /// </summary>
    private void processUpdateShipInfoNtfy(object param)
    {
        string ghostId = (string)param;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(ghostId, out InterGhost interGhost))
        {
            Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(interGhost.mID);
            if (player3D != null)
            {
                player3D.mShipId = interGhost.mShipID;
                player3D.CheckDressShip();
            }
        }
    }

    /// <summary>
    /// boss技能资源加载完成
    /// </summary>
    /// <param name="retValue">Ret value.</param>
    /// <param name="param">Parameter.</param>
    void LoadBossSkillEffectDone(System.Object retValue, System.Object param)
    {
        // Callback for a loaded boss skill effect asset. param must hold player (Player3D) and
        // srcId (int), and may hold size (int). A null asset or param shows an alert and nothing
        // else happens.
        if (retValue == null || param == null)
        {
            Global.Alert(Global.GetTip("G_M_R_10382"), false);
            return;
        }

        var pkg = param as Dictionary<object, object>;

        Player3D player = (Player3D)pkg["player"];                         //Boss
        int srcId = (int)pkg["srcId"];
        GameObject effectObj = GameObject.Instantiate(retValue as GameObject);
        effectObj.transform.parent = player.mPlayer3DRenderComponent.playerModelTransform;
        effectObj.transform.localScale = Vector3.one;
        effectObj.transform.localPosition = Vector3.zero;
        if(pkg.ContainsKey("size"))
        {
            effectObj.GetComponent<bossbigskilleffectData>().InitSize((int)pkg["size"]);
        }

        // An earlier effect for the same boss is destroyed first, so there is one entry per srcId.
        // The boss effect stays hidden until BossUseSkill type 2 or RemoveBossBigSkillEffect shows
        // it again.
        if (mBossUseSkillEffectDic.ContainsKey(srcId))
        {
            if (mBossUseSkillEffectDic[srcId] != null)
                GameObject.Destroy(mBossUseSkillEffectDic[srcId]);
            mBossUseSkillEffectDic.Remove(srcId);
        }
        mBossUseSkillEffectDic.Add(srcId, effectObj);
        player.mPlayer3DRenderComponent.SetBossEffectShow(false);
    }

    /// <summary>
    /// The plant id is stored on the collector so processEndCollect can switch off the plant's
    /// effect later. The progress view opens only for the main character.
    /// </summary>
    private void processCollecting(object param)
    {
        Dictionary<string, object> dictionary = param as Dictionary<string, object>;
        int srcId = (int)dictionary["src_id"];
        Player3D player3D = DisplayMap.mLayerMid.find_object((uint)srcId) as Player3D;
        if (player3D == null)
        {
            return;
        }
        int plantId = (int)dictionary["plantID"];
        Player3D player3D2 = DisplayMap.mLayerMid.find_object((uint)plantId) as Player3D;
        if (player3D2 != null)
        {
            player3D.TurnLookPlayer(player3D2);
        }
        player3D.BeginCollect();
        player3D.collectingPlantId = plantId;
        if (player3D2 != null)
        {
            player3D2.mPlayer3DRenderComponent.ShowPlantCollectingEffect(true);
        }
        if (player3D != null && player3D.mIsMain && DisplayMap.mPlantLoading != null)
        {
            DisplayMap.mPlantLoading.ShowLoadingProcess();
        }
    }

    private void processEndCollect(object param)
    {
        Dictionary<string, object> dictionary = param as Dictionary<string, object>;
        if (dictionary == null)
        {
            return;
        }
        int srcId = (int)dictionary["src_id"];
        Player3D player3D = DisplayMap.mLayerMid.find_object((uint)srcId) as Player3D;
        if (player3D == null)
        {
            return;
        }
        player3D.EndCollect();
        // Uses the plant id stored by processCollecting, then resets it to 0.
        Player3D player3D2 = DisplayMap.mLayerMid.find_object((uint)player3D.collectingPlantId) as Player3D;
        if (player3D2 != null)
        {
            player3D2.mPlayer3DRenderComponent.ShowPlantCollectingEffect(false);
        }
        player3D.collectingPlantId = 0;
    }

    /// <summary>
    /// Sets the facing only. A missing object or layer ends the handler silently.
    /// </summary>
    private void processTurn(object param)
    {
        Dictionary<object, object> dictionary = param as Dictionary<object, object>;
        if (dictionary == null || DisplayMap.mLayerMid == null)
        {
            return;
        }
        uint key = (uint)dictionary["srcid"];
        int direction = (int)dictionary["dir"];
        Player3D player3D = DisplayMap.mLayerMid.find_object(key) as Player3D;
        if (player3D == null)
        {
            return;
        }
        player3D.Direction = direction;
    }

    /// <summary>
    /// Builds an Eff, but only skill_type 602 on the main character is acted on: a level-up
    /// message, a name and level refresh, the level-up effect and an SDK report. The local key is
    /// optional.
    /// </summary>
    private void processPlay_Effect(object param)
    {
        Dictionary<object, object> dictionary = param as Dictionary<object, object>;
        if (dictionary == null)
        {
            return;
        }
        Eff eff = new Eff();
        eff.skill_name = (string)dictionary["skill_name"];
        eff.skill_type = (int)dictionary["skill_type"];
        eff.paramID = (uint)dictionary["paramID"];
        eff.resID = (int)dictionary["resID"];
        eff.ownerID = (uint)dictionary["ownerID"];
        eff.paramX = (float)dictionary["paramX"];
        eff.paramY = (float)dictionary["paramY"];
        if (dictionary.ContainsKey("local"))
            eff.local = (bool)dictionary["local"];

        Player3D player3D = (DisplayMap.mLayerMid != null ? (Player3D)DisplayMap.mLayerMid.find_object(eff.ownerID) : null);
        if (player3D != null && eff.skill_type == 602)
        {
            if (player3D.mIsMain)
            {
                MsgDispatch.SendMsg(LocalMsgType.LEVELUP, null);
                if (LeftTopControllerView.Instance != null)
                {
                    LeftTopControllerView.Instance.UpdateLevelAndName();
                }
                if (DisplayMap.mTarget != null)
                {
                    DisplayMap.mTarget.PlayLevelUpEffect();
                }
                GameSdkManager._instance.ReportLevelUp();
            }
        }
    }

    /// <summary>
    /// Shows the gravestone on the boss's display object when it is present.
    /// </summary>
    void ProcessBossDie(object param)
    {
        Dictionary<string, object> dictionary = param as Dictionary<string, object>;
        uint srcId = (uint)dictionary["srcID"];
        int countDown = (int)dictionary["countDown"];
        int resourceId = (int)dictionary["resourceID"];

        Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
        if (player3D == null)
        {
            return;
        }
        player3D.mPlayer3DRenderComponent.ShowBossGravestone();
    }

    /// <summary>
    /// Steps run in this order. First the floating damage text, then the nearby ids are cleared for
    /// the main character and HP is zeroed. Boss skill effects are removed, then come the optional
    /// knock-back and kill streak, Die() and optional destruction. Last is the main character's
    /// death handling, or the attack-target cleanup for others.
    /// </summary>
    private void processDie(object param)
    {
        Dictionary<object, object> dictionary = param as Dictionary<object, object>;
        if (dictionary == null)
        {
            return;
        }
        uint srcId = (uint)dictionary["srcid"];
        long change = Convert.ToInt64(dictionary["change"]);
        // attacker is stored as a boxed int, so it is unboxed as int and then converted to uint.
        uint attackerId = Convert.ToUInt32((int)dictionary["attacker"]);
        Player3D player3D = DisplayMap.mLayerMid.find_object(srcId) as Player3D;
        if (player3D == null)
        {
            return;
        }
        if (DisplayMap.mTarget == null)
        {
            return;
        }
        Player3D player3D2 = DisplayMap.mLayerMid.find_object(attackerId) as Player3D;

        // Damage text shows for non-plant deaths with a nonzero change when the main character
        // killed, the main character died, or its slave took part. && binds tighter than ||, so
        // the slave test reads as (attacker is the main slave) or (victim is the main slave).
        if (player3D.mObjectType != InterGhost.GHOST_TYPE_PLANT)
        {
            if (change != 0L && (attackerId == DisplayMap.mTarget.mParam ||
                srcId == DisplayMap.mTarget.mParam ||
                (player3D2 != null && player3D2.mIsMainSlave || player3D.mIsMainSlave)))
            {
                player3D.playerTextManager.AddInjuryTextList(change, player3D.mParam, true);
            }
        }
        if (player3D.mIsMain)
        {
            this.NearNPCscrid = 0u;
            this.NearPlantScrid = 0u;
        }
        player3D.SetHP(0L, 0L);
        // Monsters whose definition has _cutscene_type 1 get their model root hidden, and other
        // monsters play the injure effect. A monster with no ghost in mGhosts returns at this
        // point and skips Die() and everything after it.
        if (player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
        {
            bool bigSkillDeath = false;
            if (!Global.mInterClient.mMap.mGhosts.TryGetValue(player3D.mParam.ToString(), out InterGhost iter))
                return;
            var mondefDB = JsonDB.Get_mondefDB(iter.mMonsterTypeID);
            if (mondefDB != null && mondefDB._cutscene_type == 1)
            {
                bigSkillDeath = true;
            }

            if (bigSkillDeath)
            {
                RemoveBossBigSkillEffect(player3D, (int)srcId);
                if (player3D.mPlayer3DRenderComponent.playerRoot != null)
                {
                    GameObjectExpand.AFHide(player3D.mPlayer3DRenderComponent.playerRoot);
                }
            }
            else
            {
                player3D.mPlayer3DRenderComponent.ShowInjureEffect();
                RemoveBossBigSkillEffect(player3D, (int)srcId);
            }
        }
        // Knock-back applies when the main character kills a monster, its level is at least
        // GetHitOutLevel, and bit 5 of mTeXiao is clear. HitOutDistance is read in thousandths, so
        // "3000" gives 3; without the config the distance is 5.
        int hitOutLv = Global.GetHitOutLevel();
        if (attackerId == DisplayMap.mTarget.mParam && player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER
            && Global.mInterClient.mMainCharacter.mLevel >= hitOutLv
            && !CheckFuncHelper.CheckBinary(player3D.mTeXiao, 5))
        {
            Vector3 tempTargetPos = new Vector3(DisplayMap.mTarget.GetTransformX(), 0, DisplayMap.mTarget.GetTransformZ());
            Vector3 tempMonsterPos = new Vector3(player3D.GetTransformX(), 0, player3D.GetTransformZ());
            float angle = Player3DMoveUtil.GetAngle(tempTargetPos, tempMonsterPos);
            angle = Player3DMoveUtil.FormatAngle(angle);
            Vector2 playerPos = new Vector2(tempMonsterPos.x, tempMonsterPos.z);
            float distance = 5;
            string tempFarValue = Global.GetGlobalConfig("HitOutDistance");
            if (!string.IsNullOrEmpty(tempFarValue))
            {
                distance = StringExpand.AFToFloat(tempFarValue, 0) / 1000f;
            }
            // The angle is measured from the main character to the monster, and 90 minus it is
            // passed on. The monster is moved to the resulting point at speed 30.
            Vector2 newPos = Player3DMoveUtil.GetHitOutPosition(playerPos, distance, 90 - angle);
            player3D.QuickMoveToLogic(newPos.x, newPos.y, 30);
        }

        // Kill streak: if bit 6 of mTeXiao is clear, ADD_CONTINUOUS_KILL is sent. For player kills
        // on listed maps, a kill less than 5000 ms after the last one raises the count, which
        // wraps back to 1 after 5. Kills at 0, 3000 and 6000 ms give 1, 2 and 3, and a gap of 5000
        // ms or more resets the count to 1.
        if (attackerId == DisplayMap.mTarget.mParam)
        {
            if (player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER || player3D.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
            {
                if (!CheckFuncHelper.CheckBinary(player3D.mTeXiao, 6))
                {
                    MsgDispatch.SendMsg(LocalMsgType.ADD_CONTINUOUS_KILL);
                }

                // killMaps is a config string, so Contains is a substring test of the current map
                // id against it.
                string killMaps = JsonDB.Get_client_configDB(1)._continuous_kill_map;
                if (player3D.mObjectType == InterGhost.GHOST_TYPE_PLAYER && killMaps.Contains(Global.mInterClient.mMap.mMap_ID))
                {
                    uint now = TimerManager.getTime();
                    if (now - DisplayMap.mTarget.continuousKillTime < 5000U)
                    {
                        ++DisplayMap.mTarget.continuousKillCount;
                        if (DisplayMap.mTarget.continuousKillCount > 5)
                        {
                            DisplayMap.mTarget.continuousKillCount = 1;
                        }
                    }
                    else
                    {
                        DisplayMap.mTarget.continuousKillCount = 1;
                    }

                    // A count of 1 plays its sound once per map, guarded by hasFirstKillInThisMap.
                    // Counts of 2 and above play on every kill.
                    if (DisplayMap.mTarget.continuousKillCount == 1)
                    {
                        if (!DisplayMap.mTarget.hasFirstKillInThisMap)
                        {
                            DisplayMap.mTarget.hasFirstKillInThisMap = true;
                            string sound = this.GetContinuousKillSound(DisplayMap.mTarget.continuousKillCount);
                            MsgDispatch.SendMsg(LocalMsgType.KILLING_SOUND, sound);
                        }
                    }
                    else
                    {
                        string sound = this.GetContinuousKillSound(DisplayMap.mTarget.continuousKillCount);
                        MsgDispatch.SendMsg(LocalMsgType.KILLING_SOUND, sound);
                    }
                    DisplayMap.mTarget.continuousKillTime = now;
                }
            }
        }

        player3D.Die();

        // Plants with bit 3 of mTeXiao clear and monsters with _boss_type 13 are destroyed right
        // after Die().
        if (player3D.mObjectType == InterGhost.GHOST_TYPE_PLANT && !CheckFuncHelper.CheckBinary(player3D.mTeXiao, 3))
        {
            Destroy(player3D.gameObject);
        }
        else if (player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
        {
            var mdb = JsonDB.Get_mondefDB(StringExpand.AFToInt(player3D.mUniqueID));
            if (mdb != null && mdb._boss_type == 13)
            {
                Destroy(player3D.gameObject);
            }
        }
        if (player3D.mParam == Global.mInterClient.mMainCharacter.mID)
        {
            MsgDispatch.SendMsg(LocalMsgType.HOTKEYSTATE, false);
            DisplayMap.mTarget.StopAutoMove();
            if (DisplayMap.mIsCrossAuto)
            {
                DisplayMap.mIsCrossAuto = false;
                DisplayMap.ResetLastFindData();
                MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0);
            }
            // With mOptionAutoAlive set, the main character's death shows an alert, closes all UI,
            // flags the death, enables the camera effect and changes the NGUI camera masks. It
            // then returns without the relive panel.
            if (Global.mInterClient.mMap.mOptionAutoAlive != 0)
            {
                Global.Alert(Global.GetTip("P_S_10353"));
                UIManager.GetInstance().CloseAll("");
                Global.uiMsgReceive.IsDie = true;
                Global.uiMsgReceive._GameCameraEffect.enabled = true;
                CameraManager.NguiCamera.GetComponent<UICamera>().eventReceiverMask = 4096;
                CameraManager.NguiCamera.cullingMask = 4096;        //对NGUI屏蔽掉角色的影响
                return;
            }

            // 若在押镖状态下死亡则不显示自动复活面板
            if (Global.mInterClient.mMainCharacter.escortCarStatus != 2)
                MsgDispatch.SendMsg(LocalMsgType.SHOWRELIVEPANEL);
        }
        else
        {
            // When another object dies, the attack target is cleared only if it was that object.
            // With no attack target at all, auto fight stops. Either way, a nonzero auto-fight
            // state restarts target finding.
            if (DisplayMap.mTarget.AttackTarget != null)
            {
                if ((uint)dictionary["srcid"] == DisplayMap.mTarget.AttackTarget.mParam)
                {
                    DisplayMap.mStartAutoFight = false;
                    DisplayMap.mTarget.AttackTarget = null;
                    DisplayMap.mLastFindTargetID = 0U;
                    DisplayMap.ResetLastFindData();
                    if (DisplayMap.mAutoFightState != 0)
                    {
                        DisplayMap.mStartFindTarget = true;
                    }
                }
            }
            else
            {
                DisplayMap.mStartAutoFight = false;
                if (DisplayMap.mAutoFightState != 0)
                {
                    DisplayMap.mStartFindTarget = true;
                }
            }
            if (DisplayMap.mOneAttack)
            {
                DisplayMap.mOneSkill = 0;
                DisplayMap.mOneAttack = false;
            }
        }
    }

    /// <summary>
    /// Maps streak counts 1 to 5 to tip texts, and any other count gives an empty string.
    /// </summary>
    private string GetContinuousKillSound(int count)
    {
        switch (count)
        {
            case 1:
                return Global.GetTip("G_M_R_10383");
            case 2:
                return Global.GetTip("G_M_R_10384");
            case 3:
                return Global.GetTip("G_M_R_10385");
            case 4:
                return Global.GetTip("G_M_R_10386");
            case 5:
                return Global.GetTip("G_M_R_10387");
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Convert accepts any numeric boxing for srcid and type. For the main character, hotkeys are
    /// re-enabled, auto move stops and the relive panel is closed.
    /// </summary>
    private void processRelive(object param)
    {
        Dictionary<object, object> dictionary = param as Dictionary<object, object>;
        if (dictionary == null)
        {
            return;
        }
        uint srcId = Convert.ToUInt32(dictionary["srcid"]);
        int reliveType = Convert.ToInt32(dictionary["type"]);
        Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
        if (player3D == null)
        {
            return;
        }
        if (srcId == Global.mInterClient.mMainCharacter.mID)
        {
            MsgDispatch.SendMsg(LocalMsgType.HOTKEYSTATE, true);
            if (DisplayMap.mTarget != null)
            {
                DisplayMap.mTarget.StopAutoMove();
            }
            MsgDispatch.SendMsg(LocalMsgType.QUITRELIVEPANEL, null);
            MsgDispatch.SendMsg(LocalMsgType.WORLD_LEVEL_EFF_EXP, null);
        }
        // A monster not yet in its die state only gets isRelive set. Every other object calls
        // Relive() at once.
        if (player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER && !player3D.IsState(Player3DAnimator.STATE_DIE_TAG))
        {
            player3D.isRelive = true;
        }
        else
        {
            player3D.Relive();
        }

        if (srcId == Global.mInterClient.mMainCharacter.mID)
        {
            //101普通回城 102石碑回城 103仙桃
            if (reliveType == 101
                || reliveType == 102
                || reliveType == 103)
            {
                //回点复活直接开始挂机
                DownControllerView.Instance.BeginHook();
            }
        }
    }

    /// <summary>
    /// Needs both the source and target objects displayed, then spawns an object from the pick-up
    /// effect pool.
    /// </summary>
    private void processPickUpEffect(object param)
    {
        var pkg = param as Dictionary<string, uint>;
        if (pkg == null)
            return;

        var srcId = pkg["srcID"];
        var toSrcId = pkg["toSrcID"];
        var dpo = DisplayMap.mLayerMid.find_object(srcId);
        var targetObj = (Player3D)DisplayMap.mLayerMid.find_object(toSrcId);
        if (dpo == null || targetObj == null)
            return;

        PoolManager.Instance().Spawn("PickUpItemEffectPool");
    }

    /// <summary>
    /// Requires the victim displayed and present in mGhosts. HP is applied first, as 0/0 when the
    /// ghost is dead.
    /// </summary>
    private void ProcessInjury(object param)
    {
        Dictionary<object, object> dictionary = param as Dictionary<object, object>;
        if (dictionary == null)
        {
            return;
        }
        if (DisplayMap.mTarget == null)
        {
            return;
        }
        uint srcId = (uint)dictionary["srcid"];
        long newHp = (long)dictionary["newhp"];
        long change = (long)dictionary["change"];
        int flags = (int)dictionary["flags"];
        uint attackerId = Convert.ToUInt32((int)dictionary["attacker"]);
        int nAttackerType = (int)dictionary["nAttackerType"];

        Player3D src_dpo = (Player3D)DisplayMap.mLayerMid.find_object(srcId);
        if (src_dpo == null || !Global.mInterClient.mMap.mGhosts.ContainsKey(srcId.ToString()))
        {
            return;
        }
        Player3D player3D2 = (Player3D)DisplayMap.mLayerMid.find_object(attackerId);
        {
            InterGhost interGhost = Global.mInterClient.mMap.mGhosts[srcId.ToString()];
            if (interGhost.mDead > 0)
            {
                src_dpo.SetHP(0, 0);
            }
            else
            {
                src_dpo.SetHP(newHp, interGhost.mMaxHp);
            }
            // When bit 32 of flags is clear, the victim plays its injury reaction. If a
            // non-monster hits the main character, its flight is also cancelled.
            if ((flags & 32) == 0)
            {
                src_dpo.Injury();
                if (player3D2 != null && player3D2.mObjectType != InterGhost.GHOST_TYPE_MONSTER && src_dpo.mIsMain)
                {
                    ((Player3DMain)src_dpo).CancelFly();
                }
            }
            // Damage text is shown only when the main character or its slave is the attacker or
            // the victim.
            if (attackerId != DisplayMap.mTarget.mParam && srcId != DisplayMap.mTarget.mParam &&
                (player3D2 == null || !player3D2.mIsMainSlave) && !src_dpo.mIsMainSlave)
            {
                return;
            }
            // Bit 32 gets its own text style, and a pet attacker gets the pet style; both are
            // checked before the other bits.
            if ((flags & 32) != 0)
            {
                src_dpo.playerTextManager.AddInjuryTextList(change, attackerId, flags: 32);
			}
			else if (nAttackerType == (int)GhostType.TYPE_PET)
			{
				//宠物攻击
				src_dpo.playerTextManager.AddInjuryTextList(change, attackerId, flags: 0, AttackerType: nAttackerType);
			}
			else
            {
                // Bits combine. Flags 10 (bits 2 and 8) shows two texts, styled 2 and 8. Bit 8
                // takes priority over 131072. Flags 4 alone plays the attacker's reflection buff
                // and shows plain text.
                bool specialStateFlag = false;
                if ((flags & 2) != 0)
                {
                    specialStateFlag = true;
                    src_dpo.playerTextManager.AddInjuryTextList(change, attackerId, flags: 2);
                }
                if ((flags & 4) != 0 && player3D2 != null)
                {
                    player3D2.PlayReflectionBuff();
                }
                if ((flags & 8) != 0)
                {
                    specialStateFlag = true;
                    src_dpo.playerTextManager.AddInjuryTextList(change, attackerId, flags: 8);
                }
                else if ((flags & 131072) != 0)
                {
                    specialStateFlag = true;
                    src_dpo.playerTextManager.AddInjuryTextList(change, attackerId, flags: 131072);
                }
                if (!specialStateFlag)
                {
                    src_dpo.playerTextManager.AddInjuryTextList(change, attackerId);
                }
            }
            // A player hitting the main character triggers the low-life warning. The attacker is
            // marked and its HP is shown through ShowHpInTime(4).
            if (srcId == DisplayMap.mTarget.mParam)
            {
                if (player3D2 != null && player3D2.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                {
                    Global.uiMsgReceive._LessLifeWarn.TellGetHurt();
                    player3D2.MarkMainAttacker();
                    player3D2.ShowHpInTime(4);
                }
            }
        }
    }

    /// <summary>
    /// ID is parsed from its string form, so any boxed type works, and 0 or an unknown ghost ends
    /// here. The buff panels for the main character and for the inspected other target are
    /// refreshed before the display checks.
    /// </summary>
    private void processPlayer_BuffChange(object param)
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null || DisplayMap.mLayerMid == null)
        {
            return;
        }
        Dictionary<string, object> dictionary = param as Dictionary<string, object>;
        if (dictionary == null)
        {
            return;
        }
        uint objId = StringExpand.AFToUInt(dictionary["ID"].ToString(), 0);
        if (objId == 0U)
        {
            return;
        }
        if (!Global.mInterClient.mMap.mGhosts.ContainsKey(objId.ToString()))
        {
            return;
        }
        InterGhost interGhost = Global.mInterClient.mMap.mGhosts[objId.ToString()];
        if (interGhost == null)
        {
            return;
        }
        InterMsg.InterStatus interStatus = (InterMsg.InterStatus)dictionary["status"];
        bool isMainTarget = DisplayMap.mTarget != null && interGhost.mID == DisplayMap.mTarget.mParam;
        if (isMainTarget)
        {
            if (BuffManagerData.Instance != null)
            {
                BuffManagerData.Instance.Init(DisplayMap.mTarget.mParam);
            }
            // A positive duration on the main character also plays the buff's word display with
            // that duration.
            if (interStatus.dura > 0)
            {
                var equip = new BuffWordManagerData.PlayParam();
                equip.buffID = interStatus.id;
                equip.time = interStatus.dura;
                MsgDispatch.SendMsg(LocalMsgType.PLAY_BUFF_WORD, equip);
            }
        }
        if (BuffManagerData.InstanceOther != null && interGhost.mID == BuffManagerData.InstanceOther.LogicGetTargetParam())
        {
            BuffManagerData.InstanceOther.Init(interGhost.mID);
        }

        DisplayPixesObject displayPixesObject = DisplayMap.mLayerMid.find_object(objId);
        if (displayPixesObject == null)
        {
            return;
        }
        int id = interStatus.id;
        // The effect uses the ghost's stored mStatus entry, not the copy in the message. If the
        // ghost has no entry for the id, no effect is added or removed.
        if (!interGhost.mStatus.ContainsKey(interStatus.id))
        {
            return;
        }
        Player3D player3D = displayPixesObject as Player3D;
        if (player3D == null)
        {
            return;
        }

        {
            if (isMainTarget)
            {
                player3D.CheckMainBuffState();
            }
            interStatus = (InterMsg.InterStatus)interGhost.mStatus[interStatus.id];
            if (interStatus.dura > 0)
            {
                player3D.AddBuffEffect(interStatus.id);
            }
            else
            {
                player3D.RemoveBuffEffect(interStatus.id);
            }
        }
    }

    /// <summary>
    /// 进入地图时显示隐藏角色特效
    /// </summary>
    /// <param name="param">角色ID</param>
    private void processPlayer_Buff(object param)
    {
        // Full resync used on map entry and when players and escort cars are met. Each status on
        // the ghost adds its effect when dura is positive and removes it otherwise. param must be
        // a boxed uint.
        uint objId = (uint)param;
        if (objId == 0U || DisplayMap.mLayerMid == null)
        {
            return;
        }
        if (!Global.mInterClient.mMap.mGhosts.ContainsKey(objId.ToString()))
        {
            return;
        }
        InterGhost interGhost = Global.mInterClient.mMap.mGhosts[objId.ToString()];
        if (interGhost == null)
        {
            return;
        }

        bool isMainTarget = DisplayMap.mTarget != null && interGhost.mID == DisplayMap.mTarget.mParam;
        if (isMainTarget && BuffManagerData.Instance != null)
        {
            BuffManagerData.Instance.Init(DisplayMap.mTarget.mParam);
        }

        if (BuffManagerData.InstanceOther != null && interGhost.mID == BuffManagerData.InstanceOther.LogicGetTargetParam())
        {
            BuffManagerData.InstanceOther.Init(interGhost.mID);
        }

        DisplayPixesObject displayPixesObject = DisplayMap.mLayerMid.find_object(objId);
        if (displayPixesObject == null)
        {
            return;
        }

        Player3D player3D = displayPixesObject as Player3D;
        if (player3D == null)
        {
            return;
        }

        {
            if (isMainTarget)
            {
                player3D.CheckMainBuffState();
            }
            foreach (var item in interGhost.mStatus)
            {
                int key = (int)item.Key;
                InterMsg.InterStatus value = (InterMsg.InterStatus)item.Value;
                if (value.dura > 0)
                {
                    player3D.AddBuffEffect(value.id);
                }
                else
                {
                    player3D.RemoveBuffEffect(value.id);
                }
            }
        }
    }

    /// <summary>
    /// Runs when a path ends, and the checks go in order. First a pending return to the hook point,
    /// then a treasure dig spot, the fly-shoe reset and a pending single attack. Last, the first
    /// ghost that its type handler accepts.
    /// </summary>
    private void processGotoEnd(object param)
    {
        // The placeholder "autofightstart" is replaced by the task's target name before any
        // matching.
        if (DisplayMap.mLastFindTargetName == "autofightstart")
        {
            DisplayMap.mLastFindTargetName = XmlDataParse.mInstance.FindTaskTargetName(XmlDataParse.mInstance.mTaskHtml);
        }
        DisplayMap.mIsPickUpItem = false;

        if (DisplayMap.mIsOutHookPoint && DisplayMap.mAutoFightState == 1)
        {
            DisplayMap.mIsOutHookPoint = false;
            DisplayMap.mStartFindTarget = true;
            return;
        }

        if (DisplayMap.mTarget == null)
        {
            return;
        }

        // DigDic values are unboxed from a loosely typed dictionary, and any failure in the check
        // is swallowed so the rest of the handler runs.
        try
        {
            if (DisplayMap.DigDic != null && Global.mInterClient.mMap.mMap_ID == (string)DisplayMap.DigDic["map"] &&
              DisplayMap.IsCanOpenTreasure(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), (float)DisplayMap.DigDic["x"], (float)DisplayMap.DigDic["y"]))
            {
                DisplayMap.mIsDoTask = false;
                DisplayMap.ResetLastFindData();
                DisplayMap.mIsCrossAuto = false;
                DisplayMap.SetmAutoFightState(0);
                DisplayMap.mStartAutoFight = false;
                DisplayMap.mIsSitting = false;
                DisplayMap.mIsCollecting = true;
                UIManager.GetInstance().Open("treasuremappanel");
                return;
            }
        }
        catch { }

        // On the map of the last search, a false IsCanShowFlyShope ends cross-map travel and
        // clears the stored continue-route string.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            if (Global.mInterClient.mMap.mMap_ID == DisplayMap.mLastFindMap)
            {
                if (!DisplayMap.IsCanShowFlyShope(DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()))
                {
                    DisplayMap.mIsCrossAuto = false;
                    DisplayMap.mContinuFindRoud = "";
                    MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0);
                }
            }
        }
        if (DisplayMap.mTarget.AttackTarget != null && DisplayMap.mOneAttack)
        {
            if (DisplayMap.mTarget._hookController != null)
            {
                DisplayMap.mUseSkillNowFlag = true;
            }
            DisplayMap.mStartAutoFight = true;
            return;
        }

        // When a nearest monster with the target name exists, the monster handler only sees that
        // one monster.
        uint nearestId = 0u;
        if (DisplayMap.mTarget != null)
        {
            Player3D pPlayer = DisplayMap.mTarget.FindNearestTarget(DisplayMap.mLastFindTargetName);
            if (pPlayer != null)
            {
                nearestId = pPlayer.mID;
            }
        }
        // The loop stops at the first handler that returns true, and types without a case are
        // skipped. Every handler except the NPC one begins with NpcTalkOver, so reaching any
        // player, monster, plant or map item ghost clears a pending talk.
        lock (Global.mInterClient.mMap.mGhosts)
        {
            foreach (InterGhost interGhost in Global.mInterClient.mMap.mGhosts.Values)
            {
                switch (interGhost.mType)
                {
                    case InterGhost.GHOST_TYPE_NPC:
                        if (this.HandleTypeNpc(interGhost))
                        {
                            return;
                        }
                        continue;
                    case InterGhost.GHOST_TYPE_PLAYER:
                        if (this.HandleTypePlayer(interGhost))
                        {
                            return;
                        }
                        continue;
                    case InterGhost.GHOST_TYPE_MONSTER:
                        if (nearestId != 0u && nearestId != interGhost.mID)
                        {
                            continue;
                        }
                        if (this.HandleTypeMonster(interGhost))
                        {
                            return;
                        }
                        continue;
                    case InterGhost.GHOST_TYPE_PLANT:
                        if (this.HandleTypePlant(interGhost))
                        {
                            return;
                        }
                        continue;
                    case InterGhost.GHOST_TYPE_MAP_ITEM:
                        if (this.HandleTypeMapItem(interGhost))
                        {
                            return;
                        }
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Matches mUniqueID against the find name. The NPC becomes the talk target, the find name is
    /// cleared, and a talk request is sent for its id.
    /// </summary>
    private bool HandleTypeNpc(InterGhost ig)
    {
        if (ig.mUniqueID == DisplayMap.mLastFindTargetName)
        {
            this.TalkToNpc = true;
            this.LastFindNpcName = ig.mName;
            this.LastFindNpcID = ig.mID;
            DisplayMap.mIsCrossAuto = false;
            if (DisplayMap.mLayerMid != null)
            {
                this.mTalkNpc = DisplayMap.mLayerMid.find_object(this.LastFindNpcID);
                if (this.mTalkNpc != null)
                {
                    DisplayMap.mTarget.AttackTarget = this.mTalkNpc;
                    XmlDataParse.mInstance.PlayNpcSound(this.LastFindNpcName, this.mTalkNpc.transform.position);
                }
            }
            DisplayMap.mLastFindTargetName = "";
            Global.mInterClient.NpcTalk((int)this.LastFindNpcID, "100", 0, 0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true only when the ghost is the remembered monster target and the current attack
    /// target is still displayed. The hook controller is then told to use a skill at once.
    /// </summary>
    private bool HandleTypePlayer(InterGhost ig)
    {
        this.NpcTalkOver();
        //减少对第二跳怪的攻击索引，防止到达第一调怪仍然攻击，而第二条怪与第一条重叠，导致第一条怪物双倍谈血
        if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null && ig.mID == DisplayMap.mMonTarget && DisplayMap.mLayerMid.find_object(DisplayMap.mTarget.AttackTarget.mParam) != null)
        {
            DisplayMap.mIsCrossAuto = false;
            if (DisplayMap.mTarget != null && DisplayMap.mTarget._hookController != null)
            {
                DisplayMap.mUseSkillNowFlag = true;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// A pig matched by name acts as the nearby NPC and opens the pig chat. Any monster whose
    /// definition has _boss_type 13 triggers the escort-car action and returns true, whatever the
    /// find name is.
    /// </summary>
    private bool HandleTypeMonster(InterGhost ig)
    {
        this.NpcTalkOver();
        //猪这种特殊的怪，视为Npc对待
        if (ig != null && Global.MonsterIsPig(ig.mUniqueID))
        {
            LoggerHelper.Debug("Npc对话==mLastFindTargetName-->" + DisplayMap.mLastFindTargetName);
            if (ig.mUniqueID == DisplayMap.mLastFindTargetName)
            {
                this.TalkToNpc = true;
                this.LastFindNpcName = ig.mName;
                this.LastFindNpcID = ig.mID;
                DisplayMap.mIsCrossAuto = false;
                DisplayMap.mLastFindTargetName = "";
                Global.mGameMsgReceive.NearNPCscrid = this.LastFindNpcID;
                LittleChatPanelData.Instance.TalkWithPig();//打开和猪频道
                return true;
            }
        }
        //神兽运镖也视为npc
        if (ig != null)
        {
            mondefDB mdb = JsonDB.Get_mondefDB(ig.mMonsterTypeID);
            if (mdb != null && mdb._boss_type == 13)
            {
                Global.uiMsgReceive.Rotary.UpEscortCarClick(null);
                return true;
            }
        }
        // With auto fight off and a task running, a matching monster (or "anymonster" in the find
        // name) starts auto-fight state 2. If battle state is 1, a confirmation is shown instead
        // and false is returned, so the loop continues.
        if (DisplayMap.mAutoFightState == 0)
        {
            if (DisplayMap.mIsDoTask || DisplayMap.mIsDoingTask)
            {
                if (DisplayMap.mLastFindTargetName.Contains("anymonster") || ig.mUniqueID == DisplayMap.mLastFindTargetName)
                {
                    if (Global.mInterClient.mMainCharacter.mBattleState == 1)
                    {
                        var param = new TipParam();
                        param.Text = Global.GetTip("BattleState_2");
                        param.RCallBack = delegate ()
                        {
                            Global.mInterClient.LuaMsg("misc", 117, "");
                        };
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
                        return false;
                    }
                    else
                    {
                        DisplayMap.mIsDoTask = false;
                        DisplayMap.mIsCrossAuto = false;
                        DisplayMap.mAutoFightState = 2;
                        DisplayMap.mStartFindTarget = true;
                        Player3D displayPixesObject = DisplayMap.mLayerMid.find_object(ig.mID) as Player3D;
                        if (displayPixesObject != null)
                        {
                            if (displayPixesObject.IsState(Player3DAnimator.STATE_DIE_TAG))
                            {
                                DisplayMap.mMonTarget = 0u;
                                DisplayMap.mIsCrossAuto = false;
                                DisplayMap.ResetLastFindData();
                            }

                            DisplayMap.mTarget.AttackTarget = displayPixesObject;
                        }
                        return true;
                    }
                }
            }
        }
        // Otherwise a name match makes the monster the attack target. If the monster is already
        // dead, only mMonTarget and cross travel are cleared.
        if (ig.mUniqueID == DisplayMap.mLastFindTargetName)
        {
            DisplayPixesObject displayPixesObject2 = DisplayMap.mLayerMid.find_object(ig.mID);
            Player3D player3D = displayPixesObject2 as Player3D;
            if (player3D != null && player3D.IsState(Player3DAnimator.STATE_DIE_TAG))
            {
                DisplayMap.mMonTarget = 0u;
                DisplayMap.mIsCrossAuto = false;
                return true;
            }
            if (DisplayMap.mTarget != null && displayPixesObject2 != null)
            {
                DisplayMap.mTarget.AttackTarget = displayPixesObject2;
                if (DisplayMap.mTarget != null && DisplayMap.mTarget._hookController != null)
                {
                    DisplayMap.mUseSkillNowFlag = true;
                }
                DisplayMap.mStartAutoFight = true;
                DisplayMap.SetmAutoFightState(2);
            }
            DisplayMap.mMonTarget = 0u;//记录一下曾经到达过
            return true;
        }
        return false;
    }

    /// <summary>
    /// Expects a Dictionary&lt;string, int&gt; with uid, status, carQua, isChangeQua and carState.
    /// For the main character, status 2 also stops auto fight and hooking. Status 2 dresses the car
    /// model, except on the main character when isChangeQua is 1. Any other status sends 171, which
    /// processPlayerChange handles by redressing from ghost data.
    /// </summary>
    private void UpdateEscortCarInfo(object param)
    {
        var pkg = (System.Collections.Generic.Dictionary<string, int>)param;
        int uid = pkg["uid"];
        int status = pkg["status"];
        int carQua = pkg["carQua"];
        int isChangeQua = pkg["isChangeQua"];
        int carState = pkg["carState"];

        if (uid == Global.mInterClient.mMainCharacter.mID)
        {
            Global.mInterClient.mMainCharacter.escortCarStatus = status;
            Global.mInterClient.mMainCharacter.escortCarQuality = carQua;
            Global.mInterClient.mMainCharacter.escortCarState = carState;
            if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
            {
                // 若在运镖状态，显示运镖模型
                DisplayMap.mStartAutoFight = false;
                DisplayMap.mTarget._hookController.Hook(false);
            }
        }
        else
        {
            if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(uid.ToString()))
            {
                InterGhost interGhost = Global.mInterClient.mMap.mGhosts[uid.ToString()];
                interGhost.escortCarStatus = status;
                interGhost.escortCarQuality = carQua;
                interGhost.escortCarState = carState;
            }
        }

        // The head name is refreshed whatever the status is.
        DisplayPixesObject src_dpo = DisplayMap.mLayerMid.find_object((uint)uid);
        if (src_dpo != null)
        {
            SceneHeadNameItemData nameSign;
            if (SceneUIManager.sceneObjHeadNames.TryGetValue(src_dpo.gameObject.GetInstanceID(), out nameSign))
            {
                nameSign.UpdateEscortCarName();
            }
        }

        if (status == 2)
        {
            // 刷新运镖模型
            if (uid == Global.mInterClient.mMainCharacter.mID && isChangeQua == 1)
                return;

            // A car quality missing from EscortCarCfgDB leaves the model as it was.
            EscortCarCfgDB dtEscortCar = JsonDB.Get_EscortCarCfgDB(carQua);
            if (dtEscortCar != null)
            {
                Player3D player = null;
                if (uid == Global.mInterClient.mMainCharacter.mID)
                {
                    // 主角的需特殊处理
                    player = DisplayMap.mTarget;
                }
                else
                {
                    player = (Player3D)DisplayMap.mLayerMid.find_object((uint)uid);
                }

                if (player != null)
                {
                    player.Dress(0, dtEscortCar._model, true);
                    player.Dress(1, -100, true);        // 武器部位，-100隐藏
                    player.Dress(100, -100, true);      // 翅膀
                    player.Dress(200, 0, true);        // 光效
                    player.Dress(3000, 0, true);        // 宠物隐藏
                    player.Dress(2900, 0, true);        // 坐骑隐藏
                    player.mPlayer3DRenderComponent.ShowHousePet(false);//宅院宠物隐藏
                    player.mPlayer3DRenderComponent.ShowHunHuan(false);
                    player.mPlayer3DRenderComponent.ShowHunGu(false);
                    player.mPlayer3DRenderComponent.ShowTreasure(false);
                    return;
                }
            }
        }
        else
        {
            // 取消运镖状态
            MsgDispatch.SendMsg(171, (uint)uid);
        }
    }

    /// <summary>
    /// With a task running and a name match, collecting starts through the plant-loading view.
    /// Otherwise a match on the last find id sends the collect message directly.
    /// </summary>
    private bool HandleTypePlant(InterGhost ig)
    {
        this.NpcTalkOver();
        if (DisplayMap.mIsDoTask && ig.mUniqueID == DisplayMap.mLastFindTargetName)
        {
            DisplayMap.mIsDoTask = false;
            DisplayMap.mIsCrossAuto = false;
            DisplayMap.SetmAutoFightState(0);
            DisplayMap.mStartAutoFight = false;
            DisplayMap.mIsSitting = false;
            DisplayMap.mIsCollecting = true;
            //调用采集界面
            DisplayMap.mPlantLoading.StartToCollectPlant();
            return true;
        }
        if (DisplayMap.mTarget != null && ig.mID == DisplayMap.mLastFindTargetID)
        {
            DisplayMap.mIsCrossAuto = false;
            DisplayMap.SetmAutoFightState(0);
            DisplayMap.mStartAutoFight = false;
            //调用采集界面
            if (DisplayMap.mPlantLoading != null)
            {
                DisplayMap.mPlantLoading.SendCollectMsgToServer();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// An id match sends the pickup and clears the find state. It returns true only while auto
    /// fight is on; with auto fight off, false is returned and the loop goes on.
    /// </summary>
    private bool HandleTypeMapItem(InterGhost ig)
    {
        this.NpcTalkOver();
        if (ig.mID == DisplayMap.mLastFindTargetID)
        {
            Global.mInterClient.PickUp(ig.mID, ig.mX, ig.mY);
            DisplayMap.mPickUpItemID = ig.mID;
            DisplayMap.mLastFindTargetName = "";
            DisplayMap.mLastFindTargetID = 0u;
            if (DisplayMap.mAutoFightState != 0)
            {
                DisplayMap.mStartFindTarget = true;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// mUpdatePos is cleared before any check. The correction applies only when the client is
    /// within 0.01 of cpos and faces cdir, and then the main character navigates to spos.
    /// </summary>
    private void processMainPlayerPosition(object param)
    {
        DisplayMap.mUpdatePos = false;
        Dictionary<string, float> pkg = param as Dictionary<string, float>;
        if (pkg == null)
            return;
        if (!pkg.ContainsKey("cpos_x") || !pkg.ContainsKey("cpos_y") || !pkg.ContainsKey("cdir"))
        {
            return;
        }

        if (UtilGameHelper.CheckPosIsEqual(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), pkg["cpos_x"], pkg["cpos_y"], 0.01f) && DisplayMap.mTarget.Direction == pkg["cdir"])
        {
            if (pkg.ContainsKey("spos_x") && pkg.ContainsKey("spos_y") && pkg.ContainsKey("sdir"))
            {
                float x = pkg["spos_x"];
                float y = pkg["spos_y"];
                DisplayMap.mTarget.AutoGoToNavPos(new Vector3(x, 0, y), 0.02f);
            }
        }
    }

    /// <summary>
    /// Resumes an interrupted route, and mContinuFindRoud takes priority. It is split on '_' and
    /// fields 0, 1, 2, 4 and 5 are read as map, x, y, target and country. For example,
    /// "m1_10.5_20_a_npc7_2" gives map "m1", x 10.5, y 20, target "npc7" and country 2. Without it,
    /// the saved enemy-country route is used.
    /// </summary>
    public void ContinuFindRoad()
    {
        if (!string.IsNullOrEmpty(DisplayMap.mContinuFindRoud))
        {
            Global.AFDebug("ContinuFindRoad > " + DisplayMap.mContinuFindRoud);
            string tempTargetMapID = "";
            string tempTargetID = "";
            float tempTargetMapX = 0;
            float tempTargetMapY = 0;
            FindCountryType tempTargetCountryID = FindCountryType.None;
            var tempStrs = DisplayMap.mContinuFindRoud.Split('_');
            if (tempStrs.Length > 0)
                tempTargetMapID = tempStrs[0];
            if (tempStrs.Length > 1)
                float.TryParse(tempStrs[1], out tempTargetMapX);
            if (tempStrs.Length > 2)
                float.TryParse(tempStrs[2], out tempTargetMapY);
            if (tempStrs.Length > 4)
                tempTargetID = tempStrs[4];
            if (tempStrs.Length > 5)
                tempTargetCountryID = (FindCountryType)StringExpand.AFToInt(tempStrs[5]);
            DisplayMap.CrossAutoFindRoad(tempTargetMapID, tempTargetMapX, tempTargetMapY, tempTargetID, DisplayMap.mWalk, tempTargetCountryID, DisplayMap.mFlyToFight, true);
        }
        else if (DisplayMap.lastEnermyCountryLoadData != null && !string.IsNullOrEmpty(DisplayMap.lastEnermyCountryLoadData.targetMapId))
        {
            string tempTargetMapID = DisplayMap.lastEnermyCountryLoadData.targetMapId;
            FindCountryType tempTargetCountryID = DisplayMap.lastEnermyCountryLoadData.countryType;
            float tempTargetMapX = DisplayMap.lastEnermyCountryLoadData.taregtPos.x;
            float tempTargetMapY = DisplayMap.lastEnermyCountryLoadData.taregtPos.y;
            string tempTargetID = DisplayMap.lastEnermyCountryLoadData.targetId;
            DisplayMap.CrossAutoFindRoad(tempTargetMapID, tempTargetMapX, tempTargetMapY, tempTargetID, DisplayMap.mWalk, tempTargetCountryID, DisplayMap.mFlyToFight, false);
        }
    }

    /// <summary>
    /// Pending retry of processFindRoadGoto while the ground is not yet initialised.
    /// </summary>
    private Coroutine findroadCoroutine;

    private void processFindRoadGoto(object param)
    {
        // Until the ground's initflag is nonzero, the request is retried every 0.2 s. A new
        // request stops the pending retry, so only the latest one survives.
        if (UIMsgReceive.instance._DisplayGround.initflag == 0)
        {
            if (findroadCoroutine != null)
            {
                StopCoroutine(findroadCoroutine);
            }
            findroadCoroutine = StartCoroutine(this.WaitFindRoadGoto(param));

            return;
        }

        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.StopAutoMove();
        }
        DisplayMap.mTarget.AttackTarget = null;
        DisplayMap.mStartFindTarget = false;
        Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
        string tempTargetMapID = (string)dictionary["map"];
        FindCountryType tempTargetCountryID = FindCountryType.TargetCountry;
        float tempTargetMapX = (float)dictionary["x"];
        float tempTargetMapY = (float)dictionary["y"];
        string tempTargetID = (string)dictionary["target"];
        DisplayMap.mWalk = (int)dictionary["walk"];
        Dictionary<string, object> digTemp = null;
        // DigDic is saved before CrossAutoFindRoad and restored afterwards, so the dig target held
        // before this call is still held after it.
        if (DisplayMap.DigDic != null)
        {
            digTemp = DisplayMap.DigDic;
        }
        // Text from the first '#' on is dropped, so "m01#2" becomes "m01".
        if (tempTargetMapID.Contains("#"))
        {
            tempTargetMapID = tempTargetMapID.Split('#')[0];
        }
        DisplayMap.CrossAutoFindRoad(tempTargetMapID, tempTargetMapX, tempTargetMapY, tempTargetID, DisplayMap.mWalk, tempTargetCountryID, DisplayMap.mFlyToFight, false);
        if (digTemp != null)
        {
            DisplayMap.DigDic = digTemp;
            digTemp = null;
        }
    }

    private IEnumerator WaitFindRoadGoto(object param)
    {
        yield return new WaitForSeconds(0.2f);
        processFindRoadGoto(param);
    }

    /// <summary>
    /// Does nothing unless a talk is pending; otherwise it clears every field tied to the talk.
    /// </summary>
    public void NpcTalkOver()
    {
        if (!this.TalkToNpc)
        {
            return;
        }
        this.LastFindNpcName = "";
        this.LastFindNpcID = 0u;
        this.mTalkNpc = null;
        this.TalkToNpc = false;
    }

    /// <summary>
    /// Picture type 1 goes to the combat UI and type 2 to NGUI. Other types and missing rows are
    /// ignored.
    /// </summary>
    private void processSkillBuffPicture(object param)
    {
        if (DisplayMap.mTarget != null)
        {
            SkillBuffFlyPicture deliverSkillData = (SkillBuffFlyPicture)param;
            skill_fly_pictureDB pPictureDB = JsonDB.Get_skill_fly_pictureDB(deliverSkillData.nTypeId);
            if (pPictureDB != null)
            {
                if (pPictureDB._type == 1)
                {
                    DisplayMap.mTarget.playerTextManager.AddCombatUISkillFlyPicture(deliverSkillData);
                }
                else if (pPictureDB._type == 2)
                {
                    DisplayMap.mTarget.playerTextManager.AddNGUISkillFlyPicture(deliverSkillData);
                }
            }

        }
    }

    /// <summary>
    /// Waits on a cached one-second instruction, then runs CheckNearNpc, and repeats for as long as
    /// the component runs.
    /// </summary>
    IEnumerator CheckNpcTalk()
    {
        for (;;)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.CheckNearNpc(null);
        }
    }

}

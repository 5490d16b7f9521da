/*
 * Turns game and server messages into panel actions. It builds tip dialogs as TipParam and sends
 * them through MsgDispatch under OpenCommTip, maps window IDs to panel-opening messages, feeds
 * task and chat data into XmlDataParse, and runs the network-loss and update-check screens. State
 * shared across calls lives on the partial class: PkLeftEvent and PKSeed are set when a PK prompt
 * is built and read when its button fires, openpanelcor holds the single pending reopen coroutine,
 * and mBgState is set by OpenCheckUpdateUI and consumed and reset by loadBgPanel. Several handlers
 * cast an untyped param, so senders must supply the expected value type and dictionary keys.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ObnoRio;
using AllaNor;
using DG.Tweening;
using LitJson;
using System.Security.Cryptography;
using System.Diagnostics;

public partial class UIMsgReceive : MonoBehaviour
{
	/// <summary>
	/// 提示框消息
	/// </summary>
	/// <param name="info"></param>
	public void HandleTipsPanelInfo(TipsPanelSpace.TipsPanelInfo info)
	{
		TipsPanelDef Def;
		// A panel ID with no definition is logged and dropped, so no dialog opens for it.
		if (DisplayGround.tipsPanelDefDic.TryGetValue(info.nPanelID, out Def) == false)
		{
			LoggerHelper.Debug("tipsPanelDefDic:不包含Key " + info.nPanelID);
			return;
		}
		TipParam mBaseTipParam = new TipParam();
		mBaseTipParam.Title = Global.GetTip("A_U_G_P_L_10119");
		mBaseTipParam.Text = info.strContent;
		mBaseTipParam.LButtonFont = Def.GetLeftButton();
		mBaseTipParam.RButtonFont = Def.GetRightButton();
		mBaseTipParam.Height = 340;
		mBaseTipParam.Width = 500;
		// Only the first buttonList entry is used: its nTime becomes the countdown, and nButtonID
		// 1 puts the countdown on the left button while any other ID puts it on the right.
		if (info.buttonList.Count > 0)
		{
			mBaseTipParam.nCountDown = info.buttonList[0].nTime;

			if (info.buttonList[0].nButtonID == 1)
			{
				mBaseTipParam.countDownButton = "Left";
			}
			else
			{
				mBaseTipParam.countDownButton = "Right";
			}
		}

		// The left event is read from Def each time the button is pressed. The right event is read
		// once into RightEvent, so the prefix check below sees the same string the callback will
		// use.
		mBaseTipParam.LCallBack += () =>
		{
			XmlDataParse.mInstance.ParseLinkText(Def.GetLeftEvent());
		};

		string RightEvent = Def.GetRightEvent();
		mBaseTipParam.RCallBack += () =>
		{
			XmlDataParse.mInstance.ParseLinkText(RightEvent);
		};

		// For a right event of the form event:lua_X, the callback data becomes X, with an
		// underscore and luadata added when the message carried luadata. For example,
		// event:lua_open with luadata 7 gives open_7.
		if (RightEvent.StartsWith("event:lua_"))
		{
			mBaseTipParam.mCallBackData = RightEvent.Replace("event:lua_","");
			if (info.luadataSpecified)
			{
				mBaseTipParam.mCallBackData += "_" + info.luadata;
			}
		}
		MsgDispatch.SendMsg(ProtoConst.OpenCommTip, mBaseTipParam);
	}
	//技能排序规则
	private int SortSkill(InterMsg.InterSlaveSkill left, InterMsg.InterSlaveSkill right)
	{
		// Sorts entries with a nonzero nSkillID first, in ascending nSkillType. Entries with
		// nSkillID 0 come after them, in ascending nNeedGrowth. Equal keys return 0.
		int leftIsBtn = left.nSkillID == 0 ? 0 : 1;
		int rightIsBtn = right.nSkillID == 0 ? 0 : 1;
		if (leftIsBtn == rightIsBtn)
		{
			if (leftIsBtn == 0)
			{
				var lE = left.nNeedGrowth;
				var rE = right.nNeedGrowth;
				if (lE > rE)
				{
					return 1;
				}
				else if (lE < rE)
				{
					return -1;
				}
			}
			else
			{
				var lE = left.nSkillType;
				var rE = right.nSkillType;
				if (lE > rE)
				{
					return 1;
				}
				else if (lE < rE)
				{
					return -1;
				}
			}
		}
		else
		{
			if (leftIsBtn < rightIsBtn)
			{
				return 1;
			}
			else
			{
				return -1;
			}
		}
		return 0;
	}
	/// <summary>
	/// Recomputes the remaining VIP seconds as VIPTIMELIMIT minus the seconds since
	/// TimerManager.LoginTime minus the character's mLoadtime. Ticks are 100 ns, so dividing by
	/// 10,000,000 gives seconds. For example, a limit of 3600, 600 s since login and a load time of
	/// 20 give 2980. Nothing changes when VIPTIME is not positive or no main character exists.
	/// </summary>
	private void UpdateVIPTime()
	{
		if (VIPData.VIPTIME > 0 && Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			long sTicks = DateTime.Now.ToUniversalTime().Ticks;
			VIPData.VIPTIME = VIPData.VIPTIMELIMIT - (int)((sTicks - TimerManager.LoginTime) / 10000000) - Global.mInterClient.mMainCharacter.mLoadtime;
			if (VIPData.VIPTIME < 1)
				VIPData.VIPTIME--;
		}
	}

	// 玩家属性修改
	private void OnAttributeChange(object param)
	{
		// Expects walkSpeed boxed as int and oldAllce/newAllce boxed as long. A missing key throws
		// from the indexer, and unboxing a different numeric type throws InvalidCastException.
		var dic = param as Dictionary<object, object>;
		if (dic == null)
		{
			return;
		}
		int walkSpeed = (int)dic["walkSpeed"];
		if (DisplayMap.mTarget != null)
		{
			DisplayMap.mTarget.SetMainMoveSpeed(walkSpeed);
		}
		var oldAllce = (long)dic["oldAllce"];
		var newAllce = (long)dic["newAllce"];

		// Walk speed is applied on every call, but the power refresh and UI_PLAYER_ADD_PROP are
		// skipped when oldAllce is 0 or unchanged.
		if (oldAllce == 0 || newAllce == oldAllce)
		{
			return;
		}

		if (_DisplayGround != null && _DisplayGround._LeftTopController != null)
			_DisplayGround._LeftTopController.UpdatePower();
		// The add-prop notice is forwarded only once isEnterGameOver is set.
		if (Global.mInterClient.isEnterGameOver == true)
			MsgDispatch.SendMsg(ProtoConst.UI_PLAYER_ADD_PROP, dic);
	}


	//处理中间圆盘添加按钮的消息
	private void AddRotary(object param)
	{
		var dic = param as Dictionary<string, int>;
		if (dic == null)
		{
			return;
		}
		var Type_Id = dic["Type_Id"];
		var Button_Type = dic["Button_Type"];
		var IconID = dic["IconID"];
		var Button_Pos = dic["Button_Pos"];
		var Cover = dic["Cover"];
		var IsShow = dic["IsShow"];//是否展示按钮，1-展示 0-不展示，1主要是用于释放技能，0用于除释放技能的按钮（如误签解签等按钮）
		// A Button_Pos past the end of Rotary.ButtonTrans is ignored. For example, with 6 slots,
		// Button_Pos 6 needs a count of 7 and returns.
		if (Rotary.ButtonTrans.Count < (Button_Pos + 1))
			return;
		// Cover 1 overwrites the slot. Otherwise the button is set only when the slot's ButtonID
		// is 0.
		if (Cover == 1)
		{
			Rotary.ButtonTrans[Button_Pos].SetButton(Type_Id, Button_Type,IsShow == 1 ? true:false);
		}
		else
		{
			if (Rotary.ButtonTrans[Button_Pos].ButtonID == 0)
				Rotary.ButtonTrans[Button_Pos].SetButton(Type_Id,Button_Type,IsShow == 1 ? true : false);
		}
	}
	//处理主角部分聊天消息
	private void CheckPLAYERTalk(object msg)
	{
		var dic = msg as Dictionary<object, object>;
		// Each value whose text holds far_npc and a brace is split at the first brace. The part
		// from the brace onward is the talk body; the part before it is a header.
		foreach (var item in dic)
		{
			var str = item.Value.ToString();
			if (str.Contains("far_npc") && str.Contains("{"))
			{
				int index = str.IndexOf("{");
				string TalkStr = str.Substring(index);//获取需要处理的后面的部分

				string DelStr = str.Substring(0,index);
				// The header has its whitespace removed and its first and last characters dropped.
				// It is then split on the colon, and the second field is split on underscore. For
				// example, a trimmed header x:talk_15 passes talk and npc id 15.
				DelStr = DelStr.Replace(" ","").Replace("\n","").Replace("\r","").Replace("\t","");
				DelStr = DelStr.Substring(1,DelStr.Length-2);

				var array = DelStr.Split(':');
				array = array[1].Split('_');
				int devTmepNpcid = 0;
				// TryParse leaves 0 on failure, so a non-numeric id is passed as npcid 0.
				int.TryParse(array[1],out devTmepNpcid);
				uint npcid = (uint)devTmepNpcid;

				XmlDataParse.mInstance.GetTalkData(array[0], TalkStr, npcid);
			}
		}
		// This runs with RecPKHDTS on and the character above level 1. A msg containing <HDTS>
		// loses the tag and is split on # with empty parts dropped, giving title, text, left
		// label, event and right label. Fewer than five parts throw.
		if (HDTSData.RecPKHDTS == true)
		{
			var strMsg = (string)dic["msg"];
			if (Global.mInterClient.mMainCharacter.mLevel > 1)
			{
				if (strMsg.Contains("<HDTS>"))
				{
					strMsg = strMsg.Replace("<HDTS>", "");
					// The seed and the event at index 3 are kept in fields because
					// OnPKConfirmResult, the right button callback, reads them later.
					PKSeed = (int)dic["seed"];

					var allSubMsg = strMsg.Split(new char[]{ '#'}, StringSplitOptions.RemoveEmptyEntries);
					string Title = allSubMsg[0];
					string Msg = allSubMsg[1];
					string Button_Left_Text = allSubMsg[2];
					PkLeftEvent = allSubMsg[3];
					string Button_Right_Text = allSubMsg[4];

					// Other UI is closed only while the main target exists and is alive.
					if (DisplayMap.mTarget && !DisplayMap.mTarget.isDie)
					{
						UIManager.GetInstance().CloseAll();
					}

					TipParam mBaseTipParam = new TipParam();
					mBaseTipParam.Title = Title;
					mBaseTipParam.Text = Msg;
					mBaseTipParam.LButtonFont = Button_Left_Text;
					mBaseTipParam.RButtonFont = Button_Right_Text;
					mBaseTipParam.RCallBack += OnPKConfirmResult;
					MsgDispatch.SendMsg(ProtoConst.OpenCommTip, mBaseTipParam);
				}
				else if (strMsg.Contains("<confirm_game>"))
				{
					strMsg = strMsg.Replace("<confirm_game>", "");
				}
			}
		}
	}
	/// <summary>
	/// Passes the event and seed stored by CheckPLAYERTalk to ParseLinkText, so it depends on that
	/// method having run first.
	/// </summary>
	void OnPKConfirmResult()
	{
		XmlDataParse.mInstance.ParseLinkText(PkLeftEvent, "", false, PKSeed);
	}

	private void InsertTask(object param)
	{
		StoryManager._instance.TryPlayStory();

		var task = param as InterMsg.InterTask;
		var name = InterMsg.InterTask.GetTaskName(task);

		//向sdk发送任务信息
		if (InterMsg.InterTask.IsMainTask(task.mTaskID))
		{
			// Main tasks are reported to the SDK as id;state;name;主线, where state is 1 when
			// accepted, 2 when committed and 0 otherwise. For example, an accepted task 1001 named
			// X gives 1001;1;X;主线.
			string prefix = "0";

			if (task.mState == (int)InterMsg.TaskState.INTER_TASK_ACCEPT)
			{
				prefix = "1";
			}
			else if (task.mState == (int)InterMsg.TaskState.INTER_TASK_COMMIT)
			{
				prefix = "2";
			}
			string taskInfo = StringHelper.BuildString(task.mTaskID, ";", prefix, ";", name, ";主线");
			GameSdkManager._instance.CommonUToS("recordGameTask", taskInfo);
		}

		InterMsg.InterTask.IsShouHuBianJinTask(task.mTaskID);

		// Only the part of the name before the first space is kept.
		if (name.Contains(" "))
		{
			name = name.Substring(0, name.IndexOf(" "));
		}
		string des = string.Empty;
		var db = _DisplayGround.GetTaskXDef(task.mTaskID, task.mState);
		// Without a task definition for this id and state, nothing is shown.
		if (db == null)
			return;
		// des stays empty when there is no short description. Otherwise it is the colour and
		// prefix, the level tag, the name and the status suffix closed by [-], then a newline and
		// the short description. In that description, the F_M_H_L_P_2 tip text is replaced by the
		// cross-server name for mParam_2.
		if (db.t_shortdesp != string.Empty)
		{
			var star = string.Empty;
			// The status suffix depends on which tip text t_status_desp equals: a bracketed
			// status, a star text for border tasks, or a green bracketed status. Any other value
			// adds nothing.
			if (db.t_status_desp.Equals(Global.GetTip("UIM_R_10504")))
			{
				star = "(" + db.t_status_desp + ")";
			}
			else if (db.t_status_desp.Equals(Global.GetTip("B_F_I_1")))
			{
				if (InterMsg.InterTask.IsBorderTask(task.mTaskID))
				{
					var taskDef = JsonDB.Get_taskdefDB(task.mTaskID);
					if (taskDef != null)
						star = Global.GetTip("UIM_R_10506", taskDef._t_task_star);
				}
			}
			else if (db.t_status_desp.Equals(Global.GetTip("R_B_T_P_2")))
			{
				star = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), "(", db.t_status_desp, ")", "[-]");
			}

			var needlevel = string.Empty;
			if(InterMsg.InterTask.IsMainTask(task.mTaskID))
				needlevel = Global.GetRebornLevel(db.t_needlevel) > 0 ? "[" + Global.GetTotalLevelString(db.t_needlevel) + "]" : "[Lv." + db.t_needlevel + "]";
			string strTxt = Global.GetTip("F_M_H_L_P_2");
			des = InterMsg.InterTask.GetTaskColor(task.mTaskID) + InterMsg.InterTask.GetTaskPre(task.mTaskID) + needlevel + name + star + "[-]" + "\n" + db.t_shortdesp.Replace(strTxt, GetCrossServerTaskName(task.mParam_2));
		}

		// A per-character PlayerPrefs key stores the highest t_status whose chapter intro was
		// shown. A higher status with a chapter name and enough level opens chapterbegin and
		// defers GetTaskData to its action, then returns so the task is not sent twice.
		var key = "chapterbegin_" + Global.mInterClient.mMainCharacter.mName;
		if (!PlayerPrefs.HasKey(key) || PlayerPrefs.GetInt(key) < db.t_status)
		{
			if (!string.IsNullOrEmpty(db.t_chapter) && Global.mInterClient.mMainCharacter.mLevel >= db.t_needlevel)
			{
				var mUIData = new Dictionary<object, object>();
				mUIData.Add("chapter", db.t_chapter);
				mUIData.Add("action", (Action)( () =>
				{
					XmlDataParse.mInstance.GetTaskData(des, name, task.mTaskID, task.mState, task.mParam_1, task.mParam_2, task.mParam_3, task.mParam_4, task.mFlags, task.taskTime);
				}));
				UIManager.GetInstance().Open("chapterbegin", mUIData, 0, null, null, false, UIManager.UILayerType.Chapter);
				PlayerPrefs.SetInt(key, db.t_status);
				return;
			}
		}
		XmlDataParse.mInstance.GetTaskData(des, name, task.mTaskID, task.mState, task.mParam_1, task.mParam_2, task.mParam_3, task.mParam_4, task.mFlags, task.taskTime);
	}
	/// <summary>
	/// Server ids 1 to 3 map to their tip texts and 4 to empty text. Anything else returns the
	/// F_M_H_L_P_2 tip itself, so the Replace in InsertTask leaves the description unchanged.
	/// </summary>
	public string GetCrossServerTaskName(int serverID)
	{
		switch (serverID)
		{
			case 1:
				return Global.GetTip("UIM_R_10509");
			case 2:
				return Global.GetTip("UIM_R_10510");
			case 3:
				return Global.GetTip("UIM_R_10511");
			case 4:
				return "";
		}
		return Global.GetTip("F_M_H_L_P_2");
	}

	private void processSevenDayWindown(object param)
	{
		// param must be a boxed int. renwuMessage opens UIShangWu. IDs from copyXMessage up to
		// systemXMessage are ignored, and IDs from systemXMessage up to playXMessage click a movie
		// button named after the ID. Everything else goes through the switch.
		int WindownId = (int)param;
		if (WindownId == (int)WindownEnum.renwuMessage)
			MsgDispatch.SendMsg(ProtoConst.UIShangWu, Global.mInterClient.mMainCharacter, true);
		else if (WindownId >= (int)WindownEnum.copyXMessage && WindownId < (int)WindownEnum.systemXMessage)
		{
			return;
		}
		else if (WindownId >= (int)WindownEnum.systemXMessage && WindownId < (int)WindownEnum.playXMessage)
			MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "movie" + WindownId.ToString());
		else
		{
			switch (WindownId)
			{
				case (int)WindownEnum.GeRenXinXi:
					DisplayMap.ShowJHM = true;
					break;
				case (int)WindownEnum.ShuaXiaoHuan:
				case (int)WindownEnum.HuanCun:
					DisplayMap.HCorZYZ = WindownId;
					break;
				case (int)WindownEnum.XueSe:
					XmlDataParse.mInstance.ParseLinkText("event:local_guide_more");
					break;
				case (int)WindownEnum.LeaveServerBtn:
					littleMap.SetLeaveServerBtnState(true);
					break;
				// The main-city task button marks game entry as finished, starts auto mode,
				// refreshes auto skills and shows the view button.
				case (int)WindownEnum.MainCityTaskBtn:
					Global.mInterClient.isEnterGameOver = true;
					MsgDispatch.SendMsg(ProtoConst.PLAYERZIDONG, null);
					SkillUtil.RefreshAutoSkillSetting();
					GameObjectExpand.AFShow(hideUIBtn);
					hideUIBtn.GetComponent<UISprite>().spriteName = "btn_shijiao2";
					hideUIBtn.GetComponent<UISprite>().MakePixelPerfect();
					// autoDoTaskLevel comes from the AutoClickMainTaskLevel config and falls back
					// to 60 when that is missing or not positive.
					var configstr = Global.GetGlobalConfig("AutoClickMainTaskLevel");
					if (!string.IsNullOrEmpty(configstr))
						XmlDataParse.mInstance.autoDoTaskLevel = configstr.AFToInt();
					if (XmlDataParse.mInstance.autoDoTaskLevel <= 0)
						XmlDataParse.mInstance.autoDoTaskLevel = 60;
					break;
				default:
					// Any other ID waits in WaitOpenPanel until game entry has finished.
					StartCoroutine(WaitOpenPanel(WindownId));
					break;
			}
		}
	}

	IEnumerator WaitOpenPanel(int WindownId)
	{
		// Polls once per frame until isEnterGameOver is set, then sends the open message for the
		// ID. IDs not listed do nothing.
		while (!Global.mInterClient.isEnterGameOver)
			yield return null;
		switch (WindownId)
		{
			case (int)WindownEnum.knapsackMessage:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "knapsack");
				break;
			case (int)WindownEnum.xiuLian:
				MsgDispatch.SendMsg(ProtoConst.UIXiuLianSystem,null);
				break;
			case (int)WindownEnum.HuoLi:
				MsgDispatch.SendMsg(ProtoConst.UIHuoLi,null);
				break;
			case (int)WindownEnum.GodDomain:
				MsgDispatch.SendMsg(ProtoConst.UIGodDomain);
				break;	
			case (int)WindownEnum.ChengJiu:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "showHonor");
				break;
			case (int)WindownEnum.DianFeng:
				MsgDispatch.SendMsg(ProtoConst.UIRankPanel);
				break;
			case (int)WindownEnum.ShenMi:
				MsgDispatch.SendMsg(ProtoConst.UIShenMi);
				break;
			case (int)WindownEnum.MyMarriage:
			case (int)WindownEnum.SearchPartner:
				MsgDispatch.SendMsg(ProtoConst.UIMyMarriage, WindownId);
				break;
			case (int)WindownEnum.Shop:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "ZXShop");
				break;
			case (int)WindownEnum.Blacksmith:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "CraftingButton");
				break;
			case (int)WindownEnum.GuiFan:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "GuiFanButton");
				break;
			case (int)WindownEnum.BlackMarketFamily:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "openMysticalStrory");
				break;
		}
	}
	public void OpenLastPanel(int uid,object param = null)
	{
		// At most one reopen coroutine exists: a pending one is stopped before the new one is
		// stored in openpanelcor.
		if (openpanelcor != null)
		{
			StopCoroutine(openpanelcor);
		}
		openpanelcor = StartCoroutine(DelayToOpenLastPanel(uid, param));
	}
	IEnumerator DelayToOpenLastPanel(int uid, object param)
	{
		// Uses the same mapping as WaitOpenPanel but does not wait. Several cases unbox param to
		// int, so those IDs need an int param.
		switch (uid)
		{
			case (int)WindownEnum.knapsackMessage:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "knapsack");
				break;
			case (int)WindownEnum.xiuLian:
				MsgDispatch.SendMsg(ProtoConst.UIXiuLianSystem, (int)param);
				break;
			case (int)WindownEnum.HuoLi:
				MsgDispatch.SendMsg(ProtoConst.UIHuoLi, (int)param);
				break;
			case (int)WindownEnum.GodDomain:
				MsgDispatch.SendMsg(ProtoConst.UIGodDomain,(int)param);
				break;
			case (int)WindownEnum.ChengJiu:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "showHonor");
				break;
			case (int)WindownEnum.DianFeng:
				MsgDispatch.SendMsg(ProtoConst.UIRankPanel, (int)param);
				break;
			case (int)WindownEnum.ShenMi:
				MsgDispatch.SendMsg(ProtoConst.UIShenMi, (int)param);
				break;
			case (int)WindownEnum.MyMarriage:
			case (int)WindownEnum.SearchPartner:
				MsgDispatch.SendMsg(ProtoConst.UIMyMarriage, uid);
				break;
			case (int)WindownEnum.Shop:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "ZXShop");
				break;
			case (int)WindownEnum.Blacksmith:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "CraftingButton");
				break;
			case (int)WindownEnum.GuiFan:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "GuiFanButton");
				break;
			case (int)WindownEnum.BlackMarketFamily:
				MsgDispatch.SendMsg(ProtoConst.PLAYER_CLICK_BUTTON, "openMysticalStrory");
				break;
		}
		// The whole body runs during StartCoroutine's first step; yield break only makes the
		// method an iterator.
		yield break;
	}
	private void openOtherPlayerPanel(object param)
	{
	}
	/// <summary>
	/// 如果是交易请求
	/// </summary>
	public void OtherPlayerTradeInvite()
	{

	}
	private void ProcessChinaLimit(object param)
	{
	}
	private void OpenNpcShop(object param, string name, bool open = true)
	{
		if (param == null)
		{
			return;
		}
		var shopDict = param as Dictionary<object, object>;
		// Stops when selling mode is on or the shop is the portable one, which opens its own panel
		// inside isPortable.
		if (isSell(shopDict) || isPortable(shopDict))
		{
			return;
		}
		name = ChangeByStateAndNpcID(name, shopDict);
	}

	public string ChangeByStateAndNpcID(string name, Dictionary<object, object> shopDic)
	{
		// Only in the OperateShop state is the name replaced: by the name of the ghost keyed by
		// srcid as a string, or by a fallback tip when none is found. srcid must be a boxed uint.
		if (DisplayMap.mMallState == NpcMallState.OperateShop)
		{
			uint npcSceId = (uint)shopDic["srcid"];
			// The key check and the read happen under one lock on mGhosts, so they agree with each
			// other relative to other code that locks the same table.
			lock (Global.mInterClient.mMap.mGhosts)
			{
				if (Global.mInterClient.mMap.mGhosts.ContainsKey(npcSceId.ToString()))
				{
					return Global.mInterClient.mMap.mGhosts[npcSceId.ToString()].mName;
				}
				else
				{
					return Global.GetTip("UIM_R_10513");
				}
			}
		}
		return name;
	}
	//便捷药店
	private bool isPortable(Dictionary<object, object> shopDic)
	{
		if (shopDic == null)
		{
			return false;
		}
		// msg must be a string. The value bagshop opens the portable shop and returns true so the
		// caller stops.
		string portableMark = (string)shopDic["msg"];
		if (portableMark == "bagshop")
		{
			MsgDispatch.SendMsg(ProtoConst.UIPortableShop, null);
			return true;
		}
		return false;
	}
	private bool isSell(Dictionary<object, object> ShopDic)
	{
		return XmlDataParse.mInstance.mIsSell;
	}
	
	//设置面板的depth
	public void SetDepth(GameObject mPanel, int mDepth, int Type = 0,bool isAwake = false)
	{
		if (mPanel == null)
			return;
		// With isAwake, the panel's depth is set. Type 1 also pins the render queue to start at
		// DefaultRQ plus the depth, while other types let the panel order itself automatically.
		if (isAwake == true)
		{
			UIPanel CurPanel = mPanel.GetComponent<UIPanel>();
			if (CurPanel != null)
			{
				CurPanel.depth = mDepth;
				if (Type == 1)//摄像机模式下
				{
					CurPanel.renderQueue = UIPanel.RenderQueue.StartAt;
					CurPanel.startingRenderQueue = DefaultRQ + mDepth;
				}
				else
					CurPanel.renderQueue = UIPanel.RenderQueue.Automatic;
			}
		}
		else
		{
			// Without isAwake, the panel is left alone and FuBenMessage runs instead.
			FuBenMessage();
		}
	}

	//显示玩家属性信息
	public void ShowPlayerAttribute(object param, object paramX = null, object paramY = null, bool isLocal = true)
	{
		LoggerHelper.Debug("显示玩家可操作信息"+isLocal);

		if (_PlayerAttributePanel == null)
		{
			return;
		}

		// The panel is shown and given its layer before GetData fills it.
		_PlayerAttributePanel.gameObject.AFShow();
		UIManager.GetInstance().AddOtherPanelLayer(_PlayerAttributePanel.gameObject, false, 1000);


		_PlayerAttributePanel.GetData(param, paramX, paramY, isLocal);
	}

    /// <summary>
    /// Returns true after opening a panel through SystemOpenUtil when typeId is a normal experience
    /// copy and its config has a nonzero _unlock. Otherwise it returns false and opens nothing.
    /// </summary>
    private bool CheckCopyWinIsUnlock(int typeId,int configId,float countTime)
    {
		var fuBenWinLogic = ModelManager.Instance.Get<LogicLibrary.FuBenWinLogic>();
		if(ModelManager.Instance.Get<LogicLibrary.ExperiencePanelLogic>().CheckIsNormalExperience(typeId))
        {
			var db = JsonDB.Get_copy_common_configDB(configId);
			if (db != null && db._unlock != 0)
			{
				var unlockData = new UnlockParam();
				unlockData.countdownTime = countTime;
				// While layers remain (_max_layer above _layer), two buttons offer leave and
				// continue, with the countdown on the second. A level warning is added when the
				// character is below the next layer's level. On the last layer, one leave button
				// is shown.
				if (db._max_layer > db._layer)
				{
					unlockData.configID = GetCopyWinUnLockID(db);

					unlockData.showButtonNum = 2;
					unlockData.lFontText = Global.GetTip("COPY_UNLOCK_BUTTON_LEAVE");
					unlockData.countdownButtonIndex = 2;
					var nextNeedLevel = fuBenWinLogic.CheckNextNeedLevel(typeId,configId);
					if (Global.mInterClient.mMainCharacter.mLevel < nextNeedLevel)
					{
						unlockData.tipText = Global.GetTip("COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH", Global.GetTotalLevelString(nextNeedLevel));
					}
					unlockData.rFontText = Global.GetTip("COPY_UNLOCK_BUTTON_CONTINUE");
					unlockData.LCallBack = fuBenWinLogic.Leave;
					unlockData.RCallBack = () =>
					{
						fuBenWinLogic.ChallengeNext(typeId, configId);
					};
				}
				else
				{
					unlockData.configID = GetCopyWinUnLockID(db);
					unlockData.showButtonNum = 1;
					unlockData.mFontText = Global.GetTip("COPY_UNLOCK_BUTTON_LEAVE", countTime);
					unlockData.MCallBack = fuBenWinLogic.Leave;
				}

				SystemOpenUtil.OpenPanel(1186, unlockData);
				return true;
			}
		}

		return false;
    }

    private int GetCopyWinUnLockID(copy_common_configDB db)
    {
		// An _unlock of -1 means a per-job list: _job_unlock_id is split on | and indexed by mJob
		// mod 100, so job 102 picks entry 2. An index past the end gives 0. Any other _unlock is
		// the id itself, and a null db gives 0.
		if (db != null)
		{
			int configID = 0;
			if (db._unlock == -1)
			{
				var ids = StringHelper.SplitString(db._job_unlock_id, '|');
				if (ids.Length > ((Global.mInterClient.mMainCharacter.mJob) % 100))
					configID = ids[(Global.mInterClient.mMainCharacter.mJob) % 100].AFToInt();
			}
			else
			{
				configID = db._unlock;
			}
			return configID;
		}
		return 0;
    }
    /// <summary>
    /// 发送聊天信息
    /// </summary>
    /// <param name="mNowType">聊天频道</param>
    /// <param name="msg">聊天信息</param>
    /// <param name="pos"></param>
    public void SendChatMsg(NewChatType mNowType, string msg, int pos = Int32.MaxValue)
    {
		// Before sending, every occurrence of url, vrl, URL and VRL in the text is replaced with
		// ***.
		msg = StringHelper.BuildString(msg).Replace("url", "***").Replace("vrl", "***").Replace("URL", "***").Replace("VRL", "***").Replace("[url=", "[vrl=").Replace("[/url]", "[/vrl]");
		// Guild chat requires guild membership and team chat requires a positive mGroupID;
		// otherwise an alert is shown. ZHUBO goes out on the world channel, and unlisted types
		// send nothing.
		switch (mNowType)
		{
			case NewChatType.WORLD:
				{
					Global.mInterClient.WorldChat(msg, pos);
					break;
				}
			case NewChatType.GUILD:
				{
					if (GuildUtil.IsInGuild())
					{
						Global.mInterClient.GuildChat(msg,pos);
					}
					else
					{
						Global.Alert(Global.GetTip("UIM_R_10514"));
					}
				}
				break;
			case NewChatType.TEAM:
				{
					if (Global.mInterClient.mMainCharacter.mGroupID > 0)
					{
						Global.mInterClient.GroupChat(msg,pos);
					}
					else
					{
						Global.Alert(Global.GetTip("UIM_R_10515"));
					}
				}
				break;
			case NewChatType.FUJIN:
				{
					Global.mInterClient.NormalChat(msg, pos);
					break;
				}
			case NewChatType.ZHUBO:
				{
					Global.mInterClient.WorldChat(msg, pos);
					break;
				}
		}
	}
	private void loadNoNetworkTips(object param)
	{
		// In both branches the login background opens and voice is muted.
		MsgDispatch.SendMsg(ProtoConst.UIOpenLoginBgPanel, null);
		GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.mute,true);
		// In game, a one-button system tip offers reconnecting through ConnectGameAgain. At login,
		// the reconnect panel opens, BackToLogin runs and the boxed int param picks the failure
		// text. Codes other than 1 to 3 also call CallNetworkOutage(1).
		if (null != DisplayMap.mTarget)//游戏内
		{
			LoggerHelper.Debug("gamenet--->>uim loadNoNetworkTips in game");
			TipParam param1 = new TipParam();
			param1.isSystemTip = true;
			param1.Title = Global.GetTip("A_U_G_P_L_10119");
			param1.Text = Global.GetTip("UIM_R_10516");
			param1.isOneButton = true;
			param1.MButtonFont = Global.GetTip("Sure_tip2");
			param1.MCallBack = ConnectGameAgain;
			MsgDispatch.SendMsg(ProtoConst.OpenCommTip, param1);
		}
		else//登录界面
		{
			LoggerHelper.Debug("gamenet--->>uim loadNoNetworkTips in loginpnel");
			MsgDispatch.SendMsg(ProtoConst.UIOpenLoginReconnPanel, null);
			BackToLogin(true);
			switch ((int)param)
			{
				case 1:
					ShowFailTips(Global.GetTip("UIM_R_10517"));
					break;
				case 2:
					ShowFailTips(Global.GetTip("UIM_R_10518"));
					break;
				case 3:
					ShowFailTips(Global.GetTip("UIM_R_10519"));
					break;
				default:
					CallNetworkOutage(1);
					ShowFailTips(Global.GetTip("UIM_R_10520"));
					break;
			}
		}
	}
	/// <summary>
	/// 主动与服务器断开连接
	/// </summary>
	/// <param name="param"></param>
	private void DisconnectNet(object param)
	{
		// Outside the game, the UI camera size is reset to 1 and the reconnect panel opens with a
		// failure tip. In game, the reconnect prompt is shown instead.
		if (DisplayMap.mTarget == null)
		{
			LoggerHelper.Debug("gamenet--->>uim DisconnectNet null");
			Global.SetUICameraSize(1.0f);
			MsgDispatch.SendMsg(ProtoConst.UIOpenLoginReconnPanel, null);
			ShowFailTips(Global.GetTip("UIM_R_10520"));
		}
		else
		{
			LoggerHelper.Debug("gamenet--->>uim DisconnectNet ShowConnectAgainTips");
			ShowConnectAgainTips(false);
		}
	}
	private void loadBgPanel(GameObject go, object param)
	{
		MsgDispatch.SendMsg(ProtoConst.UIOpenLoginBgPanel, null);
		// mBgState picks the next screen: 1 loads login and 4 loads the update check, each then
		// setting it to -1 so a repeat call does nothing. States 2 and 3 change nothing.
		switch (mBgState)
		{
			case 1:
				loadLogin(null);
				mBgState = -1;
				break;
			case 2:
			case 3:
				break;
			case 4:
				loadCheckUpdatePanel(null);
				mBgState = -1;
				break;
		}
	}
	//检测更新界面
	public void OpenCheckUpdateUI()
	{
		AllaNor.GameTimeWatchLog.GameUpdateLoadWatchPrint("UIMsgReceive方法OpenCheckUpdateUI 打开检测更新界面");
		// Setting state 4 before calling loadBgPanel routes it to loadCheckUpdatePanel.
		mBgState = 4;
		loadBgPanel(null, null);
	}
	private void loadCheckUpdatePanel(object param)
	{
		GameConfigManager.isUseObb = GameSdkManager.GetIsUseObb();
		UnityEngine.Debug.Log("UIMsgReceive(loadCheckUpdatePanel)isUseObb------------------->>>>" + GameConfigManager.isUseObb);
		// When an OBB is used, HTTP init is not started here; ObbCheckFinishCallback starts the
		// same init with the same callback.
		if (GameConfigManager.isUseObb == true)
			return;
		GameHttpManager._instance.Init(GameHttpManagerInitCallback);
	}
	public void ObbCheckFinishCallback(object param)
	{
		UnityEngine.Debug.Log("UIMsgReceive(ObbCheckFinishCallback)------------------->>>>" + param);
		GameHttpManager._instance.Init(GameHttpManagerInitCallback);
	}
	private void GameHttpManagerInitCallback()//加载后续流程
	{
		// Runs once HTTP init completes: it reports the window open, initialises the SDK and opens
		// the loading panel, in that order.
		GameHttpReportedManager._instance.ReportedOpenWinLog();
        AllaNor.GameTimeWatchLog.GameUpdateLoadWatchPrint("UIMsgReceive方法GameHttpManagerInitCallback(GameHttpManager InitCallback)打开检测更新加载界面");
        GameSdkManager._instance.Init();
		UnityEngine.Debug.Log("GameHttpManagerInitCallback 打开检测更新加载界面！");
		OpenLoadingpanel();
	}
}

/*
 * Drives the left-side info panels of several in-map activities from incoming server messages.
 * Most handlers first cast the message with `as`, so a message of the wrong type ends up null and
 * is ignored. If the target panel does not exist yet, the message is kept in activityMsgDic under
 * a fixed integer key and a panel asset bundle is loaded. The load callback builds the widget,
 * sets the shared ServerChange, ShowState, LeftText and background state, then replays the stored
 * message by that key. If the panel already exists, the handler updates it directly. Clear methods
 * destroy the panel's GameObject and null the field, so the next message reloads it.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using ObnoRio;
using AllaNor;
using UnityEngine.EventSystems;
using UnityEngine.Profiling;
using Debug = UnityEngine.Debug;

namespace LogicLibrary
{
public partial class FBTipCtrlLogic
{
	//碧池温泉--左侧面板
	private void HotSpringUpdateBossTimeInfo(object param)
	{
		Sauna.Msg_S2C_Send_BossRefreshTime msg = param as Sauna.Msg_S2C_Send_BossRefreshTime;
		// Messages are dropped unless this map check passes, even when the payload is valid.
		if(ChecInkHotSpringMap())
		{
			if(msg != null)
			{
				if(hotSpringLeftData == null)
				{
					// Stored under 200603 before the init call, which receives the same key.
					activityMsgDic[200603] = msg;
					InitHotSpringData(200603);
				}
				else
				{
					hotSpringLeftData.InitBossTime(msg);
				}
			}
		}
	}
	
	//仙魔争霸--左侧面板
	private void InitFairyMagicHegemonyData(int key)
	{
		if(fairyMagicHegemonyLeftPanelData == null)
		{
			// Loading is asynchronous, so the key travels as the callback's param and the callback
			// replays the stashed message; a panel that already exists causes no second load.
			LoadLeftPanelAssetBundle("fairymagichegemonyleftpanel", FairyMagicHegemonyLoadDone, key);
		}
	}
	
	private void FairyMagicHegemonyLoadDone(object retVal, object param)
	{
		// A panel may already exist if another load finished first; only a missing panel is
		// created from the loaded object.
		if(fairyMagicHegemonyLeftPanelData == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载仙魔争霸面板失败！！！");
				return;
			}
			fairyMagicHegemonyLeftPanelData = Global.AddWidget<FairyMagicHegemonyLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
		}

		// Catches the case where AddWidget returns null despite a loaded object.
		if(fairyMagicHegemonyLeftPanelData == null)
		{
			LoggerHelper.Error("初始化仙魔争霸面板失败！！！");
			return;
		}

		// ShowState is reset to 0 only on the first transition of ServerChange; later loads keep
		// the current ShowState.
		if(!ServerChange)
		{
			ServerChange = true;
			ShowState = 0;
		}
		
		LeftText = fairyMagicHegemony;
		StringDesp = "";
		SetBG(291, 294, Vector3.up * 3); 
		SetHelpMsg(127);
		// Unboxing assumes param is a boxed int; any other type throws InvalidCastException.
		int key = (int)param;
		if(activityMsgDic.ContainsKey(key))
		{
			// Only keys 3612, 4403 and 4404 are replayed; any other stored key is left untouched.
			switch(key)
			{
				case 3612:
				{
					FuBenDisplayInfo.RankInfos msg = activityMsgDic[key] as FuBenDisplayInfo.RankInfos;
					fairyMagicHegemonyLeftPanelData.InitMain(msg);
				}
					break;
				case 4403:
				{
					PeakednessFight.Msg_S2C_FieldInfo msg = activityMsgDic[key] as PeakednessFight.Msg_S2C_FieldInfo;
					fairyMagicHegemonyLeftPanelData.InitCamp(msg);
					// The field message also restarts the countdown through a broadcast, the same
					// as the direct path in FairyMagicHegemonyUpdateFieldInfo.
					MsgDispatch.SendMsg("DianFengPanelData_CountDown", msg.nLeftTime);
				}
					break;
				case 4404:
				{
					PeakednessFight.Msg_S2C_UpdateTeamInfo msg = activityMsgDic[key] as PeakednessFight.Msg_S2C_UpdateTeamInfo;
					fairyMagicHegemonyLeftPanelData.UpdateCamp(msg);
				}
					break;
			}
		}
	}
	
	private void ClearFairyMagicHegemonyData()
	{
		if(fairyMagicHegemonyLeftPanelData !=  null)
		{
			// Nulling the field after destroy is what lets the next message start a fresh load
			// instead of updating a destroyed widget.
			UnityEngine.Object.Destroy(fairyMagicHegemonyLeftPanelData.gameObject);
			fairyMagicHegemonyLeftPanelData = null;
			FBTipCtrl.HelpLabel.text = ("");
		}
	}
	
	//仙魔争霸
	private void FairyMagicHegemonyMainInfo(FuBenDisplayInfo.RankInfos infos)
	{
		if(fairyMagicHegemonyLeftPanelData == null)
		{
			// Overwrites any earlier ranking under 3612, so only the latest one is replayed when
			// loading ends.
			activityMsgDic[3612] = infos;
			InitFairyMagicHegemonyData(3612);
		}
		else
		{
			fairyMagicHegemonyLeftPanelData.InitMain(infos);
		}
	}
	
	//仙魔争霸
	private void FairyMagicHegemonyUpdateFieldInfo(object param)
	{
		PeakednessFight.Msg_S2C_FieldInfo msg = param as PeakednessFight.Msg_S2C_FieldInfo;
		if(msg != null)
		{
			if(fairyMagicHegemonyLeftPanelData == null)
			{
				activityMsgDic[4403] = msg;
				InitFairyMagicHegemonyData(4403);
			}
			else
			{
				fairyMagicHegemonyLeftPanelData.InitCamp(msg);
				MsgDispatch.SendMsg("DianFengPanelData_CountDown", msg.nLeftTime);
			}
		}
	}
	
	//仙魔争霸
	private void FairyMagicHegemonyUpdateTeamInfo(object param)
	{
		PeakednessFight.Msg_S2C_UpdateTeamInfo msg = param as PeakednessFight.Msg_S2C_UpdateTeamInfo;
		if(msg != null)
		{
			if(fairyMagicHegemonyLeftPanelData == null)
			{
				activityMsgDic[4404] = msg;
				InitFairyMagicHegemonyData(4404);
			}
			else
			{
				fairyMagicHegemonyLeftPanelData.UpdateCamp(msg);
			}
		}
	}
	
	//巅峰对决--战斗结束
	private void FairyMagicHegemonyUpdateEndInfo(object param)
	{
		PeakednessFight.Msg_S2C_EndInfo msg = param as PeakednessFight.Msg_S2C_EndInfo;
		// All open UI is closed first so the settlement panel opens alone; data carries matchType
		// 0 with the raw message.
		UIManager.GetInstance().CloseAll("");
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("matchType",0);
		data.Add("msg",msg);
		// 打开观都结算界面
		LoggerHelper.Debug("打开战场界面");
		UIManager.GetInstance().Open("guandusettlementpanel", data, 0, null, null, false, UIManager.UILayerType.Default);
	}
	
	//三界对决--左侧面板
	
	private void InitThreeBoundaryDuelData(int key)
	{
		if(threeBoundaryDuelLeftPanelData == null)
		{
			LoadLeftPanelAssetBundle("threeboundaryduelleftpanel", ThreeBoundaryDuelLoadDone, key);
		}
	}
	
	private void ThreeBoundaryDuelLoadDone(object retVal, object param)
	{
		if(threeBoundaryDuelLeftPanelData == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载三界对决面板失败！！！");
				return;
			}
			threeBoundaryDuelLeftPanelData = Global.AddWidget<ThreeBoundaryDuelLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
		}

		if(threeBoundaryDuelLeftPanelData == null)
		{
			LoggerHelper.Error("初始化三界对决面板失败！！！");
			return;
		}

		if(!ServerChange)
		{
			ServerChange = true;
			ShowState = 0;
		}
		
		LeftText = threeBoundaryDuel;
		StringDesp = "";
		// This panel sizes its background from leftHelpBgHeight rather than the fixed sizes used
		// by the other panels.
		SetBG(leftHelpBgHeight);
		SetHelpMsg(128);
		int key = (int)param;
		// A missing key only logs a debug line; the panel stays empty until the next update
		// message arrives.
		if(activityMsgDic.ContainsKey(key))
		{
			switch(key)
			{
				case 3612:
				{
					FuBenDisplayInfo.RankInfos msg = activityMsgDic[key] as FuBenDisplayInfo.RankInfos;
					threeBoundaryDuelLeftPanelData.InitMain(msg);
				}
					break;
				case 4303:
				{
					GrabFlagWar.Msg_S2C_FieldInfo msg = activityMsgDic[key] as GrabFlagWar.Msg_S2C_FieldInfo;
					threeBoundaryDuelLeftPanelData.InitCamp(msg);
					// Field info forwards nLeftTime to a separate countdown message from the
					// hegemony one.
					MsgDispatch.SendMsg("DuoQiPanelData_CountDown", msg.nLeftTime);
				}
					break;
				case 4304:
				{
					GrabFlagWar.Msg_S2C_UpdateTeamInfo msg = activityMsgDic[key] as GrabFlagWar.Msg_S2C_UpdateTeamInfo;
					threeBoundaryDuelLeftPanelData.UpdateCamp(msg);
				}
					break;
			}
			
		}
		else
		{
			LoggerHelper.Debug("不存在==111==Key=="+key);
		}
		
	}
	
	private void ClearThreeBoundaryDuelData()
	{
		if(threeBoundaryDuelLeftPanelData != null)
		{
			UnityEngine.Object.Destroy(threeBoundaryDuelLeftPanelData.gameObject);
			threeBoundaryDuelLeftPanelData = null;
			FBTipCtrl.HelpLabel.text = ("");
		}
	}
	
	
	//跨服王座
	private void ThreeBoundaryDuelMainInfo(FuBenDisplayInfo.RankInfos infos)
	{
		if(threeBoundaryDuelLeftPanelData == null)
		{
			// Uses the same 3612 slot as the other ranking handlers, so a ranking for one activity
			// replaces one stored for another.
			activityMsgDic[3612] = infos;
			InitThreeBoundaryDuelData(3612);
		}
		else
		{
			threeBoundaryDuelLeftPanelData.InitMain(infos);
		}
	}
	
	//战旗之夺
	private void ThreeBoundaryDuelUpdateFieldInfo(object param)
	{
		GrabFlagWar.Msg_S2C_FieldInfo msg = param as GrabFlagWar.Msg_S2C_FieldInfo;
		if(msg != null)
		{
			if(threeBoundaryDuelLeftPanelData == null)
			{
				// Stored under 4303, which ThreeBoundaryDuelLoadDone maps to GrabFlagWar field
				// info.
				activityMsgDic[4303] = msg;
				InitThreeBoundaryDuelData(4303);
			}
			else
			{
				threeBoundaryDuelLeftPanelData.InitCamp(msg);
				MsgDispatch.SendMsg("DuoQiPanelData_CountDown", msg.nLeftTime);
			}
		}
	}
	
	//战旗之夺
	private void ThreeBoundaryDuelUpdateTeamInfo(object param)
	{
		GrabFlagWar.Msg_S2C_UpdateTeamInfo msg = param as GrabFlagWar.Msg_S2C_UpdateTeamInfo;
		if(msg != null)
		{
			if(threeBoundaryDuelLeftPanelData == null)
			{
				activityMsgDic[4304] = msg;
				InitThreeBoundaryDuelData(4304);
			}
			else
			{
				threeBoundaryDuelLeftPanelData.UpdateCamp(msg);
			}
		}
	}
	
	
	//战旗之夺--战斗结束
	private void ThreeBoundaryDuelUpdateEndInfo(object param)
	{
		GrabFlagWar.Msg_S2C_EndInfo msg = param as GrabFlagWar.Msg_S2C_EndInfo;
		UIManager.GetInstance().CloseAll("");
		Dictionary<string, object> data = new Dictionary<string, object>();
		// The end panel is opened with sort value 1000 after every other UI is closed.
		data.Add("matchType",1);
		data.Add("msg",msg);
		UIManager.GetInstance().Open("zhanjiangoverpanel", msg, 1000, null, null, false, UIManager.UILayerType.Default);
	}
	
	

	//盘古--左侧面板
	
	private void InitPanguData(int key)
	{
		if(panguLeftPanelData == null)
		{
			LoadLeftPanelAssetBundle("panguleftpanel", PanguLoadDone, key);
			// The background is set before the asset finishes loading and again in PanguLoadDone,
			// so its size is in place both during and after the load.
			SetBG_1(307);
		}
	}
	
	private void PanguLoadDone(object retVal, object param)
	{
		if(panguLeftPanelData == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载盘古之巅面板失败！！！");
				return;
			}
			panguLeftPanelData = Global.AddWidget<PanguLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
		}

		if(panguLeftPanelData == null)
		{
			LoggerHelper.Error("初始化盘古之巅面板失败！！！");
			return;
		}

		if(!ServerChange)
		{
			ServerChange = true;
			ShowState = 0;
		}
		
		LeftText = pangu;
		StringDesp = "";
		SetBG_1(307);
		SetHelpMsg(129);
		
		int key = (int)param;
		if(activityMsgDic.ContainsKey(key))
		{
			// Only the ranking key 3612 is replayed; other keys stored for this panel are ignored.
			if(key == 3612)
			{
				FuBenDisplayInfo.RankInfos msg = activityMsgDic[key] as FuBenDisplayInfo.RankInfos;
				panguLeftPanelData.InitMain(msg);
			}
		}
	}
	
	private void ClearPanguData()
	{
		if(panguLeftPanelData !=  null)
		{
			UnityEngine.Object.Destroy(panguLeftPanelData.gameObject);
			panguLeftPanelData = null;
			FBTipCtrl.HelpLabel.text = ("");
		}
	}
	
	//盘古
	private void PanguMainInfo(FuBenDisplayInfo.RankInfos infos)
	{
		if(panguLeftPanelData == null)
		{
			// With no panel yet, the ranking waits in activityMsgDic until PanguLoadDone replays
			// it.
			activityMsgDic[3612] = infos;
			InitPanguData(3612);
		}
		else
		{
			panguLeftPanelData.InitMain(infos);
		}
	}
	
	//世界BOSS--左侧面板
	//讨魔塔，1.2以前的按照以前的树结构，1.2以后，直接去掉上级标签
	private void WolrdBossUpdateInfo(object param)
	{
		BossMeet.S_C_HurtRank msg = param as BossMeet.S_C_HurtRank;
		if(msg != null)
		{
			// The message is stored before the branch, so whichever panel is chosen finds it under
			// 201302.
			activityMsgDic[201302] = msg;
			// The layout is chosen by the extra list: for example, two entries select the newer
			// panel and close the older one, while an empty list does the reverse. This keeps only
			// one of the two panels on screen.
			if (msg.extra.Count > 0)//新的讨魔塔
			{
				InitTumoBossLeftPanelData_K6(201302);
				ClearWorldBossLeftPanelData_K6(null);
			}
			else//旧的
			{
				InitWorldBossLeftPanelData_K6(201302);
				ClearTumoBossLeftPanelData_K6(null);
			}
			


		}
	}
	
	private void WolrdBossUpdateSingleInfo(object param)
	{
	}
	
	private void WorldBossLoadDone(object retVal, object param)
	{
		// secretBossLeftPanelData is shared with the power, secret and cross-server boss handlers,
		// so whichever load completes first builds the single instance the others reuse.
		if(secretBossLeftPanelData == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载世界boss面板失败！！！");
				return;
			}
			secretBossLeftPanelData = Global.AddWidget<SecretBossLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
		}

		if(secretBossLeftPanelData == null)
		{
			LoggerHelper.Error("加载世界boss面板失败！！！");
			return;
		}

		if(!ServerChange)
		{
			ServerChange = true;
			ShowState = 0;
		}
		LeftText = boss;
		StringDesp = "";
		SetBG(266, 294, Vector3.up * 3);
		int key = (int)param;
		if(activityMsgDic.ContainsKey(key))
		{
			// Only the cross-server snapshot at 999999 is replayed, together with the revive end
			// times kept in crossServerBossDateTimeDic.
			if(key == 999999)
			{
				secretBossLeftPanelData.FreshCrossServerBossPanel(activityMsgDic[key] as ServerInfoProto.SC_LeftBossWindow, crossServerBossDateTimeDic);
			}
		}
	}

	private void ClearWolrdBossLeftPanelData()
	{
		if(secretBossLeftPanelData !=  null)
		{
			// Destroys the same shared widget that ClearPowerBossLeftPanelData destroys, so
			// clearing either removes it for every boss handler.
			UnityEngine.Object.Destroy(secretBossLeftPanelData.gameObject);
			secretBossLeftPanelData = null;
			FBTipCtrl.HelpLabel.text = ("");
		}
	}
	
	private void BianJingBossUpdateInfo_CountryRank(object param)
	{
		FuBenDisplayInfo.S_C_InjuryRanking msg = param as FuBenDisplayInfo.S_C_InjuryRanking;
		if(msg != null)
		{
			// The injury ranking goes under its own key 3628 and into the older world boss layout;
			// the newer layout is closed so they do not overlap.
			activityMsgDic[3628] = msg;
			InitWorldBossLeftPanelData_K6(3628);
			ClearTumoBossLeftPanelData_K6(null);
			
		}
	}

	//阵营系统
	private void CampSystem_UpdateLeftPanel(object param)
	{
			// Unlike the other handlers, the message itself travels as the load param and is never
			// stored in activityMsgDic.
			var msg = param as CampWar.S_C_LeftPanel;
			if (campWarLeftView == null)
			{
				// Setup runs only when the view is first created: the countdown stops, the main
				// tip object is shown, the top object and task list are hidden, and the seven-day
				// window is hidden if the little map exists.
				Global.uiMsgReceive._GamePanelController.StopCampWarCountTime(); //关闭阵营战倒计时
				GameObjectExpand.AFShow(FBTipCtrl.mObj);
				GameObjectExpand.AFHide(FBTipCtrl.TopObj);
				MsgDispatch.SendMsg(LocalMsgType.SET_TASK_ACTIVE, false, true);
				if (Global.uiMsgReceive.littleMap != null)
				{
					Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(false); //隐藏七日奖励窗口
				}

				LoadLeftPanelAssetBundle("campwarleftpanel", CampWarLeftPanelLoadDone, msg);
			}
			else
			{
				campWarLeftView.Init(msg);
			}
	}



	private void CampWarLeftPanelLoadDone(object retVal, object param)
	{
		if (campWarLeftView == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载阵营战面板失败！！！");
				return;
			}
			campWarLeftView = Global.AddWidget<CampWarLeftPanelView>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
			// Init runs only on the creating call, with the message captured when the load began.
			campWarLeftView.Init(param as CampWar.S_C_LeftPanel);
		}
	}

	private void ClearCampWarLeftPanelData()
	{
		if (campWarLeftView != null)
		{
			UnityEngine.Object.Destroy(campWarLeftView.gameObject);
			campWarLeftView = null;
			// Hides the object that CampSystem_UpdateLeftPanel showed; the help label is left as
			// it is.
			GameObjectExpand.AFHide(FBTipCtrl.mObj);
		} 
	}


	//仙擂
	private void PowerBossUpdateInfo(object param)
	{
		PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo msg = param as PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo;
		if(msg != null)
		{
			// The full list is stored even when the panel does not refresh, so single-boss updates
			// can patch it later.
			activityMsgDic[202302] = msg;
			if(secretBossLeftPanelData == null)
			{
				InitSecretBossLeftPanelData(202302);
			}
			else
			{
				//是否当前选择
				if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
				{
					secretBossLeftPanelData.FreshPanel(msg);
				}
			}
		}
	}

	private void SelfCommonUpdateInfo(object param)
	{
		SelfCommonBoss.S_C_LeadPanleInfo msg = param as SelfCommonBoss.S_C_LeadPanleInfo;
		if(msg != null)
		{
			// Same pattern as the power boss handler, under key 202305 and with the self-common
			// message type.
			activityMsgDic[202305] = msg;
			if(secretBossLeftPanelData == null)
			{
				InitSecretBossLeftPanelData(202305);
			}
			else
			{
				//是否当前选择
				if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
				{
					secretBossLeftPanelData.FreshPanel(msg);
				}
			}
		}
	}
	
	private void PowerBossUpdateSingleInfo(object param)
	{
		PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo msg = param as PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo;
		if(msg != null)
		{
			// A single-boss update is dropped unless a full list is already stored, because it can
			// only patch an existing entry.
			if(activityMsgDic.ContainsKey(202302))
			{
				// An explicit cast, so a stored value of another type throws instead of yielding
				// null.
				PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo tmpMsg = (PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo)activityMsgDic[202302];
				// Replaces the first entry with the same boss ID. For example, with stored IDs 5,
				// 7 and 9, an update for 7 replaces index 1; an unknown ID leaves the list
				// unchanged.
				for(int k = 0; k < tmpMsg.leadPanleInfo.Count; k++)
				{
					if(tmpMsg.leadPanleInfo[k].nPowerBossID == msg.singleleadPanleInfo.nPowerBossID)
					{
						tmpMsg.leadPanleInfo[k]	= msg.singleleadPanleInfo;
						break;
					}
				}
				
				if(secretBossLeftPanelData == null)
				{
					InitWorldBossLeftPanelData(202303);
				}
				else
				{
					//是否当前选择
					if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
					{
						secretBossLeftPanelData.FreshSingleBossInfo(msg);
					}
				}
			}
		}
	}
	
	private void PowerBossLoadDone(object retVal, object param)
	{
		if(secretBossLeftPanelData == null)
		{
			if(retVal == null)
			{
				LoggerHelper.Error("加载仙擂boss面板失败！！！");
				return;
			}
			secretBossLeftPanelData = Global.AddWidget<SecretBossLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
		}

		if(secretBossLeftPanelData == null)
		{
			LoggerHelper.Error("加载仙擂boss面板失败！！！");
			return;
		}

		if(!ServerChange)
		{
			ServerChange = true;
			ShowState = 0;
		}
		// The panel title comes from the tip table rather than a field string.
		LeftText = Global.GetTip("N_B_L_10948");
		StringDesp = "";
		SetBG(266, 294, Vector3.up * 3);
		
		int key = (int)param;
		if(activityMsgDic.ContainsKey(key))
		{
			// In effect only the cross-server key 999999 is replayed here.
			if(key != 202302 && key != 202303 && key == 999999)
			{
				secretBossLeftPanelData.FreshCrossServerBossPanel(activityMsgDic[key] as ServerInfoProto.SC_LeftBossWindow, crossServerBossDateTimeDic);
			}
		}
	}
	
	private void ClearPowerBossLeftPanelData()
	{
		if(secretBossLeftPanelData !=  null)
		{
			UnityEngine.Object.Destroy(secretBossLeftPanelData.gameObject);
			secretBossLeftPanelData = null;
			FBTipCtrl.HelpLabel.text = ("");
		}
	}
	
	//福泽-his
	//secretBoss
	private void SecretBossUpdateInfo(object param)
	{
		SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo msg = param as SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo;
		if(msg != null)
		{
			// Stored before the branch so single-boss updates under 200702 can patch it later.
			activityMsgDic[200702] = msg;
			if(secretBossLeftPanelData == null)
			{
				InitSecretBossLeftPanelData(200702);
			}
			else
			{
				//是否当前选择
				if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
				{
					secretBossLeftPanelData.FreshPanel(msg);
				}
			}
		}
	}
	
	//secretBoss
	private void SecretBossUpdateSingleInfo(object param)
	{
		SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo msg = param as SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo;
		if(msg != null)
		{
			if(activityMsgDic.ContainsKey(200702))
			{
				SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo tmpMsg = (SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo)activityMsgDic[200702];
				for(int k = 0; k < tmpMsg.leadPanleInfo.Count; k++)
				{
					// Matches on nSecretBossID, and only the first match is replaced.
					if(tmpMsg.leadPanleInfo[k].nSecretBossID == msg.singleleadPanleInfo.nSecretBossID)
					{
						tmpMsg.leadPanleInfo[k]	= msg.singleleadPanleInfo;
						break;
					}
				}
				
				if(secretBossLeftPanelData == null)
				{
					InitSecretBossLeftPanelData(200703);
				}
				else
				{
					if (FBTipCtrl.buttonSpr1.spriteName.Equals(FBTipCtrl.btnSelectName))
					{
						secretBossLeftPanelData.FreshSingleBossInfo(msg);
					}
				}
			}
		}
	}
	
	
	//跨服BOSS
	private void CrossServerBossUpdateInfo(object param)
	{
		ServerInfoProto.SC_LeftBossWindow msg = param as ServerInfoProto.SC_LeftBossWindow;
		if(msg != null)
		{
			if(secretBossLeftPanelData == null)
			{
				// The first message rebuilds the revive-time table from scratch. Each end time is
				// now plus iReliveSec, so 90 seconds received now gives a deadline 90 seconds
				// ahead; a boss name that appears twice keeps the later entry.
				crossServerBossDateTimeDic.Clear();
				for (int i = 0;  i < msg.LeftBossInfoList.Count ; i++)
				{
					var datetime = DateTime.Now;
					var endTime = datetime.AddSeconds(msg.LeftBossInfoList[i].iReliveSec);

					if (!crossServerBossDateTimeDic.ContainsKey(msg.LeftBossInfoList[i].sBossName))
					{
						crossServerBossDateTimeDic.Add(msg.LeftBossInfoList[i].sBossName, endTime);
					}
					else
					{
						crossServerBossDateTimeDic[msg.LeftBossInfoList[i].sBossName] = endTime;
					}
				}
				// The snapshot is stored under 999999, the key that the two load callbacks replay
				// along with the table.
				activityMsgDic[999999] = msg;
				InitSecretBossLeftPanelData(999999);
			}
			else
			{
				// Once the panel exists, the table is not cleared, so bosses missing from this
				// message keep their earlier end times.
				for (int i = 0; i < msg.LeftBossInfoList.Count; i++)
				{
					var _bossInfo = msg.LeftBossInfoList[i];
					DateTime datetime = DateTime.Now;
					var endTime = datetime.AddSeconds(_bossInfo.iReliveSec); 
					if (!crossServerBossDateTimeDic.ContainsKey(_bossInfo.sBossName))
					{
						crossServerBossDateTimeDic.Add(_bossInfo.sBossName, endTime);
					}
					else
					{
						crossServerBossDateTimeDic[_bossInfo.sBossName] = endTime;
					}
					// Each incoming boss also replaces the matching name in the stored snapshot,
					// keeping it current for a later reload after the panel is cleared.
					if (activityMsgDic.ContainsKey(999999))
					{
						ServerInfoProto.SC_LeftBossWindow tmpMsg = (ServerInfoProto.SC_LeftBossWindow)activityMsgDic[999999];
						for (int k = 0; k < tmpMsg.LeftBossInfoList.Count; k++)
						{
							if (tmpMsg.LeftBossInfoList[k].sBossName.Equals(_bossInfo.sBossName))
							{
								tmpMsg.LeftBossInfoList[k] = _bossInfo;
								break;
							}
						}
					}
				}

				// The panel is refreshed with the incoming message and the whole merged time
				// table, not with the patched snapshot.
				secretBossLeftPanelData.FreshCrossServerBossPanel(msg, crossServerBossDateTimeDic);
			}
		}
	}
}
}

/*
 * Shows the sign-up panel for a flag-capture event. On Start it fills an opening-time label from a
 * config row and lists reward items parsed from another config entry, reusing the grid's existing
 * children where it can. Awake wires three click handlers: help, sign-up and opening a ranking
 * panel. Sign-up is refused while the player is in a team: a confirm window offers to disband the
 * group instead. The panel logic is fetched from ModelManager on first use and cached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ObnoRio;
using DG.Tweening;
using LogicLibrary;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
using Chat;
using GrabFlagWar;

public class ZhanJiangDuoQiPanelView : MonoBehaviour
{
	public UILabel openTimeTip_lbl;
	public GameObject help_go;
	public UIScrollView winItem_sv;
	public UIGrid winItem_grid;
	public GameObject matching_go;
	public GameObject rankWin_go;
	public const string panelName = "zhanjiangduoqipanel";
	public const int helpId = 56;
	private LogicLibrary.ZhanJiangDuoQiPanelLogic panelLogic;
	private void ShowPanelInfo()
	{
		bigdealDB dealData = JsonDB.Get_bigdealDB(11);
		// The label is updated only when the config row exists; otherwise it keeps its old text,
		// but the award list is still drawn.
		if (dealData != null)
		{
			this.openTimeTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_1", new object[] { dealData._time });
		}
		this.ShowWinItem();
	}

	private void ShowWinItem()
	{
		int childCount = this.winItem_grid.transform.childCount;
		List<GameObject> existingItems = new List<GameObject>();
		// Every current child is hidden first. With 5 children and 3 awards, children 0-2 are
		// refilled and shown again while 3 and 4 stay hidden.
		for (int i = 0; i < childCount; i++)
		{
			GameObject child = this.winItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(child);
			existingItems.Add(child);
		}
		List<CommonAwardInfo> awards = Global.ParseAwardMsg(JsonDB.Get_grab_flag_war_configDB(1)._awards_front);
		for (int i = 0; i < awards.Count; i++)
		{
			int typeId = awards[i].typeId;
			int num = awards[i].num;
			UtilItemParam itemParam = new UtilItemParam();
			itemParam.mParent = this.winItem_grid.transform;
			itemParam.mTypeID = typeId;
			itemParam.mZipNum = num;
			itemParam.mLocalScale = Vector3.one * 0.9f;
			// Award i reuses child i while one exists. With 3 children and 5 awards, awards 3 and
			// 4 are requested through the dispatcher, which receives the grid as parent in
			// itemParam.
			if (i < existingItems.Count)
			{
				existingItems[i].transform.GetComponent<PubItemView>().Create(itemParam);
				GameObjectExpand.AFShow(existingItems[i]);
			}
			else
			{
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
			}
		}
		// Repositioning and resetting the scroll view after the refill lines up reused and newly
		// built items and scrolls back to the start.
		this.winItem_grid.repositionNow = true;
		this.winItem_sv.ResetPosition();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
		UIEventListener.Get(this.matching_go).onClick = new UIEventListener.VoidDelegate(this.MatchingClick);
		UIEventListener.Get(this.rankWin_go).onClick = new UIEventListener.VoidDelegate(this.RankWinClick);
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void Start()
	{
		this.ShowPanelInfo();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	/// <summary>
	/// Lazily fetched from ModelManager and cached in panelLogic for later calls.
	/// </summary>
	private LogicLibrary.ZhanJiangDuoQiPanelLogic GetPanelLogic()
	{
		if (this.panelLogic == null)
		{
			this.panelLogic = ModelManager.Instance.Get<LogicLibrary.ZhanJiangDuoQiPanelLogic>();
		}
		return this.panelLogic;
	}

	public void HelpClick(GameObject go)
	{
		this.PlaySound();
		Global.ShowHelp(56);
	}

	public void MatchingClick(GameObject go)
	{
		this.PlaySound();
		// These two resets run before the team check, so they happen even when sign-up is stopped
		// by it.
		LogicLibrary.ZhanJiangDuoQiPanelLogic.showCutDownTimeIs = false;
		DataLibrary.InstanceDungeonViewData.InstanceDungeonName = "";
		if (InterMsg.InterGroupMember.hasTeam())
		{
			TipParam tipParam = new TipParam();
			tipParam.Text = Global.GetTip("TIP_MATCHING_QUIT_TEAM", new object[0]);
			// The confirm callback only disbands the group and does not sign up, so the player has
			// to click again afterwards.
			tipParam.RCallBack = new CommTipData.ButtonClick(() =>
			{
				Global.mInterClient.GroupDisband();
			});
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
			return;
		}
		this.GetPanelLogic().MyDebugLog("请求报名");
		GrabFlagWar.Msg_C2S_SignUp signUpMsg = new GrabFlagWar.Msg_C2S_SignUp();
		// The sign-up request carries no fields and is sent through the Lua message channel.
		Global.SendLuaMsg<GrabFlagWar.Msg_C2S_SignUp>("grab_flag_war", 101, signUpMsg);
	}

	public void RankWinClick(GameObject go)
	{
		this.PlaySound();
		UIManager.GetInstance().Open("zhanjiangrankwinpanel", null, 1000, null, null, false, UIManager.UILayerType.Default);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

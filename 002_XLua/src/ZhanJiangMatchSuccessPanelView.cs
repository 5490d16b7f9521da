/*
 * Shows the players matched for the event and counts down before entering it. Init takes the
 * sign-up player list, spreads players over three grids by index modulo 3 and starts a countdown
 * that Update advances every frame. When the count reaches zero it closes this panel and all other
 * UI, then enters the activity. A RefreshPlayerInfo message redraws the grids from new data. While
 * the panel is up, the shared panel logic's GetMatchSuccessPanelState is true; it is cleared on
 * disable or destroy.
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

public class ZhanJiangMatchSuccessPanelView : CustomBehavior
{
	public UIGrid topItem_grid;
	public UIGrid leftItem_grid;
	public UIGrid rightItem_grid;
	public UILabel startIntoTip_lbl;
	public GameObject matchItemPre;
	public const string panelName = "zhanjiangmatchsuccesspanel";
	/// <summary>
	/// Countdown length in whole seconds. curCutDownTime counts down from it, and cutDownTimer
	/// accumulates frame time toward the next second.
	/// </summary>
	private int cutDownTime = 5;
	private int curCutDownTime;
	private float cutDownTimer;
	private bool startTimerIs;
	private LogicLibrary.ZhanJiangDuoQiPanelLogic panelLogic;
	public const int dianNum = 50;
	public const string RefreshPlayerInfo = "RefreshPlayerInfo";

	private void ShowPanelInfo(object param)
	{
		// A refresh also restarts the remaining seconds at cutDownTime, but the partial second
		// already in cutDownTimer is kept.
		this.curCutDownTime = this.cutDownTime;
		// The payload must be Msg_S2C_GetSignUpPlayerInfo; the Show methods read
		// lstSignUpPlayerInfo from the cast result.
		GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo playerInfoData = param as GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo;
		this.ShowTopMatchItem(playerInfoData);
		this.ShowLeftMatchItem(playerInfoData);
		this.ShowRightMatchItem(playerInfoData);
	}

	private void ShowTopMatchItem(GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo playerInfoData)
	{
		int childCount = this.topItem_grid.transform.childCount;
		List<GameObject> existingItems = new List<GameObject>();
		for (int i = 0; i < childCount; i++)
		{
			GameObject child = this.topItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(child);
			existingItems.Add(child);
		}
		for (int i = 0; i < playerInfoData.lstSignUpPlayerInfo.Count; i++)
		{
			// The top grid takes players whose index leaves remainder 1 (1, 4, 7…). Player i goes
			// into child i/3, so player 4 reuses child 1. With 7 players the top gets 2 items,
			// left 3 and right 2.
			if (i % 3 == 1)
			{
				GameObject item;
				if (i / 3 < existingItems.Count)
				{
					item = existingItems[i / 3];
					GameObjectExpand.AFShow(item);
				}
				else
				{
					// When no spare child exists, a new one comes from the prefab. Copying the
					// prefab's name drops Unity's clone suffix, and SetParent with false keeps the
					// prefab's local transform.
					item = UnityEngine.Object.Instantiate<GameObject>(this.matchItemPre);
					item.name = this.matchItemPre.name;
					item.transform.SetParent(this.topItem_grid.transform, false);
				}
				item.transform.GetComponent<ZhanJiangMatchItemView>().InitInfoShow(1, playerInfoData.lstSignUpPlayerInfo[i]);
			}
		}
		this.topItem_grid.repositionNow = true;
	}

	private void ShowLeftMatchItem(GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo playerInfoData)
	{
		int childCount = this.leftItem_grid.transform.childCount;
		List<GameObject> existingItems = new List<GameObject>();
		for (int i = 0; i < childCount; i++)
		{
			GameObject child = this.leftItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(child);
			existingItems.Add(child);
		}
		for (int i = 0; i < playerInfoData.lstSignUpPlayerInfo.Count; i++)
		{
			// The left grid takes remainder 0 (0, 3, 6…) with background variant 2.
			if (i % 3 == 0)
			{
				GameObject item;
				if (i / 3 < existingItems.Count)
				{
					item = existingItems[i / 3];
					GameObjectExpand.AFShow(item);
				}
				else
				{
					item = UnityEngine.Object.Instantiate<GameObject>(this.matchItemPre);
					item.name = this.matchItemPre.name;
					item.transform.SetParent(this.leftItem_grid.transform, false);
				}
				item.transform.GetComponent<ZhanJiangMatchItemView>().InitInfoShow(2, playerInfoData.lstSignUpPlayerInfo[i]);
			}
		}
		this.leftItem_grid.repositionNow = true;
	}

	private void ShowRightMatchItem(GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo playerInfoData)
	{
		int childCount = this.rightItem_grid.transform.childCount;
		List<GameObject> existingItems = new List<GameObject>();
		for (int i = 0; i < childCount; i++)
		{
			GameObject child = this.rightItem_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(child);
			existingItems.Add(child);
		}
		for (int i = 0; i < playerInfoData.lstSignUpPlayerInfo.Count; i++)
		{
			// The right grid takes the remaining indices, remainder 2 (2, 5, 8…), with background
			// variant 3.
			if (i % 3 != 0 && i % 3 != 1)
			{
				GameObject item;
				if (i / 3 < existingItems.Count)
				{
					item = existingItems[i / 3];
					GameObjectExpand.AFShow(item);
				}
				else
				{
					item = UnityEngine.Object.Instantiate<GameObject>(this.matchItemPre);
					item.name = this.matchItemPre.name;
					item.transform.SetParent(this.rightItem_grid.transform, false);
				}
				item.transform.GetComponent<ZhanJiangMatchItemView>().InitInfoShow(3, playerInfoData.lstSignUpPlayerInfo[i]);
			}
		}
		this.rightItem_grid.repositionNow = true;
	}

	private void ShowOtherInfo()
	{
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener(RefreshPlayerInfo, new Action<object>(this.ShowPanelInfo));
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener(RefreshPlayerInfo, new Action<object>(this.ShowPanelInfo));
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void Update()
	{
		this.UpdateCutDownTime();
	}

	private void OnDisable()
	{
		// The flag is cleared here and again in OnDestroy, so it ends up false whichever happens
		// first.
		this.GetPanelLogic().GetMatchSuccessPanelState = false;
	}

	private void OnDestroy()
	{
		this.GetPanelLogic().GetMatchSuccessPanelState = false;
		this.RemoveListeners();
	}

	public override void Init(object param)
	{
		// This static flag is set true here, while a sign-up click on the duoqi panel sets it
		// false.
		LogicLibrary.ZhanJiangDuoQiPanelLogic.showCutDownTimeIs = true;
		this.GetPanelLogic().GetMatchSuccessPanelState = true;
		GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo playerInfoData = param as GrabFlagWar.Msg_S2C_GetSignUpPlayerInfo;
		this.ShowPanelInfo(playerInfoData);
		// Set again after ShowPanelInfo so the label shows the full count before the first tick.
		this.curCutDownTime = this.cutDownTime;
		this.startIntoTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_3", new object[] { this.curCutDownTime });
		// Update does nothing until this flag is set.
		this.startTimerIs = true;
	}

	private void UpdateCutDownTime()
	{
		if (!this.startTimerIs)
		{
			return;
		}
		// Each time the accumulator reaches one second, it is zeroed, dropping any excess, and the
		// count drops by one. From 5 the count hits 0 after about five seconds. After that neither
		// branch runs, so the countdown stays idle.
		if (this.curCutDownTime > 0)
		{
			this.cutDownTimer += Time.deltaTime;
			if (this.cutDownTimer >= 1f)
			{
				this.cutDownTimer = 0f;
				this.curCutDownTime--;
				this.startIntoTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_3", new object[] { this.curCutDownTime });
				if (this.curCutDownTime <= 0)
				{
					// This panel is closed first, then all UI, and only then is the activity
					// entered.
					this.ClosePanel();
					UIManager.GetInstance().CloseAll("");
					SystemOpenUtil.EnterActivity(1019, null);
				}
			}
		}
		else if (this.curCutDownTime != 0)
		{
			this.curCutDownTime = 0;
			this.cutDownTimer = 0f;
			this.startIntoTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_3", new object[] { this.curCutDownTime });
			this.startTimerIs = false;
			this.ClosePanel();
			UIManager.GetInstance().CloseAll("");
		}
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close(panelName);
	}

	private LogicLibrary.ZhanJiangDuoQiPanelLogic GetPanelLogic()
	{
		if (this.panelLogic == null)
		{
			this.panelLogic = ModelManager.Instance.Get<LogicLibrary.ZhanJiangDuoQiPanelLogic>();
		}
		return this.panelLogic;
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

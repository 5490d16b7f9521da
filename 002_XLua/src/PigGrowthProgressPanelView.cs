/*
 * Shows a guild pig's growth state from a growth-progress message and counts down its time to the
 * next level. Init and the refresh message both feed RefreshPanelInfoShow, which fills the labels
 * and resets the countdown. Update then decrements the countdown once per accumulated second.
 * Confirm and the mask both close the panel, and only Confirm plays a sound.
 */
using LogicLibrary;
using System;
using UnityEngine;
using AllaNor;

public class PigGrowthProgressPanelView : CustomBehavior
{
	public GameObject mask_go;

	public UILabel timer_lbl;

	public UILabel growth_lbl;

	public UILabel bangPaiName_lbl;

	public UILabel curState_lbl;

	public UILabel quality_lbl;

	public GameObject confirm_go;

	private int cutDownTime;

	private float counttime;

	private BangPaiActivityPanelLogic panelLogic;

	public const string panelName = "piggrowthprogresspanel";

	public const string PigGrowthProgressPanel_RefreshShow = "PigGrowthProgressPanel_RefreshShow";

	private void RefreshPanelInfoShow(object param = null)
	{
		try
		{
			RaisePigs.S_C_PigGrowthProgress s_C_PigGrowthProgress = param as RaisePigs.S_C_PigGrowthProgress;
			bangPaiName_lbl.text = StringHelper.GetShortName(s_C_PigGrowthProgress.sGuildName);
			// The level award key packs quality and level as quality*100+level, so quality 2 at
			// level 3 looks up 203.
			GuildRaisePigsLevelAwardDB guildRaisePigsLevelAwardDB = GetPanelLogic().GetGuildRaisePigsLevelAwardDB(s_C_PigGrowthProgress.nPigQua * 100 + s_C_PigGrowthProgress.nPigLevel);
			curState_lbl.text = guildRaisePigsLevelAwardDB._name;
			quality_lbl.text = Global.GetTip("RaiseTip_Tip_10", guildRaisePigsLevelAwardDB._qualityColorDesc);
			// Needed exp comes from public record 1, whose _needExp holds '|'-separated per-level
			// entries; the second ';'-field of the entry is shown.
			string[] array = GetPanelLogic().GetGuildRaisePigsPublicDB(1)._needExp.Split('|');
			int levelIndex = s_C_PigGrowthProgress.nPigLevel - 1;
			// Levels past the last entry use the last one; for example, level 5 with 3 entries
			// reads index 2.
			if (levelIndex >= array.Length)
			{
				levelIndex = array.Length - 1;
			}
			growth_lbl.text = Global.GetTip("RaiseTip_Tip_11", s_C_PigGrowthProgress.nPigExp, array[levelIndex].Split(';')[1]);
			cutDownTime = s_C_PigGrowthProgress.nUpLevelCountdown;
			// The countdown is in seconds, so 3725 gives 1 hour, 2 minutes and 5 seconds.
			int minutes = cutDownTime % 3600 / 60;
			int hours = cutDownTime / 3600;
			int seconds = cutDownTime % 60;
			string timeText = TimeFormatHelper.TimeToDisplay(hours, minutes, seconds, isShowHour: true, isShowMin: true, isShowSec: true);
			timer_lbl.text = timeText;
		}
		catch
		{
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(confirm_go).onClick = ConfirmClick;
		UIEventListener.Get(mask_go).onClick = MaskClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("PigGrowthProgressPanel_RefreshShow", RefreshPanelInfoShow);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("PigGrowthProgressPanel_RefreshShow", RefreshPanelInfoShow);
	}

	private void Awake()
	{
		AddListeners();
	}

	private void Start()
	{
		AddUIListeners();
	}

	private void Update()
	{
		UpDate_Timer();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		RefreshPanelInfoShow(param);
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("piggrowthprogresspanel");
	}

	private void UpDate_Timer()
	{
		counttime += Time.deltaTime;
		// Whole elapsed seconds are subtracted, and the fraction is dropped when counttime resets;
		// for example, 1.03 removes 1 second and discards 0.03.
		if (counttime >= 1f)
		{
			cutDownTime -= (int)counttime;
			int minutes = cutDownTime % 3600 / 60;
			int hours = cutDownTime / 3600;
			int seconds = cutDownTime % 60;
			counttime = 0f;
			string timeText = TimeFormatHelper.TimeToDisplay(hours, minutes, seconds, isShowHour: true, isShowMin: true, isShowSec: true);
			timer_lbl.text = timeText;
		}
		// The countdown can go below zero, so from then on the label is forced to all zeros every
		// frame.
		if (cutDownTime <= 0)
		{
			timer_lbl.text = TimeFormatHelper.TimeToDisplay(0, 0, 0, isShowHour: true, isShowMin: true, isShowSec: true);
		}
	}

	private BangPaiActivityPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
		}
		return panelLogic;
	}

	public void MaskClick(GameObject go)
	{
		ClosePanel();
	}

	public void ConfirmClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

/*
 * Drives one dungeon entry panel. Awake subscribes to two message-dispatch events and reads a buy
 * scale and buy cost from the MARRY_COPY_BUY_SCALE_PARAM global config. InitItem fills the award
 * grid and the static tip once, and Init requests brief info for type 1003 each time the panel is
 * selected. UpdateBirefInfo and UpdateScaleResult handle the two subscribed messages by updating
 * the count label, the double-reward marker and the partner-state tip. DoubleClick uses the marker
 * and the values read in Awake to decide whether to open a purchase confirmation. Each method
 * first checks its static delegate and, when it is set, runs that instead of the C# body.
 */
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;
using System;

public class MarryPanelData : MonoBehaviour
{
	/// <summary>
	/// Each static delegate replaces the body of the method it is named after when assigned; while
	/// it is null the C# code runs.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;
	private static __XLua_Gen_Delegate0 __Hotfix0_OnEnable;
	private static __XLua_Gen_Delegate0 __Hotfix0_OnDisable;
	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
	private static __XLua_Gen_Delegate0 __Hotfix0_InitItem;
	private static __XLua_Gen_Delegate0 __Hotfix0_Init;
	private static __XLua_Gen_Delegate5 __Hotfix0_UpdateBirefInfo;
	private static __XLua_Gen_Delegate5 __Hotfix0_UpdateScaleResult;
	private static __XLua_Gen_Delegate0 __Hotfix0_HelpClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_DoubleClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_TeamButtonClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_ChallengeButtonClick;
	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;
	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public UIButton help_btn;

	public UILabel tip_lbl;

	public UILabel normalCount_lbl;

	public UIButton double_btn;

	public GameObject doubleSelect_go;

	public UIGrid awardGrid_grid;

	public UIScrollBar awardBar_sbar;

	public UIButton teamButton_btn;

	public UIButton challengeButton_btn;

	public GameObject challengeRedPoint_go;

	public UILabel challengeTip_lbl;

	private int buyScale;

	private int buyCost;

	private const string MarryTips = "TIP_TEAM_MARRY";

	private const string MarryOnline = "TIP_TEAM_MARRY_ONLINE";

	private const string MarryOffLine = "TIP_TEAM_MARRY_OFFLINE";

	private const string MarryInCopy = "TIP_TEAM_MARRY_IN_COPY";

	private const string MarryBuyDouble = "TIP_TEAM_MARRY_BUY_DOUBLE";

	/// <summary>
	/// The constructor has no body of its own, so a set delegate simply runs during construction.
	/// </summary>
	public MarryPanelData()
	{
		__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_Awake;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// Listeners are added here and removed only in OnDestroy, so they stay registered while
		// the object is disabled.
		MsgDispatch.AddListener("Couple_CouplePanelData_UpdateBriefInfo", new Action<object>(UpdateBirefInfo));
		MsgDispatch.AddListener("Couple_CouplePanelData_UpdateScaleResult", new Action<object>(UpdateScaleResult));
		// The config value is read as "scale;cost", for example "2;100" gives buyScale 2 and
		// buyCost 100. With no config row or fewer than two parts, both fields stay 0, and
		// DoubleClick then never shows the buy prompt.
		global_configDB config = JsonDB.Get_global_configDB("MARRY_COPY_BUY_SCALE_PARAM");
		if (config != null)
		{
			string[] values = StringHelper.SplitString(config._var, ';');
			if (values.Length > 1)
			{
				buyScale = StringExpand.AFToInt(values[0], 0);
				buyCost = StringExpand.AFToInt(values[1], 0);
			}
		}
	}

	/// <summary>
	/// Has no behavior beyond the delegate check.
	/// </summary>
	private void OnEnable()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_OnEnable;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
	}

	private void OnDisable()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_OnDisable;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_OnDestroy;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// Removes the same two handler methods that Awake registered.
		MsgDispatch.RemoveListener("Couple_CouplePanelData_UpdateScaleResult", new Action<object>(UpdateScaleResult));
		MsgDispatch.RemoveListener("Couple_CouplePanelData_UpdateBriefInfo", new Action<object>(UpdateBirefInfo));
	}

	/// <summary>
	/// Called once by TeamExperiencePanelData when it first creates this panel. If config (1003, 1)
	/// is missing, the awards are skipped but the tip text is still set.
	/// </summary>
	public void InitItem()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_InitItem;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		copy_common_configDB copyConfig = ModelManager.Instance.Get<ExperiencePanelLogic>().GetCommonCopyConfigDb(1003, 1);
		if (copyConfig != null)
		{
			ModelManager.Instance.Get<ExperiencePanelLogic>().SetAwardItemList(awardGrid_grid, Global.ParseAwardMsg(copyConfig._front_daily_finish_awards), true, awardBar_sbar);
		}
		tip_lbl.text = Global.GetTip(MarryTips);
	}

	/// <summary>
	/// Runs on every selection by the parent, so the remaining count and partner state can be
	/// refreshed each time, not only on creation.
	/// </summary>
	public void Init()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_Init;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		ModelManager.Instance.Get<ExperiencePanelLogic>().GetBriefInfo(1003);
	}

	/// <summary>
	/// param is cast to copy.S_C_Brief_Info; a null message leaves every label as it was.
	/// </summary>
	private void UpdateBirefInfo(object param)
	{
		__XLua_Gen_Delegate5 hotfix = __Hotfix0_UpdateBirefInfo;
		if (hotfix != null)
		{
			hotfix.Invoke(this, param);
			return;
		}
		copy.S_C_Brief_Info info = (copy.S_C_Brief_Info)param;
		if (info == null)
		{
			return;
		}
		// For example, nRemainEnterCount 2 shows "2" followed by the X_Y_Z_P_P_3 tip text in
		// green; 0 turns the label red.
		normalCount_lbl.text = info.nRemainEnterCount.ToString() + Global.GetTip("X_Y_Z_P_P_3");
		if (info.nRemainEnterCount > 0)
		{
			normalCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.green_light_5);
		}
		else
		{
			normalCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
		}
		// The marker shows only when the flag is both present in the message and true. An absent
		// flag hides it.
		if (info.bBuyGainScaleSpecified && info.bBuyGainScale)
		{
			GameObjectExpand.AFShow(doubleSelect_go);
		}
		else
		{
			GameObjectExpand.AFHide(doubleSelect_go);
		}
		// Without a mate state the challenge tip is cleared and the method ends. A state outside
		// the three known cases also clears it.
		if (!info.nMateStateSpecified)
		{
			challengeTip_lbl.text = "";
			return;
		}
		switch (info.nMateState)
		{
			case copy.MateState.enOnline:
				challengeTip_lbl.text = Global.GetTip(MarryOnline);
				break;
			case copy.MateState.enOffline:
				challengeTip_lbl.text = Global.GetTip(MarryOffLine);
				break;
			case copy.MateState.enInCopy:
				challengeTip_lbl.text = Global.GetTip(MarryInCopy);
				break;
			default:
				challengeTip_lbl.text = "";
				break;
		}
	}

	/// <summary>
	/// Shows the marker whatever param holds; DoubleClick then treats the bonus as already bought.
	/// </summary>
	private void UpdateScaleResult(object param)
	{
		__XLua_Gen_Delegate5 hotfix = __Hotfix0_UpdateScaleResult;
		if (hotfix != null)
		{
			hotfix.Invoke(this, param);
			return;
		}
		GameObjectExpand.AFShow(doubleSelect_go);
	}

	public void HelpClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_HelpClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		ModelManager.Instance.Get<ExperiencePanelLogic>().ShowHelp(143);
	}

	public void DoubleClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_DoubleClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// An active marker blocks a second purchase prompt.
		if (doubleSelect_go.activeSelf)
		{
			return;
		}
		int marriageStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
		// Marriage statuses 0 and 4 get an alert instead of the prompt.
		if (marriageStatus == 0 || marriageStatus == 4)
		{
			Global.Alert(Global.GetTip("TIP_MARRYCOPY_DOUBLECLICKTIPS"), false);
			return;
		}
		// Both values from Awake must be positive, otherwise the click does nothing. The tip is
		// formatted with cost first, then scale, and the confirm window's RCallBack calls
		// ExperiencePanelLogic.CoupleBuyScale.
		if (buyScale > 0 && buyCost > 0)
		{
			TipParam tipParam = new TipParam();
			tipParam.Text = Global.GetTip(MarryBuyDouble, buyCost, buyScale);
			tipParam.RCallBack = new CommTipData.ButtonClick(ModelManager.Instance.Get<ExperiencePanelLogic>().CoupleBuyScale);
			MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
		}
	}

	public void TeamButtonClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_TeamButtonClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		SystemOpenUtil.OpenPanel(998, null, false, null, 0);
	}

	public void ChallengeButtonClick()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_ChallengeButtonClick;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// Uses the same (1003, 1) pair that InitItem uses to look up the award config.
		ModelManager.Instance.Get<ExperiencePanelLogic>().EnterCopy(1003, 1);
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_PlaySound;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		Global.OpenCloseSound();
	}
}

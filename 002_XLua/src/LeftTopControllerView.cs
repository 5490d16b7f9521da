/*
 * Drives the top-left HUD panel. AddUIListeners, called from Awake, wires ten click handlers that
 * open named panels, toggle the voice drop-down or forward to Vip_Click. The lifecycle methods,
 * ClearCritText, UpdatePower and UpdateLevelAndName hand their work to DataCallLogic callbacks
 * held in public fields. Awake publishes the instance through the static Instance, loads a logic
 * by name, announces itself on the message dispatcher and subscribes ShowSoulDiscount to
 * SOUL_DISCOUNT, and OnDestroy removes that subscription. Every method and the constructor first
 * check their own static XLua hotfix delegate, and when one is set they run it in place of the C#
 * body. The HP bar and its label are computed directly from the main character's current and
 * maximum HP.
 */
using funcsystem;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class LeftTopControllerView : AFBaseData
{
	public GameObject weiduan_go;

	public GameObject clickZhisheng_go;

	public GameObject zhishengPanel_go;

	public GameObject zhishengBg_go;

	public GameObject zhishengClose_go;

	public GameObject zhisheng_go;

	public GameObject voiceMask_go;

	public GameObject voiceControl_go;

	public UILabel voiceControlName_lbl;

	public UISprite voiceArrow_spr;

	public UILabel anchorName_lbl;

	public GameObject gift_go;

	public GameObject voiceDown_go;

	public UISprite voiceBg_spr;

	public Transform voiceItem_tf;

	public UITexture headKuang_tex;

	public UISprite headKuang_spr;

	public GameObject laBa_go;

	public GameObject setting_go;

	public GameObject yuyinpindao2_go;

	public UILabel playerName_lbl;

	public GameObject soul_go;

	public UIGrid soulParent_grid;

	public UIScrollBar soul_sbar;

	public GameObject vip_go;

	public UIScrollView soul_sv;

	public UISprite tiyanVipTips_spr;

	public GameObject getVip_go;

	public UILabel tiyanVipTime_lbl;

	public GameObject tiyanVip_go;

	public UISprite vipBg_spr;

	public UISprite vipRp_spr;

	public GameObject rolePanel_go;

	public UISprite country_spr;

	public UILabel level_lbl;

	public UISprite hp_spr;

	public UILabel hp_lbl;

	public UILabel power_lbl;

	public UISprite attackModeBg_spr;

	public UILabel attackModel_lbl;

	public UISprite attackModeArrow_spr;

	public UILabel vipLevel_lbl;

	public GameObject vipRP_go;

	public UISprite effect_spr;

	public UISprite headIcon_spr;

	public GameObject MiniTaskController_pref;

	public GameObject AttributeChangePanel_pref;

	public GameObject BuffManager_pref;

	public GameObject BossHeadPanel_pref;

	public GameObject SoulItem_pref;

	public GameObject notice_go;

	/// <summary>
	/// Static handle assigned in Awake so other code can reach the view; it holds whichever
	/// instance ran Awake last.
	/// </summary>
	public static LeftTopControllerView Instance;

	public List<UtilTiYanVipTipsVector> vipTiYanTipPos;

	/// <summary>
	/// Start, OnDestroy, OnEnable, OnDisable, ClearCritText and UpdateLevelAndName invoke their
	/// callback without a null check, so each must be assigned before that method runs; UpdatePower
	/// alone tolerates a null LogicUpdatePower.
	/// </summary>
	public DataCallLogic LogicStart;

	public DataCallLogic LogicOnDestroy;

	public DataCallLogic LogicOnEnable;

	public DataCallLogic LogicOnDisable;

	public DataCallLogic LogicClearCritText;

	public DataCallLogic LogicUpdatePower;

	public DataCallLogic LogicUpdateLevelAndName;

	/// <summary>
	/// Hotfix slots, one per method plus the constructor: when a slot is non-null its method
	/// invokes it with this and its own arguments, returns the delegate's result where there is
	/// one, and skips the C# body entirely.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate5 __Hotfix0_WeiduanClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_ClickZhishengClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_ZhishengBgClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_ZhishengCloseClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_ZhishengClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_VoiceMaskClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_VoiceControlClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_GiftClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_SettingClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_VipClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_Start;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnEnable;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDisable;

	private static __XLua_Gen_Delegate0 __Hotfix0_ClearCritText;

	private static __XLua_Gen_Delegate0 __Hotfix0_UpdatePower;

	private static __XLua_Gen_Delegate0 __Hotfix0_CheckWeidunOpen;

	private static __XLua_Gen_Delegate5 __Hotfix0_ShowSoulDiscount;

	private static __XLua_Gen_Delegate353 __Hotfix0_ComparedTime;

	private static __XLua_Gen_Delegate5 __Hotfix0_CreatSoulItem;

	private static __XLua_Gen_Delegate4 __Hotfix0_AttackModePrompt;

	private static __XLua_Gen_Delegate0 __Hotfix0_UpdateLevelAndName;

	private static __XLua_Gen_Delegate0 __Hotfix0_Portrait_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Vip_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_Attribute_Click;

	private static __XLua_Gen_Delegate0 __Hotfix0_ShowModePanel;

	private static __XLua_Gen_Delegate0 __Hotfix0_SmallAssistantClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_ClickSound;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnMarryNotice;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnZhuanShengNotice;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnKuaFuNotice;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnGodSkillNoticec;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnSecretBossNoticec;

	private static __XLua_Gen_Delegate0 __Hotfix0_ClickGetVip;

	private static __XLua_Gen_Delegate0 __Hotfix0_UpdateHpMp;

	private static __XLua_Gen_Delegate552 __Hotfix0_BuildHpMpString;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_AddUIListeners;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		// Assigning onClick with = replaces any earlier handler on each listener, so running this
		// again rebinds rather than stacking duplicate calls.
		global::UIEventListener.Get(vip_go).onClick = VipClick;
		global::UIEventListener.Get(setting_go).onClick = SettingClick;
		global::UIEventListener.Get(voiceControl_go).onClick = VoiceControlClick;
		global::UIEventListener.Get(gift_go).onClick = GiftClick;
		global::UIEventListener.Get(voiceMask_go).onClick = VoiceMaskClick;
		global::UIEventListener.Get(zhisheng_go).onClick = ZhishengClick;
		global::UIEventListener.Get(zhishengClose_go).onClick = ZhishengCloseClick;
		global::UIEventListener.Get(zhishengBg_go).onClick = ZhishengBgClick;
		global::UIEventListener.Get(clickZhisheng_go).onClick = ClickZhishengClick;
		global::UIEventListener.Get(weiduan_go).onClick = WeiduanClick;
	}

	public void WeiduanClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_WeiduanClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
		}
		else
		{
			UIManager.GetInstance().Open("weiduanpanel", null);
		}
	}

	public void ClickZhishengClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_ClickZhishengClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
			return;
		}
		// Goes through Global.mInterClient.LuaMsg with module "misc", code 127 and an empty
		// payload, rather than through UIManager like the other open handlers.
		Global.mInterClient.LuaMsg("misc", 127, "");
	}

	public void ZhishengBgClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_ZhishengBgClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
		}
		else
		{
			// The background and close buttons behave the same way: both only hide
			// zhishengPanel_go.
			zhishengPanel_go.AFHide();
		}
	}

	public void ZhishengCloseClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_ZhishengCloseClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
		}
		else
		{
			zhishengPanel_go.AFHide();
		}
	}

	public void ZhishengClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_ZhishengClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
		}
		else
		{
			UIManager.GetInstance().Open("zhishengpanel", null);
		}
	}

	public void VoiceMaskClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_VoiceMaskClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
		}
		else
		{
			// Clicking the mask closes the voice drop-down that VoiceControlClick toggles.
			voiceDown_go.SetActive(false);
		}
	}

	public void VoiceControlClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_VoiceControlClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
			return;
		}
		PlaySound();
		// The new state is the inverse of the drop-down's own activeSelf, so consecutive clicks
		// alternate between open and closed.
		voiceDown_go.SetActive(!voiceDown_go.activeSelf);
	}

	public void GiftClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_GiftClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
			return;
		}
		PlaySound();
		UIManager.GetInstance().Open("sendgiftspanel", null);
	}

	public void SettingClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_SettingClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
			return;
		}
		PlaySound();
		UIManager.GetInstance().Open("voicecontrollerpanel", null);
	}

	public void VipClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_VipClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, go);
			return;
		}
		// Forwards to Vip_Click, so the button and direct callers share one path, including
		// Vip_Click's own hotfix slot.
		Vip_Click();
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_PlaySound;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_Awake;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		// Order matters: Instance is set and LoadLogic runs before the awake message is sent, and
		// the SOUL_DISCOUNT subscription is in place before Start replays cached discount data.
		Instance = this;
		LoadLogic("LeftTopControllerLogic");
		AllaNor.MsgDispatch.SendMsg("LeftTopController_Awake", this, true);
		AllaNor.MsgDispatch.AddListener(LocalMsgType.SOUL_DISCOUNT, ShowSoulDiscount);
		AddUIListeners();
	}

	private void Start()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_Start;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		LogicStart(null);
		// Replays the discount data the client already holds through the dispatcher, so
		// ShowSoulDiscount renders it on first display; nothing is sent while soulDiscountInfo is
		// null.
		if (Global.mInterClient.soulDiscountInfo != null)
		{
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.SOUL_DISCOUNT, Global.mInterClient.soulDiscountInfo, false);
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnDestroy;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		// Removes the handler added in Awake before the logic's own teardown callback runs.
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.SOUL_DISCOUNT, ShowSoulDiscount);
		LogicOnDestroy(null);
	}

	private void OnEnable()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnEnable;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		LogicOnEnable(null);
		// Re-evaluated on every enable, so the weiduan button reflects the award state and the
		// config as they are when the panel reappears.
		CheckWeidunOpen();
	}

	private void OnDisable()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnDisable;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			LogicOnDisable(null);
		}
	}

	public void ClearCritText()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_ClearCritText;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			LogicClearCritText(null);
		}
	}

	public void UpdatePower()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_UpdatePower;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			LogicUpdatePower?.Invoke(null);
		}
	}

	public void CheckWeidunOpen()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_CheckWeidunOpen;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		// Visible only when weiduanGetAwardState is 0 and the config value is exactly the string
		// "1"; any other state, or a value such as "0", hides the button.
		weiduan_go.SetActive(Global.uiMsgReceive.weiduanGetAwardState == 0 && Global.GetGlobalConfig("WEI_DUAN_DENG_LU_BIAO_ZHI").Equals("1"));
	}

	private void ShowSoulDiscount(object param)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_ShowSoulDiscount;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, param);
			return;
		}
		// Old items are destroyed first, so each message rebuilds the list instead of appending to
		// it.
		NGUITools.DestroyChildren(soulParent_grid.transform);
		// param must be an s_c_soul_discount. The list is sorted in place, so the order of the
		// message object's own list changes as well.
		List<SoulDiscountNode> list = (param as s_c_soul_discount).list;
		list.Sort(ComparedTime);
		CreatSoulItem(list);
		// Resets the scroll bar to its start value after the rebuild.
		soul_sbar.value = 0f;
	}

	/// <summary>
	/// Orders by countdown descending, then by moduleId ascending. Countdowns 30 and 60 put 60
	/// first; equal countdowns of 45 with moduleIds 7 and 3 put moduleId 3 first. A negative result
	/// means left sorts first.
	/// </summary>
	private int ComparedTime(SoulDiscountNode left, SoulDiscountNode right)
	{
		__XLua_Gen_Delegate353 __XLua_Gen_Delegate = __Hotfix0_ComparedTime;
		if (__XLua_Gen_Delegate != null)
		{
			return __XLua_Gen_Delegate.Invoke(this, left, right);
		}
		int result = 0;
		int countdown = left.countdown;
		int countdown2 = right.countdown;
		// Comparing right against left reverses the countdown order; the tie-break below compares
		// left against right and so stays ascending.
		result = countdown2.CompareTo(countdown);
		if (result == 0)
		{
			int moduleId = left.moduleId;
			result = moduleId.CompareTo(right.moduleId);
		}
		return result;
	}

	private void CreatSoulItem(List<SoulDiscountNode> itemList)
	{
		__XLua_Gen_Delegate5 __XLua_Gen_Delegate = __Hotfix0_CreatSoulItem;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, itemList);
		}
	}

	public void AttackModePrompt(int SkillID)
	{
		__XLua_Gen_Delegate4 __XLua_Gen_Delegate = __Hotfix0_AttackModePrompt;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this, SkillID);
		}
	}

	public void UpdateLevelAndName()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_UpdateLevelAndName;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			LogicUpdateLevelAndName(null);
		}
	}

	public void Portrait_Click()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_Portrait_Click;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			// Depends on DownControllerView.Instance being set; the portrait switches that view's
			// buttons instead of opening a panel here.
			DownControllerView.Instance.SwitchButtons();
		}
	}

	public void Vip_Click()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_Vip_Click;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			// Same panel id as the success path of ClickGetVip.
			SystemOpenUtil.OpenPanel(1108);
		}
	}

	public void Attribute_Click()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_Attribute_Click;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			SystemOpenUtil.OpenPanel(1034);
		}
	}

	public void ShowModePanel()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_ShowModePanel;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			ClickSound();
			// Unlike the other panels, which use the two-argument Open, this one passes offsets of
			// 0, this view's transform and the BackgroundTip layer type.
			UIManager.GetInstance().Open("attackmodepanel", 0, 0, base.transform, null, false, UIManager.UILayerType.BackgroundTip);
		}
	}

	public void SmallAssistantClick()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_SmallAssistantClick;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}

	public void ClickSound()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_ClickSound;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			// Same call as PlaySound; the two methods differ only in which hotfix slot can replace
			// them.
			Global.OpenCloseSound();
		}
	}

	/// <summary>
	/// Opens the panel only when CheckUIDOpen reports the id, passed as a string, as open;
	/// otherwise the call does nothing.
	/// </summary>
	public void OnMarryNotice()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnMarryNotice;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else if (SystemOpenUtil.CheckUIDOpen("1228"))
		{
			SystemOpenUtil.OpenPanel(1228);
		}
	}

	public void OnZhuanShengNotice()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnZhuanShengNotice;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			SystemOpenUtil.OpenPanel(1137);
		}
	}

	public void OnKuaFuNotice()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnKuaFuNotice;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			SystemOpenUtil.OpenPanel(1230);
		}
	}

	public void OnGodSkillNoticec()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnGodSkillNoticec;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			UIManager.GetInstance().Open("godskillnoticepanel", null);
		}
	}

	public void OnSecretBossNoticec()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnSecretBossNoticec;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			UIManager.GetInstance().Open("secretbossnotice", null);
		}
	}

	/// <summary>
	/// The visibility of vipRp_spr's GameObject decides the outcome: when it is active, panel 1108
	/// opens; when it is inactive, an alert is shown instead.
	/// </summary>
	public void ClickGetVip()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_ClickGetVip;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else if (vipRp_spr.gameObject.activeSelf)
		{
			SystemOpenUtil.OpenPanel(1108);
		}
		else
		{
			Global.Alert("没有可领取奖励");
		}
	}

	public void UpdateHpMp()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_UpdateHpMp;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		InterMsg.InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
		// The division runs before the zero check. With float operands a zero maximum yields NaN
		// or infinity rather than an exception, and the check then replaces it with 0. Example:
		// mHp 750 and mMaxHp 1000 give a fill of 0.75 and the label "75.0%".
		float hpRate = (float)mMainCharacter.mHp / (float)mMainCharacter.mMaxHp;
		if (mMainCharacter.mMaxHp == 0L)
		{
			hpRate = 0f;
		}
		hp_spr.fillAmount = hpRate;
		UILabel uILabel = hp_lbl;
		object[] args = new object[2] { null, null };
		float hpPercent = hpRate * 100f;
		// "f1" keeps one decimal place, rounding, so a rate of 0.1234 becomes 12.34 and shows as
		// "12.3".
		args[0] = hpPercent.ToString("f1");
		args[1] = "%";
		uILabel.text = StringHelper.BuildString(args);
	}

	/// <summary>
	/// Values above 10000 are shown in units of ten thousand with one decimal, followed by the tip
	/// text S_H_10529, so 123456 gives "12.3" plus the tip. 10000 itself and anything below it,
	/// negatives included, print as plain integers.
	/// </summary>
	private string BuildHpMpString(long value)
	{
		__XLua_Gen_Delegate552 __XLua_Gen_Delegate = __Hotfix0_BuildHpMpString;
		if (__XLua_Gen_Delegate != null)
		{
			return __XLua_Gen_Delegate.Invoke(this, value);
		}
		if (value > 10000)
		{
			float inTenThousands = (float)value / 10000f;
			return inTenThousands.ToString("0.0") + Global.GetTip("S_H_10529");
		}
		return value.ToString();
	}

	public LeftTopControllerView()
	{
		// Runs the constructor hotfix, if one is set, after the field initializers; there is no
		// other constructor body.
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = _c__Hotfix0_ctor;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}
}

/*
 * Shows one system skill as a slot with an icon, an optional level label and an upgrade marker.
 * SetData stores the system ID, the skill record and the click callback. It greys the icon while
 * the level is 0 and, on level-up, plays an effect and sends a per-system message. It then
 * refreshes the icon and the marker. Between Awake and OnDestroy the slot listens for item changes
 * and system-data updates, and both re-run the upgrade check on the stored skill.
 */
using System;
using System.Collections.Generic;
using funcsystem;
using static InterMsg.InterSkill;
using static GarteRel.StaticData;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class WingSkillItemView : MonoBehaviour
{
	public UISprite itemIcon_sprite;
	public UILabel phase_label;
	public GameObject phase_go;
	public GameObject canUpgrade_go;
	public UISprite effectSpr;
	/// <summary>
	/// Name of the effect loaded under effectSpr on level-up; an empty name skips the effect but
	/// still sends the level-up message.
	/// </summary>
	public string effectName;
	/// <summary>
	/// Appended to "UpGradLevelEffectMsg", so each system gets its own level-up message name.
	/// </summary>
	public int MsgSystemID;
	private int systemID;
	private S_C_SystemSkill systemSkill;
	/// <summary>
	/// May be null, as in the tip panel's embedded slot; OnBgClick checks for that before calling
	/// it.
	/// </summary>
	private System.Action<S_C_SystemSkill> callback;
	private void AddUIListeners()
	{
	}
	private void AddListeners()
	{
		// Message 1000003 carries a string-to-int dictionary that Process_Item_Change reads.
		MsgDispatch.AddListener(1000003, new Action<object>(this.Process_Item_Change));
		MsgDispatch.AddListener("WingSystemLogic_SYSTEM_DATE", new Action<object>(this.UpdateSystemDate));
	}
	private void RemoveListeners()
	{
		// A new delegate built from the same instance and method compares equal to the one added
		// in AddListeners, so this removes that registration.
		MsgDispatch.RemoveListener(1000003, new Action<object>(this.Process_Item_Change));
		MsgDispatch.RemoveListener("WingSystemLogic_SYSTEM_DATE", new Action<object>(this.UpdateSystemDate));
	}
	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
		// Both markers stay hidden until SetData or a later message decides whether to show them.
		this.ResetInfo();
	}
	private void OnDestroy()
	{
		this.RemoveListeners();
	}
	private void ResetInfo()
	{
		GameObjectExpand.AFHide(this.canUpgrade_go);
		GameObjectExpand.AFHide(this.phase_go);
	}
	private void Process_Item_Change(object param)
	{
		Dictionary<string, int> dictionary = param as Dictionary<string, int>;
		// The payload must contain a "clientmsg" key; a value of 1 skips the refresh and any other
		// value re-checks the upgrade state.
		if (dictionary != null && dictionary["clientmsg"] != 1)
		{
			this.SetUpgradeStatus();
		}
	}
	public void SetData(int systemID, S_C_SystemSkill systemSkill, System.Action<S_C_SystemSkill> callback, bool isShowPhase = true, bool isUpLevel = false)
	{
		// Returns before any field changes, so the slot keeps showing the previous skill.
		if (systemSkill == null)
		{
			LoggerHelper.Debug("WingSkillItemData，SetData中systemSkill为空", null, false);
			return;
		}
		if (isUpLevel)
		{
			if (this.effectSpr != null && !string.IsNullOrEmpty(this.effectName))
			{
				// A child under effectSpr means the effect was loaded earlier, so it is toggled
				// with AFHideShow instead of loading a second copy.
				if (this.effectSpr.transform.childCount > 0)
				{
					GameObjectExpand.AFHideShow(this.effectSpr.transform.GetChild(0).gameObject);
				}
				else
				{
					UIEffectParam uIEffectParam = new UIEffectParam();
					uIEffectParam.effectName = this.effectName;
					uIEffectParam.uiCenterSprite = this.effectSpr;
					uIEffectParam.parentTf = this.effectSpr.transform;
					UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
				}
			}
			MsgDispatch.SendMsg("UpGradLevelEffectMsg" + this.MsgSystemID.ToString(), null, true);
		}
		this.systemID = systemID;
		this.systemSkill = systemSkill;
		this.callback = callback;
		// At level 0 phase_go is left untouched, so it keeps whatever visibility it had before.
		if (systemSkill.nLevel == 0)
		{
			Global.SetGrey(this.itemIcon_sprite, null, true, false, UILabel.Effect.None);
		}
		else
		{
			Global.SetGrey(this.itemIcon_sprite, null, false, false, UILabel.Effect.None);
			if (isShowPhase)
			{
				this.phase_label.text = StringHelper.BuildString(new object[]
				{
					"Lv.",
					systemSkill.nLevel
				});
				GameObjectExpand.AFShow(this.phase_go);
			}
			else
			{
				GameObjectExpand.AFHide(this.phase_go);
			}
		}
		this.SetItemIcon();
		this.SetUpgradeStatus();
	}
	private void SetUpgradeStatus()
	{
		bool flag = false;
		// Only type 2 skills can show the marker. Systems 300 and 410 both query
		// FaZhenSystemLogic. Any other ID, such as the 0 the tip panel passes, leaves the marker
		// hidden.
		if (this.systemSkill != null && this.systemSkill.nType == 2)
		{
			if (this.systemID == 100)
			{
				flag = ModelManager.Instance.Get<WingSystemLogic>().CheckCanUpgrade(this.systemSkill.nSkillTypeID, this.systemSkill.nLevel, ESkillType.Buff);
			}
			else if (this.systemID == 300)
			{
				flag = ModelManager.Instance.Get<FaZhenSystemLogic>().CheckCanUpgrade(this.systemSkill.nSkillTypeID, this.systemSkill.nLevel, ESkillType.Buff);
			}
			else if (this.systemID == 401)
			{
				flag = ModelManager.Instance.Get<TraceSystemLogic>().CheckCanUpgrade(this.systemSkill.nSkillTypeID, this.systemSkill.nLevel, ESkillType.Buff);
			}
			else if (this.systemID == 410)
			{
				flag = ModelManager.Instance.Get<FaZhenSystemLogic>().CheckCanUpgrade(this.systemSkill.nSkillTypeID, this.systemSkill.nLevel, ESkillType.Buff);
			}
		}
		if (flag)
		{
			GameObjectExpand.AFShow(this.canUpgrade_go);
		}
		else
		{
			GameObjectExpand.AFHide(this.canUpgrade_go);
		}
	}
	private void SetItemIcon()
	{
		// Level 0 reads the level-1 row so an unlearned skill still has an icon; nLevel 0 looks up
		// 1, nLevel 3 looks up 3.
		int num = (this.systemSkill.nLevel == 0) ? 1 : this.systemSkill.nLevel;
		string str = string.Empty;
		LoggerHelper.Debug("宝匣==龙珠==技能类型-->" + this.systemSkill.nType, null, false);
		// Type 1 reads the skill table and type 2 the buff-trigger table; any other type, or a
		// missing row, sets an empty sprite name.
		if (this.systemSkill.nType == 1)
		{
			skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(this.systemSkill.nSkillTypeID, num);
			if (defByIDAndLevel != null)
			{
				str = defByIDAndLevel._t_icon;
			}
		}
		else if (this.systemSkill.nType == 2)
		{
			bufftriggerDB bufftriggerDB = DisplayGround.GetBufftriggerDB(this.systemSkill.nSkillTypeID, num);
			if (bufftriggerDB != null)
			{
				str = bufftriggerDB._icon;
			}
		}
		this.itemIcon_sprite.spriteName = str;
	}
	private void UpdateSystemDate(object cmd)
	{
		this.SetUpgradeStatus();
	}
	public void OnBgClick()
	{
		Global.OpenCloseSound();
		if (this.callback != null)
		{
			this.callback(this.systemSkill);
		}
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

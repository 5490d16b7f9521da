/*
 * Fills a tip panel for a skill or a buff from a SkillTipParam passed to Init. Awake first clears
 * every label and hides the max-level marker and the condition block. Init then picks one of five
 * layouts from the skill type and from whether the level is zero, and fills the name, icon and
 * current and next level text from the skill or buff tables. A missing next level turns a learned
 * entry into the max-level layout. Init then fills the title and up to three condition lines. Mask
 * and close clicks close the panel by name, and Use runs the param's callback.
 */
using System;
using static InterMsg.InterSkill;
using UnityEngine;
using AllaNor;

// Token: 0x02001392 RID: 5010
public class PubSkillTipPanelData : CustomBehavior
{
	// Token: 0x06005FB6 RID: 24502
	public void MaskClick()
	{
		// The mask and the close button both close the panel under the same key.
		UIManager.GetInstance().Close("pubskilltippanel");
	}

	// Token: 0x06005FB7 RID: 24503
	public void CloseClick()
	{
		UIManager.GetInstance().Close("pubskilltippanel");
	}

	// Token: 0x06005FB8 RID: 24504
	public void UseClick()
	{
		// Use only runs the callback; it does not close the panel.
		if (this.tipParam.callBack != null)
		{
			this.tipParam.callBack();
		}
	}

	// Token: 0x06005FB9 RID: 24505
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	// Token: 0x06005FBA RID: 24506
	private void Awake()
	{
		// This clears the panel on creation, so fields that Init does not reach keep empty text
		// rather than prefab values.
		this.Reset();
	}

	// Token: 0x06005FBB RID: 24507
	private void OnDestroy()
	{
	}

	// Token: 0x06005FBC RID: 24508
	private void Reset()
	{
		// The condition block stays hidden until SetUIStatus shows it for a non-max layout.
		GameObjectExpand.AFHide(this.maxLevel_go);
		this.skillIcon_spr.spriteName = "null";
		this.skillName_lbl.text = "";
		this.skillLevel_lbl.text = "";
		this.skillDesc_lbl.text = "";
		this.nextSkillDesc_lbl.text = "";
		GameObjectExpand.AFHide(this.condition_tf.gameObject);
		this.condition1_lbl.text = "";
		this.condition2_lbl.text = "";
		this.condition3_lbl.text = "";
	}

	// Token: 0x06005FBD RID: 24509
	public override void Init(object param)
	{
		// Any param that is not a SkillTipParam becomes null here. Init then logs at debug level
		// and returns, so the panel keeps its cleared state.
		this.tipParam = (param as SkillTipParam);
		if (this.tipParam == null)
		{
			LoggerHelper.Debug("PubSkillTipPanelData.Init，初始化参数类型不对，param:" + param, null, false);
			return;
		}
		// This visibility holds only for the buff layouts; SetUIStatus, called next, hides the use
		// button again for the unactive skill, active skill and max-level layouts.
		if (this.tipParam.callBack == null)
		{
			GameObjectExpand.AFHide(this.use_btn.gameObject);
		}
		else
		{
			GameObjectExpand.AFShow(this.use_btn.gameObject);
		}
		// A null quality name leaves the quality sprite as it is.
		if (this.tipParam.qualityBgName != null)
		{
			this.quality_spr.spriteName = this.tipParam.qualityBgName;
		}
		int skillID = this.tipParam.skillID;
		int skillLevel = this.tipParam.skillLevel;
		ESkillType skillType = this.tipParam.skillType;
		// Only Active and Buff are handled; any other type sets no layout and no skill data, and
		// only the condition section below is filled.
		if (skillType != ESkillType.Active)
		{
			if (skillType == ESkillType.Buff)
			{
				if (skillLevel == 0)
				{
					this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.UnactiveBuff);
				}
				else
				{
					this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.ActiveBuff);
				}
				this.ShowBuffData(skillID, skillLevel);
			}
		}
		else
		{
			if (skillLevel == 0)
			{
				this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.UnactiveSkill);
			}
			else
			{
				this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.ActiveSkill);
			}
			this.ShowSkillData(skillID, skillLevel);
		}
		// Runs for both types and after the data methods.
		this.ShowConditionData();
	}

	// Token: 0x06005FBE RID: 24510
	private void ShowConditionData()
	{
		// Since this runs after ShowSkillData and ShowBuffData, titleText replaces the title those
		// methods wrote.
		this.title_lbl.text = this.tipParam.titleText;
		if (string.IsNullOrEmpty(this.tipParam.condition1Text))
		{
			GameObjectExpand.AFHide(this.condition1_lbl.gameObject);
		}
		else
		{
			GameObjectExpand.AFShow(this.condition1_lbl.gameObject);
			this.condition1_lbl.text = this.tipParam.condition1Text;
		}
		if (string.IsNullOrEmpty(this.tipParam.condition2Text))
		{
			GameObjectExpand.AFHide(this.condition2_lbl.gameObject);
		}
		else
		{
			GameObjectExpand.AFShow(this.condition2_lbl.gameObject);
			this.condition2_lbl.text = this.tipParam.condition2Text;
		}
		if (string.IsNullOrEmpty(this.tipParam.condition3Text))
		{
			GameObjectExpand.AFHide(this.condition3_lbl.gameObject);
		}
		else
		{
			GameObjectExpand.AFShow(this.condition3_lbl.gameObject);
			this.condition3_lbl.text = this.tipParam.condition3Text;
		}
		// Hidden condition labels leave gaps, so the grid is told to lay the visible ones out
		// again.
		this.conditionText_grid.repositionNow = true;
	}

	// Token: 0x06005FBF RID: 24511
	private void ShowSkillData(int skillID, int skillLevel)
	{
		// A level of 0 (not learned) looks up the level-1 definition, so the name, icon and
		// description still show.
		int num = (skillLevel != 0) ? skillLevel : 1;
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(skillID, num);
		if (defByIDAndLevel != null)
		{
			this.skillName_lbl.text = defByIDAndLevel._t_name;
			this.skillIcon_spr.spriteName = defByIDAndLevel._t_icon;
			if (skillLevel == 0)
			{
				// The unlearned label is a colour hex code followed by a tip string. The tip text
				// comes from the tip table, so it is not shown here.
				this.skillLevel_lbl.text = StringHelper.BuildString(new object[]
				{
					ColorFormatHelper.GetEnoughColorHex(false, false),
					Global.GetTip("W_S_T_D_11566", new object[0])
				});
				this.title_lbl.text = Global.GetTip("W_S_T_D_11567", new object[0]);
			}
			else
			{
				// For level 3 this gives the colour hex code followed by "LV3[-]", where [-] ends
				// the NGUI colour.
				this.skillLevel_lbl.text = StringHelper.BuildStringFormat("{0}LV{1}[-]", new object[]
				{
					ColorFormatHelper.GetEnoughColorHex(true, true),
					skillLevel
				});
				this.title_lbl.text = Global.GetTip("G_S_P_2", new object[0]);
			}
			// The description prefix prints skillLevel itself, so an unlearned entry reads Lv.0
			// over the level-1 text. The two green tags are rewritten to [078707].
			this.skillDesc_lbl.text = StringHelper.BuildStringFormat("[FF5501][Lv.{0}][-]{1}", new object[]
			{
				skillLevel,
				Global.ChangeWhiteToMyColor(SkillUtil.GetSkillDesc(skillID, defByIDAndLevel._t_dec), "").Replace("[66FF00]", "[078707]").Replace("[23F323]", "[078707]")
			});
		}
		// The next-level lookup uses skillLevel + 1, so level 0 reads level 1 again; that text
		// stays hidden because the unactive layout hides nextSkillDesc_lbl.
		skilldefDB defByIDAndLevel2 = SkillUtil.GetDefByIDAndLevel(skillID, skillLevel + 1);
		if (defByIDAndLevel2 != null)
		{
			this.nextSkillDesc_lbl.text = StringHelper.BuildStringFormat("[FF5501][Lv.{0}][-]{1}", new object[]
			{
				skillLevel + 1,
				Global.ChangeWhiteToMyColor(SkillUtil.GetSkillDesc(skillID, defByIDAndLevel2._t_dec), "").Replace("[66FF00]", "[078707]").Replace("[23F323]", "[078707]")
			});
		}
		else if (skillLevel > 0)
		{
			// With no next level and a learned skill, the max-level layout replaces the one Init
			// chose. At level 0 a missing entry changes nothing.
			this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.MaxLevel);
		}
	}

	// Token: 0x06005FC0 RID: 24512
	private void ShowBuffData(int skillID, int skillLevel)
	{
		int num = (skillLevel != 0) ? skillLevel : 1;
		// Works like ShowSkillData, but reads the buff table and adds the default colour in front
		// of the descriptions.
		bufftriggerDB bufftriggerDB = DisplayGround.GetBufftriggerDB(skillID, num);
		if (bufftriggerDB != null)
		{
			this.skillName_lbl.text = bufftriggerDB._name;
			this.skillIcon_spr.spriteName = bufftriggerDB._icon;
			if (skillLevel == 0)
			{
				this.skillLevel_lbl.text = StringHelper.BuildString(new object[]
				{
					ColorFormatHelper.GetEnoughColorHex(false, false),
					Global.GetTip("W_S_T_D_11566", new object[0])
				});
				this.title_lbl.text = Global.GetTip("W_S_T_D_11567", new object[0]);
			}
			else
			{
				this.skillLevel_lbl.text = StringHelper.BuildStringFormat("{0}LV{1}[-]", new object[]
				{
					ColorFormatHelper.GetEnoughColorHex(true, true),
					skillLevel
				});
				this.title_lbl.text = Global.GetTip("G_S_P_2", new object[0]);
			}
			// The default colour hex goes first, so any text before the level prefix uses it.
			this.skillDesc_lbl.text = StringHelper.BuildStringFormat("{0}[FF5501][Lv.{1}][-]{2}", new object[]
			{
				ColorFormatHelper.GetDefaultColorHex(),
				skillLevel,
				Global.ChangeWhiteToMyColor(Global.GetBuffDesc(skillID, bufftriggerDB._desc), "").Replace("[66FF00]", "[078707]").Replace("[23F323]", "[078707]")
			});
		}
		bufftriggerDB bufftriggerDB2 = DisplayGround.GetBufftriggerDB(skillID, skillLevel + 1);
		if (bufftriggerDB2 != null)
		{
			this.nextSkillDesc_lbl.text = StringHelper.BuildStringFormat("{0}[FF5501][Lv.{1}][-]{2}", new object[]
			{
				ColorFormatHelper.GetDefaultColorHex(),
				skillLevel + 1,
				Global.ChangeWhiteToMyColor(Global.GetBuffDesc(skillID, bufftriggerDB2._desc), "").Replace("[66FF00]", "[078707]").Replace("[23F323]", "[078707]")
			});
		}
		else if (skillLevel > 0)
		{
			this.SetUIStatus(PubSkillTipPanelData.ESkillStatus.MaxLevel);
		}
	}

	/// <summary>
	/// Each layout moves the whole panel vertically, places the condition block, shows or hides the
	/// next-level text, and sets the background height: 424 for unactive, 588 for active and 320
	/// for max level.
	/// </summary>
	private void SetUIStatus(PubSkillTipPanelData.ESkillStatus status)
	{
		if (status == PubSkillTipPanelData.ESkillStatus.UnactiveSkill)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			// The unactive layouts are shorter, so the panel is moved down by 55 to sit in a
			// similar place.
			base.transform.localPosition = new Vector3(0f, -55f, 0f);
			GameObjectExpand.AFHide(this.use_btn.gameObject);
			GameObjectExpand.AFHide(this.nextSkillDesc_lbl.gameObject);
			this.condition_tf.localPosition = new Vector3(0f, -20f, 0f);
			GameObjectExpand.AFShow(this.condition_tf.gameObject);
			this.bg_spr.height = 424;
		}
		else if (status == PubSkillTipPanelData.ESkillStatus.ActiveSkill)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			base.transform.localPosition = new Vector3(0f, 22f, 0f);
			GameObjectExpand.AFHide(this.use_btn.gameObject);
			GameObjectExpand.AFShow(this.nextSkillDesc_lbl.gameObject);
			this.condition_tf.localPosition = new Vector3(0f, -220f, 0f);
			GameObjectExpand.AFShow(this.condition_tf.gameObject);
			this.bg_spr.height = 588;
		}
		else if (status == PubSkillTipPanelData.ESkillStatus.UnactiveBuff)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			base.transform.localPosition = new Vector3(0f, -55f, 0f);
			// The buff layouts move the use button instead of hiding it, so its visibility stays
			// as Init set it from the callback.
			this.use_btn.transform.localPosition = new Vector3(0f, -115f, 0f);
			GameObjectExpand.AFHide(this.nextSkillDesc_lbl.gameObject);
			this.condition_tf.localPosition = new Vector3(0f, -66f, 0f);
			GameObjectExpand.AFShow(this.condition_tf.gameObject);
			this.bg_spr.height = 424;
		}
		else if (status == PubSkillTipPanelData.ESkillStatus.ActiveBuff)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			base.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.use_btn.transform.localPosition = new Vector3(0f, -269f, 0f);
			GameObjectExpand.AFShow(this.nextSkillDesc_lbl.gameObject);
			this.condition_tf.localPosition = new Vector3(0f, -220f, 0f);
			GameObjectExpand.AFShow(this.condition_tf.gameObject);
			this.bg_spr.height = 588;
		}
		else if (status == PubSkillTipPanelData.ESkillStatus.MaxLevel)
		{
			GameObjectExpand.AFShow(this.maxLevel_go);
			// The max-level layout hides the next-level text, the conditions and the use button,
			// so it only needs the 320 height.
			base.transform.localPosition = new Vector3(0f, -106f, 0f);
			GameObjectExpand.AFHide(this.use_btn.gameObject);
			GameObjectExpand.AFHide(this.nextSkillDesc_lbl.gameObject);
			GameObjectExpand.AFHide(this.condition_tf.gameObject);
			this.bg_spr.height = 320;
		}
	}

	// Token: 0x04005664 RID: 22116
	public UISprite skillIcon_spr;

	// Token: 0x04005665 RID: 22117
	public UILabel skillName_lbl;

	// Token: 0x04005667 RID: 22119
	public UILabel skillLevel_lbl;

	// Token: 0x04005669 RID: 22121
	public UILabel skillDesc_lbl;

	// Token: 0x0400566A RID: 22122
	public UILabel title_lbl;

	// Token: 0x0400566B RID: 22123
	public UnityEngine.Transform item_tf;

	// Token: 0x0400566C RID: 22124
	public UILabel nextSkillDesc_lbl;

	// Token: 0x0400566D RID: 22125
	public GameObject maxLevel_go;

	// Token: 0x0400566E RID: 22126
	public UIButton use_btn;

	// Token: 0x0400566F RID: 22127
	public UIButton close_btn;

	// Token: 0x04005670 RID: 22128
	public UIButton mask_btn;

	// Token: 0x04005671 RID: 22129
	public UnityEngine.Transform condition_tf;

	// Token: 0x04005672 RID: 22130
	public UIGrid conditionText_grid;

	// Token: 0x04005673 RID: 22131
	public UILabel condition1_lbl;

	// Token: 0x04005674 RID: 22132
	public UILabel condition2_lbl;

	// Token: 0x04005675 RID: 22133
	public UILabel condition3_lbl;

	// Token: 0x04005676 RID: 22134
	public UISprite bg_spr;

	// Token: 0x04005677 RID: 22135
	public UISprite quality_spr;

	// Token: 0x04005678 RID: 22136
	private SkillTipParam tipParam;

	// Token: 0x02001393 RID: 5011
	private enum ESkillStatus
	{
		// Token: 0x0400567A RID: 22138
		UnactiveSkill,
		// Token: 0x0400567B RID: 22139
		ActiveSkill,
		// Token: 0x0400567C RID: 22140
		UnactiveBuff,
		// Token: 0x0400567D RID: 22141
		ActiveBuff,
		// Token: 0x0400567E RID: 22142
		MaxLevel
	}
}

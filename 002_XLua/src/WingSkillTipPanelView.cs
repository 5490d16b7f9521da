/*
 * Fills a tooltip for one system skill: its name, level, current and next descriptions, unlock or
 * upgrade conditions, and an upgrade button. SetData stores the system ID and skill and applies
 * one of five layouts through SetUIStatus, based on the skill type (1 skill, 2 buff) and the
 * level. It then calls ShowActiveSkillInfo or ShowBuffInfo to fill the text, and either may switch
 * to the MaxLevel layout when no next level exists. An embedded WingSkillItemView, created in
 * Awake, shows the icon. SetData subscribes to a skill-list update that re-runs SetData, and
 * OnCloseClick unsubscribes and clears the skill.
 */
using System;
using System.Collections.Generic;
using funcsystem;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class WingSkillTipPanelView : MonoBehaviour
{
	/// <summary>
	/// Layout presets for SetUIStatus; MaxLevel is applied after one of the other four when the
	/// tables have no next level.
	/// </summary>
	private enum ESkillStatus
	{
		UnactiveSkill,
		ActiveSkill,
		UnactiveBuff,
		ActiveBuff,
		MaxLevel
	}
	public UISprite bg_sprite;
	public UILabel skillName_label;
	public UILabel skillLevel_label;
	public GameObject skillItem_prefab;
	public Transform skillItem_transform;
	public UILabel currentSkillDesc_label;
	public UILabel nextSkillDesc_label;
	public UILabel condition1_label;
	public UILabel condition2_label;
	public UILabel condition3_label;
	public GameObject maxLevel_go;
	public Transform levelUpButton_transform;
	public UILabel levelUpButton_label;
	public Transform condition_transform;
	public GameObject shadowLine_go;
	public UILabel conditionTitle_label;
	public GameObject Next_go;
	private S_C_SystemSkill systemSkill;
	private WingSkillItemView skillItemData;
	private int systemID;
	/// <summary>
	/// Holds the last item key and count; it is cleared at the start of each buff display, so a skill with no
	/// consume entry shows no item.
	/// </summary>
	private DBVector2 itemInfo;
	/// <summary>
	/// Null after OnCloseClick until the next SetData.
	/// </summary>
	public S_C_SystemSkill SystemSkill
	{
		get
		{
			return this.systemSkill;
		}
	}
	private void AddUIListeners()
	{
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
		this.Reset();
		// The icon slot is created once here; SetData only refreshes it.
		this.skillItemData = Global.AddWidget<WingSkillItemView>(this.skillItem_transform, this.skillItem_prefab);
	}
	private void Reset()
	{
		GameObjectExpand.AFHide(this.maxLevel_go);
		this.condition1_label.text = string.Empty;
		this.condition2_label.text = string.Empty;
		this.condition3_label.text = string.Empty;
	}
	private void OnDestroy()
	{
		this.RemoveListeners();
	}
	private void UpdateSkillList(object cmd)
	{
		S_C_SystemSkillInfo s_C_SystemSkillInfo = cmd as S_C_SystemSkillInfo;
		// A missing or empty list leaves the panel unchanged; otherwise only the first entry is
		// shown, using the stored systemID.
		if (s_C_SystemSkillInfo == null || s_C_SystemSkillInfo.Size < 1)
		{
			return;
		}
		S_C_SystemSkill systemSkill = s_C_SystemSkillInfo.skillList[0];
		this.SetData(this.systemID, systemSkill);
	}
	public void SetData(int systemID, S_C_SystemSkill systemSkill)
	{
		this.systemID = systemID;
		this.systemSkill = systemSkill;
		// An unlearned skill (level 0) is described with its level-1 data.
		int shownLevel = (systemSkill.nLevel == 0) ? 1 : systemSkill.nLevel;
		if (systemSkill.nType == 1)
		{
			if (systemSkill.nLevel == 0)
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.UnactiveSkill);
			}
			else
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.ActiveSkill);
			}
			this.ShowActiveSkillInfo(shownLevel);
		}
		else if (systemSkill.nType == 2)
		{
			// Shown before SetUIStatus so that the buff layouts can move it and set its caption.
			GameObjectExpand.AFShow(this.levelUpButton_transform.gameObject);
			if (systemSkill.nLevel == 0)
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.UnactiveBuff);
			}
			else
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.ActiveBuff);
			}
			this.ShowBuffInfo(shownLevel);
		}
		// Passing system ID 0 and a null callback means the slot shows no upgrade marker, no level
		// label and does nothing on click.
		this.skillItemData.SetData(0, systemSkill, null, false, false);
		// The subscription stays until OnCloseClick removes it.
		MsgDispatch.AddListener("WingSystemLogic_UPDATE_SKILL_LIST", new Action<object>(this.UpdateSkillList));
	}
	private void ShowActiveSkillInfo(int level)
	{
		// If the current-level row is missing, only the next-level description below is updated
		// and the other labels keep their old text.
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(this.systemSkill.nSkillTypeID, level);
		if (defByIDAndLevel != null)
		{
			skilldefDB defByIDAndLevel2 = SkillUtil.GetDefByIDAndLevel(this.systemSkill.nSkillTypeID, level + 1);
			// A learned skill with no row for level+1 is at its cap; for example, nLevel 5 with no
			// level-6 row switches to MaxLevel after ActiveSkill was applied.
			if (this.systemSkill.nLevel != 0 && defByIDAndLevel2 == null)
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.MaxLevel);
			}
			this.skillName_label.text = defByIDAndLevel._t_name;
			if (this.systemSkill.nLevel == 0)
			{
				this.skillLevel_label.text = StringHelper.BuildString(new object[]
				{
					"[B73527]",
					Global.GetTip("G_S_M_L_I_D_1", new object[0])
				});
				this.conditionTitle_label.text = Global.GetTip("P&T_B_P&8", new object[0]);
			}
			else
			{
				this.skillLevel_label.text = StringHelper.BuildString(new object[]
				{
					"[43ba27]",
					"Lv.",
					level
				});
				this.conditionTitle_label.text = Global.GetTip("G_S_P_2", new object[0]);
			}
			this.currentSkillDesc_label.text = StringHelper.BuildString(new object[]
			{
				"[DECEB4]",
				StringHelper.BuildStringFormat("{0}", new object[]
				{
					SkillUtil.GetSkillDesc(this.systemSkill.nSkillTypeID, defByIDAndLevel._t_dec)
				})
			});
			int needGrade = 0;
			if (this.systemSkill.nLevel == 0)
			{
				// Scans every row; when several rows match the skill, the last match with a
				// non-empty activation condition sets the grade, and no match leaves it at 0.
				using (Dictionary<int, playerSystemSkillDB>.Enumerator enumerator = JsonDB.playerSystemSkillDBDict.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<int, playerSystemSkillDB> current = enumerator.Current;
						if (current.Value._skill_id == this.systemSkill.nSkillTypeID && current.Value._active_condition.Length >= 1)
						{
							needGrade = current.Value._active_condition[0]._value;
						}
					}
				}
			}
			else
			{
				// The first ';'-separated field of the upgrade limit is the required grade, so
				// "12;..." gives 12, and that field must parse as an integer.
				string[] limits = defByIDAndLevel._t_upgrade_limit.Split(new char[] { ';' });
				if (limits.Length != 0)
				{
					needGrade = int.Parse(limits[0]);
				}
			}
			int grade = 0;
			// With no system definition the player's grade counts as 0.
			PlayerSystemDef playerSystemDef = this.GetPlayerSystemDef();
			if (playerSystemDef != null)
			{
				grade = playerSystemDef.grade;
			}
			string stateText;
			if (grade >= needGrade)
			{
				stateText = Global.GetTip("W_S_T_D_11569", new object[0]);
			}
			else
			{
				stateText = Global.GetTip("W_S_T_D_11570", new object[0]);
			}
			// The same grade comparison picks both the colour and the state text, so the two
			// always agree.
			string enoughColorHex = ColorFormatHelper.GetEnoughColorHex(grade >= needGrade, true);
			// The format key depends on the system (see GetUIText) and receives the required grade
			// and the state text.
			string conditionText = Global.GetTip(this.GetUIText(), new object[]
			{
				needGrade,
				stateText
			});
			this.condition1_label.text = StringHelper.BuildString(new object[]
			{
				enoughColorHex,
				conditionText,
				"[-]"
			});
			this.condition2_label.text = string.Empty;
			this.condition3_label.text = string.Empty;
		}
		// Runs even when the current row is missing. If there is no next row the label keeps its
		// old text, which the MaxLevel layout hides.
		skilldefDB defByIDAndLevel3 = SkillUtil.GetDefByIDAndLevel(this.systemSkill.nSkillTypeID, level + 1);
		if (defByIDAndLevel3 != null)
		{
			this.nextSkillDesc_label.text = StringHelper.BuildString(new object[]
			{
				"[d57222]",
				StringHelper.BuildStringFormat("{0}", new object[]
				{
					SkillUtil.GetSkillDesc(this.systemSkill.nSkillTypeID, defByIDAndLevel3._t_dec)
				})
			});
		}
	}
	private void ShowBuffInfo(int level)
	{
		bufftriggerDB bufftriggerDB = DisplayGround.GetBufftriggerDB(this.systemSkill.nSkillTypeID, level);
		this.itemInfo = new DBVector2();
		if (bufftriggerDB != null)
		{
			// A _next_level of 0 marks the last buff level for a learned buff.
			if (this.systemSkill.nLevel != 0 && bufftriggerDB._next_level == 0)
			{
				this.SetUIStatus(WingSkillTipPanelView.ESkillStatus.MaxLevel);
			}
			this.skillName_label.text = bufftriggerDB._name;
			if (this.systemSkill.nLevel == 0)
			{
				this.skillLevel_label.text = StringHelper.BuildString(new object[]
				{
					"[B73527]",
					Global.GetTip("G_S_M_L_I_D_1", new object[0])
				});
				this.conditionTitle_label.text = Global.GetTip("P&T_B_P&8", new object[0]);
			}
			else
			{
				this.skillLevel_label.text = StringHelper.BuildString(new object[]
				{
					"[43ba27]",
					"Lv.",
					level
				});
				this.conditionTitle_label.text = Global.GetTip("G_S_P_2", new object[0]);
			}
			this.currentSkillDesc_label.text = StringHelper.BuildString(new object[]
			{
				"[d57222]",
				StringHelper.BuildStringFormat("{0}", new object[]
				{
					Global.GetBuffDesc(this.systemSkill.nSkillTypeID, bufftriggerDB._desc)
				})
			});
			int needGrade = 0;
			if (this.systemSkill.nLevel == 0)
			{
				// For an unlearned buff, the last matching row provides both the grade requirement
				// and the activation cost item.
				using (Dictionary<int, playerSystemSkillDB>.Enumerator enumerator = JsonDB.playerSystemSkillDBDict.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<int, playerSystemSkillDB> current = enumerator.Current;
						if (current.Value._skill_id == this.systemSkill.nSkillTypeID)
						{
							if (current.Value._active_condition.Length >= 1)
							{
								needGrade = current.Value._active_condition[0]._value;
							}
							if (current.Value._active_consume.Length >= 1)
							{
								this.itemInfo = current.Value._active_consume[0];
							}
						}
					}
				}
			}
			else
			{
				// For a learned buff, the y of the first parsed pair in _limit_cond is the grade
				// requirement, truncated to int, and the first _consume entry is the upgrade cost.
				List<Vector2> list = Global.SplitItemConfig(bufftriggerDB._limit_cond);
				if (list.Count >= 1)
				{
					needGrade = (int)list[0].y;
				}
				if (bufftriggerDB._consume.Length >= 1)
				{
					this.itemInfo = bufftriggerDB._consume[0];
				}
			}
			string colorHex = string.Empty;
			string conditionText = string.Empty;
			// A required grade of 0 means no grade condition, so conditionText stays empty and no
			// grade line is shown.
			if (needGrade != 0)
			{
				int grade = 0;
				PlayerSystemDef playerSystemDef = this.GetPlayerSystemDef();
				if (playerSystemDef != null)
				{
					grade = playerSystemDef.grade;
				}
				string stateText;
				if (grade >= needGrade)
				{
					stateText = Global.GetTip("W_S_T_D_11569", new object[0]);
				}
				else
				{
					stateText = Global.GetTip("W_S_T_D_11570", new object[0]);
				}
				colorHex = ColorFormatHelper.GetEnoughColorHex(grade >= needGrade, true);
				conditionText = Global.GetTip(this.GetUIText(), new object[]
				{
					needGrade,
					stateText
				});
			}
			string itemColorHex = string.Empty;
			int itemNumInBag = 0;
			int needItemNum = 0;
			InterItemDef interItemDef = null;
			// An item key that is not in the item table leaves interItemDef null, so no item line
			// is drawn.
			if (InterClient.mItemDesp2.TryGetValue(this.itemInfo._key, out interItemDef))
			{
				needItemNum = this.itemInfo._value;
				itemNumInBag = InterItemDef.GetItemNumInBag(this.itemInfo._key);
				// For example, 3 in the bag against 5 needed uses the not-enough colour and reads
				// "(3/5)".
				if (itemNumInBag >= needItemNum)
				{
					itemColorHex = ColorFormatHelper.GetEnoughColorHex(true, true);
				}
				else
				{
					itemColorHex = ColorFormatHelper.GetEnoughColorHex(false, false);
				}
			}
			if (conditionText != string.Empty && interItemDef != null)
			{
				this.condition1_label.text = StringHelper.BuildString(new object[]
				{
					colorHex,
					"1.",
					conditionText,
					"[-]"
				});
				this.condition2_label.text = StringHelper.BuildString(new object[]
				{
					itemColorHex,
					"2.",
					interItemDef._DB._name,
					"（",
					itemNumInBag,
					"/",
					needItemNum,
					"）[-]"
				});
				this.condition3_label.text = string.Empty;
			}
			else
			{
				if (conditionText != string.Empty)
				{
					this.condition1_label.text = StringHelper.BuildString(new object[]
					{
						colorHex,
						conditionText,
						"[-]"
					});
				}
				else if (interItemDef != null)
				{
					this.condition1_label.text = StringHelper.BuildString(new object[]
					{
						itemColorHex,
						interItemDef._DB._name,
						"(",
						itemNumInBag,
						"/",
						needItemNum,
						")[-]"
					});
				}
				this.condition2_label.text = string.Empty;
				this.condition3_label.text = string.Empty;
			}
		}
		bufftriggerDB bufftriggerDB2 = DisplayGround.GetBufftriggerDB(this.systemSkill.nSkillTypeID, level + 1);
		if (bufftriggerDB2 != null)
		{
			this.nextSkillDesc_label.text = StringHelper.BuildString(new object[]
			{
				"[d57222]",
				StringHelper.BuildStringFormat("{0}", new object[]
				{
					Global.GetBuffDesc(this.systemSkill.nSkillTypeID, bufftriggerDB2._desc)
				})
			});
		}
	}
	/// <summary>
	/// Each preset sets visibility, the condition block and shadow line position, and the
	/// background height; ActiveBuff is 545 tall against 501 for ActiveSkill to make room for the
	/// button at y -270.
	/// </summary>
	private void SetUIStatus(WingSkillTipPanelView.ESkillStatus status)
	{
		if (status == WingSkillTipPanelView.ESkillStatus.UnactiveSkill)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			GameObjectExpand.AFHide(this.levelUpButton_transform.gameObject);
			GameObjectExpand.AFHide(this.nextSkillDesc_label.gameObject);
			this.condition_transform.localPosition = new Vector3(0f, -20f, 0f);
			GameObjectExpand.AFShow(this.condition_transform.gameObject);
			GameObjectExpand.AFShow(this.shadowLine_go);
			TransformExpand.AFSetY(this.shadowLine_go.transform, -20f);
			GameObjectExpand.AFHide(this.Next_go);
			this.bg_sprite.height = 395;
			return;
		}
		if (status == WingSkillTipPanelView.ESkillStatus.ActiveSkill)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			GameObjectExpand.AFHide(this.levelUpButton_transform.gameObject);
			GameObjectExpand.AFShow(this.nextSkillDesc_label.gameObject);
			this.condition_transform.localPosition = new Vector3(0f, -183f, 0f);
			GameObjectExpand.AFShow(this.condition_transform.gameObject);
			GameObjectExpand.AFShow(this.shadowLine_go);
			TransformExpand.AFSetY(this.shadowLine_go.transform, -180f);
			this.bg_sprite.height = 501;
			GameObjectExpand.AFShow(this.Next_go);
			return;
		}
		if (status == WingSkillTipPanelView.ESkillStatus.UnactiveBuff)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			// Unactive buffs place the button higher, at y -125, because the next-level
			// description is hidden.
			this.levelUpButton_transform.localPosition = new Vector3(73f, -125f, 0f);
			this.levelUpButton_label.text = Global.GetTip("W_S_T_D_11571", new object[0]);
			GameObjectExpand.AFShow(this.levelUpButton_transform.gameObject);
			GameObjectExpand.AFHide(this.nextSkillDesc_label.gameObject);
			this.condition_transform.localPosition = new Vector3(0f, -20f, 0f);
			GameObjectExpand.AFShow(this.condition_transform.gameObject);
			GameObjectExpand.AFShow(this.shadowLine_go);
			TransformExpand.AFSetY(this.shadowLine_go.transform, -20f);
			this.bg_sprite.height = 395;
			GameObjectExpand.AFHide(this.Next_go);
			return;
		}
		if (status == WingSkillTipPanelView.ESkillStatus.ActiveBuff)
		{
			GameObjectExpand.AFHide(this.maxLevel_go);
			this.levelUpButton_transform.localPosition = new Vector3(73f, -270f, 0f);
			this.levelUpButton_label.text = Global.GetTip("I_R_upgrade", new object[0]);
			GameObjectExpand.AFShow(this.levelUpButton_transform.gameObject);
			GameObjectExpand.AFShow(this.nextSkillDesc_label.gameObject);
			this.condition_transform.localPosition = new Vector3(0f, -183f, 0f);
			GameObjectExpand.AFShow(this.condition_transform.gameObject);
			GameObjectExpand.AFShow(this.shadowLine_go);
			TransformExpand.AFSetY(this.shadowLine_go.transform, -180f);
			this.bg_sprite.height = 545;
			GameObjectExpand.AFShow(this.Next_go);
			return;
		}
		// Hides the conditions, next description, button and shadow line, leaving the max-level
		// marker; positions are left as the earlier preset set them.
		if (status == WingSkillTipPanelView.ESkillStatus.MaxLevel)
		{
			GameObjectExpand.AFShow(this.maxLevel_go);
			GameObjectExpand.AFHide(this.levelUpButton_transform.gameObject);
			GameObjectExpand.AFHide(this.nextSkillDesc_label.gameObject);
			GameObjectExpand.AFHide(this.condition_transform.gameObject);
			GameObjectExpand.AFHide(this.shadowLine_go);
			this.bg_sprite.height = 345;
			GameObjectExpand.AFHide(this.Next_go);
			return;
		}
	}
	/// <summary>
	/// Systems 300 and 410 share the FaZhen definition; an unknown ID returns null, which callers
	/// treat as grade 0.
	/// </summary>
	private PlayerSystemDef GetPlayerSystemDef()
	{
		int num = this.systemID;
		if (num == 100)
		{
			return ModelManager.Instance.Get<WingSystemLogic>().wingPlayerSystemDef;
		}
		if (num == 300)
		{
			return ModelManager.Instance.Get<FaZhenSystemLogic>().fazhenPlayerSystemDef;
		}
		if (num == 401)
		{
			return ModelManager.Instance.Get<TraceSystemLogic>().tracePlayerSystemDef;
		}
		if (num != 410)
		{
			return null;
		}
		return ModelManager.Instance.Get<FaZhenSystemLogic>().fazhenPlayerSystemDef;
	}
	/// <summary>
	/// Selects the Lua handler for the upgrade request; an unknown system ID gives an empty name.
	/// </summary>
	private string GetLuaName()
	{
		int num = this.systemID;
		if (num == 100)
		{
			return "wing";
		}
		if (num == 300)
		{
			return "matrix";
		}
		if (num == 401)
		{
			return "step";
		}
		if (num != 410)
		{
			return string.Empty;
		}
		return "HunHuan";
	}
	/// <summary>
	/// Selects the condition format key per system; an unknown ID gives an empty key.
	/// </summary>
	private string GetUIText()
	{
		int num = this.systemID;
		if (num == 100)
		{
			return "ID_WING_SKILL_INFO";
		}
		if (num == 300)
		{
			return "ID_FAZHEN_SKILL_INFO";
		}
		if (num == 401)
		{
			return "ID_TRACE_SKILL_INFO";
		}
		if (num != 410)
		{
			return string.Empty;
		}
		return "ID_HunHuan_SKILL_INFO";
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	public void OnItemClick()
	{
		// Uses the item chosen by the most recent ShowBuffInfo call.
		Global.ShowItemTips(this.itemInfo._key);
	}
	public void OnCloseClick()
	{
		MsgDispatch.RemoveListener("WingSystemLogic_UPDATE_SKILL_LIST", new Action<object>(this.UpdateSkillList));
		this.systemSkill = null;
		// The shadow line is hidden separately, so the next SetUIStatus must show it again.
		GameObjectExpand.AFHide(base.gameObject);
		GameObjectExpand.AFHide(this.shadowLine_go);
	}
	public void OnLevelUpClick()
	{
		// Only the skill type ID is sent, as message 108. The panel does not change here and
		// re-renders when the skill-list update message arrives.
		C_S_UpgradeSkill c_S_UpgradeSkill = new C_S_UpgradeSkill();
		c_S_UpgradeSkill.nSkillTypeID = this.systemSkill.nSkillTypeID;
		Global.SendLuaMsg<C_S_UpgradeSkill>(this.GetLuaName(), 108, c_S_UpgradeSkill);
	}
}

/*
 * Holds one skill-bar slot's state: its skill id, equipped flag, slot type, and index lanId.
 * SetJiNengLan stores the skill and reports it to the server logic at the one-based position lanId
 * + 1, but it does not redraw anything. SetIcon redraws the slot, mirrors it into
 * RotaryContrillerView, and chooses the slot type: Lock when not equipped, Aldyeqip when the skill
 * id is above 0, otherwise Canequip.
 */
using UnityEngine;

public class JiNengLan : MonoBehaviour {
	
	public UISprite skillIcon;
	public GameObject objLock1;
	public GameObject canZhuangbei;

	public bool isZhuangbei;
	public int skillid;
	public UILabel label_canZhuangbei;

	public SkillLanType lanType;

	public int lanId;

	void Start () {
	}

	public void SetJiNengLan(int Skillid, bool isZ = true)
	{
		skillid = Skillid;
		isZhuangbei = isZ;

		Skillupgrade.SkillCell skillCell = new Skillupgrade.SkillCell();
		skillCell.skillTypeId = Skillid;
		// Positions in the message are one-based, so slot 0 is sent as pos 1.
		skillCell.pos = lanId + 1;
		Skillupgrade.c_s_change_skill_quickPos quickPos = new Skillupgrade.c_s_change_skill_quickPos();
		quickPos.list.Add(skillCell);
		Global.SendLuaMsg("SkillUpgrade", 104, quickPos);
	}

	public void SetIcon(int skillTypeID, bool iszhu = true)
	{
		skillid = skillTypeID;
		if (skillIcon != null) {
			skillIcon.spriteName = GetSkillIcon(skillTypeID);
			isZhuangbei = iszhu;
			FindObjectOfType<RotaryContrillerView>().ChangeSkill(skillid, lanId, iszhu);
		}

		if (isZhuangbei) {
			// The shared static skillLists entry for this slot gets the skill id, or 0 when the
			// slot is not equipped.
			RotaryContrillerView.skillLists[lanId] = skillid;
		} else {
			RotaryContrillerView.skillLists[lanId] = 0;
		}

		if (!iszhu) {
			GameObjectExpand.AFHide(skillIcon.gameObject);
			GameObjectExpand.AFShow(objLock1);
			GameObjectExpand.AFHide(canZhuangbei);
			GameObjectExpand.AFHide(skillIcon.gameObject);
			lanType = SkillLanType.Lock;
			return;
		}

		if (skillid > 0) {
			GameObjectExpand.AFHide(objLock1);
			GameObjectExpand.AFHide(canZhuangbei);
			GameObjectExpand.AFShow(skillIcon.gameObject);
			lanType = SkillLanType.Aldyeqip;
			return;
		}

		GameObjectExpand.AFHide(objLock1);
		GameObjectExpand.AFShow(canZhuangbei);
		label_canZhuangbei.text = Global.GetTip("Skill_KeZhuangBei", lanId + 1);
		GameObjectExpand.AFHide(skillIcon.gameObject);
		lanType = SkillLanType.Canequip;
	}

	/// <summary>
	/// Searches every skill definition in turn and returns the first matching icon name, or an
	/// empty string when no definition matches.
	/// </summary>
	private string GetSkillIcon(int skillID)
	{
		foreach (skilldefDB def in SkillUtil.skillDefDicString.Values) {
			if (def._skill_id == skillID) {
				return def._t_icon;
			}
		}
		return string.Empty;
	}
}

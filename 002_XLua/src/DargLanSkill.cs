/*
 * Handles dragging a skill icon out of one skill-bar slot (the JiNengLan in lan) onto another slot
 * or onto empty space. OnDragDropStart lifts the sprite above other widgets and allows the drag
 * only when the slot holds an equipped skill. OnDragDropRelease either swaps skills with the
 * target slot or clears the source slot. Each change is reported through
 * Global.SendLuaMsg("SkillUpgrade", 104, ...). OnDragDropEnd undoes the depth change.
 */
using UnityEngine;

public class DargLanSkill : UIDragDropItem {
	public JiNengLan lan;
	private int id;

	protected override void OnDragDropStart() {
        base.OnDragDropStart();
		// Depth goes up by 1000 here and comes back down by 1000 in OnDragDropEnd, so the two
		// steps must stay paired.
		this.GetComponent<UISprite>().depth = this.GetComponent<UISprite>().depth + 1000;
		

		if (this.lan.lanType == SkillLanType.Aldyeqip) {
			this.interactable = true;
		} else {
			this.interactable = false;
		}
	}

	protected override void OnDragDropRelease(GameObject surface) {
        base.OnDragDropRelease(surface);

		// If the drop lands on a child of a slot, such as its icon, the slot is found through the
		// parent chain.
		JiNengLan toBeReplaced = surface != null ? surface.GetComponent<JiNengLan>() : null;
		if(toBeReplaced == null && surface != null)
		{
			toBeReplaced = surface.GetComponentInParent<JiNengLan>();
		}

		// When the drop is outside any slot, the skill is sent with pos 0 and the slot is then
		// cleared. SetJiNengLan(0) sends a second message for this slot's own position.
		if (toBeReplaced == null)
		{
			this.transform.localPosition = Vector3.zero;
			lan.skillIcon.spriteName = "";

            Skillupgrade.SkillCell skillcell1 = new Skillupgrade.SkillCell();
            skillcell1.pos = 0;
            skillcell1.skillTypeId = lan.skillid;
            Skillupgrade.c_s_change_skill_quickPos change_Skill_QuickPos = new Skillupgrade.c_s_change_skill_quickPos();
            change_Skill_QuickPos.list.Add(skillcell1); ;
            Global.SendLuaMsg("SkillUpgrade",104, change_Skill_QuickPos);

            this.transform.localPosition = Vector3.zero;
			lan.SetJiNengLan(0,true);
			return;
		}

		// Nothing swaps unless the source slot is marked as equipped; a Lock target only snaps the
		// icon back.
		if (lan.isZhuangbei) {
			switch (toBeReplaced.lanType) {
			case SkillLanType.Lock:
				this.transform.localPosition = Vector3.zero;
				break;
			case SkillLanType.Canequip:
				id = toBeReplaced.skillid;
					
				toBeReplaced.SetJiNengLan(lan.skillid,true);
				lan.SetJiNengLan (id,true);
					
				break;
			case SkillLanType.Aldyeqip:

				// For example, slot lanId 0 holds skill 5 and target lanId 2 holds 9. After the
				// swap the message lists {9, pos 1} and {5, pos 3}, on top of the messages sent by
				// each SetJiNengLan call.
				id = toBeReplaced.skillid;

				toBeReplaced.SetJiNengLan(lan.skillid,true);
				lan.SetJiNengLan (id,true);

				Skillupgrade.SkillCell selfCell = new Skillupgrade.SkillCell();
				Skillupgrade.SkillCell targetCell = new Skillupgrade.SkillCell();
				selfCell.skillTypeId = lan.skillid;
				selfCell.pos = lan.lanId + 1;
				targetCell.skillTypeId = toBeReplaced.skillid;
				targetCell.pos = toBeReplaced.lanId + 1;
				Skillupgrade.c_s_change_skill_quickPos swapQuickPos = new Skillupgrade.c_s_change_skill_quickPos();
				swapQuickPos.list.Add(selfCell);
				swapQuickPos.list.Add(targetCell);
				Global.SendLuaMsg("SkillUpgrade",104, swapQuickPos);
                    break;
			}

			this.transform.localPosition = Vector3.zero;
		}
    }


	protected override void OnDragDropEnd(){
        base.OnDragDropEnd ();
		this.GetComponent<UISprite>().depth = this.GetComponent<UISprite>().depth - 1000;
	}
}

/*
 * Lets a skill from the skill list panel be dragged onto a skill-bar slot. Start caches the slot
 * list from SkillPanel3DData, the item's data from a parent, and the sprite's starting depth.
 * OnDragDropStart blocks the drag for locked items, items with skill id 0, and skills whose
 * trigger type is 2. OnDragDropRelease puts the skill in the target slot, first removing it from
 * any slot that already holds it, so a skill sits in at most one slot. OnDragEnd restores the
 * depth and destroys the object if the item is locked or empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class DargSkillItem : UIDragDropItem {

	public SkillPanelItem3DData itemData;
	public List<JiNengLan> jiNengs;
	public int de;

	protected override void Start() {
        base.Start();
		jiNengs = FindObjectOfType<SkillPanel3DData> ().jinenglans;
		itemData = base.gameObject.GetComponentInParent<SkillPanelItem3DData> ();
		// The original depth is kept here because OnDragDropStart sets depth to a fixed 1000
		// rather than offsetting it.
		de = this.GetComponent<UISprite> ().depth; 
	}

    protected override void OnDragDropStart() {
        // The flags are set before the base call so the base runs with the updated interactable
        // and cloneOnDrag values.
        if (!itemData.IsLock()) {
            if (itemData.GetSkillID () == 0) {
                this.interactable = false;
                this.cloneOnDrag = false;
            } else {
				// Trigger type 2 skills cannot go on the bar; the player is shown the
				// Skill_NoSetJineng tip instead.
				if (itemData.GetSkillTrigger_Type(itemData.GetSkillID()) == 2) {
					this.interactable = false;
					this.cloneOnDrag = false;
					Global.Alert (Global.GetTip ("Skill_NoSetJineng"));
				} else {
					this.interactable = true;
					this.GetComponent<UISprite> ().depth = 1000;
				}
            }
        } else {
            this.interactable = false;
            this.cloneOnDrag = false;
        }

        base.OnDragDropStart();
    }


	protected override void OnDragDropRelease(GameObject surface) {
        if (itemData == null)
		{
			return;
		}
		
		if (this.itemData.IsLock()) {
			Destroy (this.gameObject);
			return;
		}

		if (itemData.GetSkillID () == 0) {
			Destroy (this.gameObject);
			return;
		}

		// A drop on nothing returns before the base release is called.
		if (surface == null) {
			return;
		}

        base.OnDragDropRelease(surface);

		JiNengLan toBeReplaced = surface.GetComponent<JiNengLan>();

		if(toBeReplaced == null)
		{
			toBeReplaced = surface.GetComponentInParent<JiNengLan>();
		}

		if (toBeReplaced == null)
		{
			this.transform.localPosition = Vector3.zero;
			return;
		}

		switch (toBeReplaced.lanType) {

		case SkillLanType.Lock:
			this.transform.localPosition = Vector3.zero;
			break;
		case SkillLanType.Canequip:

			// GetIsHaveSkill gives the index in jiNengs of the slot already holding this skill, or
			// -1. For example, if skill 7 is in slot 1 and is dropped on slot 3, slot 1 is set to
			// 0 and slot 3 to 7.
			if (FindObjectOfType<SkillPanel3DData>().GetIsHaveSkill(itemData.GetSkillID()) != -1)
			{
				jiNengs[FindObjectOfType<SkillPanel3DData>().GetIsHaveSkill(itemData.GetSkillID())].SetJiNengLan(0,true);
				toBeReplaced.SetJiNengLan (itemData.GetSkillID(),true);
			}
			else
			{
				toBeReplaced.SetJiNengLan (itemData.GetSkillID(),true);
			}

			break;
		case SkillLanType.Aldyeqip:

			if (FindObjectOfType<SkillPanel3DData>().GetIsHaveSkill(itemData.GetSkillID()) != -1)
			{
				jiNengs[FindObjectOfType<SkillPanel3DData>().GetIsHaveSkill(itemData.GetSkillID())].SetJiNengLan(0,true);
				toBeReplaced.SetJiNengLan (itemData.GetSkillID(),true);
			}
			else
			{
				toBeReplaced.SetJiNengLan (itemData.GetSkillID(),true);
			}
			break;
			
		}
	}


    protected override void OnDragEnd() {
        base.OnDragEnd();
		this.GetComponent<UISprite> ().depth = de;

		if (this.itemData.IsLock()) {
			Destroy (this.gameObject);
			return;
		}
		
		if (itemData.GetSkillID () == 0) {
			Destroy (this.gameObject);
			return;
		}
    }
}

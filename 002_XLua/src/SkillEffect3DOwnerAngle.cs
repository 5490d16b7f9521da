/*
 * Places a skill effect at its owner's position, turned to the owner's facing plus baseAngle, then
 * reads a play time from the skill table before the base class initializes. When the owner is the
 * current target and the skill allows moving, the effect is parented to that target's animator so
 * it follows the model. Play shows the main effect object after the base play.
 */
using UnityEngine;

public class SkillEffect3DOwnerAngle : SkillEffect3D
{
	public float baseAngle;

	public override void Init(Eff eff)
	{
		// If the owner is not found, only the play-time lookup and base initialization run.
		Player3D player3D = DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D;
		if (player3D != null)
		{
			base.transform.localScale = Vector3.one;
			Transform parent = Global.mGameReceive.transform;
			bool flag = false;
			if (eff.ownerID == DisplayMap.mTarget.mID)
			{
				skilldef_descDB skilldef_descDB = JsonDB.Get_skilldef_descDB(eff.skill_type);
				if (skilldef_descDB != null && skilldef_descDB._can_move == 1 && DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator != null)
				{
					flag = true;
					parent = DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator.transform;
				}
			}
			base.transform.parent = parent;
			base.transform.position = player3D.transform.position;
			Vector3 localPosition = base.transform.localPosition;
			base.transform.localPosition = localPosition;
			// Animator yaw is preferred because the model can turn apart from its root; animator
			// at 90 with baseAngle 30 gives 120.
			float yaw = ((player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null) ? player3D.mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y : player3D.transform.localEulerAngles.y) + baseAngle;
			Vector3 vector = new Vector3(0f, yaw, 0f);
			if (flag)
			{
				// Under the animator parent, a zero local rotation already matches the animator's
				// facing, and baseAngle is not applied.
				vector = Vector3.zero;
			}
			base.transform.localEulerAngles = vector;
			if (particleEffectControl != null)
			{
				particleEffectControl.SetRotate(vector);
			}
		}
		// The skill id comes from the object name, e.g. "skill3d1201(Clone)" becomes 1201; a
		// result of 0 or less leaves playTime unchanged.
		int skillId = StringExpand.AFToInt(base.name.Replace("skill3d", "").Replace("(Clone)", ""), 0);
		if (skillId > 0)
		{
			skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(skillId, -1);
			if (defByIDAndLevel != null && defByIDAndLevel._t_effect_time > 0)
			{
				// The table time is divided by 1000, so 1500 gives 1.5.
				playTime = (float)defByIDAndLevel._t_effect_time / 1000f;
			}
		}
		base.Init(eff);
	}

	public override void Play()
	{
		base.Play();
		GameObjectExpand.AFShow(objEffect);
	}
}

/*
 * Places a skill effect at the owner's skill point, or its root, facing the owner's yaw plus
 * baseAngle, except for monsters whose definition says they cannot turn. Play shows up to three
 * objects. The first is the main effect. The second either travels from the owner with a DOTween
 * move or is set at a ground point or target. The third is dropped at the target. The skill
 * definition's move flag decides whether the second effect travels or is placed.
 */
using DG.Tweening;
using InterMsg;
using UnityEngine;

public class SkillEffect3DOwnerTargetAngle : SkillEffect3D
{
	public float baseAngle;

	public override void Init(Eff eff)
	{
		Player3D player3D = DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D;
		if (player3D != null)
		{
			base.transform.parent = Global.mGameReceive.transform;
			base.transform.localScale = Vector3.one;
			if (player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null && player3D.mPlayer3DRenderComponent.playerAnimator.skillPoint != null)
			{
				base.transform.position = player3D.mPlayer3DRenderComponent.playerAnimator.skillPoint.position;
			}
			else
			{
				base.transform.position = player3D.transform.position;
			}
			float num = ((player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null) ? player3D.mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y : player3D.transform.localEulerAngles.y) + baseAngle;
			InterGhost value;
			// Ghost entries are keyed by the player's string form; only monsters with a positive
			// type id are checked for the turn rule.
			if (Global.mInterClient.mMap.mGhosts.TryGetValue(player3D.ToString(), out value) && player3D.mObjectType == InterGhost.GHOST_TYPE_MONSTER && value.mMonsterTypeID > 0)
			{
				mondefDB mondefDB = JsonDB.Get_mondefDB(value.mMonsterTypeID);
				if (mondefDB != null && mondefDB._can_turn == 0)
				{
					// For a monster that cannot turn, yaw is the root angle minus 180 and
					// baseAngle is dropped; root 90 gives -90.
					num = player3D.transform.localEulerAngles.y - 180f;
				}
			}
			Vector3 localEulerAngles = new Vector3(0f, num, 0f);
			base.transform.localEulerAngles = localEulerAngles;
			if (particleEffectControl != null)
			{
				particleEffectControl.SetRotate(localEulerAngles);
			}
		}
		base.Init(eff);
	}

	public override void Play()
	{
		if (objEffect != null)
		{
			GameObjectExpand.AFShow(objEffect);
		}
		if (objEffect2 != null)
		{
			objEffect2.transform.parent = Global.mGameReceive.transform;
			// The definition is read at level 1; a _t_effect_move_flag of 1 makes the second
			// effect travel instead of being placed.
			skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(eff.skill_type, 1);
			if (defByIDAndLevel != null && defByIDAndLevel._t_effect_move_flag == 1)
			{
				Player3D player3D = DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D;
				if (player3D != null)
				{
					if (player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null && player3D.mPlayer3DRenderComponent.playerAnimator.skillPoint != null)
					{
						objEffect2.transform.position = player3D.mPlayer3DRenderComponent.playerAnimator.skillPoint.position;
					}
					else
					{
						objEffect2.transform.position = player3D.transform.position;
					}
					// Without a target, it faces the owner's root and slides 2 units along that
					// direction over 0.3 seconds.
					if (eff.paramID == 0)
					{
						objEffect2.transform.LookAt(player3D.transform);
						Vector3 pos = objEffect2.transform.position + objEffect2.transform.forward * 2f;
						objEffect2.transform.DOMove(pos, 0.3f);
					}
					else
					{
						// With a target, it faces it and moves onto its position in 0.1 seconds; a
						// missing target leaves it at the owner.
						Player3D player3D2 = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
						if (player3D2 != null)
						{
							objEffect2.transform.LookAt(player3D2.transform);
							objEffect2.transform.DOMove(player3D2.transform.position, 0.1f);
						}
					}
				}
			}
			else if (eff.paramID == 0)
			{
				objEffect2.transform.parent = Global.mGameReceive.transform;
				objEffect2.transform.localPosition = new Vector3(eff.emptyX, 0f, eff.emptyY);
				objEffect2.transform.localEulerAngles = base.transform.localEulerAngles;
			}
			else
			{
				Player3D player3D3 = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
				if (player3D3 != null)
				{
					objEffect2.transform.parent = player3D3.transform;
					objEffect2.transform.localPosition = Vector3.zero;
					objEffect2.transform.localEulerAngles = base.transform.localEulerAngles;
					objEffect2.transform.parent = Global.mGameReceive.transform;
				}
			}
			GameObjectExpand.AFShow(objEffect2);
		}
		// The third effect needs a target; it is placed at the target's position, then detached so
		// it stays there.
		if (objEffect3 != null && eff.paramID > 0)
		{
			Player3D player3D4 = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
			if (player3D4 != null)
			{
				objEffect3.transform.parent = player3D4.transform;
				objEffect3.transform.localPosition = Vector3.zero;
				objEffect3.transform.localEulerAngles = base.transform.localEulerAngles;
				objEffect3.transform.parent = Global.mGameReceive.transform;
				GameObjectExpand.AFShow(objEffect3);
			}
		}
		// Base play runs last, after the extra objects are positioned and shown.
		base.Play();
	}
}

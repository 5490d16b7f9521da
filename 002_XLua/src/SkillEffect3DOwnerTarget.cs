/*
 * Places a skill effect at its owner, facing the owner's yaw. On Play it puts a second effect
 * either at a fixed ground point or at a target object, turned to match this effect. Unlike the
 * angle variants there is no angle offset and no particle rotation, and the objects are shown
 * before the base play.
 */
using UnityEngine;

public class SkillEffect3DOwnerTarget : SkillEffect3D
{
	public override void Init(Eff eff)
	{
		Player3D player3D = DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D;
		if (player3D != null)
		{
			base.transform.parent = Global.mGameReceive.transform;
			base.transform.localScale = Vector3.one;
			base.transform.position = player3D.transform.position;
			Vector3 localPosition = base.transform.localPosition;
			base.transform.localPosition = localPosition;
			// Animator yaw is preferred over the root's, since the model can turn on its own.
			base.transform.localEulerAngles = new Vector3(0f, (player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null) ? player3D.mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y : player3D.transform.localEulerAngles.y, 0f);
		}
		base.Init(eff);
	}

	public override void Play()
	{
		if (objEffect != null)
		{
			GameObjectExpand.AFShow(objEffect);
		}
		// paramID 0 selects the ground point from emptyX and emptyY; any other value names the
		// target object.
		if (eff.paramID == 0)
		{
			objEffect2.transform.parent = Global.mGameReceive.transform;
			objEffect2.transform.localPosition = new Vector3(eff.emptyX, 0f, eff.emptyY);
			objEffect2.transform.localEulerAngles = base.transform.localEulerAngles;
			Vector3 localPosition = objEffect2.transform.localPosition;
			objEffect2.transform.localPosition = localPosition;
		}
		else
		{
			// Parenting to the target and back places the effect at the target's position while
			// leaving it free, because setting a parent keeps the world position.
			Player3D player3D = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
			if (player3D != null)
			{
				objEffect2.transform.parent = player3D.transform;
				objEffect2.transform.localPosition = Vector3.zero;
				objEffect2.transform.localEulerAngles = base.transform.localEulerAngles;
				Vector3 localPosition = objEffect2.transform.localPosition;
				objEffect2.transform.localPosition = localPosition;
				objEffect2.transform.parent = Global.mGameReceive.transform;
			}
		}
		GameObjectExpand.AFShow(objEffect2);
		base.Play();
	}
}

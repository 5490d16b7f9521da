/*
 * Sets up a skill effect at its owner, facing the owner's yaw plus baseAngle, and also attaches a
 * separate piece to a chosen point of the owner's model through SkillEffectBoneBase. BindBoneType
 * picks that attach point. Play shows the main effect, the bone piece and a second effect placed
 * at a ground point or at a target. RecycleSelf hides the bone piece and returns it to its own
 * parent before the base recycling, so a pooled effect does not stay attached to a character.
 */
using UnityEngine;

public class SkillEffect3DOwnerAngleBone : SkillEffect3D
{
	public enum BoneType
	{
		Default,
		headBone,
		weaponLPoint,
		weaponRPoint,
		wingPoint,
		waistPoint,
		followRotation
	}

	/// <summary>
	/// Chooses which transform of the owner receives the bone piece; most options read a point from
	/// the owner's animator.
	/// </summary>
	public BoneType BindBoneType;
	public SkillEffectBoneBase _skillEffectBoneBase;
	public float baseAngle;

	public override void Init(Eff eff)
	{
		Player3D player3D = DisplayMap.mLayerMid.find_object(eff.ownerID) as Player3D;
		if (player3D != null)
		{
			base.transform.localScale = Vector3.one;
			base.transform.parent = Global.mGameReceive.transform;
			base.transform.position = player3D.transform.position;
			Vector3 localPosition = base.transform.localPosition;
			base.transform.localPosition = localPosition;
			// num is reused below to give the Default bone piece the same yaw as this effect.
			float num = ((player3D.mPlayer3DRenderComponent != null && player3D.mPlayer3DRenderComponent.playerAnimator != null) ? player3D.mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y : player3D.transform.localEulerAngles.y) + baseAngle;
			Vector3 localEulerAngles = new Vector3(0f, num, 0f);
			base.transform.localEulerAngles = localEulerAngles;
			if (particleEffectControl != null)
			{
				particleEffectControl.SetRotate(localEulerAngles);
			}
			if (_skillEffectBoneBase != null)
			{
				switch (BindBoneType)
				{
				case BoneType.Default:
					// Default binds to the owner's root and then sets the piece's Y angle to the
					// computed yaw; the other cases keep the point's own orientation.
					if (player3D.transform != null)
					{
						_skillEffectBoneBase.SetBone(player3D.transform, player3D);
						_skillEffectBoneBase.SetRotateBone(num);
					}
					break;
				case BoneType.weaponLPoint:
					if (player3D.mPlayer3DRenderComponent.playerAnimator.weaponLPoint != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.weaponLPoint, player3D);
					}
					break;
				case BoneType.weaponRPoint:
					if (player3D.mPlayer3DRenderComponent.playerAnimator.weaponRPoint != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.weaponRPoint, player3D);
					}
					break;
				case BoneType.headBone:
					if (player3D.mPlayer3DRenderComponent.playerAnimator.headBone != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.headBone, player3D);
					}
					break;
				case BoneType.wingPoint:
					if (player3D.mPlayer3DRenderComponent.playerAnimator.wingPoint != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.wingPoint, player3D);
					}
					break;
				case BoneType.waistPoint:
					if (player3D.mPlayer3DRenderComponent.playerAnimator.waistPoint != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.waistPoint, player3D);
					}
					break;
				case BoneType.followRotation:
					// Binding to the animator transform makes the piece turn with the model.
					if (player3D.mPlayer3DRenderComponent.playerAnimator != null)
					{
						_skillEffectBoneBase.SetBone(player3D.mPlayer3DRenderComponent.playerAnimator.transform, player3D);
					}
					break;
				}
			}
		}
		base.Init(eff);
	}

	public override void Play()
	{
		base.Play();
		if (objEffect != null)
		{
			GameObjectExpand.AFShow(objEffect);
		}
		// The bone piece sits under a bone, not under this object, so it has to be shown on its
		// own.
		if (_skillEffectBoneBase != null)
		{
			_skillEffectBoneBase.ToShow();
		}
		if (objEffect2 != null)
		{
			// paramID 0 means no target object: the second effect goes to the ground point
			// (emptyX, emptyY) under the map root with zero rotation.
			if (eff.paramID == 0)
			{
				objEffect2.transform.parent = Global.mGameReceive.transform;
				objEffect2.transform.localPosition = new Vector3(eff.emptyX, 0f, eff.emptyY);
				objEffect2.transform.localEulerAngles = Vector3.zero;
				Vector3 localPosition = objEffect2.transform.localPosition;
				objEffect2.transform.localPosition = localPosition;
			}
			else
			{
				// Parenting to the target and back moves the effect to the target's spot without
				// leaving it attached, because setting a parent keeps the world position.
				Player3D player3D = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
				if (player3D != null)
				{
					objEffect2.transform.parent = player3D.transform;
					objEffect2.transform.localPosition = Vector3.zero;
					objEffect2.transform.localEulerAngles = Vector3.zero;
					Vector3 localPosition = objEffect2.transform.localPosition;
					objEffect2.transform.localPosition = localPosition;
					objEffect2.transform.parent = Global.mGameReceive.transform;
				}
			}
			GameObjectExpand.AFShow(objEffect2);
		}
	}

	public override void RecycleSelf()
	{
		// Hide first, then detach from the bone and leave the owner's bone cache, and only then
		// let the base class recycle.
		if (_skillEffectBoneBase != null)
		{
			_skillEffectBoneBase.ToHide();
			_skillEffectBoneBase.ResetBone();
		}
		base.RecycleSelf();
	}
}

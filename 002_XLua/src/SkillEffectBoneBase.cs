/*
 * Moves an effect transform onto a character bone and back again. SetBone remembers this object's
 * first parent, attaches _Effect to the bone and registers with the character's bone cache.
 * ResetBone undoes this: it leaves the cache, returns _Effect to the default parent and clears the
 * character link.
 */
using UnityEngine;

public class SkillEffectBoneBase : MonoBehaviour
{
	public Transform _Effect;

	public Transform _defaultParent;

	public Player3D _SkillPlayer3D;

	public void SetBone(Transform effectParent, Player3D skillPlayer3D)
	{
		// Recorded only once, so later calls keep the first parent.
		if (_defaultParent == null && base.transform.parent != null)
		{
			_defaultParent = base.transform.parent;
		}
		if (_Effect != null && effectParent != null)
		{
			_SkillPlayer3D = skillPlayer3D;
			_Effect.parent = effectParent;
			TransformExpand.AFReset(_Effect);
		}
		// If this call's bone was null, registration uses the _SkillPlayer3D kept from an earlier
		// call.
		if (_SkillPlayer3D != null && _SkillPlayer3D.mPlayer3DRenderComponent != null)
		{
			_SkillPlayer3D.mPlayer3DRenderComponent.AddSkillBoneCache(this);
		}
	}

	public void SetRotateBone(float angle)
	{
		if (_Effect != null)
		{
			TransformExpand.AFSetEulerAnglesY(_Effect, angle);
		}
	}

	public void ResetBone(bool remove = true)
	{
		if (_SkillPlayer3D != null)
		{
			if (remove && _SkillPlayer3D.mPlayer3DRenderComponent != null)
			{
				_SkillPlayer3D.mPlayer3DRenderComponent.RemoveSkillBoneCache(this);
			}
		}
		if (_Effect != null)
		{
			// With no remembered parent, the effect goes back under this object.
			_Effect.parent = ((!(_defaultParent == null)) ? _defaultParent : base.transform);
			TransformExpand.AFReset(_Effect);
		}
		else
		{
			LoggerHelper.Error("ResetBone _Effect is null", base.gameObject);
		}
		_SkillPlayer3D = null;
	}

	public void ToShow()
	{
		if (_Effect != null)
		{
			GameObjectExpand.AFShow(_Effect.gameObject);
		}
	}

	public void ToHide()
	{
		if (_Effect != null)
		{
			GameObjectExpand.AFHide(_Effect.gameObject);
		}
	}
}

/*
 * Switches a character's swim effect between an idle and a moving state. BindBone attaches the
 * idle effect to the animator and passes the run effect to Player3DModelUtil, keeping its
 * hand-point component. ToShow(0) shows idle and hides run, ToShow(1) does the reverse, and any
 * other value changes nothing. Relycle detaches the pieces and returns the object to the
 * "SwimEffectPool" pool.
 */
using UnityEngine;

public class SwimEffectControl : MonoBehaviour
{
	public GameObject _idleEffect;

	public GameObject _runEffect;

	public Player3DHandPointBase Player3DHandPointRunl;

	public void BindBone(Player3DAnimator player3DAnimator)
	{
		if (_idleEffect != null)
		{
			_idleEffect.transform.parent = player3DAnimator.transform;
			TransformExpand.AFReset(_idleEffect.transform);
		}
		if (_runEffect != null)
		{
			Player3DHandPointRunl = _runEffect.GetComponent<Player3DHandPointBase>();
			Player3DModelUtil.SetSwimRunEffect(_runEffect, player3DAnimator);
		}
	}

	public void Relycle()
	{
		if (_idleEffect != null)
		{
			// Only the idle effect is reparented here; the run effect is reset through its
			// hand-point component.
			_idleEffect.transform.parent = base.transform;
		}
		if (_runEffect != null && Player3DHandPointRunl != null)
		{
			Player3DHandPointRunl.ResetHand();
		}
		PoolManager.Instance().Recycle("SwimEffectPool", base.gameObject);
	}

	public void ToShow(int aniIndex)
	{
		if (aniIndex == 0)
		{
			if (_idleEffect != null)
			{
				GameObjectExpand.AFShow(_idleEffect);
			}
			if (_runEffect != null)
			{
				GameObjectExpand.AFHide(_runEffect);
			}
			if (Player3DHandPointRunl != null)
			{
				Player3DHandPointRunl.ToHide();
			}
		}
		else if (aniIndex == 1)
		{
			if (_idleEffect != null)
			{
				GameObjectExpand.AFHide(_idleEffect);
			}
			if (_runEffect != null)
			{
				GameObjectExpand.AFShow(_runEffect);
			}
			if (Player3DHandPointRunl != null)
			{
				Player3DHandPointRunl.ToShow();
			}
		}
	}

	public void ToHide()
	{
		if (_idleEffect != null)
		{
			GameObjectExpand.AFHide(_idleEffect);
		}
		if (_runEffect != null)
		{
			GameObjectExpand.AFHide(_runEffect);
		}
		if (Player3DHandPointRunl != null)
		{
			Player3DHandPointRunl.ToHide();
		}
	}
}

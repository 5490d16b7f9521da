/*
 * Shows or hides an ignition button from a nearby-plant notification, and keeps retrying plant
 * collection about once a second while collecting is on and the player has no attack target.
 * Update clears the collecting flag when no task is running, then adds frame time to mCollectTime;
 * when it reaches 1, it resets it and calls StartToCollectPlant. That method looks up the nearest
 * live ghost matching DisplayMap.mLastFindTargetName and, if it is a plant, hands it to
 * CollectPlant. All the shared state lives in DisplayMap's static fields, not in this class.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;

public class IgnitionLoadingView : MonoBehaviour
{
	public GameObject ignitionButton_go;

	public UISprite proBg_spr;

	public UISprite proValue_spr;

	/// <summary>
	/// Seconds gathered toward the next collection retry. It is reset to 0 once it reaches 1, which
	/// discards any overshoot.
	/// </summary>
	public float mCollectTime;

	private float mPlantTime;

	private float mUpdateTime;

	private bool isNear;

	private void AddUIListeners()
	{
		UIEventListener uieventListener = UIEventListener.Get(this.ignitionButton_go);
		uieventListener.onClick = new UIEventListener.VoidDelegate(this.IgnitionButtonClick);
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	/// <summary>
	/// Any nonzero param means a plant is near: the button is shown, and the progress fill resets
	/// unless collecting is under way. Zero hides the button only when not collecting, so a
	/// collection in progress keeps its button. param must box an int, or the cast throws.
	/// </summary>
	private void OnNotifyNearbyPlantStatus(object param)
	{
		if ((int)param != 0)
		{
			this.isNear = true;
			GameObjectExpand.AFShow(this.ignitionButton_go);
			if (!DisplayMap.mIsCollecting)
			{
				this.proValue_spr.fillAmount = 0f;
			}
		}
		else
		{
			this.isNear = false;
			if (!DisplayMap.mIsCollecting)
			{
				GameObjectExpand.AFHide(this.ignitionButton_go);
			}
		}
	}

	public void Update()
	{
		// Leaving a task cancels collecting before the timer check, so the timer stops advancing
		// in the same frame.
		if (!DisplayMap.mIsDoingTask)
		{
			DisplayMap.mIsCollecting = false;
		}
		if (DisplayMap.mIsCollecting && DisplayMap.mTarget.AttackTarget == null)
		{
			// At 60 fps, about 60 frames add up to 1 second before a retry fires.
			if (this.mCollectTime < 1f)
			{
				this.mCollectTime += Time.deltaTime;
			}
			else
			{
				this.mCollectTime = 0f;
				this.StartToCollectPlant();
			}
		}
	}

	public void StartToCollectPlant()
	{
		// Nothing happens when there is no player target, no matching ghost, or a nearest ghost
		// that isn't a plant.
		if (DisplayMap.mTarget == null)
		{
			return;
		}
		InterGhost interGhost = this.FindNearestTarget(DisplayMap.mLastFindTargetName);
		if (interGhost != null && interGhost.mType == InterGhost.GHOST_TYPE_PLANT)
		{
			this.CollectPlant(interGhost);
		}
	}

	public void CollectPlant(InterGhost ghost)
	{
		// The target is set before walking, which stops Update retrying
		// until it clears.
		DisplayMap.mTarget.AttackTarget = DisplayMap.mLayerMid.find_object(ghost.mID);
		DisplayMap.mLastFindTargetID = ghost.mID;
		// Walks to the plant, near or far, stopping 0.02 short of it.
		DisplayMap.mTarget.AutoGotoNavPosHasDis(ghost.mX, ghost.mY, 0.02f);
	}

	/// <summary>
	/// Keeps ghosts whose mUniqueID equals id and whose mDead isn't 1, then scans linearly for the
	/// one closest to the player. The comparison is strict, so on a tie the earlier entry wins. No
	/// match, or any exception, returns null.
	/// </summary>
	public InterGhost FindNearestTarget(string id)
	{
		try
		{
			LoggerHelper.Debug("测试idFindNearestTarget------------------->>> id:" + id, null, false);
			List<InterGhost> list = new List<InterGhost>();
			foreach (InterGhost interGhost in Global.mInterClient.mMap.mGhosts.Values)
			{
				if (!(interGhost.mUniqueID != id) && interGhost.mDead != 1)
				{
					list.Add(interGhost);
				}
			}
			if (list.Count <= 0)
			{
				return null;
			}
			InterGhost interGhost2 = list[0];
			Vector2 vector = new Vector2(0f, 0f);
			Vector2 vector2 = new Vector2(0f, 0f);
			// The player's ground position is its transform X and Z, compared against each ghost's
			// mX and mY.
			Vector2 a = new Vector2(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
			for (int i = 1; i < list.Count; i++)
			{
				InterGhost interGhost3 = list[i];
				vector.x = (float)interGhost2.mX;
				vector.y = (float)interGhost2.mY;
				vector2.x = (float)interGhost3.mX;
				vector2.y = (float)interGhost3.mY;
				if (Vector2.Distance(a, vector2) < Vector2.Distance(a, vector))
				{
					interGhost2 = interGhost3;
				}
			}
			list.Clear();
			return interGhost2;
		}
		catch
		{
		}
		return null;
	}

	public void IgnitionButtonClick(GameObject go)
	{
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

// Stand-in for NGUI's UIButton: runs its onClick delegates when the object receives a click ("OnClick" message)
// while enabled; holds the normal sprite name and shows it on the target's sprite.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	/// <summary>The delegates run on a click.</summary>
	public List<EventDelegate> onClick = new List<EventDelegate>();

	protected string mNormalSprite;

	/// <summary>Whether the button takes clicks: the component is enabled and its collider, if any, too.</summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
		}
	}

	/// <summary>The sprite shown in the normal state; setting it shows it on the target's sprite.</summary>
	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null)
			{
				UISprite sp = TargetSprite();
				if (sp != null) mNormalSprite = sp.spriteName;
			}
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			UISprite sp = TargetSprite();
			if (sp != null) sp.spriteName = value;
		}
	}

	private UISprite TargetSprite()
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		return go.GetComponent<UISprite>();
	}

	protected virtual void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

// Stand-in for NGUI's UIToggle: holds its checked state for real; a click flips it, and a toggle in a group
// unchecks the others of the group. Every change runs onChange with UIToggle.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
	private static readonly List<UIToggle> list = new List<UIToggle>();

	/// <summary>The toggle whose onChange is running.</summary>
	public static UIToggle current;

	/// <summary>Toggles with the same non-zero group act as radio buttons.</summary>
	public int group = 0;

	/// <summary>Whether a toggle of a group may be unchecked by clicking it.</summary>
	public bool optionCanBeNone = false;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	protected bool mValue = false;

	public bool value
	{
		get { return mValue; }
		set { Set(value); }
	}

	protected virtual void Awake()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	protected virtual void OnDestroy()
	{
		list.Remove(this);
	}

	private void OnClick()
	{
		if (!enabled) return;
		if (group != 0 && mValue && !optionCanBeNone) return;
		value = !mValue;
	}

	/// <summary>Sets the state; when it changes, unchecks the rest of the group and runs onChange.</summary>
	public void Set(bool state)
	{
		if (mValue == state) return;
		if (state && group != 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				UIToggle t = list[i];
				if (t != null && t != this && t.group == group && t.mValue) t.Set(false);
			}
		}
		mValue = state;
		UIToggle prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onChange);
		}
		finally
		{
			current = prev;
		}
	}
}

// Stand-in for NGUI's UIInput: holds its value for real and shows it (or the default text when empty) on its
// label; key-down events append, erase or submit. Submitting runs onSubmit with UIInput.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : UIWidgetContainer
{
	/// <summary>The input whose onSubmit or onChange is running.</summary>
	public static UIInput current;

	/// <summary>The input that has the keyboard focus.</summary>
	public static UIInput selection;

	/// <summary>The label that shows the text.</summary>
	public UILabel label;

	/// <summary>Most characters accepted; 0 means no limit.</summary>
	public int characterLimit = 0;

	/// <summary>Whether taking the focus selects the whole text (there is no selection here; the flag is only held).</summary>
	public bool selectAllTextOnFocus = true;

	/// <summary>Whether losing the focus submits the text.</summary>
	public bool submitOnUnselect = false;

	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	public List<EventDelegate> onChange = new List<EventDelegate>();

	protected string mValue = "";
	protected string mDefaultText = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (mValue == v) { UpdateLabel(); return; }
			mValue = v;
			UpdateLabel();
			RunDelegates(onChange);
		}
	}

	/// <summary>The text the label shows while the value is empty.</summary>
	public string defaultText
	{
		get { return mDefaultText; }
		set
		{
			mDefaultText = value ?? "";
			UpdateLabel();
		}
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value) selection = this;
			else if (selection == this)
			{
				selection = null;
				if (submitOnUnselect) Submit();
			}
		}
	}

	protected virtual void Awake()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		UpdateLabel();
	}

	private void OnClick()
	{
		if (enabled) isSelected = true;
	}

	/// <summary>Handles a key-down event: Return submits, Backspace erases, a printable character is appended.</summary>
	public bool ProcessEvent(Event ev)
	{
		if (ev == null) return false;
		KeyCode key = ev.keyCode;
		if (key == KeyCode.Return || key == KeyCode.KeypadEnter)
		{
			Submit();
			return true;
		}
		if (key == KeyCode.Backspace)
		{
			if (mValue.Length > 0) value = mValue.Substring(0, mValue.Length - 1);
			return true;
		}
		char ch = ev.character;
		if (ch >= ' ' && ch != 127)
		{
			if (characterLimit > 0 && mValue.Length >= characterLimit) return true;
			value = mValue + ch;
			return true;
		}
		return false;
	}

	/// <summary>Runs onSubmit with this input as UIInput.current.</summary>
	public void Submit()
	{
		RunDelegates(onSubmit);
	}

	private void RunDelegates(List<EventDelegate> list)
	{
		UIInput prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(list);
		}
		finally
		{
			current = prev;
		}
	}

	protected void UpdateLabel()
	{
		if (label == null) return;
		label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}
}

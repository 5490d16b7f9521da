/*
 * Defines a serializable record of three strings and two ints, and a pair type that binds an int
 * Key to one such record; both constructors only run an optional static delegate.
 */
using System;

using UnityEngine;

[Serializable]
public class Tips_PanelDBPair
{
	public int Key;
	public Tips_PanelDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public Tips_PanelDBPair()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}
[Serializable]
public class Tips_PanelDB
{
	public string _content;
	public string _button_name;
	public string _button_event;
	public int _tips_type;
	public int _tips_time;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public Tips_PanelDB()
	{
		// With no delegate set, the constructor leaves every field at its default: null strings
		// and zero ints.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

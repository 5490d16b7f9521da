/*
 * Wraps a single string field in a serializable record and binds that record to an int Key in a
 * pair type.
 */
using System;

using UnityEngine;

[Serializable]
public class UIWindowPreloadDBPair
{
	public int Key;
	public UIWindowPreloadDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public UIWindowPreloadDBPair()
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
public class UIWindowPreloadDB
{
	public string _ui_name;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public UIWindowPreloadDB()
	{
		// With no delegate set, _ui_name stays null after construction.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

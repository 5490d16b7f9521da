/*
 * A small serializable record of two strings and an int, paired with an int Key in a second
 * serializable type.
 */
using System;

using UnityEngine;

[Serializable]
public class task_directDBPair
{
	public int Key;
	public task_directDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_directDBPair()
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
public class task_directDB
{
	public string _t_name;
	public int _t_id;
	/// <summary>
	/// _t_event is stored as plain text, with no parsing in this type.
	/// </summary>
	public string _t_event;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_directDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

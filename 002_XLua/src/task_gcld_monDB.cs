/*
 * Pairs a string Key, not an int as in the neighbouring pair types, with a serializable record
 * holding one Vector2.
 */
using System;

using UnityEngine;

[Serializable]
public class task_gcld_monDBPair
{
	public string Key;
	public task_gcld_monDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_gcld_monDBPair()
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
public class task_gcld_monDB
{
	/// <summary>
	/// Vector2 is a struct, so _flagPos starts as (0, 0) rather than null.
	/// </summary>
	public Vector2 _flagPos;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_gcld_monDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

/*
 * A serializable record holding a single int, and a pair type that binds it to an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class taskRunBusinessExtraAwardDBPair
{
	public int Key;
	public taskRunBusinessExtraAwardDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessExtraAwardDBPair()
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
public class taskRunBusinessExtraAwardDB
{
	public int _awards_front;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessExtraAwardDB()
	{
		// When the static delegate is null, _awards_front keeps its default of zero.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

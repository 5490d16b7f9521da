/*
 * A serializable record of one int, together with a pair type that stores it under an int Key;
 * neither constructor does more than call an optional static delegate.
 */
using System;

using UnityEngine;

[Serializable]
public class taskrateDBPair
{
	public int Key;
	public taskrateDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskrateDBPair()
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
public class taskrateDB
{
	public int _t_award_real_front;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskrateDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

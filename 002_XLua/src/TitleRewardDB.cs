/*
 * Pairs an int Key with a serializable record of one int and one string; _reward stays a raw
 * string with no parsing in this code, and construction defers to a static delegate when one is
 * set.
 */
using System;

using UnityEngine;

[Serializable]
public class TitleRewardDBPair
{
	public int Key;
	public TitleRewardDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TitleRewardDBPair()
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
public class TitleRewardDB
{
	public int _id;
	public string _reward;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TitleRewardDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

/*
 * Pairs an int Key with a serializable record of two ints and one string; constructing either type
 * runs only an optional static delegate and leaves fields at their defaults when it is null.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareSuitDBPair
{
	public int Key;
	public TreasureWareSuitDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareSuitDBPair()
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
public class TreasureWareSuitDB
{
	public int _id;
	public int _need_num;
	public string _attributes;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareSuitDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

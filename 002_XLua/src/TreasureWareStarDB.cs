/*
 * Defines a serializable record of four ints and three strings, together with a pair type that
 * keys it by int.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareStarDBPair
{
	public int Key;
	public TreasureWareStarDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareStarDBPair()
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
public class TreasureWareStarDB
{
	public int _id;
	public string _attributes;
	public int _skill_level;
	public string _consume1;
	public string _consume2;
	public int _next_id;
	public int _quality;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareStarDB()
	{
		// Without a delegate the constructor sets nothing, so _quality and the other ints start at
		// zero.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

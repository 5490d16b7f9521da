/*
 * Holds a serializable record of seven fields, three ints and four strings, with a pair type
 * binding an int Key to it.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareLevelDBPair
{
	public int Key;
	public TreasureWareLevelDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareLevelDBPair()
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
public class TreasureWareLevelDB
{
	public int _id;
	public int _level;
	public string _attributes;
	/// <summary>
	/// _need_exp is declared as a string even though _level is an int; no conversion happens in
	/// this type.
	/// </summary>
	public string _need_exp;
	public string _consume1;
	public string _handing_fee;
	public int _next_id;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareLevelDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

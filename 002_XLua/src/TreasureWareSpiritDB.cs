/*
 * A serializable record of two ints and one string, plus its int-keyed pair; each constructor
 * passes the new object to a static delegate if one is assigned and otherwise does nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareSpiritDBPair
{
	public int Key;
	public TreasureWareSpiritDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareSpiritDBPair()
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
public class TreasureWareSpiritDB
{
	public int _itemId;
	public int _id;
	public string _attributes;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareSpiritDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

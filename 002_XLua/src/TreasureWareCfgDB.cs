/*
 * A serializable record of one string and one int, plus a pair type keyed by int; fields get no
 * initial values in code, so they start at null and zero.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareCfgDBPair
{
	public int Key;
	public TreasureWareCfgDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareCfgDBPair()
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
public class TreasureWareCfgDB
{
	public string _spilitBead_pos;
	public int _beadMaxQuality;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareCfgDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

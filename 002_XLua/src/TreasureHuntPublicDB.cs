/*
 * Stores one serializable record of two strings and five ints, alongside an int-keyed pair type
 * holding it.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureHuntPublicDBPair
{
	public int Key;
	public TreasureHuntPublicDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureHuntPublicDBPair()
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
public class TreasureHuntPublicDB
{
	public string _eqpHuntConsume;
	public string _diaHuntConsume;
	public int _eqpHuntMaxLuck;
	public int _eqpHuntBestPrizeNeedLuck;
	public int _diaHuntMaxLuck;
	public int _diaHuntBestPrizeNeedLuck;
	public int _diaHuntRefreshGap;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureHuntPublicDB()
	{
		// The static field is read once into a local, so the null test and the call see the same
		// delegate; with none set, strings stay null and ints zero.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

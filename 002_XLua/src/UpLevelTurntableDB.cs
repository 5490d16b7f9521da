/*
 * Defines a serializable record of three ints and one string, and a pair type that holds it under
 * an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class UpLevelTurntableDBPair
{
	public int Key;
	public UpLevelTurntableDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public UpLevelTurntableDBPair()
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
public class UpLevelTurntableDB
{
	public int _upLvGetPoint;
	public int _lotteryConsumePoint;
	public int _dailyLotteryCnt;
	/// <summary>
	/// _pond is one raw string; this type does no splitting or validation of it.
	/// </summary>
	public string _pond;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public UpLevelTurntableDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

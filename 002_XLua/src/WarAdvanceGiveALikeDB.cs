/*
 * Holds two ints and two strings in a serializable record, with an int-keyed pair type around it.
 */
using System;

using UnityEngine;

[Serializable]
public class WarAdvanceGiveALikeDBPair
{
	public int Key;
	public WarAdvanceGiveALikeDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public WarAdvanceGiveALikeDBPair()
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
public class WarAdvanceGiveALikeDB
{
	/// <summary>
	/// Renaming any of these public fields changes the name Unity serializes it under, so stored
	/// values would no longer bind to it.
	/// </summary>
	public int _SilverConsume;
	public int _GoldConsume;
	public string _SilverAwards;
	public string _GoldAwards;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public WarAdvanceGiveALikeDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

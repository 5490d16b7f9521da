/*
 * Holds four ints and one string in a serializable record, wrapped by an int-keyed pair type.
 */
using System;

using UnityEngine;

[Serializable]
public class taskrewardrateDBPair
{
	public int Key;
	public taskrewardrateDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskrewardrateDBPair()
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
public class taskrewardrateDB
{
	public int _t_stars;
	public int _t_rate;
	public string _t_reward;
	/// <summary>
	/// _t_award_real_front has the same name and int type as the single field of taskrateDB.
	/// </summary>
	public int _t_award_real_front;
	public int _t_exreward_show;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskrewardrateDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

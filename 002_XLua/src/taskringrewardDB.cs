/*
 * Stores three ints in a serializable record and binds it to an int Key through a pair type.
 */
using System;

using UnityEngine;

[Serializable]
public class taskringrewardDBPair
{
	public int Key;
	public taskringrewardDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskringrewardDBPair()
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
public class taskringrewardDB
{
	public int _t_ring;
	public int _t_reward_front;
	/// <summary>
	/// _t_exreward_show also appears, with the same int type, in taskrewardrateDB.
	/// </summary>
	public int _t_exreward_show;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskringrewardDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

/*
 * Stores two ints in a serializable record and wraps that record in an int-keyed pair.
 */
using System;

using UnityEngine;

[Serializable]
public class taskRunBusinessRateDBPair
{
	public int Key;
	public taskRunBusinessRateDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessRateDBPair()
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
public class taskRunBusinessRateDB
{
	/// <summary>
	/// _task_id sits inside the record, separate from the pair's Key; nothing here requires the two
	/// to match.
	/// </summary>
	public int _task_id;
	public int _task_type;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessRateDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

/*
 * Defines a twenty-field serializable record of ints and strings, and a pair type that binds one
 * record to an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class taskpublicdefDBPair
{
	public int Key;
	public taskpublicdefDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskpublicdefDBPair()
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
public class taskpublicdefDB
{
	public int _rewardprice;
	public int _rewardFinishMonyId;
	public int _rewardring;
	/// <summary>
	/// Serialized values are matched to these exact field names, so renaming any field, even to a
	/// different spelling, stops existing data from filling it.
	/// </summary>
	public string _rewardRefreshTask;
	public string _doubExp;
	public int _guildprice;
	public int _guildFinishMonyId;
	public int _guildring;
	public string _guilidRefreshTask;
	public string _guilidDoubExp;
	public int _bordertimes;
	public int _borderFinishMonyId;
	public int _runBusinessCnt;
	public int _runBusinessAidCnt;
	public string _taskTaoFaStarToId;
	public string _taskCtjqRefreshCost;
	/// <summary>
	/// _taskQyzzOpenTime is a string, so any time it holds is kept as text, not as a parsed value.
	/// </summary>
	public string _taskQyzzOpenTime;
	public string _taskQyzzFlashRedCost;
	public string _taskDailyTypeId;
	public string _taskSort;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskpublicdefDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

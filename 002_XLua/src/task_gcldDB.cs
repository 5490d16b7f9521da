/*
 * Defines a ten-field serializable record of ints and strings, and an int-keyed pair that holds
 * one.
 */
using System;

using UnityEngine;

[Serializable]
public class task_gcldDBPair
{
	public int Key;
	public task_gcldDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_gcldDBPair()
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
public class task_gcldDB
{
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public string _t_target;
	public int _t_target_num;
	public int _t_award;
	public string _t_shortdesp;
	public string _t_longdesp;
	public string _t_word;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_gcldDB()
	{
		// With no delegate assigned, construction leaves _t_id, _t_award and the other ints at
		// zero and every string null.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

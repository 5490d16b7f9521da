/*
 * Defines a thirteen-field serializable record of ints and strings, and a pair type that binds it
 * to an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class task_EscortCarDBPair
{
	public int Key;
	public task_EscortCarDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_EscortCarDBPair()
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
public class task_EscortCarDB
{
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public int _t_npc;
	public int _t_change_npc;
	public string _t_target;
	public int _t_target_num;
	/// <summary>
	/// _t_award is an int while _t_award_real is a string, so the two hold different kinds of data
	/// despite similar names.
	/// </summary>
	public int _t_award;
	public string _t_award_real;
	public string _t_shortdesp;
	public string _t_longdesp;
	public string _t_word;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_EscortCarDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

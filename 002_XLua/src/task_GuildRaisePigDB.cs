/*
 * Holds a ten-field serializable record of ints and strings, plus an int-keyed pair type wrapping
 * it.
 */
using System;

using UnityEngine;

[Serializable]
public class task_GuildRaisePigDBPair
{
	public int Key;
	public task_GuildRaisePigDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_GuildRaisePigDBPair()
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
public class task_GuildRaisePigDB
{
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public string _t_target;
	public int _t_target_num;
	public int _t_award;
	public string _t_award_real;
	public string _t_shortdesp;
	public string _t_word;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public task_GuildRaisePigDB()
	{
		// The constructor reads the static delegate once into a local; if it is set, it is called
		// with this instance and no other setup follows.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

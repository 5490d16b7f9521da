/*
 * Holds an eleven-field serializable record and a pair type binding it to an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class taskguilddefDBPair
{
	public int Key;
	public taskguilddefDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskguilddefDBPair()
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
public class taskguilddefDB
{
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public string _t_target;
	public int _t_target_num;
	/// <summary>
	/// _t_award is a string in this record, while several sibling task records declare it as an
	/// int; code reading it must treat it as text.
	/// </summary>
	public string _t_award;
	public string _dynamic_show;
	public string _t_shortdesp;
	public string _t_word;
	public string _t_flyShoes;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskguilddefDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

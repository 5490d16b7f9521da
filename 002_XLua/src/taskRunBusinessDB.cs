/*
 * Defines a thirteen-field serializable record and an int-keyed pair type holding one such record.
 */
using System;

using UnityEngine;

[Serializable]
public class taskRunBusinessDBPair
{
	public int Key;
	public taskRunBusinessDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessDBPair()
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
public class taskRunBusinessDB
{
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public string _t_target;
	public int _t_target_num;
	/// <summary>
	/// Here _t_award is a string while _t_award_front and _t_single_award_front are ints; several
	/// other task records declare _t_award as an int, so their values are not interchangeable.
	/// </summary>
	public string _t_award;
	public int _t_award_front;
	public int _t_single_award_front;
	public string _dynamic_show;
	public string _t_shortdesp;
	public string _t_word;
	public string _t_flyShoes;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskRunBusinessDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

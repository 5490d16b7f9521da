/*
 * Holds a twelve-field serializable record with the same field names and types as
 * tasknormalCydefDB, plus an int-keyed pair wrapping it.
 */
using System;

using UnityEngine;

[Serializable]
public class taskqdtfdefDBPair
{
	public int Key;
	public taskqdtfdefDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskqdtfdefDBPair()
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
public class taskqdtfdefDB
{
	/// <summary>
	/// Although its fields match tasknormalCydefDB, this is a separate class, so an instance of one
	/// cannot be assigned to a field typed as the other.
	/// </summary>
	public int _t_id;
	public string _t_name;
	public int _t_needlevel;
	public string _t_status_desp;
	public string _t_target;
	public int _t_target_num;
	public int _t_award;
	public string _dynamic_show;
	public string _t_shortdesp;
	public string _t_longdesp;
	public string _t_word;
	public string _t_flyShoes;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskqdtfdefDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

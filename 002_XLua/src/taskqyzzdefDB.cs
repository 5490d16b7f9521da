/*
 * Declares a twelve-field serializable record laid out like taskqdtfdefDB and tasknormalCydefDB,
 * and a pair type that keys it by int.
 */
using System;

using UnityEngine;

[Serializable]
public class taskqyzzdefDBPair
{
	public int Key;
	public taskqyzzdefDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public taskqyzzdefDBPair()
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
public class taskqyzzdefDB
{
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
	public taskqyzzdefDB()
	{
		// If the static delegate is null, the constructor returns with every int at zero and every
		// string null; otherwise the delegate receives the instance.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

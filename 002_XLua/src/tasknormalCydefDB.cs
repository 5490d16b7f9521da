/*
 * Defines a twelve-field serializable record of ints and strings, with an int-keyed pair type
 * holding one instance.
 */
using System;

using UnityEngine;

[Serializable]
public class tasknormalCydefDBPair
{
	public int Key;
	public tasknormalCydefDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public tasknormalCydefDBPair()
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
public class tasknormalCydefDB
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
	public tasknormalCydefDB()
	{
		// Each constructor copies its own static delegate to a local and, if it is non-null,
		// passes this to it and returns; the pair and the record have separate delegates.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

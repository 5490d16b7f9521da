/*
 * Declares a single thirteen-field serializable record of ints and strings, whose constructor only
 * calls an optional static delegate with the new instance.
 */
using System;

using UnityEngine;

[Serializable]
public class taskGuarddefDB
{
	public int _t_id;
	public int _t_status;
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
	public taskGuarddefDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

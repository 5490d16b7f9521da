/*
 * Defines a thirteen-field serializable record, ten ints and three strings, with a pair type
 * binding it to an int Key.
 */
using System;

using UnityEngine;

[Serializable]
public class titleDBPair
{
	public int Key;
	public titleDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public titleDBPair()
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
public class titleDB
{
	public int _t_id;
	public int _t_label_type;
	public string _t_content;
	/// <summary>
	/// _t_param1 and _t_param2 are plain ints whose meaning this type does not fix; nothing here
	/// ties them to _t_label_type.
	/// </summary>
	public int _t_param1;
	public int _t_param2;
	public int _t_time;
	public string _t_title;
	public string _attribute;
	public int _job;
	public int _t_display;
	public int _t_sex;
	public int _t_country;
	public int _ty_pic;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public titleDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

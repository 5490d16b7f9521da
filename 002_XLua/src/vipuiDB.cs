/*
 * A serializable record of four ints and two strings, held under an int Key by a pair type.
 */
using System;

using UnityEngine;

[Serializable]
public class vipuiDBPair
{
	public int Key;
	public vipuiDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public vipuiDBPair()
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
public class vipuiDB
{
	public int _id;
	/// <summary>
	/// _need_exp is an int here, whereas TreasureWareLevelDB stores a field of the same name as a
	/// string.
	/// </summary>
	public int _need_exp;
	public int _awards_show;
	public int _buy_awards_show;
	public string _buy_cost;
	public string _vip_des;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public vipuiDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

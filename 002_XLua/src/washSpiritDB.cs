/*
 * Defines an eighteen-field serializable record, mostly strings with three ints, and an int-keyed
 * pair holding it.
 */
using System;

using UnityEngine;

[Serializable]
public class washSpiritDBPair
{
	public int Key;
	public washSpiritDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public washSpiritDBPair()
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
public class washSpiritDB
{
	public int _id;
	public string _attrActiveLimtNum;
	public string _suit_attr;
	public string _suit_add_wing;
	public string _name;
	public string _iconName;
	public int _modelId;
	public int _open_limit;
	/// <summary>
	/// The five _rand_ fields and the three _clear fields are separate strings; nothing in this
	/// type keeps them consistent or parses them.
	/// </summary>
	public string _rand_green;
	public string _rand_blue;
	public string _rand_purple;
	public string _rand_orange;
	public string _rand_red;
	public string _unseal_consume;
	public string _ordinary_clear;
	public string _orange_clear;
	public string _red_clear;
	public string _attrMaxValue;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public washSpiritDB()
	{
		// With no delegate set, all fifteen strings stay null after construction.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

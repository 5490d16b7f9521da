/*
 * Defines a twelve-field serializable record of ints and strings, and an int-keyed pair holding
 * one record; Unity serializes public fields of [Serializable] classes like these, while it does
 * not serialize a Dictionary directly.
 */
using System;

using UnityEngine;

[Serializable]
public class TreasureWareFusionDBPair
{
	public int Key;
	public TreasureWareFusionDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareFusionDBPair()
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
public class TreasureWareFusionDB
{
	public int _id;
	public string _baoqi_name;
	public string _baoqi_icon;
	public int _baoqi_model;
	public string _consumeId;
	public int _skill_Id;
	public int _item_Id;
	public string _handing_fee;
	public int _max_level;
	public int _max_star;
	public int _beadSpiritCount;
	public string _gem;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public TreasureWareFusionDB()
	{
		// If the delegate runs, it receives the half-built instance and the constructor returns
		// right after.
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

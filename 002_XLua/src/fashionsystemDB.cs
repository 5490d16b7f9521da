/*
 * Keyed, serializable record made mostly of Int32 fields, with strings and one DBVector2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fashionsystemDBPair
{
	public int Key;
	public fashionsystemDB Value;
}

[System.Serializable]
public class fashionsystemDB
{
	public Int32	_id;
	public String	_name;
	public Int32	_avata;
	public Int32	_show;
	public Int32	_price;
	public Int32	_time;
	/// <summary>
	/// A single DBVector2 value, not an array as in fashionsuitDB._attribute.
	/// </summary>
	public DBVector2	_material_id;
	public String	_get_desp;
	public String	_icon;
	public Int32	_quality;
	public String	_spriteName;
	public Int32	_unlock_id;
	public Int32	_open_date;
	public Int32	_fashionType;
}

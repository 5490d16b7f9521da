/*
 * Keyed, serializable record mixing Int32, string and DBVector2 array fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fashionsuitDBPair
{
	public int Key;
	public fashionsuitDB Value;
}

[System.Serializable]
public class fashionsuitDB
{
	public Int32	_id;
	public String	_suit_name;
	public String	_param;
	public Int32	_lightWeaponId;
	public String	_count;
	/// <summary>
	/// Starts out null, not empty, when the object is built with new.
	/// </summary>
	public DBVector2[]	_attribute;
	public String	_icon;
	public Int32	_halo_avata;
	public Int32	_open_level;
	public Int32	_open_date;
	public Int32	_quality;
}

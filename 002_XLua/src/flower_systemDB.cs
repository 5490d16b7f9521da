/*
 * Keyed, serializable record of three Int32 fields, a string and one DBVector2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flower_systemDBPair
{
	public int Key;
	public flower_systemDB Value;
}

[System.Serializable]
public class flower_systemDB
{
	public Int32	_id;
	public String	_name;
	public Int32	_item_id;
	public DBVector2	_price;
	public Int32	_item_name_id;
}

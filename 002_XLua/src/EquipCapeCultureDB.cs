/*
 * Keyed, serializable record mixing three Int32 fields with a string and a DBVector2 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipCapeCultureDBPair
{
	public int Key;
	public EquipCapeCultureDB Value;
}

[System.Serializable]
public class EquipCapeCultureDB
{
	public Int32	_id;
	public Int32	_attrColumnId;
	public Int32	_attrColumnLevel;
	public String	_attr_1;
	public DBVector2[]	_consume;
}

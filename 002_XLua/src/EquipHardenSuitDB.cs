/*
 * Keyed, serializable record combining Int32 fields, strings and a DBVectorL2 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipHardenSuitDBPair
{
	public int Key;
	public EquipHardenSuitDB Value;
}

[System.Serializable]
public class EquipHardenSuitDB
{
	public Int32	_id;
	public Int32	_type;
	public Int32	_hardenLevel;
	public Int32	_num;
	/// <summary>
	/// Same element type as the _attr arrays of the quality suit, signature and cape level-up
	/// records.
	/// </summary>
	public DBVectorL2[]	_attr;
	public String	_attrType;
	public Int32	_coef;
	public String	_buff;
	public Int32	_effects;
	public Int32	_nextId;
	public String	_suitName;
	public String	_activeDesp;
}

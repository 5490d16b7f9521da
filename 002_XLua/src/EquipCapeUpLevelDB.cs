/*
 * Keyed, serializable record of Int32 fields plus one DBVectorL2 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipCapeUpLevelDBPair
{
	public int Key;
	public EquipCapeUpLevelDB Value;
}

[System.Serializable]
public class EquipCapeUpLevelDB
{
	public Int32	_id;
	public Int32	_level;
	/// <summary>
	/// Its element type differs from the DBVector2 arrays in the other cape records.
	/// </summary>
	public DBVectorL2[]	_attr;
	public Int32	_exp;
	public Int32	_attrColumnLvMax;
	public Int32	_washConsume;
	public Int32	_unlock_id;
}

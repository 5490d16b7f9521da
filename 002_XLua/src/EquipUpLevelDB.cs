/*
 * Keyed, serializable record of three Int32 fields and a DBVector2 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipUpLevelDBPair
{
	public int Key;
	public EquipUpLevelDB Value;
}

[System.Serializable]
public class EquipUpLevelDB
{
	public Int32	_equipId;
	public DBVector2[]	_upLevelConsume;
	public Int32	_isUpGrade;
	public Int32	_replaceEqpId;
}

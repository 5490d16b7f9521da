/*
 * Keyed, serializable record of Int32 fields and a DBVectorL2 array, whose first field is _SoulId
 * rather than _id.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipSignatureDBPair
{
	public int Key;
	public EquipSignatureDB Value;
}

[System.Serializable]
public class EquipSignatureDB
{
	public Int32	_SoulId;
	public Int32	_suitId;
	public DBVectorL2[]	_attr;
	public Int32	_ce;
	public Int32	_soulPower;
	public Int32	_eqpDressPos;
	public Int32	_consumeSilver;
	public Int32	_succRate;
}

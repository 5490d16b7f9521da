/*
 * Keyed, serializable record; _suitId also appears in EquipSignatureDB, but nothing in these
 * classes makes the two match.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipSignatureSuitDBPair
{
	public int Key;
	public EquipSignatureSuitDB Value;
}

[System.Serializable]
public class EquipSignatureSuitDB
{
	public Int32	_cfgId;
	public Int32	_suitId;
	public Int32	_num;
	public DBVectorL2[]	_attr;
	public String	_suitName;
}

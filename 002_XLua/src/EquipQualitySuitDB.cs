/*
 * Keyed, serializable record laid out like the harden suit record, with _quality in place of
 * _hardenLevel and without _attrType, _coef, _buff or _effects.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipQualitySuitDBPair
{
	public int Key;
	public EquipQualitySuitDB Value;
}

[System.Serializable]
public class EquipQualitySuitDB
{
	public Int32	_id;
	public Int32	_type;
	public Int32	_quality;
	public Int32	_num;
	public DBVectorL2[]	_attr;
	public Int32	_nextId;
	public String	_suitName;
	public String	_activeDesp;
}

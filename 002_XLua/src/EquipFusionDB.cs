/*
 * Keyed, serializable record whose only field is a DBVector2 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipFusionDBPair
{
	public int Key;
	public EquipFusionDB Value;
}

[System.Serializable]
public class EquipFusionDB
{
	public DBVector2[]	_consume;
}

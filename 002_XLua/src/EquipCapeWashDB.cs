/*
 * Keyed, serializable record holding only two DBVector2 arrays.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipCapeWashDBPair
{
	public int Key;
	public EquipCapeWashDB Value;
}

[System.Serializable]
public class EquipCapeWashDB
{
	public DBVector2[]	_washConsume;
	public DBVector2[]	_lockConsume;
}

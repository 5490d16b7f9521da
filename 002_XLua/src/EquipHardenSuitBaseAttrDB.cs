/*
 * Keyed, serializable record with a single Int32 field, so each entry maps an int key to one
 * number.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipHardenSuitBaseAttrDBPair
{
	public int Key;
	public EquipHardenSuitBaseAttrDB Value;
}

[System.Serializable]
public class EquipHardenSuitBaseAttrDB
{
	public Int32	_value;
}

/*
 * Keyed, serializable record of seven Int32 fields and two strings, with no arrays.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipHardenDBPair
{
	public int Key;
	public EquipHardenDB Value;
}

[System.Serializable]
public class EquipHardenDB
{
	public Int32	_id;
	public Int32	_hardenLevel;
	public Int32	_progress;
	public Int32	_upEqpBaseAttrRate;
	public Int32	_nextId;
	public Int32	_succAddProgress;
	public Int32	_consumeSilver;
	/// <summary>
	/// Held as a string, whereas the _consume fields of the cape culture and fusion records are
	/// DBVector2 arrays.
	/// </summary>
	public String	_consume;
	public String	_mountConsume;
}

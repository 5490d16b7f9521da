/*
 * Keyed, serializable record of three Int32 fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class depot_slotDBPair
{
	public int Key;
	public depot_slotDB Value;
}

[System.Serializable]
public class depot_slotDB
{
	public Int32	_id;
	public Int32	_vip;
	public Int32	_slotcount;
}

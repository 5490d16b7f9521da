/*
 * Keyed, serializable record of an Int32, a string and two DBVector2 arrays, which start out null
 * when the object is built with new.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DiamondTreasureHuntDBPair
{
	public int Key;
	public DiamondTreasureHuntDB Value;
}

[System.Serializable]
public class DiamondTreasureHuntDB
{
	public Int32	_next_key;
	public String	_pond;
	public DBVector2[]	_award;
	public DBVector2[]	_normal_award;
}

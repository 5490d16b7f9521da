/*
 * Keyed, serializable record with the same _pond, _award and _normal_award fields as
 * DiamondTreasureHuntDB, plus _name and _needLevel in place of _next_key.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipTreasureHuntDBPair
{
	public int Key;
	public EquipTreasureHuntDB Value;
}

[System.Serializable]
public class EquipTreasureHuntDB
{
	public String	_name;
	public Int32	_needLevel;
	public String	_pond;
	public DBVector2[]	_award;
	public DBVector2[]	_normal_award;
}

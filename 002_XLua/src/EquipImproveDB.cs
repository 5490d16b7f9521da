/*
 * Keyed, serializable record of an id, a string and one more Int32.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipImproveDBPair
{
	public int Key;
	public EquipImproveDB Value;
}

[System.Serializable]
public class EquipImproveDB
{
	public Int32	_id;
	public String	_need_item;
	public Int32	_next_equip_id;
}

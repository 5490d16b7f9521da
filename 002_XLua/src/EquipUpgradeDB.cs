/*
 * Keyed, serializable record shaped like EquipImproveDB, adding _need_equip and _need_level.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipUpgradeDBPair
{
	public int Key;
	public EquipUpgradeDB Value;
}

[System.Serializable]
public class EquipUpgradeDB
{
	public Int32	_id;
	public String	_need_item;
	public String	_need_equip;
	public Int32	_next_equip_id;
	public Int32	_need_level;
}

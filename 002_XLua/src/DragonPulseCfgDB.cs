/*
 * Keyed, serializable record of two string fields, with its key held only in the pair.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DragonPulseCfgDBPair
{
	public int Key;
	public DragonPulseCfgDB Value;
}

[System.Serializable]
public class DragonPulseCfgDB
{
	public String	_hold_needLv;
	public String	_canWearTypeNum;
}

/*
 * Keyed, serializable record made only of two string fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DragonHoleCfgDBPair
{
	public int Key;
	public DragonHoleCfgDB Value;
}

[System.Serializable]
public class DragonHoleCfgDB
{
	public String	_ordinary_consume;
	public String	_high_consume;
}

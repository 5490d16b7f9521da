/*
 * Keyed, serializable record of four Int32 fields and two strings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FlyingShoesDBPair
{
	public int Key;
	public FlyingShoesDB Value;
}

[System.Serializable]
public class FlyingShoesDB
{
	public Int32	_nItemId;
	public Int32	_orderOfuse;
	public Int32	_officerLimit;
	public Int32	_openLevel;
	public String	_cost;
	public String	_sCanFlyMapId;
}

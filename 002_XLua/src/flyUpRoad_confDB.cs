/*
 * Keyed, serializable record made of four Int32 fields only.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flyUpRoad_confDBPair
{
	public int Key;
	public flyUpRoad_confDB Value;
}

[System.Serializable]
public class flyUpRoad_confDB
{
	public Int32	_tp;
	public Int32	_param;
	public Int32	_param_2;
	public Int32	_value_tp;
}

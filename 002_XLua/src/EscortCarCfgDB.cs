/*
 * Keyed, serializable record of three Int32 fields and nothing else.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EscortCarCfgDBPair
{
	public int Key;
	public EscortCarCfgDB Value;
}

[System.Serializable]
public class EscortCarCfgDB
{
	public Int32	_quality;
	public Int32	_model;
	public Int32	_nItemID;
}

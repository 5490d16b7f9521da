/*
 * Keyed, serializable record holding a DBReward array alongside two Int32 fields and a string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EscortItemPublicDBPair
{
	public int Key;
	public EscortItemPublicDB Value;
}

[System.Serializable]
public class EscortItemPublicDB
{
	public DBReward[]	_getTaskConsume;
	public Int32	_changeEscortCarItemID;
	public Int32	_changeEscortCarTimes;
	public String	_fastGoToEscortCarConsume;
}

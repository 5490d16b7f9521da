/*
 * Keyed, serializable record of five Int32 fields and two strings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EscortPrincessPublicDBPair
{
	public int Key;
	public EscortPrincessPublicDB Value;
}

[System.Serializable]
public class EscortPrincessPublicDB
{
	/// <summary>
	/// Kept as a string, so any parsing happens wherever it is read.
	/// </summary>
	public String	_beginEscortTime;
	public Int32	_declareConsume;
	public Int32	_princessId;
	public Int32	_addPrincessHpTimes;
	public Int32	_addPrincessHpPer;
	public Int32	_addHpConsumeCountryMoney;
	public String	_addHpConsumeItem;
}

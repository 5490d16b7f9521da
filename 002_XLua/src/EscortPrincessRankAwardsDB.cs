/*
 * Keyed, serializable record of a string and a DBVector3 array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EscortPrincessRankAwardsDBPair
{
	public int Key;
	public EscortPrincessRankAwardsDB Value;
}

[System.Serializable]
public class EscortPrincessRankAwardsDB
{
	public String	_rank;
	public DBVector3[]	_awards;
}

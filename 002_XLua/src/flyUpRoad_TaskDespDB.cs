/*
 * Keyed, serializable record pairing an Int32 with a string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flyUpRoad_TaskDespDBPair
{
	public int Key;
	public flyUpRoad_TaskDespDB Value;
}

[System.Serializable]
public class flyUpRoad_TaskDespDB
{
	public Int32	_tp;
	public String	_desp;
}

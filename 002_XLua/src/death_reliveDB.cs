/*
 * Keyed, serializable record of two Int32 fields and one string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class death_reliveDBPair
{
	public int Key;
	public death_reliveDB Value;
}

[System.Serializable]
public class death_reliveDB
{
	public Int32	_id;
	public Int32	_free_num;
	public String	_price;
}

/*
 * Serializable row of two text fields, paired with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class MapHealDBPair
{
    public int Key;
    public MapHealDB Value;
}

[Serializable]
public class MapHealDB
{
	public string _mapid;
	public string _point;
}

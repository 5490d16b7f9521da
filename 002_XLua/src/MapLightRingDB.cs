/*
 * Serializable row pairing a text map id with an int area id.
 */
using System;
using UnityEngine;

[Serializable]
public class MapLightRingDBPair
{
    public int Key;
    public MapLightRingDB Value;
}

[Serializable]
public class MapLightRingDB
{
	public string _mapid;
	public int _special_area_id;
}

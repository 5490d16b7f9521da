/*
 * Serializable row of an id and two sizes, keyed by string rather than int.
 */
using System;
using UnityEngine;

[Serializable]
public class MapUnitySizeDBPair
{
    public string Key;
    public MapUnitySizeDB Value;
}

[Serializable]
public class MapUnitySizeDB
{
	public string _id;
	public DBVectorF2 _size;
	public DBVectorF2 _addsize;
}

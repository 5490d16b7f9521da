/*
 * Serializable record of an id and a DBVector2 array, paired with an int Key so that a keyed table
 * can be stored as an array, which Unity's serializer can handle and a dictionary it cannot.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DecomposeDBPair
{
	public int Key;
	public DecomposeDB Value;
}

[System.Serializable]
public class DecomposeDB
{
	public Int32	_id;
	public DBVector2[]	_decompose;
}

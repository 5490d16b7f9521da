/*
 * Serializable level row with an int key: added attributes, equipment attribute rates and cost as
 * arrays, plus a next level int and a description.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponLevelDBPair
{
    public int Key;
    public lightWeaponLevelDB Value;
}

[Serializable]
public class lightWeaponLevelDB
{
	public int _level;
	public DBVector2[] _addAttr;
	public DBVector2[] _addEqpAttrRate;
	public int _nextLevel;
	public DBVector2[] _consume;
	public string _desc;
}

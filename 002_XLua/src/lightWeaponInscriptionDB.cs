/*
 * Serializable inscription row paired with an int key: an attribute array, a position string, a
 * type, a needed count and an up-get int.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponInscriptionDBPair
{
    public int Key;
    public lightWeaponInscriptionDB Value;
}

[Serializable]
public class lightWeaponInscriptionDB
{
	public int _id;
	public DBVector2[] _attr;
	public string _pos;
	public int _type;
	public int _need_num;
	public int _up_get;
}

/*
 * Serializable row with an int key: three DBVector2 needs and an array of DBVector3 ring entries.
 */
using System;
using UnityEngine;

[Serializable]
public class marriageDBPair
{
    public int Key;
    public marriageDB Value;
}

[Serializable]
public class marriageDB
{
	public int _id;
	public DBVector2 _normal_need;
	public DBVector2 _up_need;
	public DBVector2 _divorce_need;
	public DBVector3[] _ring;
}

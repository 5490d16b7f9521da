/*
 * Serializable row giving a ring-add string for a min to max range, with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class love_value_addDBPair
{
    public int Key;
    public love_value_addDB Value;
}

[Serializable]
public class love_value_addDB
{
	public int _min;
	public int _max;
	public string _client_ring_add;
}

/*
 * Serializable ring attribute row with an int key: a name, an attribute array, next id and max
 * value ints, a DBVector2 consume value and an icon.
 */
using System;
using UnityEngine;

[Serializable]
public class marriage_ring_attri_csv_jsonDBPair
{
    public int Key;
    public marriage_ring_attri_csv_jsonDB Value;
}

[Serializable]
public class marriage_ring_attri_csv_jsonDB
{
	public string _name;
	public DBVectorL2[] _attributecolumn;
	public int _next_id;
	public int _max_value;
	public DBVector2 _consume;
	public string _icon;
}

/*
 * Serializable data holders: key/value pairs of ints, longs, floats or strings, an int triple, and
 * level-ranged reward and named transform records built from the triple. None of them has any
 * behaviour.
 */
using UnityEngine;
using DG.Tweening;
using ProtoTable;

[System.Serializable]
public struct DBVector2
{
    public int _key;
    public int _value;
    public DBVector2(int key, int value) { _key = key; _value = value; }
}

[System.Serializable]
public struct DBVectorL2
{
	public int _key;
	public long _value;
	public DBVectorL2(int key, long value) { _key = key; _value = value; }
}


[System.Serializable]
public struct DBVectorF2
{
	public float _key;
	public float _value;
	public DBVectorF2(float key, float value) { _key = key; _value = value; }
}

[System.Serializable]
public struct DBVector2S
{
    public int _key;
    public string _value;
    public DBVector2S(int key, string value) { _key = key; _value = value; }
}

[System.Serializable]
public struct DBVector3
{
    public int _value_x;
    public int _value_y;
    public int _value_z;
    public DBVector3(int value_x, int value_y, int value_z) { _value_x = value_x; _value_y = value_y; _value_z = value_z; }
}

[System.Serializable]
public class DBReward
{
    /// <summary>
    /// Bounds of the level range; nothing here checks that the minimum is not above the maximum.
    /// </summary>
    public int _min_level;
    public int _max_level;
    /// <summary>
    /// The array reference is stored as given, so later changes to the caller's array show up here.
    /// </summary>
    public DBVector3[] _value;
    public DBReward(int min_level, int max_level, DBVector3[] value) { _min_level = min_level; _max_level = max_level; _value = value; }
}

[System.Serializable]
public struct DBTfData
{
    public string _name;
    /// <summary>
    /// Position and rotation are held as whole-number DBVector3 values, not floats.
    /// </summary>
    public DBVector3 _pos;
    public DBVector3 _rot;
    public DBTfData(string name, DBVector3 pos, DBVector3 rot) { _name = name; _pos = pos; _rot = rot; }
}

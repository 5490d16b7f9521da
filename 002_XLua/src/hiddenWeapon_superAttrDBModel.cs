/*
 * Serializable hiddenWeapon_superAttrDB record of three ints, a DBVector2 array and a DBVector3
 * array, plus its pair.
 */
using System;

[Serializable]
public class hiddenWeapon_superAttrDBPair
{
    public int Key;
    public hiddenWeapon_superAttrDB Value;
}

[Serializable]
public class hiddenWeapon_superAttrDB
{
    public int _id;

    public int _pos;

    public int _active_level;

    public DBVector2[] _rand_num;

    public DBVector3[] _rand_attr;
}

/*
 * Serializable hiddenWeapon_baseDB record and its int-keyed pair. Three fields are DBVector2
 * arrays, while _strengthen_consume and _quenching_consume are plain strings; the rest are ints
 * and strings.
 */
using System;

[Serializable]
public class hiddenWeapon_baseDBPair
{
    public int Key;
    public hiddenWeapon_baseDB Value;
}

[Serializable]
public class hiddenWeapon_baseDB
{
    public int _id;

    public string _base_attr;

    public string _quenching_attr;

    public string _name;

    public int _active_limit;

    public DBVector2[] _active_consume;

    public DBVector2[] _rand_quality;

    public DBVector2[] _recast_consume;

    public string _strengthen_consume;

    public string _quenching_consume;

    public string _icon;

    public int _model;
}

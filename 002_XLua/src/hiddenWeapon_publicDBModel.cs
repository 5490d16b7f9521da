/*
 * Serializable hiddenWeapon_publicDB record of four DBVector2 arrays and two strings, _suit_attr
 * and _element_add_exp, plus its pair.
 */
using System;

[Serializable]
public class hiddenWeapon_publicDBPair
{
    public int Key;
    public hiddenWeapon_publicDB Value;
}

[Serializable]
public class hiddenWeapon_publicDB
{
    public string _suit_attr;

    public DBVector2[] _strengthen_add_attr;

    public DBVector2[] _quality_max_level;

    public DBVector2[] _strengthen_rate;

    public string _element_add_exp;

    public DBVector2[] _suit_level_exp;
}

/*
 * Serializable housePet_baseDB record and its int-keyed pair. _h_id is a string while _m_id,
 * _fate_id and _unlock_id are ints, and the three attr fields are strings.
 */
using System;

[Serializable]
public class housePet_baseDBPair
{
    public int Key;
    public housePet_baseDB Value;
}

[Serializable]
public class housePet_baseDB
{
    public int _id;

    public string _attr;

    public string _talent_attr;

    public string _fate_star_attr;

    public int _fate_id;

    public string _qualification;

    public int _quality;

    public int _init_star;

    public string _active_cost;

    public string _name;

    public string _h_id;

    public int _m_id;

    public int _unlock_id;
}

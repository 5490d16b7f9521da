/*
 * Serializable handbook_seedeDB record and its int-keyed pair: every field is an int except _name,
 * _pos and _monid, which are strings.
 */
using System;

[Serializable]
public class handbook_seedeDBPair
{
    public int Key;
    public handbook_seedeDB Value;
}

[Serializable]
public class handbook_seedeDB
{
    public int _id;

    public string _name;

    public string _pos;

    public int _lv;

    public int _type;

    public int _map_show_type;

    public string _monid;

    public int _show_name;

    public int _country;
}

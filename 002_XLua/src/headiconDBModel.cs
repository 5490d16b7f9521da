/*
 * Serializable headiconDB record and its pair: an id, four other ints, and three strings
 * (_icon_default, _get_way and _material).
 */
using System;

[Serializable]
public class headiconDBPair
{
    public int Key;
    public headiconDB Value;
}

[Serializable]
public class headiconDB
{
    public int _id;

    public string _icon_default;

    public int _use_sex;

    public int _use_job;

    public string _get_way;

    public int _active_func;

    public int _act_type;

    public string _material;
}

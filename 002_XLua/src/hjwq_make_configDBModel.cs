/*
 * Serializable hjwq_make_configDB record of three ints, plus its int-keyed pair.
 */
using System;

[Serializable]
public class hjwq_make_configDBPair
{
    public int Key;
    public hjwq_make_configDB Value;
}

[Serializable]
public class hjwq_make_configDB
{
    public int _id;

    public int _need_item;

    public int _need_num;
}

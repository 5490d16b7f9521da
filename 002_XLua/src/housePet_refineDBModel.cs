/*
 * Serializable housePet_refineDB record of two ints, plus its int-keyed pair.
 */
using System;

[Serializable]
public class housePet_refineDBPair
{
    public int Key;
    public housePet_refineDB Value;
}

[Serializable]
public class housePet_refineDB
{
    public int _item_id;

    public int _item_num;
}

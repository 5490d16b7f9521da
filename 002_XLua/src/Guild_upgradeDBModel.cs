/*
 * Serializable Guild_upgradeDB record of five ints and two strings, and a pair class binding an
 * int Key to one.
 */
using System;

[Serializable]
public class Guild_upgradeDBPair
{
    public int Key;
    public Guild_upgradeDB Value;
}

[Serializable]
public class Guild_upgradeDB
{
    public int _type;

    public int _item_id;

    public int _item_count;

    public int _get_money;

    public int _get_donation;

    public string _showIcon;

    public string _name;
}

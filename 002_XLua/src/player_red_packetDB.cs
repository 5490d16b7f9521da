/*
 * A serializable record mixing Int32 money and count fields with String award, picture and text
 * fields, plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class player_red_packetDB
{
    public Int32 _id;
    public Int32 _type;
    public Int32 _money;
    public Int32 _minNum;
    public Int32 _maxNum;
    public Int32 _reductMoney;
    public String _giveAwards;
    public String _thankAwards;
    public String _name;
    public String _pic;
    public String _content;
    public Int32 _moneyInput;
    public String _title;
}

[Serializable]
public class player_red_packetDBPair
{
    public Int32 Key;
    public player_red_packetDB Value;
}

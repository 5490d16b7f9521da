/*
 * A serializable record of Int32 fields with a String _attrib, plus a pair binding an Int32 Key to
 * one record.
 */
using System;

[Serializable]
public class player_sys_eqp_strengthenDB
{
    public Int32 _id;
    public String _attrib;
    public Int32 _exp;
    public Int32 _total_exp;
    public Int32 _coef;
}

[Serializable]
public class player_sys_eqp_strengthenDBPair
{
    public Int32 Key;
    public player_sys_eqp_strengthenDB Value;
}

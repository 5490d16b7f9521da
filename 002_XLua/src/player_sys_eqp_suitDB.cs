/*
 * A serializable record in which _need_num and the attribute and consume fields are Strings, with
 * a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class player_sys_eqp_suitDB
{
    public Int32 _id;
    public String _need_num;
    public String _low_attrib;
    public String _high_attrib;
    public Int32 _system_id;
    public String _low_consume;
    public String _high_consume;
}

[Serializable]
public class player_sys_eqp_suitDBPair
{
    public Int32 Key;
    public player_sys_eqp_suitDB Value;
}

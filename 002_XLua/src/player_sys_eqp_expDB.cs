/*
 * A serializable record with _attr_num_range kept as one String, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class player_sys_eqp_expDB
{
    public Int32 _phase;
    public Int32 _base_exp;
    public String _attr_num_range;
}

[Serializable]
public class player_sys_eqp_expDBPair
{
    public Int32 Key;
    public player_sys_eqp_expDB Value;
}

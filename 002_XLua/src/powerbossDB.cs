/*
 * A serializable record of mostly Int32 and String fields, plus a pair binding an Int32 Key to one
 * record.
 */
using System;

[Serializable]
public class powerbossDB
{
    public Int32 _id;
    public Int32 _level;
    public String _name;
    /// <summary>
    /// Int64, so limits above Int32.MaxValue (2147483647) still fit.
    /// </summary>
    public Int64 _power_limit;
    public Int32 _boss_id;
    public String _pos;
    public String _mapid;
    public String _drop_item;
    public String _boss_ii;
    public String _boss_icon;
    public Int32 _pk;
}

[Serializable]
public class powerbossDBPair
{
    public Int32 Key;
    public powerbossDB Value;
}

/*
 * A serializable record whose fields, apart from the Int32 ids, levels and flags, are Strings,
 * plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class pet_fetterDB
{
    public Int32 _id;
    public Int32 _fetterId;
    public Int32 _fetter_level;
    public String _attributr;
    public String _need_pet_info;
    public String _start_name;
    /// <summary>
    /// A plain Int32; nothing in this type ties it to another record.
    /// </summary>
    public Int32 _next_id;
    public Int32 _pet_star;
    public String _levelup_cost;
    public String _skill_desc;
    public Int32 _show;
    public String _skill_iconID;
}

[Serializable]
public class pet_fetterDBPair
{
    public Int32 Key;
    public pet_fetterDB Value;
}

/*
 * A serializable record mixing Int32 ids, levels and flags with String names, items and color,
 * plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class realmDB
{
    public Int32 _id;
    public String _attributecolumn;
    public Int32 _small_realm_id;
    public Int32 _small_realm_level;
    public String _big_realm_name;
    public String _small_realm_name;
    public Int32 _need_pravtice;
    public String _practice_item;
    public Int32 _can_break;
    public String _break_item;
    public String _color_value;
    public Int32 _can_instance;
    public Int32 _instance_id;
    /// <summary>
    /// A plain Int32; this type does not check that it names another record.
    /// </summary>
    public Int32 _next_id;
}

[Serializable]
public class realmDBPair
{
    public Int32 Key;
    public realmDB Value;
}

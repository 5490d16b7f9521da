/*
 * A serializable record of eleven Int32 fields and seven Strings, plus a pair binding an Int32 Key
 * to one record; the material, condition and award fields stay unparsed Strings.
 */
using System;

[Serializable]
public class playersystem_lua_jsonDB
{
    public Int32 _id;
    public String _name;
    public Int32 _star;
    public Int32 _avata;
    public Int32 _modeid;
    /// <summary>
    /// A plain Int32; nothing in this type links it to another record.
    /// </summary>
    public Int32 _next_id;
    public Int32 _uplevel;
    public Int32 _reach_bless;
    public Int32 _max_bless;
    public Int32 _counttime;
    public Int32 _upgrade_rate;
    public String _danuse;
    public String _consume;
    public String _up_star_material;
    public String _upgrade_lv_material;
    public String _upgrade_lv_condition;
    public String _award;
    public Int32 _siglevalue;
}

[Serializable]
public class playersystem_lua_jsonDBPair
{
    public Int32 Key;
    public playersystem_lua_jsonDB Value;
}

/*
 * A serializable record whose attribute and _consume fields are single Strings rather than arrays,
 * with a pair that binds an Int32 Key to one record.
 */
using System;

[Serializable]
public class pet_formationDB
{
    public Int32 _id;
    public Int32 _formation_id;
    public Int32 _formation_lv;
    public String _formation_attr;
    public String _pos_attr;
    public String _name;
    public Int32 _skill_id;
    public Int32 _skill_level;
    public String _consume;
    public Int32 _need_CE;
}

[Serializable]
public class pet_formationDBPair
{
    public Int32 Key;
    public pet_formationDB Value;
}

/*
 * A serializable record of six Int32 fields and one String _conditionDesc, plus a pair binding an
 * Int32 Key to one record.
 */
using System;

[Serializable]
public class pet_skillDB
{
    public Int32 _id;
    public Int32 _skill_type;
    public Int32 _belong_pet_id;
    public Int32 _real_skill_id;
    public Int32 _level;
    public Int32 _need_awake_level;
    public String _conditionDesc;
}

[Serializable]
public class pet_skillDBPair
{
    public Int32 Key;
    public pet_skillDB Value;
}

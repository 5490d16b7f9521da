/*
 * A serializable record of Int32 ids and types plus two DBVector2 arrays, with a pair binding an
 * Int32 Key to one record.
 */
using System;

[Serializable]
public class playerSystemSkillDB
{
    public Int32 _id;
    public Int32 _skill_id;
    public Int32 _system_id;
    public Int32 _skill_type;
    public DBVector2[] _active_condition;
    public DBVector2[] _active_consume;
}

[Serializable]
public class playerSystemSkillDBPair
{
    public Int32 Key;
    public playerSystemSkillDB Value;
}

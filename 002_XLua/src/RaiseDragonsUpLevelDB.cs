/*
 * A serializable record of Int32 fields, with only _attr as a String, plus a pair binding an Int32
 * Key to one record; no field is range-checked here.
 */
using System;

[Serializable]
public class RaiseDragonsUpLevelDB
{
    public Int32 _id;
    public Int32 _dragonId;
    public Int32 _level;
    public String _attr;
    public Int32 _exp;
    public Int32 _attrColumnLvMax;
    public Int32 _washConsume;
    public Int32 _unlock_id;
}

[Serializable]
public class RaiseDragonsUpLevelDBPair
{
    public Int32 Key;
    public RaiseDragonsUpLevelDB Value;
}

/*
 * A serializable record with a DBVector2 array in _consume, plus a pair binding an Int32 Key to
 * one record.
 */
using System;

[Serializable]
public class RaiseDragonsCultureDB
{
    public Int32 _id;
    public Int32 _attrColumnId;
    public Int32 _attrColumnLevel;
    public String _attr_1;
    public DBVector2[] _consume;
    public Int32 _addDragonExp;
}

[Serializable]
public class RaiseDragonsCultureDBPair
{
    public Int32 Key;
    public RaiseDragonsCultureDB Value;
}

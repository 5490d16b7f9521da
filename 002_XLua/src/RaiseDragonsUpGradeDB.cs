/*
 * A serializable record that mixes Int32 fields, a String _attr and a DBVector2 array _consume,
 * plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class RaiseDragonsUpGradeDB
{
    public Int32 _id;
    public String _name;
    public Int32 _dragonId;
    public String _attr;
    public Int32 _model;
    public Int32 _quality;
    public DBVector2[] _consume;
}

[Serializable]
public class RaiseDragonsUpGradeDBPair
{
    public Int32 Key;
    public RaiseDragonsUpGradeDB Value;
}

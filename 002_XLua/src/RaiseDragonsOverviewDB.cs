/*
 * A serializable record, with _ItemId kept as a String and _actConsume as a DBVector2 array, and
 * its Int32-keyed pair.
 */
using System;

[Serializable]
public class RaiseDragonsOverviewDB
{
    public Int32 _id;
    public String _name;
    public Int32 _needLevel;
    public String _ItemId;
    public DBVector2[] _actConsume;
}

[Serializable]
public class RaiseDragonsOverviewDBPair
{
    public Int32 Key;
    public RaiseDragonsOverviewDB Value;
}

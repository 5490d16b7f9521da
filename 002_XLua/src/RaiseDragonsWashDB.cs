/*
 * A serializable record holding two String fields and two DBVector2 arrays, keyed by Int32 through
 * its pair type.
 */
using System;

[Serializable]
public class RaiseDragonsWashDB
{
    public String _attrNumRate;
    public String _starRate;
    public DBVector2[] _washConsume;
    public DBVector2[] _lockConsume;
}

[Serializable]
public class RaiseDragonsWashDBPair
{
    public Int32 Key;
    public RaiseDragonsWashDB Value;
}

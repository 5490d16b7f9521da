/*
 * Serializable guildPrivilegeDB record and its int-keyed pair: three ints, then two DBVector2
 * arrays, then four strings, in that field order.
 */
using System;

[Serializable]
public class guildPrivilegeDBPair
{
    public int Key;
    public guildPrivilegeDB Value;
}

[Serializable]
public class guildPrivilegeDB
{
    public int _taskid;

    public int _taskType;

    public int _exp;

    public DBVector2[] _guildAwards;

    public DBVector2[] _personAwards;

    public string _guildBuffDesc;

    public string _titleIcon;

    public string _taskName;

    public string _taskDesc;
}

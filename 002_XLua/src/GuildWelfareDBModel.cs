/*
 * Serializable GuildWelfareDB record and its int-keyed pair. It has an int _panelId beside a
 * string _panelId2, and a string _otherLevel beside an int _playerLevel.
 */
using System;

[Serializable]
public class GuildWelfareDBPair
{
    public int Key;
    public GuildWelfareDB Value;
}

[Serializable]
public class GuildWelfareDB
{
    public int _id;

    public string _name;

    public string _desc;

    public string _icon;

    public int _panelId;

    public int _playerLevel;

    public string _otherLevel;

    public int _redPointId;

    public string _panelId2;

    public string _tipInfo;

    public string _btnLab;
}

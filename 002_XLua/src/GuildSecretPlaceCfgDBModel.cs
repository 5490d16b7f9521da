/*
 * Serializable GuildSecretPlaceCfgDB record with the same _mapID, _passAwards and _outTime fields
 * as GuildRaisePigCopyDB plus two more award strings, and its int-keyed pair.
 */
using System;

[Serializable]
public class GuildSecretPlaceCfgDBPair
{
    public int Key;
    public GuildSecretPlaceCfgDB Value;
}

[Serializable]
public class GuildSecretPlaceCfgDB
{
    public string _mapID;

    public string _passAwards;

    public string _rankAwards;

    public string _killAwards;

    public int _outTime;
}

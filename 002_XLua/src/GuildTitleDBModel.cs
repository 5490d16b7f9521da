/*
 * Serializable GuildTitleDB record and its int-keyed pair. After _titleId and _name, every field
 * except _canChgTitle is an int, ten in all.
 */
using System;

[Serializable]
public class GuildTitleDBPair
{
    public int Key;
    public GuildTitleDB Value;
}

[Serializable]
public class GuildTitleDB
{
    public int _titleId;

    public string _name;

    /// <summary>
    /// Stored as a string, while each of the _can and related fields after it is an int.
    /// </summary>
    public string _canChgTitle;

    public int _canKickGuild;

    public int _canApprovalJoin;

    public int _canChgGuildFlag;

    public int _canInteriorUp;

    public int _getGuildDomainWarAward;

    public int _editNotice;

    public int _GuildSecretPlace;

    public int _GuildRaisePig;

    public int _guildInviteJoin;

    public int _guildXiangYingLing;
}

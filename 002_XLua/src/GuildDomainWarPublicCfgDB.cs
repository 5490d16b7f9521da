/*
 * Serializable record of public fields: an int point value, one string, and two DBReward arrays.
 */
using System;


[Serializable]
public class GuildDomainWarPublicCfgDB
{
    public int _succPoint;

    public string _heavyweight_awards;

    public DBReward[] _win_awards;

    public DBReward[] _failed_awards;

}

/*
 * Holds one config row as serializable public fields, plus a pair type that ties an int key to
 * such a row.
 */
using System;
using UnityEngine;

[Serializable]
public class KillDevilCfgDBPair
{
    /// <summary>
    /// Key and Value as public fields form a dictionary-entry shape that Unity's serializer can
    /// store, which it cannot do for a Dictionary.
    /// </summary>
    public int Key;
    public KillDevilCfgDB Value;
}

[Serializable]
public class KillDevilCfgDB
{
	public int _bossId;
	public int _model;
	public string _refreshTm;
	public string _killAwards;
	public string _rankAwards;
	public string _noKillBossRankAwards;
	public string _clientDisplayAwards;
	public int _levelLimit;
}

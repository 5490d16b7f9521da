/*
 * A serializable record with one String _rank_awards, keyed by Int32 through its pair.
 */
using System;

[Serializable]
public class protectCyHeroCfgDB
{
    public String _rank_awards;
}

[Serializable]
public class protectCyHeroCfgDBPair
{
    public Int32 Key;
    public protectCyHeroCfgDB Value;
}

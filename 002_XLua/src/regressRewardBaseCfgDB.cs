/*
 * A serializable record of one Int32 _open_level, with its Int32-keyed pair.
 */
using System;

[Serializable]
public class regressRewardBaseCfgDB
{
    public Int32 _open_level;
}

[Serializable]
public class regressRewardBaseCfgDBPair
{
    public Int32 Key;
    public regressRewardBaseCfgDB Value;
}

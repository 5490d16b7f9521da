/*
 * A serializable record of three Int32 settings and a String _model, plus a pair binding an Int32
 * Key to it.
 */
using System;

[Serializable]
public class QiTianLePublicDB
{
    public Int32 _openDays;
    public Int32 _totalProgress;
    public Int32 _getProgressAwardsDay;
    public String _model;
}

[Serializable]
public class QiTianLePublicDBPair
{
    public Int32 Key;
    public QiTianLePublicDB Value;
}

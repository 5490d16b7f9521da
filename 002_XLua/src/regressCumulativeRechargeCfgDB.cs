/*
 * A serializable record of an Int32 _continue_day and five numbered String fields,
 * _cumulative_recharge_1 to _5, plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class regressCumulativeRechargeCfgDB
{
    public Int32 _continue_day;
    public String _cumulative_recharge_1;
    public String _cumulative_recharge_2;
    public String _cumulative_recharge_3;
    public String _cumulative_recharge_4;
    public String _cumulative_recharge_5;
}

[Serializable]
public class regressCumulativeRechargeCfgDBPair
{
    public Int32 Key;
    public regressCumulativeRechargeCfgDB Value;
}

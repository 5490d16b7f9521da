/*
 * A serializable record of an Int32 _continue_day, five String fields _everyday_reward_1 to _5 and
 * three cumulative ones numbered 2, 3 and 5, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class regressDailyRechargeCfgDB
{
    public Int32 _continue_day;
    public String _everyday_reward_1;
    public String _everyday_reward_2;
    public String _everyday_reward_3;
    public String _everyday_reward_4;
    public String _everyday_reward_5;
    public String _cumulative_reward_2;
    public String _cumulative_reward_3;
    public String _cumulative_reward_5;
}

[Serializable]
public class regressDailyRechargeCfgDBPair
{
    public Int32 Key;
    public regressDailyRechargeCfgDB Value;
}

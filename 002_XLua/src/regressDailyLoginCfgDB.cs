/*
 * A serializable record of an Int32 _continue_day and seven String fields, _login_reward_1 to _7,
 * plus a pair binding an Int32 Key to one record.
 */
using System;

[Serializable]
public class regressDailyLoginCfgDB
{
    public Int32 _continue_day;
    public String _login_reward_1;
    public String _login_reward_2;
    public String _login_reward_3;
    public String _login_reward_4;
    public String _login_reward_5;
    public String _login_reward_6;
    public String _login_reward_7;
}

[Serializable]
public class regressDailyLoginCfgDBPair
{
    public Int32 Key;
    public regressDailyLoginCfgDB Value;
}

/*
 * Serializable row holding one daily guild exp reward, and a pair keying such a row by int.
 */
using UnityEngine;
using System;

[Serializable]
public class GuildDomainDailyExpDBPair
{
    public int          Key;
    
    public GuildDomainDailyExpDB                 Value;

}




[Serializable]
public class GuildDomainDailyExpDB 
{
    public int _exp; //int :  每日奖励帮派经验
}

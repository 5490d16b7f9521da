using UnityEngine;
using System;

/// <summary>
/// City rows are keyed by string, which matches the string _sDomainId.
/// </summary>
[Serializable]
public class GuildDomainWarCfgDBPair
{
    public string          Key;
    
    public GuildDomainWarCfgDB                 Value;

}




/// <summary>
/// Territory war city row; _isKingCity is an int flag, and output and bonus values stay as strings.
/// </summary>
[Serializable]
public class GuildDomainWarCfgDB 
{
    public string _sDomainId; //string :  城池ID
    public string _name; //string :  城池名称
    public int _country; //int :  城池所属阵营
    public string _dailyOutput; //string :  日常产出银两
    public int _dailyGuildMoney; //int :  每日奖励帮派财富
    public int _minBid; //int :  最低出价
    public int _isKingCity; //int :  是否王城
    public int _canCaptureTimes; //int :  每日占领次数
    public string _domainAwardsTitleAdd; //string :  未占领加成
    public string _panelShowName; //string :  帮会地图显示颜色
}

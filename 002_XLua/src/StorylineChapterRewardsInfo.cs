using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One chapter star reward, with needStars and state sent by the server.
/// </summary>
public class StorylineChapterRewardsInfo
{
    //章节奖励索引
    public int index;
    //可获取奖励需要的满足的星级需求
    public int needStars; //服务器端下发的可领取奖励的章节需要得到的最少星星数量int
    //奖励物品配置信息
    public List<CommonAwardInfo> itemInfo;
    //0未领取奖励 1已经领取 2奖励可以领取
    public int state; //服务器端下发的该章节是否有可领取的物品
}

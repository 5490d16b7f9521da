using UnityEngine;
using System;

[Serializable]
public class GuildActCfgDBPair
{
    public int          Key;
    
    public GuildActCfgDB                 Value;

}




/// <summary>
/// Guild activity row; opening and closing times stay as strings, and _openIs and _guildMapIs are
/// int flags.
/// </summary>
[Serializable]
public class GuildActCfgDB 
{
    public int _id; //int :  主键Id
    public string _name; //string :  名称
    public int _openLevel; //int :  帮会活动开启等级
    public string _openTime; //string :  开始时间
    public string _closeTime; //string :  结束时间
    public string _desc; //string :  活动说明
    public string _icon; //string :  活动图标
    public string _npc; //string :  NPC
    public int _panelId; //int :  面板编号
    public int _openIs; //int :  活动是否开启
    public int _guildMapIs; //int :  是否有地图显示
    public string _RedPointUID; //string :  红点UID
}

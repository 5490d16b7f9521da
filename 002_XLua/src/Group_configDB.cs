using UnityEngine;
using System;

[Serializable]
public class Group_configDBPair
{
    public int          Key;
    
    public Group_configDB                 Value;

}




/// <summary>
/// Guild grouping row; the member count must lie between _min_member and _max_member, and player
/// level between _min_level and _max_level.
/// </summary>
[Serializable]
public class Group_configDB 
{
    public int _big_type; //int :  帮派大类型
    public int _small_type; //int :  帮派小类型
    public string _name; //string :  帮派环型名称
    public int _min_level; //int :  玩家最小级
    public int _min_compat; //int :  最小少侠数
    public int _min_member; //int :  最小成员数量
    public int _max_member; //int :  最大成员数量
    public int _npc_id; //int :  副本中的船长模型ID
    public string _npc; //string :  副本中的船长坐标
    /// <summary>
    /// Index of the subtype, used with GuildData_GroupType.
    /// </summary>
    public int _small_type_index; //int :  子类型的索引值--GuildData_GroupType
    public string _big_type_name; //string :  _big_type_name 帮会大类型名称
    public int _fb_index; //int :  船长模型的索引值
    public int _max_level; //int :  玩家最大等级
}

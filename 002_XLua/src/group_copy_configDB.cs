using UnityEngine;
using System;

[Serializable]
public class group_copy_configDBPair
{
    public int          Key;
    
    public group_copy_configDB                 Value;

}




/// <summary>
/// Group dungeon row with required level, recommended power and prerequisite reward pool.
/// </summary>
[Serializable]
public class group_copy_configDB 
{
    public int _id; //int :  深海巨兽id
    public string _name; //string :  深海巨兽名称
    public string _map_id; //string :  地图id
    public int _copy_type; //int :  挑战类型
    public int _need_level; //int :  需求等级
    public int _recommend_power; //int :  推荐战力
    public int _front_awards; //int :  前置池
    public string _pic; //string :  聊窗图片
}

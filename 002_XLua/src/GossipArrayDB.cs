using UnityEngine;
using System;

[Serializable]
public class GossipArrayDBPair
{
    public int          Key;
    
    public GossipArrayDB                 Value;

}




/// <summary>
/// Row layout matches godWeapon_gossipArrayDB field for field.
/// </summary>
[Serializable]
public class GossipArrayDB 
{
    public int _id; //int :  八卦阵编号
    public int _level; //int :  等级
    public string _attributes; //string :  属性
    public int _open_level; //int :  开放等级
    public string _level_exp; //string :  升级所需的经验
    public string _level_cost; //string :  升级所需的消耗
    public string _stateIcon; //string :  状态图标
    public string _name; //string :  名称
    public int _posId; //int :  神力二级界面八卦阵位置排序Id
}

using UnityEngine;
using System;

[Serializable]
public class GodPowerBossDBPair
{
    public int          Key;
    
    public GodPowerBossDB                 Value;

}




/// <summary>
/// God-power boss row; _godPowerType is 1 for a personal boss and 3 for a cross-server boss.
/// </summary>
[Serializable]
public class GodPowerBossDB 
{
    public int _bossId; //int :  boss编号
    public int _needGodPowerValue; //int :  获取一次物品需要多少神力
    public int _killCostEnergy; //int :  击杀一次boss消耗的能量
    /// <summary>
    /// The map id is a string while the position is a float pair.
    /// </summary>
    public string _mapId; //string :  地图编号
    public DBVectorF2 _pos; //vectorF2 :  坐标
    public int _needPlyLevel; //int :  需玩家等级
    public string _partInAwards; //string :  掉落道具
    public string _name; //string :  名字
    public string _drop_item; //string :  掉落丹药
    public int _boss_icon; //int :  头像图标ID
    public int _model; //int :  模型id
    public int _layer; //int :  boss层数
    /// <summary>
    /// Only the values 1 and 3 are described for this field.
    /// </summary>
    public int _godPowerType; //int :  神力本类型，1代表个人boss； 3代表跨服boss
    public string _reliveCost; //string :  复活消费
    public int _needVipLevel; //int : _needVipLevel 需要vip等级
}

using UnityEngine;
using System;

[Serializable]
public class GodPowerEquipConfigDBPair
{
    public int          Key;
    
    public GodPowerEquipConfigDB                 Value;

}




/// <summary>
/// God-power equipment row; the attribute increase is a whole-number percent, so 20 means 20%.
/// </summary>
[Serializable]
public class GodPowerEquipConfigDB 
{
    public int _equipId; //int :  神力装备ID
    public int _addBaseAttrScale; //int :  总的固定属性增幅%
    public int _godPowerVal; //int :  玩家通过神力本获得的神力值
    public int _dressNeedGodPowerVal; //int :  需要玩家的神力值
    public DBVector2[] _upGradeConsume; //vector2[] :  升级消耗
    public DBVector2[] _upGradeConsumeMoney; //vector2[] :  升级消耗金钱
    /// <summary>
    /// Each pair links fragments consumed to the rise in success rate they give.
    /// </summary>
    public DBVector2[] _upGradeConsumeEqpSuccRate; //vector2[] :  神力碎片消耗造成成功率提升
    public int _upGradeNeedGodPowerVal; //int :  升阶需要玩家神力值
    public int _getEqpId; //int :  神力装备可以产出的装备ID
}

using UnityEngine;
using System;

[Serializable]
public class GodPowerEquipStrengthenDBPair
{
    public int          Key;
    
    public GodPowerEquipStrengthenDB                 Value;

}




/// <summary>
/// Strengthening row for one system, slot and level; _phaseLimit caps it until a phase
/// breakthrough.
/// </summary>
[Serializable]
public class GodPowerEquipStrengthenDB 
{
    public int _nSystemId; //int :  系统ID
    public int _dressPos; //int :  装备部位
    public int _level; //int :  强化等级
    /// <summary>
    /// Fixed attributes stored as long pairs, unlike the int pairs in _consume.
    /// </summary>
    public DBVectorL2[] _fixAttr; //vectorL2[] :  固定属性
    public int _addBaseAttrScale; //int :  总的固定属性增幅%
    public DBVector2[] _consume; //vector2[] :  强化消耗
    public int _phaseLimit; //int :  品阶突破限制
}

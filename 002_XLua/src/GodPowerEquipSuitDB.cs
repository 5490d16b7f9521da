using UnityEngine;
using System;

[Serializable]
public class GodPowerEquipSuitDBPair
{
    public int          Key;
    
    public GodPowerEquipSuitDB                 Value;

}




/// <summary>
/// Equipment set bonus that applies once _needNum pieces of the set are worn.
/// </summary>
[Serializable]
public class GodPowerEquipSuitDB 
{
    public int _systemId; //int :  系统ID
    public int _grade; //int :  品级
    /// <summary>
    /// Stored as an int flag rather than a bool.
    /// </summary>
    public int _isSpecialPart; //int :  是否为特殊套装位置
    public int _phase_grade; //int :  阶级
    public int _needNum; //int :  需要身上穿戴多少件装备
    public DBVectorL2[] _fixedAttr; //vectorL2[] :  固定属性
    public int _addBaseAttrScale; //int :  增幅倍率
    public string _suitName; //string :  套装名字
    public string _suitMemberName; //string :  套装件名
    public string _addBaseAttrScaleDesc; //string :  增幅属性文本
}

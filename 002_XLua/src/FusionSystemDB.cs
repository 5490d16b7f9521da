using UnityEngine;
using System;

[Serializable]
public class FusionSystemDBPair
{
    public int          Key;
    
    public FusionSystemDB                 Value;

}




/// <summary>
/// One crafting recipe; _consume lists the items used for one craft as vector pairs.
/// </summary>
[Serializable]
public class FusionSystemDB 
{
    public int _id; //int :  ID
    public int _mergeID; //int :  合成物ID
    public int _showItemID; //int :  展示道具ID
    public string _name; //string :  名称
    public int _icon; //int :  图标
    public int _quality; //int :  品质（1,2,3,4,5）
    /// <summary>
    /// An array of pairs, one entry per phase, so it may be empty when a recipe has no phases.
    /// </summary>
    public DBVector2[] _mergePhase; //vector2[] :  阶数
    public int _type; //int :  合成类型
    public DBVector2[] _consume; //vector2[] :  单次消耗道具ID
    /// <summary>
    /// Declared as int array in the source table but held as a Vector3, so exactly three float
    /// slots are kept.
    /// </summary>
    public UnityEngine.Vector3 _condition; //int[] :  合成条件
    public int _jobLimit; //int :  职业限定
}

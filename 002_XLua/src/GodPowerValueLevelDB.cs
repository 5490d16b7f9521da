using UnityEngine;
using System;

[Serializable]
public class GodPowerValueLevelDBPair
{
    public int          Key;
    
    public GodPowerValueLevelDB                 Value;

}




/// <summary>
/// God-power level row; when the bar fills it grants _buffId at _buffLevel.
/// </summary>
[Serializable]
public class GodPowerValueLevelDB 
{
    public int _level; //int :  等级
    public int _needValue; //int :  升级需要消耗的神力值
    public int _buffId; //int :  进度条满后加成ID
    public int _buffLevel; //int :  进度条满后buff等级
    public string _name; //string :  等级名称
    public string _buffIcon; //string :  buff增加小图标
    public string _godPowerEffect; //string :  神力值模型
}

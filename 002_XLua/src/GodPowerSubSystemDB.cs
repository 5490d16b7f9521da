using UnityEngine;
using System;

[Serializable]
public class GodPowerSubSystemDBPair
{
    public int          Key;
    
    public GodPowerSubSystemDB                 Value;

}




/// <summary>
/// God-power sub-system row; it opens at _openNeedPlyLevel and carries two button labels.
/// </summary>
[Serializable]
public class GodPowerSubSystemDB 
{
    public int _subSystemId; //int :  分系统id
    public int _openNeedPlyLevel; //int :  开启系统所需人物等级
    public string _name; //string :  分系统名称
    public string _pic; //string :  分系统对应图片
    public string _typeIcon; //string :  类型图片
    public string _effectName; //string :  套装特效
    public string _btn_name; //string :  按钮名字
    public string _btn_name_1; //string :  按钮名字
}

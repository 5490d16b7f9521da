using UnityEngine;
using System;

[Serializable]
public class function_showDBPair
{
    /// <summary>
    /// Lookup key for the row held in Value; it is a plain field, so nothing keeps it equal to a
    /// field of Value.
    /// </summary>
    public int          Key;
    
    public function_showDB                 Value;

}




/// <summary>
/// Display settings for one feature entry: icon, mounted model, combat value and effect playback.
/// </summary>
[Serializable]
public class function_showDB 
{
    public int _type; //int :  对应类型
    public string _iconID; //string :  领域图标，用于前端创建icon时图标显示
    public int _modelID; //int :  挂载信息
    public int _combat; //int :  战斗力，用于技能前端创建
    public string _desc; //string :  desc
    public string _extra_desc; //string :  extra_desc
    public int _effect_type; //int :  effect_type
    public string _effect_name; //string :  effect_name
    /// <summary>
    /// Effect duration in seconds as a float, so fractional values are kept.
    /// </summary>
    public float _effect_time; //float :  effect_time

}

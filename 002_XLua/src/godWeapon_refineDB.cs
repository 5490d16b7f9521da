using UnityEngine;
using System;

[Serializable]
public class godWeapon_refineDBPair
{
    public int          Key;
    
    public godWeapon_refineDB                 Value;

}




/// <summary>
/// Refining needs the given god-power strengthening level before its cost item is used.
/// </summary>
[Serializable]
public class godWeapon_refineDB 
{
    public int _id; //int :  炼化消耗id
    public int _need_strengthen_lv; //int :  需要神力强化等级
    public string _refine_attr; //string :  附加属性
    public string _cost_item; //string :  消耗道具
}

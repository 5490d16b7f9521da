using UnityEngine;
using System;

[Serializable]
public class godWeapon_baseDBPair
{
    public int          Key;
    
    public godWeapon_baseDB                 Value;

}




/// <summary>
/// Divine weapon base row; _unlock_id names the weapon unlocked next, with strengthening and
/// refining caps.
/// </summary>
[Serializable]
public class godWeapon_baseDB 
{
    public int _id; //int :  神兵编号
    public string _name; //string :  name
    public string _attr; //string :  初始属性
    public int _unlock_exp; //int :  解锁所需经验
    public string _unlock_cost; //string :  解锁消耗
    public int _avatar_id; //int :  对应神兵特效
    public int _icon_id; //int :  神兵的图标ID
    public int _unlock_id; //int :  解锁后置ID
    public int _qh_max; //int :  强化上限
    public int _xl_max; //int :  洗炼上限
}

using UnityEngine;
using System;

[Serializable]
public class godWeapon_strengthenDBPair
{
    public int          Key;
    
    public godWeapon_strengthenDB                 Value;

}




/// <summary>
/// Strengthening row; _prob is in ten-thousandths, so 2500 gives a 25% success chance.
/// </summary>
[Serializable]
public class godWeapon_strengthenDB 
{
    public int _id; //int :  强化消耗id
    public int _strengthen_level; //int :  强化等级
    public string _attr; //string :  属性
    public string _cost_item; //string :  消耗道具
    public int _prob; //int :  概率万分比
    public int _next_lv; //int :  等级提升
}

using UnityEngine;
using System;

/// <summary>
/// Beast set row; _num is how many beasts must be active for the fixed attributes to apply.
/// </summary>
[Serializable]
public class godBeast_suitDBPair
{
    public int          Key;
    
    public godBeast_suitDB                 Value;

}




[Serializable]
public class godBeast_suitDB 
{
    public int _id; //int :  套装编号
    public string _attr; //string :  固定属性
    public int _quality; //int :  品质
    public int _num; //int :  激活个数
    public string _name; //string :  名称
}

using UnityEngine;
using System;

[Serializable]
public class godBeastDBPair
{
    public int          Key;
    
    public godBeastDB                 Value;

}




/// <summary>
/// Divine beast row; the quality factor and costs stay as raw strings to be parsed by their
/// readers.
/// </summary>
[Serializable]
public class godBeastDB 
{
    public int _id; //int :  神兽编号
    public int _attr_id; //int :  属性表id
    public string _quality_param; //string :  品级系数
    public int _type; //int :  神兽类型
    public string _active_cost; //string :  激活消耗
    public string _refresh_cost; //string :  刷新消耗
    public string _name; //string :  name
}

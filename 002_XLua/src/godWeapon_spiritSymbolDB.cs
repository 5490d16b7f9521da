using UnityEngine;
using System;

[Serializable]
public class godWeapon_spiritSymbolDBPair
{
    public int          Key;
    
    public godWeapon_spiritSymbolDB                 Value;

}




/// <summary>
/// Spirit symbol row: slot type, array trigram and the yield when it is decomposed.
/// </summary>
[Serializable]
public class godWeapon_spiritSymbolDB 
{
    public int _id; //int :  神纹分解编号
    public int _type; //int :  神纹部位类型
    public int _array_id; //int :  八卦阵对应的卦象
    public string _costInfo4; //string :  获取4阳爻的方式
    public string _costInfo5; //string :  获取5阳爻的方式
    public string _decompose; //string :  神纹分解的产出
    public string _smallIconName; //string :  小图片名称
}

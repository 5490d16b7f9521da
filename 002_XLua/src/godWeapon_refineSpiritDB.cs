using UnityEngine;
using System;

[Serializable]
public class godWeapon_refineSpiritDBPair
{
    public int          Key;
    
    public godWeapon_refineSpiritDB                 Value;

}




/// <summary>
/// Refine and spirit settings held as unparsed strings; only the count of attributes that can be
/// activated is an int.
/// </summary>
[Serializable]
public class godWeapon_refineSpiritDB 
{
    public string _gossipArray_attr; //string :  八卦阵分解产出的八卦精华
    /// <summary>
    /// Attribute boost given in ten-thousandths, so 500 means 5%.
    /// </summary>
    public string _add_godweapon_attr; //string :  增加到神兵上的属性(属性万分比增幅)
    public string _attrActiveLimtNum; //string :  激活阴爻上限
    public string _spiritSymbol_attr; //string :  神纹品质对应的属性
    public string _spiritSymbol_godWeapon; //string :  神纹品质对应的门类
    public string _guaItemId; //string :  八卦阵合卦消耗
    public string _sun_exp; //string :  阳爻增加经验
    public string _shade_exp; //string :  阴爻增加经验
    public string _fuTypeName; //string :  八卦名称
    public int _spirit_appAttr_max_num; //int :  可激活的invoke属性数目
}

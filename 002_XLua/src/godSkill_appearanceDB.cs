using UnityEngine;
using System;

[Serializable]
public class godSkill_appearanceDBPair
{
    public int          Key;
    
    public godSkill_appearanceDB                 Value;

}




/// <summary>
/// Divine skill appearance row linking a model, an icon and a skill id.
/// </summary>
[Serializable]
public class godSkill_appearanceDB 
{
    public int _id; //int :  canshu_67神技本canshu_67
    public int _type; //int :  分类ID
    public string _name; //string :  名称
    public int _avatar_id; //int :  模型id
    public string _icon; //string :  图标
    public int _godskill_id; //int :  技能ID
}

using UnityEngine;
using System;

/// <summary>
/// Beast type row with the names of its button and large images.
/// </summary>
[Serializable]
public class godBeast_typeDBPair
{
    public int          Key;
    
    public godBeast_typeDB                 Value;

}




[Serializable]
public class godBeast_typeDB 
{
    public int _id; //int :  类型id
    public string _name; //string :  名称
    public string _btnPic; //string : _btnPic 按钮图
    public string _bigPic; //string : _bigPic 大图
}

using UnityEngine;
using System;

/// <summary>
/// One row of the free VIP grade table; the tips string is shown on the main interface.
/// </summary>
[Serializable]
public class free_vip_gradeDB 
{
    public int _id; //int :  等级编号
    public string _mainUI_IconTips; //string :  主界面提示 

}

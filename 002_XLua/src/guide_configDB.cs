/*
 * Serializable guide row of a small-guide step id string, an auto-task flag and a version number,
 * stored under an int key by its pair.
 */
using UnityEngine;
using System;

[Serializable]
public class guide_configDBPair
{
    public int          Key;
    
    public guide_configDB                 Value;

}




[Serializable]
public class guide_configDB 
{
    public string _step; //string :  对应的小引导步骤Id
    public int _auto_do_task; //int :  关闭后自动做日程1:是，0：否
    public int _version; //int :  做版本提示，屏蔽过场动作，此版本号与手机对比，判定版本提示，废弃
}

/*
 * Serializable row of an attribute bonus string and an upgrade cost string, stored under an int
 * key by its pair.
 */
using UnityEngine;
using System;

[Serializable]
public class godBeast_stageDBPair
{
    public int          Key;
    
    public godBeast_stageDB                 Value;

}




[Serializable]
public class godBeast_stageDB 
{
    public string _attr; //string :  属性加成
    public string _upgrade_cost; //string :  升级消耗
}

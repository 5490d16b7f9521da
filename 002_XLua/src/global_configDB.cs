/*
 * Serializable row of one string parameter; its pair type uses a string key rather than an int.
 */
using UnityEngine;
using System;

[Serializable]
public class global_configDBPair
{
    public string          Key;
    
    public global_configDB                 Value;

}




[Serializable]
public class global_configDB 
{
    public string _var; //string :  参数
}

/*
 * Serializable row linking a t_ui id and a t_system name to a source file name, plus an int-keyed
 * pair for it.
 */
using UnityEngine;
using System;

[Serializable]
public class func_dynamic_openDBPair
{
    public int          Key;
    
    public func_dynamic_openDB                 Value;

}




[Serializable]
public class func_dynamic_openDB 
{
    public int _t_ui_id; //int :  t_ui:_id
    public string _t_system_name; //string :  t_system:_name
    public string _sourceName; //string :  源文件名
}

/*
 * Serializable row with one attribute-type field, plus a pair storing a row under an int key.
 */
using UnityEngine;
using System;

[Serializable]
public class GodPowerBaseAttrTypeDBPair
{
    public int          Key;
    
    public GodPowerBaseAttrTypeDB                 Value;

}




[Serializable]
public class GodPowerBaseAttrTypeDB 
{
    public int _attrType; //int :  属性类型
}

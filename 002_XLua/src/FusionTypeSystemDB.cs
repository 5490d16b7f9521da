/*
 * Serializable row of an id and a name, plus a pair that files such a row under an int key.
 */
using UnityEngine;
using System;

[Serializable]
public class FusionTypeSystemDBPair
{
    public int          Key;
    
    public FusionTypeSystemDB                 Value;

}




[Serializable]
public class FusionTypeSystemDB 
{
    public int _id; //int :  ID
    public string _name; //string :  名称
}

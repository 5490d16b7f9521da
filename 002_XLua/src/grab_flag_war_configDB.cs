/*
 * Serializable row with a single front pool id, and a pair keying such a row by int.
 */
using UnityEngine;
using System;

[Serializable]
public class grab_flag_war_configDBPair
{
    public int          Key;
    
    public grab_flag_war_configDB                 Value;

}




[Serializable]
public class grab_flag_war_configDB 
{
    public int _awards_front; //int :  前置池
}

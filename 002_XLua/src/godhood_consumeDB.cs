/*
 * Serializable row with one consumed particle count, and a pair holding it under an int key.
 */
using UnityEngine;
using System;

[Serializable]
public class godhood_consumeDBPair
{
    public int          Key;
    
    public godhood_consumeDB                 Value;

}




[Serializable]
public class godhood_consumeDB 
{
    public int _bagnum; //int :  消耗粒子数
}

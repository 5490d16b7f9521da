/*
 * Serializable row tying a rank to an awards string and a front pool id, with a pair that stores
 * it under an int key.
 */
using UnityEngine;
using System;

[Serializable]
public class grab_flag_war_rank_awardDBPair
{
    public int          Key;
    
    public grab_flag_war_rank_awardDB                 Value;

}




[Serializable]
public class grab_flag_war_rank_awardDB 
{
    public int _rank; //int :  排名
    public string _awards; //string :  奖励
    public int _awards_front; //int :  前置池
}

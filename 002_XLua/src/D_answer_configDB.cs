/*
 * Serializable quiz config row with an id, a daily question count, a reward string and two client
 * event position strings, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class answer_configDBPair
    {
        public int Key;
        public answer_configDB Value;

        public answer_configDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class answer_configDB
    {
        public int _id; //答题id 
        public int _question_num; //每日答题题库数量 
        public string _right_award; //激活翻牌玩法的奖励 
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public string _client_event_a_pos;
        public string _client_event_b_pos;
        public answer_configDB()
        {
               
        }
    }

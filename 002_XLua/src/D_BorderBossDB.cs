/*
 * Serializable row for a border boss, with country, spawn time, position and map strings, display
 * ids and four reward strings, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BorderBossDBPair
    {
        public int Key;
        public BorderBossDB Value;

        public BorderBossDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BorderBossDB
    {
        public int _boss_id; //id 
        public int _country; //国家 
        public string _name; //名字 
        /// <summary>
        /// Times, positions and maps are strings, so any parsing into numbers happens in the reader
        /// and none is done here.
        /// </summary>
        public string _refresh_time; //刷新时间 
        public string _pos; //坐标 
        public string _mapid; //刷新地图 
        public int _continue_time; //持续时间 
        public int _boss_ii; //剪影材质 
        public int _boss_icon; //头像材质 
        public int _model; //模型 
        public string _first_reward; //第一击奖励 
        public string _second_reward; //第二击奖励 
        public string _third_reward; //第三击奖励 
        public string _kill_reward; //击杀奖励 
        public string _activityTime; //活动时间 
        public BorderBossDB()
        {
               
        }
    }

/*
 * Serializable achievement row with page, name, target value, reward string, ordering, event id,
 * position and point fields, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class achievementDBPair
    {
        public int Key;
        public achievementDB Value;

        public achievementDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class achievementDB
    {
        public int _t_id; //ID 
        public int _t_page; //页ID 
        public string _t_name; //名字 
        public int _t_task_param1; //目标值 
        public string _t_reward1; //奖励1 
        /// <summary>
        /// This is only an ordering key, and sorting is done by whoever reads the rows.
        /// </summary>
        public int _array; //解锁后ui排序 
        public int _panel_id; //处理事件 对应C#_id 
        public string _pos; //坐标点 
        public int _isLevelTarget; //是否是升星目标任务（策划字段） 
        public int _t_point; //完成该成等级积分 
        public string _min_name; //小名称 
        public achievementDB()
        {
               
        }
    }

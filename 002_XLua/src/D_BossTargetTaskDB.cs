/*
 * Serializable task row with activity and task types, a condition, a target count, reward and
 * description strings and a jump id, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BossTargetTaskDBPair
    {
        public int Key;
        public BossTargetTaskDB Value;

        public BossTargetTaskDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BossTargetTaskDB
    {
        public int _belongType; //活动类型 
        public int _taskType; //任务类型 
        public int _level; //条件 
        /// <summary>
        /// Zero by default when the row is built without data.
        /// </summary>
        public int _targetNum; //达成数量 
        public string _awards; //完成奖励 
        public string _task_desc; //任务说明 
        public string _task_icon; //管理任务Icon 
        public string _open_panel_uid; //跳转id 
        public BossTargetTaskDB()
        {
               
        }
    }

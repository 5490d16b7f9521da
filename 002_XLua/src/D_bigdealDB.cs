/*
 * Serializable row for a major activity, with name, duration, reward, schedule and display
 * strings, a level, icons, red point and effect flags, NPC and panel ids and quiz task fields,
 * plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class bigdealDBPair
    {
        public int Key;
        public bigdealDB Value;

        public bigdealDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class bigdealDB
    {
        public int _id; //重要活动id 
        public string _name; //重要活动名称 
        /// <summary>
        /// Time values are strings, so conversion to times happens in the reader and not here.
        /// </summary>
        public string _time; //重要活动时长 
        public string _reward; //重要活动奖励 
        public string _npc; //活动npc贴图  装备摇滚右上角 
        public string _end_time; 
        public int _level; //重要活动等级 
        public string _icon; //重要活动icon 
        public string _open_time; //开启时间 
        public int _single_point; //单人活动小红点 
        public string _hLt_talk; //活动气泡文本 
        public string _view; 
        public int _quality; 
        public int _npcModelD; 
        public string _npcName; 
        public int _panelID; 
        public int _activityID; 
        public string _bigpanelbg; 
        public string _dailyItemDesp; 
        public int _miaotask; //秒任务开关 
        public string _miaotask_item; //秒任务题库 
        public string _num_tips; 
        public string _pop_big_event_window; 
        public int _show_pic_type; 
        public string _smll_icon; 
        public int _click_show_event_win; 
        /// <summary>
        /// Int flags default to 0 when a row is built without data.
        /// </summary>
        public int _redPoint; 
        public int _show_effect; 
        public bigdealDB()
        {
               
        }
    }

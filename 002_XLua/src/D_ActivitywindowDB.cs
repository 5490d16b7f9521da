using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Key/value wrapper for ActivitywindowDB rows.
    /// </summary>
    [System.Serializable]
    public class ActivitywindowDBPair
    {
        public int Key;
        public ActivitywindowDB Value;

        public ActivitywindowDBPair()
        {
            
            
        }
    }
    
   
    /// <summary>
    /// Activity window row. Several string tip columns are shared text fields whose meaning changes
    /// with the activity, as their comments list.
    /// </summary>
    [System.Serializable]
    public class ActivitywindowDB
    {
        public int _id; //活动编号 
        public int _RedUid; //预留UID1 
        public int _t_ui_id; //蓝色特惠无用项 
        public string _name; //活动名字 
        public string _icon; //活动icon showmini 
        public string _npc; //活动npc贴图  装备摇滚右上角 
        public string _level; //活动需要等级 
        public int _need_gold; //活动消费金币 
        public int _need_diamond; //活动消费钻石 
        public int _front_perc_70_resource; //前端显示70%资源表格 
        public string _perc_70_resource; //70%资源 
        public int _front_perc_100_resource; //前端显示100%资源表格 
        public string _perc_100_resource; //100%资源 活动结束邮件奖励 
        public int _drop_tips; //全服公告ID 
        /// <summary>
        /// Holds different counts depending on the activity: entry counts, task counts or auction
        /// counts.
        /// </summary>
        public string _num_tips; //可以参数次数 可参与次数 任务次数 竞拍有效次数 
        public string _tim_tips; //倒计时时间 倒计时 活动倒计时 合服时间段 
        /// <summary>
        /// Shared text field whose meaning depends on the activity that reads it.
        /// </summary>
        public string _wha_tips; //统一的文本字段 序章战斗次数 混沌深渊所需等级 限购商品活动期间额外购买次数 
        public string _get_tips; //活动奖励 奖励1-折扣 
        public string _wot_tips; //备注字段 混沌深渊奖励对应英雄 限购商品购买价格 
        public int _quality; //7日特惠活动品质 
        public int _npcModelD; //贴图ID 
        public string _npcName; //活动名字 
        public int _panelID; //打开界面ID 
        public int _activityID; //特殊处理用字段_id 
        public int _miaotask; //秒任务开关 
        public string _miaotask_item; //秒任务题库 
        public string _view; //显示界面文件 
        public ActivitywindowDB()
        {
               
        }
    }

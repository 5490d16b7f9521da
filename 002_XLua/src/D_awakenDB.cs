/*
 * Serializable per-layer awakening row with a name, the next layer, attribute, title, skill,
 * equipment, map, level, item and power requirements, a skin, an effect and a boss id, plus a pair
 * class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class awakenDBPair
    {
        public int Key;
        public awakenDB Value;

        public awakenDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class awakenDB
    {
        public int _level; //层数 
        public string _name; //名称 
        public int _nextlevel; 
        public string _attributecolumn; //幻灵附加属性（万分比） 
        public string _titleid; //小头衔 
        public string _txt; //描述文本 
        public int _skill_bef; //技能前id 
        public string _skill_up; //技能变化 
        public string _equip; //解锁装备 
        public string _openmap; //解锁地图 
        public int _needlv; //需要人物等级 
        public string _needitem; //需要消耗道具 
        /// <summary>
        /// This is a string while _up_Power is an int, so comparing them needs a parse in the
        /// reader.
        /// </summary>
        public string _need_power; //合计需要能量 
        public int _up_Power; //总能量 
        public string _icon; //皮肤 
        public string _effect; //特效资源 
        public int _boss_id; //返回幻境大厅boss的Id 
        public awakenDB()
        {
               
        }
    }

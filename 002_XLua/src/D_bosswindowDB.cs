/*
 * Serializable boss window row with sort and index fields, a monster id, a name, refresh, entry
 * and purchase strings, a model, a level, type, drop, map and position strings, the required
 * power, icons and flags, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class bosswindowDBPair
    {
        public int Key;
        public bosswindowDB Value;

        public bosswindowDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class bosswindowDB
    {
        public int _id; //唯一ID 
        public int _small_type; //排序 
        public int _fb_index; 
        public int _mondefId; //bossID 
        public string _name; //boss名称 
        public string _fresh_time; //刷新时间要推送的 
        public string _enter_num; //进入次数 
        public string _goumai; //返回次数，如果是被购买boss这个值要求是0 
        public int _model; //出现怪物 
        public int _level; //等级 
        public string _boss_type; //boss种类 
        public string _drop_item; //掉落物品，这里是多组物品id，配随机 
        public string _boss_map; //角色转移的地图两种，准备区，战斗地图根据角色职业区分（1战士2法师3弓手，4战士转换法师5战士转换弓手） 
        public string _display_pos; //特效播放位置根据customlayer区分 
        public string _pos; //for test 
        /// <summary>
        /// A long rather than an int, so values above the int maximum of 2147483647 fit here.
        /// </summary>
        public long _need_power; 
        public int _boss_icon; 
        public int _boss_ii; 
        public int _pk; 
        public int _attention; 
        public bosswindowDB()
        {
               
        }
    }

/*
 * Serializable artifact row per type and level, with a name, achievement point and item costs, an
 * attribute array, an icon, a quality, an item id and a daily award, plus a pair class that
 * couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class achieve_amuletDBPair
    {
        public int Key;
        public achieve_amuletDB Value;

        public achieve_amuletDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class achieve_amuletDB
    {
        public int _type; //类型，1是成就神器，2是通天塔神器 
        public int _level; //等级 
        public string _name; //名字 
        public int _need_ach_point; //消耗成就点 
        public int _cost_item_id; //消耗道具数量 
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public DBVector2[] _attribute; //神器属性 
        public string _icon; //神器icon 
        public int _quality; //神器品质 
        public int _itemID; //道具ID 
        public string _daily_award; //神器每日奖励 
        public achieve_amuletDB()
        {
               
        }
    }

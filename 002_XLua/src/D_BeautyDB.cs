/*
 * Serializable row describing one beauty character, mostly as raw strings for acquisition, unlock,
 * images and exp items, with a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BeautyDBPair
    {
        public int Key;
        public BeautyDB Value;

        public BeautyDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BeautyDB
    {
        public int _id; //名字ID 
        public string _name; //红颜名 
        public string _desc;
        public int _t_type; //红颜tyoe 
        public int _t_param;
        /// <summary>
        /// Kept as a raw string, so any structure inside it is parsed by the reader, not here.
        /// </summary>
        public string _consume; //获得方式 
        public string _unlock; //解锁条件 
        public string _Head_id; //头像图片iD 名字必须 “pic_name_” + ID 
        public string _picture_id; //对话形象 名字必须 “pic_name_” + ID 
        public string _expItemAddExp; //经验道具 
        public int _uid; //策划先不用管 
        public BeautyDB()
        {
               
        }
    }

/*
 * Serializable row for an achievement title or avatar item, with a name, a description, an unlock
 * level, extra diamonds and image, effect and avatar strings, plus a pair class that couples an
 * int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class achievement_attrDBPair
    {
        public int Key;
        public achievement_attrDB Value;

        public achievement_attrDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class achievement_attrDB
    {
        public int _t_id; //id 
        public string _name; //名字 
        public string _describe; //描述 
        /// <summary>
        /// Defaults to 0 when unset.
        /// </summary>
        public int _need_level; //解锁等级 
        public int _awards_front; //钻石额外赠送 
        public string _show_id; //图片展示 
        public string _special_effect; //特效配置 
        public string _h_icon; //动态头像 
        public achievement_attrDB()
        {
               
        }
    }

/*
 * Serializable row for an auto-pathing feature with an id, a name, an icon id and an event string,
 * plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class auto_push_functionDBPair
    {
        public int Key;
        public auto_push_functionDB Value;

        public auto_push_functionDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class auto_push_functionDB
    {
        public int _t_id; //t_id 
        public string _t_name; //自动寻路玩法名称 
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public string _icon_id; //图标id 
        public string _t_event; //触发的算法事件 
        public auto_push_functionDB()
        {
               
        }
    }

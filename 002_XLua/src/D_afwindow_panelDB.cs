/*
 * Serializable row holding a string key, an int array of owner ids and a string value, plus a pair
 * class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class afwindow_panelDBPair
    {
        public int Key;
        public afwindow_panelDB Value;

        public afwindow_panelDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class afwindow_panelDB
    {
        public string _json_key; //key 塔读取的key 
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public int[] _belong_id; //id 特权的所属tb_t_id 
        public string _json_value; //剩余历史数据 带格式 1-xx 2-xx 保存时去掉，读取时拼回去 
        public afwindow_panelDB()
        {
               
        }
    }

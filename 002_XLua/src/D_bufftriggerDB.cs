/*
 * Serializable per-level buff row with type, model and level ids, five long parameters, attribute
 * and consume arrays, limit, description and icon strings and the next level id, plus a pair class
 * that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class bufftriggerDBPair
    {
        public int Key;
        public bufftriggerDB Value;

        public bufftriggerDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class bufftriggerDB
    {
        public int _id; //Buff等级唯一id 
        public string _name; //名字 
        public int _buff_type_id; //Buff类型id 
        public int _model_id; //buff模型ID 
        public int _buff_level; //Buff等级 
        public long _param1; //参数1 
        public long _param2; //参数2 
        public long _param3; //参数3 
        public long _param4; //参数4 
        public long _param5; //参数5 
        /// <summary>
        /// Uses DBVectorL2 while _consume uses DBVector2, and both arrays stay null until assigned.
        /// </summary>
        public DBVectorL2[] _attributecolumn; //属性值 
        public DBVector2[] _consume; //消耗 
        public string _limit_cond; //限制条件 
        public string _desc; //效果 
        public string _icon; //图标 
        public int _next_level; //替换具体是什么意思 
        public bufftriggerDB()
        {
               
        }
    }

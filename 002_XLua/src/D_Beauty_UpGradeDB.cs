/*
 * Serializable per-level upgrade row for a beauty, with attribute strings, an exp cost and a skill
 * id and level, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class Beauty_UpGradeDBPair
    {
        public int Key;
        public Beauty_UpGradeDB Value;

        public Beauty_UpGradeDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class Beauty_UpGradeDB
    {
        public int _id; //等级 
        public int _belong; 
        public string _attribute; //基础属性 
        public string _skill_att; //突破资质属性 
        public string _skill_att_ratio; //突破资质属性比率 
        public int _level; //等级 
        public int _need_exp; //消耗红颜经验 
        public int _skill_level; //技能等级 
        public int _skill_id; //技能ID 
        /// <summary>
        /// A string rather than an enum, so any allowed values are checked by the code that reads
        /// it.
        /// </summary>
        public string _total_att_type; //特殊的数据取值类型 
        public Beauty_UpGradeDB()
        {
               
        }
    }

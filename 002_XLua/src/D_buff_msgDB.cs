/*
 * Serializable buff message row with a name, a description, int flags for movement, skills,
 * attack, jump and non-damage actions, an icon id and an effect prefab name, plus a pair class
 * that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class buff_msgDBPair
    {
        public int Key;
        public buff_msgDB Value;

        public buff_msgDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class buff_msgDB
    {
        public int _id; //唯一索引 
        public string _name; //debuff名称 
        public string _desc; //debuff描述 
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public int _can_move; //不能移动 
        public int _can_skill; //不能使用技能 
        public int _can_attack; //不能攻击 不灭 1免疫 
        public int _can_jump; //不能跳跃 
        public int _no_injure_action; //免疫非伤害动作 
        public int _icon; //图标id 
        public string _effect_prefab; //特效prefab 
        public buff_msgDB()
        {
               
        }
    }

/*
 * Serializable prize pool row with pool, consume, pool name and big prize strings, plus a pair
 * class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BossTargetTreasureDBPair
    {
        public int Key;
        public BossTargetTreasureDB Value;

        public BossTargetTreasureDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BossTargetTreasureDB
    {
        public int _id; //编号--新服单独编号 
        public string _pond; //奖励池 
        /// <summary>
        /// Three values are packed into one string here, and unpacking them is up to the reader.
        /// </summary>
        public string _consume; //消耗（首抽，递增，抽奖数量） 
        public string _typeName; //奖池名称（只用作上面显示单抽和十连抽） 
        public string _bigAward; //大奖物品，只用作显示，抽到后会通过消耗上面的奖池 
        public BossTargetTreasureDB()
        {
               
        }
    }

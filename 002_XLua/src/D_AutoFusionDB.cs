/*
 * Serializable row mapping an int id to a required count, with a pair class that couples an int
 * key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class AutoFusionDBPair
    {
        public int Key;
        public AutoFusionDB Value;

        public AutoFusionDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class AutoFusionDB
    {
        public int _id; //等级 
        public int _need_num; //需要整颗万山玉枚数 
        public AutoFusionDB()
        {
               
        }
    }

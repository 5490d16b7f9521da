/*
 * Serializable row tying an id and a VIP level to a slot count, plus a pair class that couples an
 * int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class bag_slotDBPair
    {
        public int Key;
        public bag_slotDB Value;

        public bag_slotDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class bag_slotDB
    {
        public int _id; //格式为00级 
        public int _vip; //Vip等级 
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public int _slotcount; //槽位落十位 VIP落个位 
        public bag_slotDB()
        {
               
        }
    }

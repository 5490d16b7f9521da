using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Key/value wrapper for ElreFenGiftDB rows.
    /// </summary>
    [System.Serializable]
    public class ElreFenGiftDBPair
    {
        public int Key;
        public ElreFenGiftDB Value;

        public ElreFenGiftDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class ElreFenGiftDB
    {
        public string _code; //礼品码 
        public string _awards; //礼品码奖励 
        public int _getTimes; //领取次数 
        public int _cycleDay; //周期 天 
        /// <summary>
        /// Stored as text and turned into a timestamp when read.
        /// </summary>
        public string _countdown; //领取限时 读取时转换成时间戳 
        public ElreFenGiftDB()
        {
               
        }
    }

/*
 * Serializable shop row giving a shop id and the VIP level needed to open it, plus a pair class
 * that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Key/value wrapper for ElreFenShopDB rows.
    /// </summary>
    [System.Serializable]
    public class ElreFenShopDBPair
    {
        public int Key;
        public ElreFenShopDB Value;

        public ElreFenShopDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class ElreFenShopDB
    {
        public int _shopId; //店铺Id 
        /// <summary>
        /// Zero when unset.
        /// </summary>
        public int _needVipLevel; //开启vip等级 
        public ElreFenShopDB()
        {
               
        }
    }

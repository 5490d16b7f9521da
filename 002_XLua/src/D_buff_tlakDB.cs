/*
 * Serializable row with an id, a name, unlock and cost strings and a DBVector2 array, plus a pair
 * class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class buff_tlakDBPair
    {
        public int Key;
        public buff_tlakDB Value;

        public buff_tlakDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class buff_tlakDB
    {
        public int _id; //windowid 
        public string _name; //windowname 
        public string _buff_if_unlock; //解锁所需行为 
        public string _buff_if_ask; //角色行为消耗 
        /// <summary>
        /// Null until a serializer or caller assigns it.
        /// </summary>
        public DBVector2[] _if_open; //消耗开启点 
        public buff_tlakDB()
        {
               
        }
    }

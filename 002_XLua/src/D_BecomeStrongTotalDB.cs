/*
 * Serializable category row for the become-strong guide with an id, a type, a name and a max type,
 * plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BecomeStrongTotalDBPair
    {
        public int Key;
        public BecomeStrongTotalDB Value;

        public BecomeStrongTotalDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BecomeStrongTotalDB
    {
        public int _id; 
        public int _type; //筛选的值是对应大分类页面看大分类型 
        public string _name; //策划自用 
        public int _max_type; 
        public BecomeStrongTotalDB()
        {
               
        }
    }

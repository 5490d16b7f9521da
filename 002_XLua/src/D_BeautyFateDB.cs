/*
 * Serializable row linking a beauty id to a fate group, a name and attribute and card strings,
 * with a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class Beauty_FateDBPair
    {
        public int Key;
        public Beauty_FateDB Value;

        public Beauty_FateDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class Beauty_FateDB
    {
        public int _id; //红颜ID 
        public int _cy_belong; //红颜缘分ID 
        public string _name; //红颜缘分名称 
        public string _cy_attribute; //红颜缘分属性 
       /// <summary>
       /// Null until assigned.
       /// </summary>
       public string _cy_card;
        public Beauty_FateDB()
        {
               
        }
    }

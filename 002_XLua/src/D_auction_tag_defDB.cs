/*
 * Serializable auction tag row with a name, item list fields, type, quality, level and phase
 * strings and a max count, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class auction_tag_defDBPair
    {
        public int Key;
        public auction_tag_defDB Value;

        public auction_tag_defDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class auction_tag_defDB
    {
        public string _tag_name; 
        public int _tag_items1; 
        public string _tag_items2; 
        public string _tag_items_type; 
        public string _quality; 
        public string _level; 
        public string _phase; 
        public int _max_num; 
        public auction_tag_defDB()
        {
               
        }
    }

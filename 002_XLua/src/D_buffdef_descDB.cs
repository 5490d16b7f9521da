/*
 * Serializable row holding only a description string, so its id lives solely in the int Key of the
 * pair class.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class buffdef_descDBPair
    {
        public int Key;
        public buffdef_descDB Value;

        public buffdef_descDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class buffdef_descDB
    {
        public string _desc; //效果未表示 
        public buffdef_descDB()
        {
               
        }
    }

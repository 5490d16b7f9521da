/*
 * Serializable row mapping an int id to an activity name string, plus a pair class that couples an
 * int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class activity_name_configDBPair
    {
        public int Key;
        public activity_name_configDB Value;

        public activity_name_configDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class activity_name_configDB
    {
        public int _id; //规定id 
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public string _activity_name;  
        public activity_name_configDB()
        {
               

        }
    }

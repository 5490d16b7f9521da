/*
 * Serializable row pairing a level number with a display name, plus a pair class that couples an
 * int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BossTargetTaskPanelDBPair
    {
        public int Key;
        public BossTargetTaskPanelDB Value;

        public BossTargetTaskPanelDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BossTargetTaskPanelDB
    {
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public int _level; //vip等级 
        public string _name; //vip名字 
        public BossTargetTaskPanelDB()
        {
               
        }
    }

/*
 * Serializable login reward row keyed by day, with an array of DBVector3 awards, plus a pair class
 * that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Key/value wrapper for ElreFenLogInAwardsDB rows.
    /// </summary>
    [System.Serializable]
    public class ElreFenLogInAwardsDBPair
    {
        public int Key;
        public ElreFenLogInAwardsDB Value;

        public ElreFenLogInAwardsDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class ElreFenLogInAwardsDB
    {
        public int _day; 
        /// <summary>
        /// Null until a serializer or caller assigns it.
        /// </summary>
        public DBVector3[] _awards; 
        public ElreFenLogInAwardsDB()
        {
               
        }
    }

/*
 * Serializable data for one activity reward row, with a pair class that couples an int key to that
 * row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class Activity_rewardDBPair
    {
        public int Key;
        public Activity_rewardDB Value;

        public Activity_rewardDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class Activity_rewardDB
    {
        public int _id; 
        public int _need_point; 
        /// <summary>
        /// Stays null unless a serializer or caller assigns it, since the empty constructor sets
        /// nothing.
        /// </summary>
        public string _reward_id; 
        public Activity_rewardDB()
        {
               
        }
    }

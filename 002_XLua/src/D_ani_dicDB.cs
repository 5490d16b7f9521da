/*
 * Serializable row naming an animation controller with an int cull code, plus a pair class that
 * couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class ani_dicDBPair
    {
        public int Key;
        public ani_dicDB Value;

        public ani_dicDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class ani_dicDB
    {
        public string _controller_name; //控制器名字 
        /// <summary>
        /// The packed code is limited to the int range.
        /// </summary>
        public int _aniCull; //剔除动作（所有动作名都是干+数字）11223344代表1方向id为1的动作，没有该方向所有方向都要剔除 
        public ani_dicDB()
        {
               
        }
    }

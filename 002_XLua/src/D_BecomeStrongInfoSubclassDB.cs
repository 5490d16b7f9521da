/*
 * Serializable sub-entry of the become-strong guide with a name, an icon, text and a target panel
 * id, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BecomeStrongInfoSubclassDBPair
    {
        public int Key;
        public BecomeStrongInfoSubclassDB Value;

        public BecomeStrongInfoSubclassDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BecomeStrongInfoSubclassDB
    {
        public int _id; //得记得跟父ID相连 
        public string _name; 
        public string _icon; 
        public string _des; //文本 
        /// <summary>
        /// Holds only the panel id.
        /// </summary>
        public int _panel_id; //对应界面或跳转目标打开界面 
        public BecomeStrongInfoSubclassDB()
        {
               
        }
    }

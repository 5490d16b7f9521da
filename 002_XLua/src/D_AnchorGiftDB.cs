/*
 * Serializable gift row with a name, an id, a consume array and the value the anchor gets, plus a
 * pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class AnchorGiftDBPair
    {
        public int Key;
        public AnchorGiftDB Value;

        public AnchorGiftDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class AnchorGiftDB
    {
        public string _sGiftName; //礼物名称 
        public int _nGiftId; //礼物Id 
        /// <summary>
        /// Null until assigned, as the empty constructor sets nothing.
        /// </summary>
        public DBVector2[] _consume; //消耗 
        public int _anchorGetGiftValue; //主播获得的礼物价值 
        public AnchorGiftDB()
        {
               
        }
    }

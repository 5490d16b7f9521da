/*
 * Serializable row mapping a channel id string to agreement and privacy link strings, plus a pair
 * class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class agreementURLDBPair
    {
        public int Key;
        public agreementURLDB Value;

        public agreementURLDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class agreementURLDB
    {
        /// <summary>
        /// A string, unlike the int key of the pair.
        /// </summary>
        public string _channel_id; //渠道id 
        public string _agreement_url; //业务协议url 
        public string _privacy_url; //隐私协议url 
        public agreementURLDB()
        {
               
        }
    }

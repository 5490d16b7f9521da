/*
 * Serializable privilege tier row with exp, free and paid rewards, a recharge type and the id of
 * another tier, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BossTargetPrivilegeDBPair
    {
        public int Key;
        public BossTargetPrivilegeDB Value;

        public BossTargetPrivilegeDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BossTargetPrivilegeDB
    {
        public int _price; //VIP等级包含 
        public string _exp; //打开特权经验 
        public string _freeAwards; //免费领取奖励 
        public string _payAwards; //付费领取奖励 
        /// <summary>
        /// Links to another row by id, and nothing here checks that the row exists.
        /// </summary>
        public int _nextId; //下一级id 
        public string _bigAwardLevel; //大奖领取 
        public int _nRechargeType; //充值类型 
        public BossTargetPrivilegeDB()
        {
               
        }
    }

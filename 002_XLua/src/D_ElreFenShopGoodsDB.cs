using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Key/value wrapper for ElreFenShopGoodsDB rows.
    /// </summary>
    [System.Serializable]
    public class ElreFenShopGoodsDBPair
    {
        public int Key;
        public ElreFenShopGoodsDB Value;

        public ElreFenShopGoodsDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class ElreFenShopGoodsDB
    {
        public int _goodsId; //物品Id 
        /// <summary>
        /// Links the goods row to a ElreFenShopDB shop.
        /// </summary>
        public int _shopId; //所属店铺Id 
        public int _itemID; //物品Id 
        public int _num; //物品数量 
        public int _bind; //物品是否绑定 
        public int _type; //物品类型 
        public int _canBuyTimes; //初始可购买次数 
        public int _useItemID; //消耗道具ID 
        public int _useItemNum; //消耗数量 
        public ElreFenShopGoodsDB()
        {
               
        }
    }

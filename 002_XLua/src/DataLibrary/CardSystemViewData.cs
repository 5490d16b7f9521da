/*
 * Holds the card module's client-side state and turns server replies into broadcast messages. Each
 * Update_ or Result_ handler deserializes a stream into its reply type and passes it to
 * MsgDispatch.SendMsg under one of the string constants, which listeners use as keys. Separately,
 * lookup tables are built from JsonDB on demand: each Get accessor rebuilds its table when it is
 * empty, grouping fate rows by required card id and by chapter id. The GetGouAnimState property
 * pairs a flag with a refresh broadcast.
 */
using ElreFen;
using CardSystem;
using shopsystem;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

namespace DataLibrary
{
    [Hotfix]
    public partial class CardSystemViewData : ModelBase
    {
        /// <summary>
        /// This is the module name sent with every card request in the Requests part; shop requests
        /// use ProtoName_Shop instead.
        /// </summary>
        public const string ProtoName = "CardSystem";

        public const string ProtoName_Shop = "shop";


        /// <summary>
        /// MsgDispatch matches on the string value, not the constant's name, so senders and
        /// listeners must both use this constant; here the value is spelled differently from the
        /// name.
        /// </summary>
        public const string CardCollect_OpenInfo = "CardCollect_OpnelInfo";
        public const string CardFate_OpenInfo = "CardFate_OpenInfo";
        public const string CardFate_ActiveResult = "CardFate_ActiveResult";
        public const string CardBag_OpenItemInfo = "CardBag_OpenItemInfo";
        public const string Card_DecompositionInfo = "Card_DecompositionInfo";
        public const string Card_CompoundInfo = "Card_CompoundInfo";
        public const string CardTravel_OpenInfo = "CardTravel_OpenInfo";
        public const string CardSelectFateItem = "CardSelectFateItem";
        public const string CardSelectCardItem = "CardSelectCardItem";
        public const string CardTravel_PlayInfo = "CardTravel_PlayInfo";
        public const string CardShop_OpenInfo = "CardShop_OpenInfo";
        public const string CardShop_BuyInfo = "CardShop_BuyInfo";

        public const string CardResolveCloseBtn = "CardResolveCloseBtn";//分解结束按钮
        public const string CardGetCardCloseBtn = "CardGetCardCloseBtn";//获取卡片结束按钮

        public const string Card_OneKeyResolve = "Card_OneKeyResolve";//一键分解
        /// <summary>
        /// Maps a required card id to the card_fateDB keys whose _active_need_card lists that card;
        /// SetFateDic fills it.
        /// </summary>
        public Dictionary<int, List<int>> cardFateDbDic = new Dictionary<int, List<int>>();//cardId key
        /// <summary>
        /// Maps a card id to the Beauty_FateDB keys whose _cy_card lists that card; SetJhFateDbDic
        /// fills it.
        /// </summary>
        public Dictionary<int, List<int>> cardJhFateDbDic = new Dictionary<int, List<int>>();//cardId key
        /// <summary>
        /// Groups card_fateDB rows by _chapter_id in JsonDB iteration order; SetFateDic fills it.
        /// </summary>
        private Dictionary<int, List<card_fateDB>> dbDic = new Dictionary<int, List<card_fateDB>>();
        public const string Card_RefreshGouAnimState = "Card_RefreshGouAnimState";//刷新按钮动画状态
        /// <summary>
        /// Because this is static, one list is shared by every instance of the class.
        /// </summary>
        public static List<UtilCardFateParam> paramList = new List<UtilCardFateParam>();
        private bool gouAnimState;
        public bool GetGouAnimState
        {
            get
            {
                return gouAnimState;
            }
            // Every assignment broadcasts Card_RefreshGouAnimState with a null payload, even when
            // the value does not change, so listeners must read the new state back through the
            // getter.
            set
            {
                gouAnimState = value;
                MsgDispatch.SendMsg(Card_RefreshGouAnimState, null);
            }
        }


        /// <summary>
        /// When dbDic is empty, SetFateDic builds it, and that call also clears and rebuilds
        /// cardFateDbDic.
        /// </summary>
        public Dictionary<int, List<card_fateDB>> GetDBDic()
        {
            if (dbDic.Count == 0 || dbDic == null)
            {
                SetFateDic();
            }
            return dbDic;
        }
        /// <summary>
        /// When cardFateDbDic is empty, SetFateDic runs, and it appends rows to dbDic as well as
        /// rebuilding this table.
        /// </summary>
        public Dictionary<int, List<int>> GetCardFateDbDic()
        {
            if (cardFateDbDic.Count == 0 || cardFateDbDic == null)
            {
                SetFateDic();
            }
            return cardFateDbDic;
        }
        /// <summary>
        /// Once the Beauty_FateDB table is filled, it is returned without reading JsonDB again.
        /// </summary>
        public Dictionary<int, List<int>> GetJhFateDbDic()
        {
            if (cardJhFateDbDic.Count == 0 || cardJhFateDbDic == null)
            {
                SetJhFateDbDic();
            }
            return cardJhFateDbDic;
        }




        /// <summary>
        /// 缘卡
        /// </summary>
        private void SetJhFateDbDic()
        {
            // Writes go into the instance registered with ModelManager rather than into this one,
            // and the early return stops a second call from adding duplicate keys.
            CardSystemViewData model = ModelManager.Instance.Get<CardSystemViewData>();
            if (model.cardJhFateDbDic.Count > 0)
            {
                return;
            }

            foreach (KeyValuePair<int, Beauty_FateDB> keyValue in JsonDB.Beauty_FateDBDict)
            {
                // _cy_card holds '|'-separated entries whose first ';' field is a card id; for
                // example, "101;2|102;3" under key 9 adds 9 to the lists for cards 101 and 102.
                // int.Parse throws on a non-numeric field, which leaves the table partly filled.
                string[] cardList = keyValue.Value._cy_card.Split('|');
                foreach (string s in cardList)
                {
                    string[] card = s.Split(';');
                    if (!model.cardJhFateDbDic.ContainsKey(int.Parse(card[0])))
                    {
                        model.cardJhFateDbDic[int.Parse(card[0])] = new List<int>();
                    }
                    model.cardJhFateDbDic[int.Parse(card[0])].Add(keyValue.Key);
                }
            }
        }

        /// <summary>
        /// 卡脉
        /// </summary>
        private void SetFateDic()
        {
            CardSystemViewData model = ModelManager.Instance.Get<CardSystemViewData>();

            // Only cardFateDbDic is cleared, so a repeat call rebuilds it from scratch while dbDic
            // keeps the rows it already has.
            model.cardFateDbDic.Clear();//为每次重新赋值

            foreach (KeyValuePair<int, card_fateDB> keyValue in JsonDB.card_fateDBDict)
            {
                // Required cards are ';'-separated ids; for example, key 7 with "3;5" and chapter
                // 2 adds 7 to cards 3 and 5 and adds the row to chapter 2. A card id listed twice
                // adds the same key twice.
                string[] cardList = keyValue.Value._active_need_card.Split(';');
                for (int i = 0; i < cardList.Length; i++)
                {
                    if (!model.cardFateDbDic.ContainsKey(int.Parse(cardList[i])))
                    {
                        model.cardFateDbDic[int.Parse(cardList[i])] = new List<int>();
                    }
                    model.cardFateDbDic[int.Parse(cardList[i])].Add(keyValue.Key);
                }

                // Chapter lists are created on first sight, so every chapter id in the config gets
                // exactly one list.
                if (!dbDic.ContainsKey(keyValue.Value._chapter_id))
                {
                    dbDic.Add(keyValue.Value._chapter_id, new List<card_fateDB>());
                }
                dbDic[keyValue.Value._chapter_id].Add(keyValue.Value);
            }
        }

        /// <summary>
        /// 获取卡 底版图集名称
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public string GetLetterName(int quality = 1)
        {
            // Quality values 1 to 5 map to a base sprite name; any other value, such as 0 or 6,
            // falls through every branch and the initial empty name is returned.
            string name = "";
            if (quality == 1)
            {
                name = "img_1C_1";
            }
            else if (quality == 2)//A
            {
                name = "img_2A_1";
            }
            else if (quality == 3)//B
            {
                name = "img_3B_1";
            }
            else if (quality == 4)//S
            {
                name = "img_4s_1";
            }
            else if (quality == 5)//SS
            {
                name = "img_5S_1";
            }

            return name;
        }



        #region 号牌 & 契信
        /// <summary>
        /// Each reply handler below follows the same steps: deserialize the stream into its reply
        /// type, broadcast that object under its message constant, and keep no state here.
        /// </summary>
        public void Update_CollectOpenInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_base_data>(stream);
            MsgDispatch.SendMsg(CardCollect_OpenInfo, proto);
        }

        public void Update_FateOpenInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_fate_data>(stream);
            MsgDispatch.SendMsg(CardFate_OpenInfo, proto);
        }

        public void Result_FateActiveInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_active_fate>(stream);
            MsgDispatch.SendMsg(CardFate_ActiveResult, proto);
        }

        //获取卡详情
        public void Result_BagItemInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_tips_info>(stream);
            MsgDispatch.SendMsg(CardBag_OpenItemInfo, proto);
        }

        //分解号牌
        public void Result_CardDecompositionInfo(System.IO.Stream stream)
        {
            // Listeners on Card_DecompositionInfo receive the deserialized s_c_card_decompose
            // object as the payload.
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_decompose>(stream);
            MsgDispatch.SendMsg(Card_DecompositionInfo, proto);
        }

        //号牌合成
        public void Result_CardCompound(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_fusion>(stream);
            MsgDispatch.SendMsg(Card_CompoundInfo, proto);
        }

        #endregion

        #region  游历好感
        public void Update_CardTravelOpenInfo(System.IO.Stream stream)
        {
            // The travel panel data is forwarded whole, so any filtering happens in the listeners.
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_jhTrain_data>(stream);
            MsgDispatch.SendMsg(CardTravel_OpenInfo, proto);
        }

        public void Result_CardTravelPlayInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<CardSystem.s_c_card_jhTrain_lottery>(stream);
            MsgDispatch.SendMsg(CardTravel_PlayInfo, proto);
        }
        #endregion

        #region 

        /// <summary>
        /// Shop replies use shopsystem types, matching the shopsystem request objects sent under
        /// ProtoName_Shop.
        /// </summary>
        public void Update_CardShopOpenInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<shopsystem.s_c_pShop_base_data>(stream);
            MsgDispatch.SendMsg(CardShop_OpenInfo, proto);
        }

        public void Result_CardBuyInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<shopsystem.s_c_pShop_buy>(stream);
            MsgDispatch.SendMsg(CardShop_BuyInfo, proto);
        }
        #endregion
        //一键分解结果
        public void Result_OneKeyResolve(System.IO.Stream stream)
        {
            // The stream is never read, so listeners get a null payload and learn only that the
            // reply arrived.
            MsgDispatch.SendMsg(Card_OneKeyResolve, null);
        }



    }
}

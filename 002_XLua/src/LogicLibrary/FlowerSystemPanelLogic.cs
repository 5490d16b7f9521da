/*
 * Logic for the flower gifting panel. It rebroadcasts the receive-icon server message under
 * SET_RECEIVE_STATUS and plays a timed flower effect, with a flag that prevents overlapping plays.
 * It also reads a friend's stored status from the main character's friend map and supplies
 * descending comparison functions for sorting FlowerMember lists. Finally, it looks up shop and
 * item config rows. isPlayFlowerEffect is the only field that the methods here both read and
 * write.
 */
using FlowerSystem;
using LogicLibrary;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    public class FlowerSystemPanelLogic : ModelBase
    {
        public const string UPDATE_GIVEN_EVENT = "FlowerSystemLogic_UPDATE_GIVEN_EVENT";
        public const string UPDATE_FLORAL_MONEY = "FlowerSystemLogic_UPDATE_FLORAL_MONEY";
        public const string UPDATE_ACCEPT_RECORD = "FlowerSystemLogic_UPDATE_ACCEPT_RECORD";
        public const string SET_RECEIVE_STATUS = "FlowerSystemLogic_SET_RECEIVE_STATUS";
        public const string UPDATE_GIVEN_MEM_DATA = "FlowerSystemLogic_UPDATE_GIVEN_MEM_DATA";
        public const string UPDATE_FLOWER_VALUE = "FlowerSystemLogic_UPDATE_FLOWER_VALUE";
        public const string CLICK_INFO_ITEM = "FlowerSystemLogic_CLICK_INFO_ITEM";
        public const string CLICK_FLOWER_ITEM = "FlowerSystemLogic_CLICK_FLOWER_ITEM";
        public List<FlowerMember> givenMemData = new List<FlowerMember>();
        public bool isPopWindow = true;

        public void OnReceiveFlowerResult(Stream cmd)
        {
            var msg = Global.ProtoDeserialize<FlowerSystem.S_C_InformReceIcon>(cmd);
            MsgDispatch.SendMsg(SET_RECEIVE_STATUS, msg);
        }

        /// <summary>
        /// Set when an effect starts and cleared by the effect's completion callback, so calls made
        /// while an effect is playing do nothing.
        /// </summary>
        private bool isPlayFlowerEffect;
        public void OnFlowerResult(string effectName)
        {
            // When the hide setting is on, the call returns at once and no effect is queued for
            // later.
            if (Setting3DStatic.hideFlowerEffect) return;
            if (isPlayFlowerEffect) return;
            // Duration defaults to 20. When the FLOWER_EFFECT_DURATION config row exists, its
            // value replaces the default, parsed by StringExpand.AFToInt with 0 as its second
            // argument.
            int duration = 20;
            var db = JsonDB.Get_global_configDB("FLOWER_EFFECT_DURATION");
            if (db != null)
            {
                duration = StringExpand.AFToInt(db._var, 0);
            }
            Global.ShowUIEffectPanel(effectName, duration, 0, 0, false, () =>
            {
                isPlayFlowerEffect = false;
            });
            isPlayFlowerEffect = true;
        }

        /// <summary>
        /// 获取好友的状态，1：已添加，0：未添加。
        /// </summary>
        /// <param name="roleID"></param>
        /// <returns></returns>
        public int GetFriendStatus(long roleID)
        {
            object o;
            // A role missing from mFriends returns 0. For a present role, the entry is cast to a
            // dictionary and its "title" value is returned as an int.
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(roleID, out o))
            {
                var tmp = o as Dictionary<object, object>;
                return (int)tmp["title"];
            }
            return 0;
        }

        public int SortCreateTimeFunc(FlowerMember left, FlowerMember right)
        {
            // The arguments are swapped so the newest createTime sorts first.
            return right.createTime.CompareTo(left.createTime);
        }

        /// <summary>
        /// 好友最多>战力最大
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public int SortFriendFunc(FlowerMember left, FlowerMember right)
        {
            // Sorts descending on each key in turn: higher intimacy first, then online, then
            // facade.nCE. For example, two members with equal intimacy and online put nCE 900
            // before 500.
            int num = right.intimacy.CompareTo(left.intimacy);
            if (num == 0)
            {
                num = right.online.CompareTo(left.online);
                if (num == 0)
                {
                    num = right.facade.nCE.CompareTo(left.facade.nCE);
                }
            }
            return num;
        }

        /// <summary>
        /// 军团最多>战力最大
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public int SortUnionFunc(FlowerMember left, FlowerMember right)
        {
            // Higher title first; ties are broken by higher facade.nCE.
            int num = right.title.CompareTo(left.title);
            if (num == 0)
            {
                num = right.facade.nCE.CompareTo(left.facade.nCE);
            }
            return num;
        }

        public shop_itemDB GetShop_ItemDB(int itemId)
        {
            shop_itemDB itemDB = null;
            // Scans a copy of all shop rows and returns the first whose _itemid matches, or null
            // if none does. When several rows share the item id, the dictionary's enumeration
            // order decides which one is returned.
            List<shop_itemDB> shopItemDBs = new List<shop_itemDB>(JsonDB.shop_itemDBDict.Values);
            for (int index = 0; index < shopItemDBs.Count; index++)
            {
                if (shopItemDBs[index]._itemid == itemId)
                {
                    itemDB = shopItemDBs[index];
                    break;
                }
            }

            return itemDB;
        }

        public itemdefDB GetItemdefDB (int itemId)
        {
            return JsonDB.Get_itemdefDB(itemId);
        }
    }
}

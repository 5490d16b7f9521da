/*
 * Drives a panel where bag items are moved between a bag list and a retrieve list, while a money
 * label keeps a running total of their retrieve value, and sends the retrieve request. The
 * constructor registers message handlers. Awake binds the panel data once and installs the Start,
 * OnDestroy and ReqRetrieveItem callbacks on it, so nothing else can work before Awake. Start
 * fills the bag list from Global.mInterClient.BagItemDic in a coroutine. PullInRetrieve and
 * PullInBag move entries between the two dictionaries, both keyed by bag position, and item-change
 * messages refresh or drop the widgets at that position.
 */
using System.Collections;
using System.Collections.Generic;
using ConsignmentAuction;
using UnityEngine;
using AllaNor;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    public class AuctionRetrievePanelLogic
    {
        /// <summary>
        /// Set once in Awake; every message handler returns early while it is null, so messages
        /// that arrive before Awake are ignored.
        /// </summary>
        private AuctionRetrievePanelData mData;
        /// <summary>
        /// Keyed by bag position; its widgets are initialised with type 2, which marks the bag
        /// side.
        /// </summary>
        private Dictionary<int, AuctionBagItemData> mBagItemDic;        // 背包物品
        /// <summary>
        /// Keyed by bag position; its widgets use type 3, and ReqRetrieveItem builds the request
        /// from these keys.
        /// </summary>
        private Dictionary<int, AuctionBagItemData> mRetrieveItemDic;   // 回收物品列表

        /// 标识是否正在回收中
        /// 标记回收不能操作回收物品列表，点击回收列表不可落下
        private bool mIsReqRetrieving = false;

        /// <summary>
        /// The handlers are registered before any data exists, which is why each of them checks
        /// mData first.
        /// </summary>
        public AuctionRetrievePanelLogic()
        {
            mBagItemDic = new Dictionary<int, AuctionBagItemData>();
            mRetrieveItemDic = new Dictionary<int, AuctionBagItemData>();

            MsgDispatch.AddListener("AuctionRetrievePanelLogic_Awake", Awake);
            MsgDispatch.AddListener("AuctionRetrievePanelLogic_PullInRetrieve", PullInRetrieve);
            MsgDispatch.AddListener("AuctionRetrievePanelLogic_PullInBag", PullInBag);
            MsgDispatch.AddListener(1000003, Process_Item_Change);
            MsgDispatch.AddListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
        }

        // awake，需要先于start调用
        private void Awake(object param)
        {
            if (null != mData)
                return;
            // The cast throws if param is not an AuctionRetrievePanelData.
            mData = (AuctionRetrievePanelData)param;
            // Installing these callbacks on the data object is what allows Start, OnDestroy and
            // the retrieve request to run at all.
            mData.LogicStart = Start;
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicReqRetrieveItem = ReqRetrieveItem;
        }

        // 初始化之后的事情
        private void Start(object param)
        {
            // The bag list is built in a coroutine started on the data component.
            mData.StartCoroutine(InitBagItem());

            // Both scroll views get a depth two above the panel's own, so they draw above it.
            mData.mBagItemSV.GetComponent<UIPanel>().depth = mData.GetComponent<UIPanel>().depth + 2;
            mData.mRetrieveItemSV.GetComponent<UIPanel>().depth = mData.GetComponent<UIPanel>().depth + 2;
        }

        /// <summary>
        /// Removes exactly the five handlers that the constructor added.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("AuctionRetrievePanelLogic_Awake", Awake);
            MsgDispatch.RemoveListener("AuctionRetrievePanelLogic_PullInRetrieve", PullInRetrieve);
            MsgDispatch.RemoveListener("AuctionRetrievePanelLogic_PullInBag", PullInBag);
            MsgDispatch.RemoveListener(1000003, Process_Item_Change);
            MsgDispatch.RemoveListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
        }

        /// 初始化背包物品列表
        private IEnumerator InitBagItem()
        {
            // Stops when the client is missing or Awake has not run yet, so no widgets are
            // created.
            if (!Global.mInterClient || null == mData)
                yield break;

            // 由于背包数据已经存储在InterClient之中了
            // 所以不用去初始化
            foreach (InterMsg.InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                // Only positions 0 to 100 inclusive are listed; any item outside that range is
                // skipped.
                if (item.mPosition >= 0 && item.mPosition <= 100)
                {
                    itemdefDB itemBasic = JsonDB.Get_itemdefDB(item.mTypeID);
                    
                    // Items with no definition, or with a retrieve price of zero or less, never
                    // appear in the bag list.
                    if (null != itemBasic && itemBasic._retrieve_price > 0)
                    {
                        // 背包
                        AuctionBagItemData bagItem = Global.AddWidget<AuctionBagItemData>(mData.mBagItemGrid.transform, mData.mBagItem);
                        Dictionary<string, object> bagparam = new Dictionary<string, object>();
                        bagparam.Add("type", 2);
                        bagparam.Add("item", item);
                        bagItem.InitData(bagparam);
                        // Keying by position lets later item-change messages find this widget
                        // again.
                        mBagItemDic.Add(item.mPosition, bagItem);
                    }
                }
            }
            mData.mBagItemGrid.repositionNow = true;

            // The slot count is always a multiple of 20, above the item count and at least 40. For
            // example, 5 items give 20, which is raised to 40; 25 items give 40; 45 items give 60.
            int nullCount = ((mBagItemDic.Count / 20) + 1) * 20;
            if (nullCount < 40)
                nullCount = 40;

            // 增加空槽位
            for (int i = 0; i < nullCount; i++)
            {
                // The same number of empty slots goes into both grids, so the two sides have
                // matching backgrounds.
                Global.AddWidget<BagNullItemView>(mData.mBagNullItemGrid.transform, mData.mBagNullItem);
                Global.AddWidget<BagNullItemView>(mData.mRetrieveNullItemGrid.transform, mData.mBagNullItem);
            }
            mData.mBagNullItemGrid.repositionNow = true;
            mData.mRetrieveNullItemGrid.repositionNow = true;
        }

        private void ReqRetrieveItem(object param)
        {
            // With an empty retrieve list, a tip is shown and no request is sent.
            if(mRetrieveItemDic.Count == 0)
            {
                // 提示回收列表为空
                Global.Alert(Global.GetTip("TIP_AUCTIONRETRIEVEPANEL_RETRIEVETIPS"), false);
                return;
            }

            // The flag is set before the request is built, even if it later turns out to hold no
            // nodes.
            mIsReqRetrieving = true;

            CSMsg_Retrieves sendMsg = new CSMsg_Retrieves();

            // Only positions that are still in the client bag are sent; each node carries the
            // position and the item type id.
            foreach (int pos in mRetrieveItemDic.Keys)
            {
                if (Global.mInterClient.BagItemDic.ContainsKey(pos))
                {
                    InterMsg.InterItem item = Global.mInterClient.BagItemDic[pos];

                    CSMsg_Retrieve_Node node = new CSMsg_Retrieve_Node();
                    node.iPos = item.mPosition;
                    node.iItemTypeID = item.mTypeID;
                    sendMsg.nodes.Add(node);
                }
            }

            // If every listed position has left the bag, the empty-list tip is shown instead of
            // sending.
            if (sendMsg.nodes.Count > 0)
                Global.SendLuaMsg("consign", 1100, sendMsg);
            else
                Global.Alert(Global.GetTip("TIP_AUCTIONRETRIEVEPANEL_RETRIEVETIPS"), false);
        }

        private void PullInRetrieve(object param)
        {
            if (null == mData)
                return;

            // The cast throws if param is not an InterItem.
            InterMsg.InterItem interItem = (InterMsg.InterItem)param;
            itemdefDB itemBasic = JsonDB.Get_itemdefDB(interItem.mTypeID);
            // 更改金币数
            int money = StringExpand.AFToInt(mData.mMoneyLab.text, 0);
            money += itemBasic._retrieve_price * interItem.mZipNum;
            mData.mMoneyLab.text = money.ToString();

            // Only the dictionary entry is removed here; no widget is destroyed in this method.
            if (mBagItemDic.ContainsKey(interItem.mPosition))
            {
                mBagItemDic.Remove(interItem.mPosition);
            }

            mData.mBagItemGrid.repositionNow = true;
            
            // 右侧增加回收物品
            AuctionBagItemData bagItem = Global.AddWidget<AuctionBagItemData>(mData.mRetrieveItemGrid.transform, mData.mBagItem);
            Dictionary<string, object> param2 = new Dictionary<string, object>();
            param2.Add("type", 3);
            param2.Add("item", interItem);
            bagItem.InitData(param2);

            // Add throws if this position is already in the retrieve list.
            mRetrieveItemDic.Add(interItem.mPosition, bagItem);
            mData.mRetrieveItemGrid.repositionNow = true;
        }

        private void PullInBag(object param)
        {
            if (null == mData)
                return;

            InterMsg.InterItem interItem = (InterMsg.InterItem)param;
            itemdefDB itemBasicInfo = JsonDB.Get_itemdefDB(interItem.mTypeID);
            // 更改金币数
            int money = StringExpand.AFToInt(mData.mMoneyLab.text, 0);
            // Subtracts the same price times count that PullInRetrieve adds, so moving an item
            // there and back leaves the total unchanged.
            money -= itemBasicInfo._retrieve_price * interItem.mZipNum;
            mData.mMoneyLab.text = money.ToString();

            if (mRetrieveItemDic.ContainsKey(interItem.mPosition))
            {
                mRetrieveItemDic.Remove(interItem.mPosition);
            }

            // 重新放置回收槽
            mData.mRetrieveItemGrid.repositionNow = true;

            // 左侧增加背包物品
            AuctionBagItemData bagItem = Global.AddWidget<AuctionBagItemData>(mData.mBagItemGrid.transform, mData.mBagItem);
            Dictionary<string, object> param2 = new Dictionary<string, object>();
            param2.Add("type", 2);
            param2.Add("item", interItem);
            bagItem.InitData(param2);

            // Add throws if this position is already in the bag list.
            mBagItemDic.Add(interItem.mPosition, bagItem);
            mData.mBagItemGrid.repositionNow = true;
        }

        /// param == Dictionary<string, int>
        private void Process_Item_Change(object param)
        {
            if (null == mData)
                return;

            // The cast throws if param is not a Dictionary<string, int>.
            Dictionary<string, int> results = (Dictionary<string, int>)param;

            // 如果是自身它不需要处理，而是有别的处理流程，具体流程走法，参考500804的处理。
            if (results.ContainsKey("clientmsg") && results["clientmsg"] == 1)
                return;

            // Messages flagged with clientmsg 1 have already returned above; every other message
            // must carry "position", or the lookup throws.
            int pos = results["position"];

            // Only changes at bag positions are handled; any other position is ignored.
            if (EquipUtil.IsItemInBag(pos))
            {
                // 在背包中的槽位变化
                if (mBagItemDic.ContainsKey(pos))
                {
                    // If the slot still holds an item, the bag widget is redrawn from current
                    // data; otherwise the widget is destroyed and the entry dropped.
                    if (Global.mInterClient.BagItemDic.ContainsKey(pos))
                    {
                        Dictionary<string, object> bagparam1 = new Dictionary<string, object>();
                        bagparam1.Add("type", 2);
                        bagparam1.Add("item", Global.mInterClient.BagItemDic[pos]);
                        mBagItemDic[pos].InitData(bagparam1);
                    }
                    else
                    {
                        Object.Destroy(mBagItemDic[pos].gameObject);
                        mBagItemDic.Remove(pos);
                    }
                }

                if (mRetrieveItemDic.ContainsKey(pos))
                {
                    // On the retrieve side, an item that is still present is redrawn with type 3;
                    // a vanished item plays a destroy effect instead of being destroyed directly
                    // here.
                    if (Global.mInterClient.BagItemDic.ContainsKey(pos))
                    {
                        Dictionary<string, object> bagparam1 = new Dictionary<string, object>();
                        bagparam1.Add("type", 3);
                        bagparam1.Add("item", Global.mInterClient.BagItemDic[pos]);
                        mRetrieveItemDic[pos].InitData(bagparam1);
                    }
                    else
                    {
                        mRetrieveItemDic[pos].ShowDestroyEffect();
                        mRetrieveItemDic.Remove(pos);
                    }
                }
            }
        }

        private void CommonLuaMsg(object param)
        {
            if (null == mData)
                return;

            Dictionary<object, object> luaData = (Dictionary<object, object>)param;
            // The unboxing casts throw unless both values are boxed ints.
            int windowid = (int)luaData["windowid"];
            int talkid = (int)luaData["talkid"];

            LoggerHelper.Debug(StringHelper.BuildString("windowid == ", windowid, "   talkid === ", talkid));

            // The money label is reset to "0" only when msg is non-null and both ids match; the
            // cast throws if msg is not a Stream.
            if (null != (System.IO.Stream)luaData["msg"] && windowid == 86 && talkid == 1100)
            {
                mData.mMoneyLab.text = "0";
            }
        }
    }
}

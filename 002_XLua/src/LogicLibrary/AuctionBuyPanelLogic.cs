/*
 * Runs an auction buy panel as a plain logic object. The constructor subscribes message handlers
 * on MsgDispatch, and Awake binds the view data object's Logic* delegates to this class, so the
 * view calls in through mData. Listings arrive asynchronously: requests go out through
 * Global.SendLuaMsg("consign", 200, ...) and replies return through the
 * "AuctionLogic_CommonLuaMsg" handler. That handler stores each page's consignment ids in
 * mPageIdDic, and RefreshItem builds widgets for a sliding window of at most five pages in
 * mItemDic. Every outgoing request pushes this panel's state onto
 * Global.mInterClient.mReqAuctionDataPanelState, and replies are accepted or dropped by checking
 * the head of that shared list. OnDestroy removes the ten listeners and nulls mData, so handlers
 * that check mData do nothing afterwards.
 */
using ConsignmentAuction;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using InterMsg;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class AuctionBuyPanelLogic
    {
        /// <summary>
        /// View data bound in Awake. It is null before Awake and after OnDestroy, and most handlers
        /// return early while it is null.
        /// </summary>
        private AuctionBuyPanelData mData;
        /// <summary>
        /// Maps a page number to the item widgets built for that page. RefreshItem keeps at most
        /// five pages here and re-sorts the dictionary by key after each change, so enumerating it
        /// walks pages in ascending order.
        /// </summary>
        private Dictionary<int, List<AuctionItemPrefabData>> mItemDic =
            new Dictionary<int, List<AuctionItemPrefabData>>();
        /// <summary>
        /// Listing last opened in the item message panel. ReqMaxPriceGet and ShowBuyItemTips read
        /// its consignment id and type id.
        /// </summary>
        private SCMsg_Good mShowMsgItemData;
        /// <summary>
        /// Handle of the pending ReqServerData coroutine. It is stopped before a new one starts, so
        /// only one follow-up page request waits at a time.
        /// </summary>
        private Coroutine mReqMsgDataCor;
        /// <summary>
        /// Set while a scroll-triggered page swap is in flight. ResetReqMsgState clears it 0.02 s
        /// after RefreshItem, so repeated scroll-bar events in the same moment do not swap pages
        /// twice.
        /// </summary>
        private bool mIsReqMsg;
        /// <summary>
        /// Total page count from the last listing reply, computed as ceiling(iAllNum / 6). For
        /// example, 13 goods give 3 pages.
        /// </summary>
        private int mTotalPage;
        /// <summary>
        /// When true, a page-1 listing reply re-shows the match filter buttons. SetXZ_Parent and
        /// AuctionBuyPanel_Reset set it, and SelectMatchBtn clears it, so choosing a filter value
        /// does not reset the buttons.
        /// </summary>
        private bool isResetMatchMsgBool;

        private AuctionMatchItemData mMatchItem;
        /// <summary>
        /// Which match dropdown is open: 1 or 2, or 0 when none is open. WaitRelease puts it back
        /// to 0 half a second after a release.
        /// </summary>
        private int mShowMatchMsgIndex;
        /// <summary>
        /// Dropdown widgets keyed by dropdown number 1 or 2. Each is created once in ShowMatch and
        /// reused afterwards.
        /// </summary>
        private Dictionary<int, AuctionMatchItemData> mMatchItemDic =
            new Dictionary<int, AuctionMatchItemData>();

        /// <summary>
        /// Maps a page number to the consignment ids the server returned for it. Its Count is used
        /// as the number of pages loaded, which assumes pages arrive without gaps from 1 upward.
        /// </summary>
        private Dictionary<int, List<long>> mPageIdDic = new Dictionary<int, List<long>>();
        /// <summary>
        /// Pool of sub-tag widgets reused across tag clicks. Surplus entries are hidden, not
        /// destroyed, and each one's name holds its type string.
        /// </summary>
        private List<AuctionTagChildItemData> mSecondItemList = new List<AuctionTagChildItemData>();
        /// <summary>
        /// iType of the current listing request. Listing replies whose iType differs are ignored,
        /// and ClickRefreshBtn resends it.
        /// </summary>
        private int mReqItemType;
        /// <summary>
        /// Filter strings taken from the clicked leaf tag under the keys "quality", "phase" and
        /// "level". ShowMatch and the page-1 reply read the quality and level entries.
        /// </summary>
        private Dictionary<string, string> mMatchMsgDic = new Dictionary<string, string>();
        private AuctionTagItemData mSelectTagItem;
        private SmallTagItemData mSelectSubTagItem;
        private Vector3[] mDragBgConners;
        /// <summary>
        /// iTypeParam reused by refreshes and follow-up requests. ClickRefreshBtn sends it only
        /// when it is positive, so 0 means no parameter.
        /// </summary>
        private int mReqParamType;
        /// <summary>
        /// Retrieve panel instance while it is open. Non-null blocks a second ShowRetrievePanel,
        /// and null makes CloseRetrievePanel a no-op.
        /// </summary>
        private GameObject mRetrivePanel;

        public AuctionBuyPanelLogic()
        {
            // Listeners are registered at construction, before any Awake arrives. OnDestroy
            // removes exactly these ten names, so a listener added here must also be removed there
            // or it will outlive the panel.
            MsgDispatch.AddListener("AuctionBuyPanelLogic_Awake", Awake);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_ShowItemMsgPanel", ShowItemMsgPanel);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_CloseItemMsgPanel", OthernCloseItemMsgPanel);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_TagItemClickEvent", TagItemClickEvent);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_ReleaseMatchItem", ReleaseMatchItem);
            MsgDispatch.AddListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_SelectMatchBtn", SelectMatchBtn);
            MsgDispatch.AddListener("AuctionBuyPanelLogic_DeleteItem", DeleteItem);
            MsgDispatch.AddListener("AuctionBuyPanel_XZ", SetXZ_Parent);
            MsgDispatch.AddListener("AuctionBuyPanel_Reset", AuctionBuyPanel_Reset);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="param">Parameter.</param>
        private void Awake(object param)
        {
            // Only the first Awake binds a data object. Later Awake messages are ignored until
            // OnDestroy sets mData back to null.
            if (mData != null)
            {
                return;
            }
            mData = (AuctionBuyPanelData) param;
            // The view invokes these delegates from its buttons and lifecycle, so none of them
            // reaches this logic before Awake has run.
            mData.LogicStart = Start;
            mData.LogicStartSearch = StartSearch;
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicClickRefreshBtn = ClickRefreshBtn;
            mData.LogicReqMaxPriceGet = ReqMaxPriceGet;
            mData.LogicCloseItemMsgPanel = CloseItemMsgPanel;
            mData.LogicShowOneMatch = ShowOneMatch;
            mData.LogicShowTwoMatch = ShowTwoMatch;
            mData.LogicSearchInputSubmit = SearchInputSubmit;
            mData.LogicShowRetrievePanel = ShowRetrievePanel;
            mData.LogicCloseRetrievePanel = CloseRetrievePanel;
            mData.LogicShowHelp = ShowHelpPanel;
            mData.LogicShowItemTips = ShowBuyItemTips;
            SetVietnamUI();
        }

        /// <summary>
        /// 设置越南Ui
        /// </summary>
        private void SetVietnamUI()
        {
            // For Vietnam builds, the search input is limited to 30 characters and its label
            // shrinks its text to fit a 180 by 16 area.
            if (Global.IsVietnam())
            {
                mData.mSearchInput.characterLimit = 30;
                UILabel searchLabel = mData.mSearchInput.GetComponent<UILabel>();
                if (searchLabel != null)
                {
                    searchLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
                    searchLabel.SetDimensions(180, 16);
                }
            }
        }

        private void Start(object param)
        {
            // Start arriving before Awake has bound a data object does nothing.
            if (mData == null)
            {
                return;
            }
            // Only the shelve panel state swaps the static no-item tip for a NotEnoughTips widget,
            // and only once. In other states noItemTipsData stays null.
            if (noItemTipsData == null && mData.uiPanelState == AuctionUIPanelState.ShelvePanel)
            {
                mData.mNoItemTips.gameObject.SetActive(false);
                noItemTipsData = UIMsgReceive.instance.AddNotEnoughTips("", mData.mNoItemTips.transform)
                    .GetComponent<NotEnoughTipsData>();
            }
            // Sends message 100 on the "consign" channel when the panel opens. OnDestroy sends
            // 101, so the two calls bracket the panel's lifetime.
            Global.mInterClient.LuaMsg("consign", 100, "");
            // Pushes this panel's state onto the shared pending list. CommonLuaMsg_Impl compares
            // replies with the first entry and then clears the whole list.
            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
            mData.mSearchInput.defaultText = Global.GetTip("TIP_AUCTIONBUYPANEL_DEFAULTTEXT");
            // 绑定事件
            EventDelegate.Add(mData.mItemScrollBar.onChange, ItemScrollBarOnChange);
            // 初始化数据
            InitData();

            // Builds the shared background with the "Buy_tip" title, a 614 by 354 size and
            // CloseItemMsgPanel as its close callback.
            PubBgPrefabParam prefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("Buy_tip"),
                mData.mBgParent, mData.CloseItemMsgPanel, PubBgPrefabType.BgType1, 614, 354);
            // 允许关闭背景
            prefabParam.isBgShieldClosed = true;

            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, prefabParam, false);

            // Every panel state except the attention panel gets the two-second empty-list poll in
            // CheckRefreshItem.
            if (mData.uiPanelState != AuctionUIPanelState.AttentionPanel)
            {
                mData.StartCoroutine(CheckRefreshItem());
            }
            // Raises the item message panel to internal layer 20 so it draws above the item list.
            UIManager.GetInstance().ChangeInternalLayer(mData.mItemMsgPanel.gameObject,20);
        }
        
        private PubItemView itemView;
        /// <summary>
        /// Uses one PubItemView for the buy icon. The first call creates it under buyItem_tf, and
        /// later calls rebuild that same view with the new type id and count.
        /// </summary>
        private void CreateItem(int typeId,int num)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = mData.buyItem_tf;
            itemParam.mTypeID = typeId;
            itemParam.mZipNum = num;
            itemParam.mAlwaysShowNum = true;

            if (itemView != null)
            {
                itemView.Create(itemParam);
                return;
            }
            itemView = Global.uiMsgReceive.CreatPubItem(itemParam);
        }

        /// <summary>
        /// 控件被销毁
        /// </summary>
        private void OnDestroy(object param)
        {
            // Must mirror the constructor's ten registrations.
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_Awake", Awake);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_ShowItemMsgPanel", ShowItemMsgPanel);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_CloseItemMsgPanel", OthernCloseItemMsgPanel);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_TagItemClickEvent", TagItemClickEvent);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_ReleaseMatchItem", ReleaseMatchItem);
            MsgDispatch.RemoveListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_SelectMatchBtn", SelectMatchBtn);
            MsgDispatch.RemoveListener("AuctionBuyPanelLogic_DeleteItem", DeleteItem);
            MsgDispatch.RemoveListener("AuctionBuyPanel_XZ", SetXZ_Parent);
            MsgDispatch.RemoveListener("AuctionBuyPanel_Reset", AuctionBuyPanel_Reset);

            // Unbinds the scroll handler and sends message 101 while mData is still set. Nulling
            // mData comes last because these steps read it.
            EventDelegate.Remove(mData.mItemScrollBar.onChange, ItemScrollBarOnChange);
            Global.mInterClient.LuaMsg("consign", 101, "");
            MsgDispatch.SendMsg("MatItemTip_Close_Tip");
            mData = null;
            Global.Auction_IsSameClick("");
        }
        
        /// <summary>
        /// Loops every 2 real-time seconds, so it is unaffected by Time.timeScale. Whenever no page
        /// widgets exist and the item scroll view is visible, it calls ClickRefreshBtn, which
        /// re-requests page 1.
        /// </summary>
        private IEnumerator CheckRefreshItem()
        {
            while (true)
            {
                yield return new WaitForSecondsRealtime(2f);
                if (mItemDic.Count == 0 && mData.mItemSV.gameObject.activeInHierarchy)
                {
                    ClickRefreshBtn(null);
                }
            }
        }

        /// <summary>
        /// 重置数据按钮被点击
        /// </summary>
        private void ResetPanelClick(object param)
        {
            // A non-null argument makes SetXZ_Parent set isclick back to true, returning scrolling
            // to normal paging. InitData(false) then re-requests the initial listing without
            // building the tag column again.
            SetXZ_Parent(true);
            InitData(false);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData(bool InitBool = true)
        {
            // Builds the tag column only when InitBool is true. It adds one "all" tag at menuIndex
            // 0, then one tag per auction_tag_defDB row at menuIndex 1, 2, 3 and so on, in
            // dictionary order.
            if (InitBool)
            {
                if ((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0
                    || mData.uiPanelState == AuctionUIPanelState.PublicPanel)
                {
                    // The "all" tag's table has allItem true and null arrays, so TagItemClickEvent
                    // sends its click to the reset branch.
                    Dictionary<string, object> table = new Dictionary<string, object>();
                    table["btntext"] = Global.GetTip("PetTeam_2");
                    AuctionTagItemData allTagItem = Global.AddWidget<AuctionTagItemData>(mData.table_go.transform,
                        mData.mTagItemPrefab);
                    int tagIndex = 0;
                    allTagItem.name = table["btntext"].ToString();
                    table.Add("menuIndex", tagIndex);
                    table.Add("allItem", true);
                    table.Add("itembtnArr", null);
                    table.Add("typeArr", null);
                    allTagItem.InitData(table);
                    tagItemList.Add(allTagItem);

                    foreach (auction_tag_defDB def in JsonDB.auction_tag_defDBDict.Values)
                    {
                        Dictionary<string, object> _table = new Dictionary<string, object>();
                        tagIndex++;
                        _table.Add("menuIndex", tagIndex);
                        _table.Add("btntext", def._tag_name);
                        _table.Add("allItem", false);
                        // _tag_items2 lists each type's button strings separated by '#', and each
                        // entry is split again on '|' later. The value "0" means the row has no
                        // sub-buttons, and that is what routes the row to the leaf-tag branch on
                        // click.
                        string[] items = def._tag_items2.Split('#');
                        if (items.Length != 0 && !def._tag_items2.Equals("0"))
                        {
                            _table.Add("itembtnArr", items);
                        }

                        // The type list is split on '#' and runs in parallel with itembtnArr.
                        // TagItemClickEvent indexes both lists with the same counter.
                        string[] typeArr = def._tag_items_type.Split('#');
                        if (typeArr.Length != 0)
                        {
                            _table.Add("typeArr", typeArr);
                        }

                        // Quality, phase and level filters are attached only when present and not
                        // "0". TagItemClickEvent tests for these keys with ContainsKey.
                        if (!string.IsNullOrEmpty(def._quality) && !def._quality.Equals("0"))
                        {
                            _table.Add("quality", def._quality.Split('#'));
                        }

                        if (!string.IsNullOrEmpty(def._phase) && !def._phase.Equals("0"))
                        {
                            _table.Add("phase", def._phase.Split('#'));
                        }

                        if (!string.IsNullOrEmpty(def._level) && !def._level.Equals("0"))
                        {
                            _table.Add("level", def._level.Split('#'));
                        }

                        AuctionTagItemData tagItem = Global.AddWidget<AuctionTagItemData>(mData.table_go.transform,
                            mData.mTagItemPrefab);
                        tagItem.name = def._tag_name;
                        tagItem.InitData(_table);
                        tagItemList.Add(tagItem);
                    }
                }
            }

            // The attention-specific object is visible only in the attention panel state.
            if (mData.Atten_go != null)
            {
                mData.Atten_go.SetActive(mData.uiPanelState == AuctionUIPanelState.AttentionPanel);
            }
            CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
            // Picks the initial listing iType by panel state: 101 for PanelType0, 102 for the
            // attention panel and 103 otherwise. Listing replies are matched against this value.
            if ((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0)
            {
                mReqItemType = 101;
            }
            else if (mData.uiPanelState == AuctionUIPanelState.AttentionPanel)
            {
                // The attention panel hides the search box's parent object and shows the no-item
                // tips until a non-empty listing arrives.
                mData.mSearchInput.transform.parent.gameObject.SetActive(false);
                mReqItemType = 102;
                if ((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0)
                {
                    req.iTypeParam = 10000001;
                }
                else
                {
                    req.iTypeParam = 10000002;
                }
                mData.mNoItemTips.SetActive(true);
            }
            else
            {
                // Other states put the no-publicity text on the NotEnoughTips widget, but only
                // where one was created in Start.
                if (noItemTipsData != null)
                {
                    noItemTipsData.SetTips(Global.GetTip("TIP_AUCTIONBUYPANEL_NOPUBLICITYITEMS"));
                }
                mReqItemType = 103;
            }
            mData.mHelpBtn.SetActive(true);
            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
            // Resets mReqParamType to 0 so that a later ClickRefreshBtn sends no iTypeParam for
            // this listing.
            mReqParamType = 0;
            req.iType = mReqItemType;
            // Always starts at page 1. Later pages follow from the ReqServerData chain and from
            // scroll prefetching.
            req.iPage = 1;
            Global.SendLuaMsg("consign", 200, req);
            // Re-lays out the tag table and scrolls the tag column back to the top after tags were
            // added.
            mData.table_go.GetComponent<UITable>().Reposition();
            mData.scroll_sbar.value = 0;
            mData.mTagScrollView.ResetPosition();
        }

        /// <summary>
        /// 滚动条被改变
        /// </summary>
        private void ItemScrollBarOnChange()
        {
       
            // isclick selects the paging mode. True is normal listing paging. False is type-list
            // mode, set by SetArr, in which requests use iType 104 plus the item ids from TypeArr.
            // Both modes act only when exactly five pages are built, the panel is not the
            // attention panel and no swap is in flight.
            if (RClickState())
            {
                // Near either end the risgun flag is cleared, so later RefreshItem calls stop
                // running UIGrid.Reposition over the positions they set.
                if (mData.mItemScrollBar.value > 0.9f)
                {
                    SetIsGun(false);
                }
                else if (mData.mItemScrollBar.value < 0.1f)
                {
                    SetIsGun(false);
                }
                if (mData.uiPanelState == AuctionUIPanelState.AttentionPanel)
                {
                    return;
                }
                if (mIsReqMsg)
                {
                    return;
                }
                // Swapping needs a full five-page window and a scroll view that can move
                // vertically. Until five pages exist, pages are added directly by listing replies
                // instead.
                if (mData.mItemSV.canMoveVertically && mItemDic.Count == 5)
                {
                    if (mData.mItemScrollBar.value > 0.7f)
                    {
                        // 判断是否需要更新旧数据
                        int max_page = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Max();
                        // A page that is loaded but not yet built exists past the window, so the
                        // window slides forward. RefreshItem then drops the lowest built page.
                        if (max_page < mPageIdDic.Count)
                        {
                            // 显示下一页
                            mIsReqMsg = true;
                            RefreshItem(max_page + 1);
                        }
                        // 检测是否需要请求下一页数据
                        if ((mPageIdDic.Count - max_page) < 9 && (mPageIdDic.Count < mTotalPage))
                        {
                            mReqParamType = 0;
                            // 请求数据
                            CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                            req.iType = mReqItemType;
                            req.iPage = mPageIdDic.Count + 1;
                            req.iTypeParam = mReqParamType;
                            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                            Global.SendLuaMsg("consign", 200, req);
                        }
                    }
                    else if (mData.mItemScrollBar.value < 0.3f)
                    {
                        // 判断是否需要更新旧数据
                        int min_page = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Min();
                        // Slides back when the lowest built page is above 1. The window never
                        // moves below page 1.
                        if (min_page > 1)
                        {
                            // 显示上一页
                            mIsReqMsg = true;
                            RefreshItem(min_page - 1);
                        }
                    }
                }
            }
            else
            {
                if (mData.uiPanelState == AuctionUIPanelState.AttentionPanel)
                {
                    return;
                }
                if (mIsReqMsg)
                {
                    return;
                }
                // Type-list mode uses the narrower 0.9 and 0.1 thresholds, compared with 0.7 and
                // 0.3 in normal mode.
                if (mItemDic.Count == 5)
                {
                    // 判断是否需要更新旧数据
                    int max_page = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Max();
                    int min_page = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Min();
                    if (mData.mItemScrollBar.value > 0.9f)
                    {
                        if (max_page < mPageIdDic.Count)
                        {
                            // 显示下一页
                            mIsReqMsg = true;
                            RefreshItem(max_page + 1);
                        }
                        // 检测是否需要请求下一页数据
                        if ((mPageIdDic.Count - max_page) < 9 && (mPageIdDic.Count < mTotalPage))
                        {
                            CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                            // The type-list prefetch sends iType 104 again with every TypeArr
                            // entry converted to a double id, and picks iTypeParam by panel state.
                            mReqItemType = 104;
                            mReqParamType = mData.uiPanelState == AuctionUIPanelState.PublicPanel
                                ? 10000002
                                : 10000001;
                            req.iType = mReqItemType;
                            req.iTypeParam = mReqParamType;
                            req.iPage = mPageIdDic.Count + 1;
                            for (int i = 0; i < TypeArr.Length; i++)
                            {
                                req.aConsignmentItemID.Add(TypeArr[i].AFToDouble());
                            }
                            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                            Global.SendLuaMsg("consign", 200, req);
                        }
                        SetIsGun(false);
                    }
                    else if (mData.mItemScrollBar.value < 0.1f)
                    {
                        // 判断是否需要更新旧数据
                        if (min_page > 1)
                        {
                            // 显示上一页
                            mIsReqMsg = true;
                            RefreshItem(min_page - 1);
                        }
                        SetIsGun(false);
                    }
                }
            }
        }

        /// <summary>
        /// 搜索框提交节点
        /// </summary>
        private void SearchInputSubmit(object param)
        {
            // An emptied search box gets the default tip text back. StartSearch treats that text
            // the same as an empty box.
            if (string.IsNullOrEmpty(mData.mSearchInput.value))
            {
                mData.mSearchInput.value = Global.GetTip("TIP_AUCTIONBUYPANEL_DEFAULTTEXT");
            }
        }

        /// <summary>
        /// 显示物品tips
        /// </summary>
        /// <param name="consignId">寄售物品ID</param>
        private void ShowItemTips(long consignId)
        {
            if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(consignId))
            {
                Global.mInterClient.mShowAuctionMsgConsingId = consignId;
                Dictionary<string, object> _param = new Dictionary<string, object>();
                _param.Add("typeid", Global.mInterClient.mAuctionItemDataDic[consignId].iItemTypeID);
                InterItem _interItem = GetNewInterItem(consignId);
                if (_interItem != null)
                {
                    _param.Add("interitem", _interItem);
                }
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", _param);
            }
        }

        /// <summary>
        /// 获取新请求的物品数据
        /// </summary>
        /// <param name="consignId"></param>
        private InterItem GetNewInterItem(long consignId)
        {
            // 数据库中有 直接返回
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(consignId))
            {
                // Only reads the cached detail table and returns null on a miss. Callers that need
                // the detail send request 1000 themselves.
                return Global.mInterClient.mConsignEquipInfoMsgTb[consignId];
            }
            return null;
        }

        /// <summary>
        /// 重置界面数据
        /// </summary>
        private void ResetData(bool clean_matchmsg = false)
        {
            // Filters are cleared only when a new tag or search starts. Refreshes keep them. Every
            // page widget is destroyed and all page ids are dropped, while the listing cache in
            // Global.mInterClient is left untouched.
            if (clean_matchmsg)
            {
                mMatchMsgDic.Clear();
            }
            mPageIdDic.Clear();
            mData.mItemSV.ResetPosition();
            foreach (List<AuctionItemPrefabData> datas in mItemDic.Values)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    GameObject.Destroy(datas[i].gameObject);
                }
            }
            mItemDic.Clear();
        }

        /// <summary>
        /// 显示物品信息面板
        /// </summary>
        private void ShowItemMsgPanel(object param)
        {
            // Works in two phases. With the detail cached, the panel is filled and shown at once.
            // Otherwise request 1000 is sent, and its reply (talk id 1000) calls this method again
            // with the cached listing when the panel state is PanelType0 and showTipsIs is false.
            if (mData == null || param == null)
            {
                return;
            }
            SCMsg_Good msgItem = (SCMsg_Good) param;
            mShowMsgItemData = msgItem;
            itemdefDB def = JsonDB.Get_itemdefDB(msgItem.iItemTypeID);
            // An unknown item type id shows an alert and leaves the panel closed.
            if (def == null)
            {
                Global.Alert(Global.GetTip("A_B_P_L_10565"));
                return;
            }
            long conId = (long)msgItem.dConsignmentItemID;
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(conId))
            {
                if (msgItem == null)
                {
                    return;
                }
                mData.mItemMsgNameLab.text = def._name;
                mData.mItemMsgNameLab.color = ColorFormatHelper.GetRBGColorByQuality(def._quality);
                if (InterItemDef.IsEquip(msgItem.iItemTypeID) && !InterItemDef.IsSpiritEquip(msgItem.iItemTypeID))
                {
                    mData.mItemMsgPanel.transform.localPosition = new Vector3(0f, 0f);

                }
                else if (def != null && def._avatar_id != 0)
                {
                    mData.mItemMsgPanel.transform.localPosition = new Vector3(0f, 0f);
                }
                else
                {
                    mData.mItemMsgPanel.transform.localPosition = new Vector3(0f, 0f);
                }
                // The price turns green when the balance check for id 19008 covers the buyout
                // price and red when it does not.
                if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(19008,msgItem.iBuyoutPrice,false,false))
                {
                    mData.mItemMsgPrice.color = AFUtil.BuildColor(14, 172, 0, 255);
                }
                else
                {
                    mData.mItemMsgPrice.color = AFUtil.BuildColor(211, 47, 29, 255);
                }
                // ReqMaxPriceGet later parses this text back into the bid amount, so it must stay
                // a plain integer string.
                mData.mItemMsgPrice.text = msgItem.iBuyoutPrice.ToString();
                mData.mItemMsgPanel.SetActive(true);
                Global.mInterClient.mShowAuctionMsgConsingId = (long)msgItem.dConsignmentItemID;
                GetNewInterItem((long)msgItem.dConsignmentItemID);


                // Shows the item icon with its stack count through the single reused PubItemView.
                CreateItem(msgItem.iItemTypeID, msgItem.iZipNum);
            }
            else
            {
                CSMsg_Get_Item_Info req = new CSMsg_Get_Item_Info();
                req.dConsignmentItemID = conId;
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 1000, req);
            }
        }

        /// <summary>
        /// Req新请求道具数据
        /// </summary>
        /// <param name="param"></param>
        public void ShowBuyItemTips(object param = null)
        {
            // Opens the tip at a fixed position of -260, 17 with close behaviour flags set. When
            // the detail is not cached it only sends request 1000. The reply shows a tip only if
            // AuctionBuyPanelData.showTipsIs is true when that reply arrives.
            Dictionary<string, object> _param = new Dictionary<string, object>();
            _param.Add("typeid", mShowMsgItemData.iItemTypeID);
            _param.Add("uipos", new Vector3(-260,17));
            _param.Add("closeBlackBg", true);
            _param.Add("closeGoto", true);
            _param.Add("showsec", false);
            InterItem _interItem = GetNewInterItem((long)mShowMsgItemData.dConsignmentItemID);
            if (_interItem != null)
            {
                _param.Add("interitem", _interItem);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", _param);
            }
            else
            {
                CSMsg_Get_Item_Info req = new CSMsg_Get_Item_Info();
                req.dConsignmentItemID = mShowMsgItemData.dConsignmentItemID;
                Global.SendLuaMsg("consign", 1000, req);
            }
        }

        /// <summary>
        /// 显示超凡星级
        /// </summary>
        /// <param name="interItem"></param>
        private void ShowExcellentStar(InterItem interItem)
        {
            if (interItem == null)
            {
                GameObjectExpand.AFHide(mData.star_go);
                return;
            }
            int childCnt = mData.star_go.transform.childCount;
            GameObject childStar_go;
            for (int i = 0; i < childCnt; ++i)
            {
                childStar_go = mData.star_go.transform.GetChild(i).gameObject;
                if (i < interItem.mExcellentStar)
                {
                    GameObjectExpand.AFShow(childStar_go);
                }
                else
                {
                    GameObjectExpand.AFHide(childStar_go);
                }
            }
            GameObjectExpand.AFShow(mData.star_go);
        }

        /// <summary>
        /// 其他界面关闭物品面板事件
        /// </summary>
        private void OthernCloseItemMsgPanel(object param)
        {
            // Closing from another view only hides the panel. Unlike CloseItemMsgPanel, it does
            // not broadcast "MatItemTip_Close_Tip".
            if (mData == null)
            {
                return;
            }
            mData.mItemMsgPanel.SetActive(false);
        }

        /// <summary>
        /// 类型标签被点击事件
        /// </summary>
        private void TagItemClickEvent(object param)
        {
            // Reads the keys "selectobj", "selectsubobj", "typeArr", "allItem", "itembtnArr",
            // "quality", "phase" and "level". A tag with sub-buttons shows the sub-tag grid and
            // requests counts and a type list. A leaf tag requests iType 200 + type. The "all" tag
            // resets the panel.
            Dictionary<string, object> _param = (Dictionary<string, object>) param;
            if (mData == null)
            {
                return;
            }
            // 设置父节点表
            if (_param.ContainsKey("selectobj"))
            {
                AuctionTagItemData _select_obj = (AuctionTagItemData) _param["selectobj"];
                // Clicking the already selected top tag while its sub-tag list is showing changes
                // nothing.
                if (mSelectTagItem == _select_obj && mData.mTagChildItemSV.gameObject.activeSelf)
                {
                    return;
                }
                // Unselects the previous top tag so only one stays highlighted. Sub-tags get the
                // same treatment just below.
                if (mSelectTagItem != null && mSelectTagItem != _select_obj)
                {
                    mSelectTagItem.UnSelect(mSelectTagItem.menuIndex);
                }
                mSelectTagItem = (AuctionTagItemData) _param["selectobj"];
            }

            // 设置子节点表
            if (_param.ContainsKey("selectsubobj"))
            {
                SmallTagItemData _select_obj = (SmallTagItemData) _param["selectsubobj"];
                if (mSelectSubTagItem != null && mSelectSubTagItem != _select_obj)
                {
                    mSelectSubTagItem.UnSelect();
                }
                mSelectSubTagItem = (SmallTagItemData) _param["selectsubobj"];
            }
            // 删除之前数据
            ResetData(true);
            // Releases any open dropdown and hides the match buttons. A page-1 listing reply shows
            // them again when isResetMatchMsgBool is set.
            foreach (AuctionMatchItemData match_item in mMatchItemDic.Values)
            {
                if (match_item.gameObject.activeSelf)
                {
                    match_item.FinishRelease();
                }
            }
            int i;
            for (i = 0; i < mData.mMatchBtnList.Count; i++)
            {
                mData.mMatchBtnList[i].SetActive(false);
            }
            string[] _type_arr = (string[])_param["typeArr"];
            bool _is_allItem = false;
            if (_param.ContainsKey("allItem"))
            {
                _is_allItem = (bool)_param["allItem"];
            }
            if (_param.ContainsKey("itembtnArr") && !_is_allItem)
            {
                mData.mItemSV.gameObject.SetActive(false);
                mData.mTagChildItemSV.gameObject.SetActive(true);
                string[] _item_btn_arr = (string[]) _param["itembtnArr"];
                // BUFF请求
                CSMsg_Get_Goods_Putaway_Num req = new CSMsg_Get_Goods_Putaway_Num();
                // iGetLabelType is 1 when the panel state's numeric value is 0 and 2 otherwise.
                req.iGetLabelType = (ushort) mData.uiPanelState == 0 ? 1 : 2;
                // Builds one sub-tag per type. itembtnArr is read at the same index, so it needs
                // at least as many entries as typeArr. Quality uses only the first entry, and
                // phase uses the entry at this index when present and not "0".
                for (i = 0; i < _type_arr.Length; i++)
                {
                    Dictionary<string, object> _table = new Dictionary<string, object>();
                    _table.Add("strArr", _item_btn_arr[i].Split('|'));
                    _table.Add("type", _type_arr[i]);
                    req.iType.Add(_type_arr[i].AFToInt());
                    if (_param.ContainsKey("quality"))
                    {
                        string[] _quality_arr = (string[])_param["quality"];
                        if (_quality_arr.Length != 0 && !_quality_arr[0].Equals("0"))
                        {
                            _table.Add("quality", _quality_arr[0]);
                        }
                    }
                    if (_param.ContainsKey("phase"))
                    {
                        string[] _phase = (string[])_param["phase"];
                        if (i < _phase.Length && !_phase[i].Equals("0"))
                        {
                            _table.Add("phase", _phase[i]);
                        }
                    }
                    // The widget pool grows only when more types are needed than ever before.
                    // Existing entries are reactivated.
                    if (i >= mSecondItemList.Count)
                    {
                        AuctionTagChildItemData _data = Global.AddWidget<AuctionTagChildItemData>(
                            mData.mTagChildItemGrid.transform, mData.mTagChildItemPrefab);
                        mSecondItemList.Add(_data);
                    }
                    else
                    {
                        mSecondItemList[i].gameObject.SetActive(true);
                    }
                    // The widget is named after its type string, which is how a talk id 7 reply
                    // finds it to write its count.
                    mSecondItemList[i].name = _type_arr[i];
                    mSecondItemList[i].InitData(_table);
                }
                // Hides pooled sub-tags beyond this tag's type count.
                for (int j = _type_arr.Length; j < mSecondItemList.Count; j++)
                {
                    mSecondItemList[j].gameObject.SetActive(false);
                }
                mData.mTagChildItemGrid.repositionNow = true;
                // Message 1200 asks for listing counts of every type in req.iType. The talk id 7
                // reply fills them into the sub-tags.
                Global.SendLuaMsg("consign", 1200, req);
            }
            else if (!_is_allItem)
            {
                // In this branch quality, phase and level are cast to string, while the sub-tag
                // branch casts them to string[]. The sender must supply the type that fits the
                // branch it triggers.
                if (_param.ContainsKey("quality"))
                {
                    string _str = (string)_param["quality"];
                    if (!string.IsNullOrEmpty(_str) && !_str.Equals("0"))
                    {
                        mMatchMsgDic.Add("quality", _str);
                    }
                }
                if (_param.ContainsKey("phase"))
                {
                    string _phase = (string)_param["phase"];
                    if (!string.IsNullOrEmpty(_phase) && !_phase.Equals("0"))
                    {
                        mMatchMsgDic.Add("phase", _phase);
                    }
                }
                if (_param.ContainsKey("level"))
                {
                    string _level = (string)_param["level"];
                    if (!string.IsNullOrEmpty(_level) && !_level.Equals("0"))
                    {
                        mMatchMsgDic.Add("level", _level);
                    }
                }
                // The listing iType is 200 plus the first type number. For example, type "15"
                // gives 215. That puts leaf-tag requests in the 201 to 499 band that the listing
                // reply checks.
                mReqItemType = 200 + AFUtil.ParseInt(_type_arr[0]);
                mReqParamType = 0;
                // 发送请求
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                req.iType = mReqItemType;
                req.iPage = 1;
                if (mData.uiPanelState == AuctionUIPanelState.PanelType0)
                {
                    req.iTypeParam = 10000001;
                }
                else
                {
                    req.iTypeParam = 10000002;
                    mReqParamType = 0;
                }
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
            // Stops a pending follow-up page request so an earlier listing's chain does not
            // request pages under the new iType.
            if (mReqMsgDataCor != null)
            {
                mData.StopCoroutine(mReqMsgDataCor);
                mReqMsgDataCor = null;
            }
            // The sub-tag grid is hidden again here. The item list, turned off above for tags with
            // sub-buttons, comes back when the next non-empty listing reply arrives.
            mData.mTagChildItemSV.gameObject.SetActive(false);
            // CurState records the last click kind: 1 for the "all" tag, 2 for a type list and 3
            // otherwise. ClickRefreshBtn resends a type-list request only in state 2.
            SetState(3);
            if (_param.ContainsKey("itembtnArr") && !_is_allItem)
            {
                if (_type_arr != null && ((AuctionUIPanelState) mData.uiPanelState == AuctionUIPanelState.PanelType0
                    || mData.uiPanelState == AuctionUIPanelState.PublicPanel))
                {
                    // SetArr copies the types and sets isclick to false, which switches scrolling
                    // and ReqServerData to type-list mode.
                    SetArr(_type_arr);
                    SetState(2);
                    // The type-list request uses iType 104 with each type string converted to a
                    // double in aConsignmentItemID, and iTypeParam chosen by panel state.
                    CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                    mReqItemType = 104;
                    mReqParamType = mData.uiPanelState == AuctionUIPanelState.PublicPanel
                        ? 10000002
                        : 10000001;
                    req.iType = mReqItemType;
                    req.iTypeParam = mReqParamType;
                    req.iPage = 1;
                    for (int j = 0; j < TypeArr.Length; j++)
                    {
                        req.aConsignmentItemID.Add(TypeArr[j].AFToDouble());
                    }
                    Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                    Global.SendLuaMsg("consign", 200, req);
                }
            }
            else if (_is_allItem)
            {
                // The "all" tag sets state 1, returns to normal paging and re-requests the initial
                // listing through ResetPanelClick.
                SetState(1);
                ResetPanelClick(null);
            }
        }

        /// <summary>
        /// 请求最高出价按钮被点击
        /// </summary>
        private void ReqMaxPriceGet(object param)
        {
            // Bids the displayed price, which is the buyout price, with bid type 2. The panel is
            // closed before the request is sent, and a missing selection does nothing.
            if (mShowMsgItemData == null)
            {
                return;
            }
            int _max_price = mData.mItemMsgPrice.text.AFToInt();
            CloseItemMsgPanel(null);
            CSMsg_Bid_Good req = new CSMsg_Bid_Good();
            req.dConsignmentItemID = mShowMsgItemData.dConsignmentItemID;
            req.iBidType = 2;
            req.iNewPrice = _max_price;
            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
            Global.SendLuaMsg("consign", 400, req);
        }

        /// <summary>
        /// 刷新按钮被点击
        /// </summary>
        private void ClickRefreshBtn(object param)
        {
            // Does nothing before InitData has set a positive request type, or while the item list
            // is hidden, for example while the sub-tag grid is showing. Filters survive because
            // ResetData is called with false.
            if (mReqItemType <= 0 || mData.mItemSV.gameObject.activeSelf == false)
            {
                return;
            }
            ResetData(false);
            int _state = Rstate();
            LoggerHelper.Debug("市场==刷新==state==" + _state);
            // State 2 rebuilds the type-list request from TypeArr. Every other state resends the
            // last iType from page 1, adding iTypeParam only when positive.
            if (_state == 2)
            {
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                // 显示物品信息
                mReqItemType = 104;
                mReqParamType = mData.uiPanelState == AuctionUIPanelState.PublicPanel
                    ? 10000002
                    : 10000001;
                req.iType = mReqItemType;
                req.iTypeParam = mReqParamType;
                req.iPage = 1;
                for (int i = 0; i < TypeArr.Length; i++)
                {
                    req.aConsignmentItemID.Add(TypeArr[i].AFToDouble());
                }

                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
            else
            {
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                req.iType = mReqItemType;
                if (mReqParamType > 0)
                {
                    req.iTypeParam = mReqParamType;
                }
                req.iPage = 1;
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
        }

        /// <summary>
        /// 显示一条匹配
        /// </summary>
        private void ShowOneMatch(object param)
        {
            ShowMatch(1);
        }

        /// <summary>
        /// 显示两条匹配
        /// </summary>
        private void ShowTwoMatch(object param)
        {
            ShowMatch(2);
        }

        /// <summary>
        /// Click debounce flags for the two match dropdowns. ShowMatch clears them, and
        /// ResetClickStateOne and ResetClickStateTwo set them again 0.05 s later.
        /// </summary>
        bool oneMatchIsCanClick = true;
        bool twoMatchIsCanClick = true;

        /// <summary>
        /// 释放匹配条目
        /// </summary>
        private void ReleaseMatchItem(object param)
        {
            if (mData == null)
            {
                return;
            }
            // Turns the open dropdown's arrow back and restarts the delay that resets
            // mShowMatchMsgIndex. Until it fires, ShowMatch ignores a click on the same dropdown.
            if (mShowMatchMsgIndex > 0)
            {
                mData.mMatchArrowList[mShowMatchMsgIndex - 1].localEulerAngles = Vector3.zero;
                if (waitCor != null)
                {
                    mData.StopCoroutine(waitCor);
                }
                waitCor = mData.StartCoroutine(WaitRelease());
            }
        }

        /// <summary>
        /// 延迟重置当前显示的匹配索引
        /// </summary>
        private IEnumerator WaitRelease()
        {
            yield return new WaitForSeconds(0.5f);
            mShowMatchMsgIndex = 0;
        }

        /// <summary>
        /// 产生匹配条目
        /// </summary>
        /// <param name="select_index">Select index.</param>
        private void ShowMatch(int select_index)
        {
            // Ignores the dropdown that is already open and any click inside the 0.05 s debounce
            // window.
            if (mShowMatchMsgIndex == select_index)
            {
                return;
            }
            if (select_index == 1)
            {
                if (!oneMatchIsCanClick)
                {
                    return;
                }
            }
            else
            {
                if (!twoMatchIsCanClick)
                {
                    return;
                }
            }
            mShowMatchMsgIndex = select_index;
            // Flips the arrow 180 degrees to mark the dropdown as open. ReleaseMatchItem turns it
            // back to zero.
            mData.mMatchArrowList[mShowMatchMsgIndex - 1].localEulerAngles = new Vector3(0f, 0f, 180f);
            if (mMatchItemDic.ContainsKey(select_index))
            {
                mMatchItemDic[select_index].gameObject.SetActive(true);
            }
            else
            {
                // Creates the dropdown once under its button, with a panel depth 3 above the
                // button's parent panel so it draws on top.
                mMatchItem = Global.AddWidget<AuctionMatchItemData>(mData.mMatchBtnList[select_index - 1].transform,
                    mData.mMatchItemPrefab);
                mMatchItem.GetComponent<UIPanel>().depth = mData.mMatchBtnList[select_index - 1].transform.parent.GetComponent<UIPanel>().depth + 3;
                mMatchItemDic.Add(select_index, mMatchItem);
            }
            Dictionary<string, object> _param = new Dictionary<string, object>();
            _param.Add("reqType", mReqItemType);
            // Dropdown 1 is filled from the quality filter with type 1, and dropdown 2 from the
            // level filter with type 3. Without that filter entry it opens with whatever it held
            // before.
            if (select_index == 1)
            {
                if (mMatchMsgDic.ContainsKey("quality"))
                {
                    _param.Add("type", 1);
                    _param.Add("str", mMatchMsgDic["quality"]);
                    mMatchItemDic[select_index].InitData(_param);
                }
                oneMatchIsCanClick = false;
                mData.StartCoroutine(ResetClickStateOne());
            }
            else if (select_index == 2)
            {
                if (mMatchMsgDic.ContainsKey("level"))
                {
                    _param.Add("type", 3);
                    _param.Add("str", mMatchMsgDic["level"]);
                    mMatchItemDic[select_index].InitData(_param);
                }
                twoMatchIsCanClick = false;
                mData.StartCoroutine(ResetClickStateTwo());
            }
        }

        private IEnumerator ResetClickStateOne()
        {
            yield return new WaitForSeconds(0.05f);
            oneMatchIsCanClick = true;
        }

        private IEnumerator ResetClickStateTwo()
        {
            yield return new WaitForSeconds(0.05f);
            twoMatchIsCanClick = true;
        }

        /// <summary>
        /// 搜索结果返回
        /// </summary>
        /// <param name="param"></param>
        private void CommonLuaMsg(object param)
        {
            // Runs the data handling in CommonLuaMsg_Impl first, then the view-only handling
            // below. Early returns inside the implementation do not skip this part, so the
            // empty-state logic here also runs for replies the implementation ignored.
            CommonLuaMsg_Impl(param);
            if (mData == null)
            {
                return;
            }
            Dictionary<object, object> msgDic = (Dictionary<object, object>)param;
            int windowId = (int)msgDic["windowid"];
            int talkId = (int)msgDic["talkid"];
            System.IO.Stream stream = (System.IO.Stream)msgDic["msg"];
            // Only window id 86 with a non-null payload is handled here and in CommonLuaMsg_Impl.
            if (stream != null && windowId == 86)
            {
                switch (talkId)
                {
                    case 1:
					{
						SCMsg_Goods_Ntfy _data = Global.ProtoDeserialize<SCMsg_Goods_Ntfy>(stream);
						// The empty state is shown only for an empty first page when no page ids
						// are loaded. The shelve panel puts its text on the NotEnoughTips widget
						// instead of showing NoItem_go.
						if (_data.goods.Count == 0 && _data.iPage == 1 && mPageIdDic.Count == 0)
						{
							GameObjectExpand.AFShow(mData.mNoItemTips);
							if(mData.uiPanelState != AuctionUIPanelState.ShelvePanel)
							{
								GameObjectExpand.AFShow(mData.NoItem_go);
							}
							else
							{
								noItemTipsData.SetTips(Global.GetTip("TIP_AUCTIONBUYPANEL_NOATTENTIONITEMS"));
							}
						}
						else
						{
							GameObjectExpand.AFHide(mData.NoItem_go);
							GameObjectExpand.AFHide(mData.mNoItemTips);
						}
                        return;
					}
                    //物品上架通知
                    case 21:
                    {
                        if (mData.uiPanelState != AuctionUIPanelState.PublicPanel
                            && mData.uiPanelState != AuctionUIPanelState.AttentionPanel)
                        {
                            // Red-point updates apply outside the public and attention panels. A
                            // zero list length clears every tag's red point, and otherwise each
                            // tag receives the type list.
                            SCMsg_RunBusinessRedPoint _data = Global.ProtoDeserialize<SCMsg_RunBusinessRedPoint>(stream);
                            for (int i = 0; i < tagItemList.Count; i++)
                            {
                                if (_data.iListLen == 0)
                                {
                                    tagItemList[i].UpdateRedPoint(null);
                                }
                                else
                                {
                                    tagItemList[i].UpdateRedPoint(_data.iType);
                                }
                            }
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes window 86 replies and keeps the item cache and page widgets up to date. It first
        /// checks the shared pending-state list: a mismatched head drops the reply, and either way
        /// the whole list is cleared, not just its first entry.
        /// </summary>
        private void CommonLuaMsg_Impl(object param)
        {
            if (mData == null)
            {
                return;
            }
            Dictionary<object, object> msgDic = (Dictionary<object, object>)param;
            int windowId = (int)msgDic["windowid"];
            int talkId = (int)msgDic["talkid"];
            System.IO.Stream stream = (System.IO.Stream)msgDic["msg"];
            if (stream != null && windowId == 86)
            {
                // For talk id 0, an attention-panel request at the head of the list clears the
                // list and stops, while any other head falls through to the switch.
                if (talkId == 0)
                {
                    //有没有未处理搜索
                    if (Global.mInterClient.mReqAuctionDataPanelState.Count > 0
                        && Global.mInterClient.mReqAuctionDataPanelState[0] == AuctionUIPanelState.AttentionPanel)
                    {
                        Global.mInterClient.mReqAuctionDataPanelState.Clear();
                        return;
                    }
                }
                else
                {
                    if (Global.mInterClient.mReqAuctionDataPanelState.Count > 0)
                    {
                        // A reply meant for another panel state is dropped. If that leaves this
                        // panel with no page widgets while its main panel is visible, a refresh is
                        // requested so it does not stay blank.
                        if (Global.mInterClient.mReqAuctionDataPanelState[0] != mData.uiPanelState)
                        {
                            Global.mInterClient.mReqAuctionDataPanelState.Clear();

                            if (mItemDic.Count == 0 && mData.mMainPanel.activeInHierarchy)
                            {
                                LoggerHelper.Debug("刷新数据");
                                ClickRefreshBtn(null);
                            }
                            return;
                        }
                        else
                        {
                            Global.mInterClient.mReqAuctionDataPanelState.Clear();
                        }
                    }
                }
                switch (talkId)
                {
                    // 消息列表
                    case 1:
                    {
                        SCMsg_Goods_Ntfy _data = Global.ProtoDeserialize<SCMsg_Goods_Ntfy>(stream);
                        // Stale listings are discarded by comparing iType. For example, pages for
                        // 101 that arrive after a leaf tag switched the request to 215 are
                        // ignored.
                        if (mReqItemType != _data.iType)
                        {
                            // 非请求消息
                            return;
                        }
                        int _now_page = _data.iPage;
                        int _count = _data.goods.Count;
                        // An empty reply matters only for page 1. With no pages loaded and the
                        // list visible it shows the no-item tips. With the sub-tag grid visible
                        // and a leaf-tag type between 201 and 499 it shows an alert.
                        if (_count == 0)
                        {
                            // 当没数据了
                            if (_now_page == 1)
                            {
                                if (mPageIdDic.Count == 0 && mData.mItemSV.gameObject.activeSelf)
                                {
                                    GameObjectExpand.AFShow(mData.NoItem_go);
									mData.mNoItemTips.SetActive (true);
									mData.mTagChildItemSV.gameObject.SetActive (false);
                                }
                                else if (mData.mTagChildItemSV.gameObject.activeSelf)
                                {
                                    if (mReqItemType > 200 && mReqItemType < 500)
                                    {
                                        Global.Alert(Global.GetTip("A_B_P_L_10566"));
                                    }
                                }
                            }
                            return;
                        }
                        GameObjectExpand.AFHide(mData.NoItem_go);
                        mData.mNoItemTips.SetActive(false);
                        if ((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0 
                            || mData.uiPanelState == AuctionUIPanelState.PublicPanel)
                        {
                            // In PanelType0 and the public panel, replies for types outside 201 to
                            // 499 are dropped while the sub-tag grid is visible, so a general
                            // listing cannot replace the sub-tag view.
                            if (mReqItemType <= 200 || mReqItemType >= 500)
                            {
                                if (mData.mTagChildItemSV.gameObject.activeSelf)
                                {
                                    return;
                                }
                            }
                        }
                        if (!mData.mItemSV.gameObject.activeSelf)
                        {
                            mData.mItemSV.gameObject.SetActive(true);
                            mData.mTagChildItemSV.gameObject.SetActive(false);
                        }
                        mTotalPage = Mathf.CeilToInt(_data.iAllNum / 6f);
                        // Page 0 with request type 0 is a single-good update. It re-initialises
                        // the matching widgets on the first page that holds that consignment id
                        // and stops, without touching the page lists.
                        if (_now_page == 0 && mReqItemType == 0)
                        {
                            if (_count == 1)
                            {
                                SCMsg_Good _goodData = _data.goods[0];
                                bool _is_update_ok = false;
                                foreach (List<AuctionItemPrefabData> datas in mItemDic.Values)
                                {
                                    for (int i = 0; i < datas.Count; i++)
                                    {
                                        SCMsg_Good _good = datas[i].mLogic.mGoodData;
                                        if (_good != null && _good.dConsignmentItemID == _goodData.dConsignmentItemID)
                                        {
                                            if (!Global.mInterClient.mAuctionItemDataDic.ContainsKey(
                                                (long) _goodData.dConsignmentItemID))
                                            {
                                                Global.mInterClient.mAuctionItemDataDic.Add(
                                                    (long) _goodData.dConsignmentItemID, _good);
                                            }
                                            else
                                            {
                                                Global.mInterClient.mAuctionItemDataDic[(long) _goodData.dConsignmentItemID] =
                                                    _good;
                                            }
                                            _is_update_ok = true;
                                            Dictionary<string, object> _table = new Dictionary<string, object>();
                                            _table.Add("uiState", mData.uiPanelState);
                                            _table.Add("data",
                                                Global.mInterClient.mAuctionItemDataDic[(long)_goodData.dConsignmentItemID]);
                                            _table.Add("index", i);
                                            datas[i].InitData(_table);
                                        }
                                    }
                                    if (_is_update_ok)
                                    {
                                        break;
                                    }
                                }
                            }
                            return;
                        }
                        // A page that was already loaded has its id list replaced. Otherwise the
                        // page is added, which raises mPageIdDic.Count for the paging checks.
                        if (mPageIdDic.ContainsKey(_now_page))
                        {
                            mPageIdDic[_now_page].Clear();
                            for (int i = 0; i < _count; ++i)
                            {
                                mPageIdDic[_now_page].Add((long)_data.goods[i].dConsignmentItemID);
                            }
                        }
                        else
                        {
                            List<long> _id_list = new List<long>();
                            for (int i = 0; i < _count; ++i)
                            {
                                _id_list.Add((long)_data.goods[i].dConsignmentItemID);
                            }
                            mPageIdDic.Add(_now_page, _id_list);
                        }
                        // Only pages 1 to 5 are built straight from replies, filling the five-page
                        // window. For example, page 6's ids are stored but no widgets are built
                        // until scrolling slides the window.
                        if (_now_page < 6)
                        {
                            RefreshItem(_now_page);
                        }
                        // Chains follow-up requests: each reply schedules the next page until the
                        // total or page 10 is reached. That preloads up to 10 pages, and scroll
                        // prefetching handles the rest.
                        if (mData.uiPanelState != AuctionUIPanelState.AttentionPanel
                            && _now_page < mTotalPage
                            && _now_page < 10)
                        {
                            if (mReqMsgDataCor != null)
                            {
                                mData.StopCoroutine(mReqMsgDataCor);
                                mReqMsgDataCor = null;
                            }
                            mReqMsgDataCor = mData.StartCoroutine(ReqServerData(_now_page + 1));
                        }
                        if (_now_page == 1 && isResetMatchMsgBool && mData.mMatchBtnList.Count > 0)
                        {
                            // Match buttons are filled in order, quality first and then level.
                            // With only a level filter, the level uses button 0. The label name
                            // "0" means no value chosen, and SelectMatchBtn reads these names as
                            // filter values.
                            int index = 0;
                            if (mMatchMsgDic.ContainsKey("quality"))
                            {
                                mData.mMatchBtnList[index].SetActive(true);
                                mData.mMatchBtnLabList[index].text = Global.GetTip("A_B_P_L_10567");
                                index++;
                            }
                            if (mMatchMsgDic.ContainsKey("level"))
                            {
                                mData.mMatchBtnList[index].SetActive(true);
                                mData.mMatchBtnLabList[index].text = Global.GetTip("A_B_P_L_10568");
                            }
                            mData.mMatchBtnLabList[index].name = "0";
                        }
                        return;
                    }
                    // 物品详细信息
                    case 0xA: //服务器通知Cmd码10
                    // Both talk ids carry a full SCMsg_Good. Any open item message panel is closed
                    // before the widgets are updated.
                    case 5: //回复Cmd码5
                    {
                        // Only the first widget showing this consignment id is refreshed. The
                        // cached entry is set to the decoded reply.
                        CloseItemMsgPanel(null);
                        SCMsg_Good _goodData = Global.ProtoDeserialize<SCMsg_Good>(stream);
                        bool _is_update_ok = false;
                        foreach (List<AuctionItemPrefabData> datas in mItemDic.Values)
                        {
                            for (int i = 0; i < datas.Count; i++)
                            {
                                SCMsg_Good _good = datas[i].mLogic.mGoodData;
                                if (_good != null && _good.dConsignmentItemID == _goodData.dConsignmentItemID)
                                {
                                    if (
                                        !Global.mInterClient.mAuctionItemDataDic.ContainsKey(
                                            (long) _goodData.dConsignmentItemID))
                                    {
                                        Global.mInterClient.mAuctionItemDataDic.Add(
                                            (long) _goodData.dConsignmentItemID, _goodData);
                                    }
                                    else
                                    {
                                        Global.mInterClient.mAuctionItemDataDic[(long) _goodData.dConsignmentItemID] =
                                            _goodData;
                                    }
                                    _is_update_ok = true;
                                    Dictionary<string, object> _table = new Dictionary<string, object>();
                                    _table.Add("uiState", mData.uiPanelState);
                                    _table.Add("data", Global.mInterClient.mAuctionItemDataDic[(long)_goodData.dConsignmentItemID]);
                                    _table.Add("index", i);
                                    datas[i].InitData(_table);
                                    break;
                                }
                            }
                            if (_is_update_ok)
                            {
                                break;
                            }
                        }
                        return;
                    }
                    // 物品数量统计
                    case 7:
                    {
                        // Writes each type's listing count into the sub-tag whose name equals that
                        // type number. A type with no matching sub-tag is skipped.
                        SCMsg_Goods_Putaway_Num _data = Global.ProtoDeserialize<SCMsg_Goods_Putaway_Num>(stream);
                        for (int i = 0; i < _data.putawayInfo.Count; i++)
                        {
                            for (int j = 0; j < mSecondItemList.Count; j++)
                            {
                                if (mSecondItemList[j].name.Equals(_data.putawayInfo[i].iType.ToString()))
                                {
                                    mSecondItemList[j].SetNum(_data.putawayInfo[i].iNume);
                                    break;
                                }
                            }
                        }
                        return;
                    }
                    //关注返回
                    case 100:
                    {
                        CSMsg_Attention _data = Global.ProtoDeserialize<CSMsg_Attention>(stream);
                        // Attention changes update only the first widget showing that consignment
                        // id. RefreshAttention stops at the first match.
                        RefreshAttention((long) _data.dConsignmentItemID, true);
                        return;
                    }
                    //取消关注
                    case 101:
                    {
                        CSMsg_Attention _data = Global.ProtoDeserialize<CSMsg_Attention>(stream);
                        RefreshAttention((long) _data.dConsignmentItemID, false);
                        return;
                    }
                    //设置
                    case 0x3e8: //回复CMD码1000
                    {
                        // The item-info reply is handled by two blocks keyed on the static
                        // AuctionBuyPanelData.showTipsIs. Both need the id in the listing cache
                        // and in the detail cache.
                        long _select_id = (long) Global.ProtoDeserialize<CSMsg_Get_Item_Info>(stream).dConsignmentItemID;
						if(AuctionBuyPanelData.showTipsIs==false && Global.mInterClient.mAuctionItemDataDic.ContainsKey(_select_id) && Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(_select_id))
						{
							// With the flag false, PanelType0 reopens the item message panel from
							// the cache, and every state then sends
							// "AutionItemReqTipsDataCallBack".
							if((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0 && AuctionBuyPanelData.showTipsIs == false)
							{
								ShowItemMsgPanel(Global.mInterClient.mAuctionItemDataDic[_select_id]);
							}
							MsgDispatch.SendMsg("AutionItemReqTipsDataCallBack", null, false);
						}
						
						if(AuctionBuyPanelData.showTipsIs == true)
						{
							// With the flag true, it is cleared first so that only one tip opens
							// per request.
							AuctionBuyPanelData.showTipsIs = false;
							if(Global.mInterClient.mAuctionItemDataDic.ContainsKey(_select_id) && Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(_select_id))
							{
								Dictionary<string, object> _param = new Dictionary<string, object>();
								_param.Add("typeid", Global.mInterClient.mAuctionItemDataDic[_select_id].iItemTypeID);
								InterItem _interItem = Global.mInterClient.mConsignEquipInfoMsgTb[_select_id];
								// Ordinary items go to the generic tip view with their InterItem.
								// The two LingFu kinds open their own tip panels from the matching
								// dictionaries, and a miss in both shows nothing.
								if (!InterMsg.InterItemDef.IsLingFuItemTypeId(_interItem.mTypeID) && !InterMsg.InterItemDef.ShenBing_IsLingFuItemTypeId(_interItem.mTypeID))
								{
									_param.Add("interitem", _interItem);
									LoggerHelper.Debug("装备Tips==000=="+_interItem.mComat_effectiveness+"=="+_interItem.serverEquipCE);
									MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", _param);
								}
								else
								{
                                    if (Global.mInterClient.LingFuItemData_JiShouHang.ContainsKey(_select_id))
                                    {
                                        LlingItemTipPanelData llingitemtiplPanelDatai = new LlingItemTipPanelData();
                                        llingitemtiplPanelDatai.showIsRightBtn = false;
                                        llingitemtiplPanelDatai.itemData =
                                            Global.mInterClient.LingFuItemData_JiShouHang[_select_id];
                                        llingitemtiplPanelDatai.isJiShouHang = true;
                                        UIManager.GetInstance()
                                            .Open("llingitemtippanel", llingitemtiplPanelDatai, 1000);
                                    }
                                    else if (Global.mInterClient.ShenBing_LingFuItemData_JiShouHang.ContainsKey(_select_id))
                                    {
                                        ShenBingLlingItemTipPanelData llingitemtiplPanelDatai = new ShenBingLlingItemTipPanelData();
                                        llingitemtiplPanelDatai.showIsRightBtn = false;
                                        llingitemtiplPanelDatai.itemData =
                                            Global.mInterClient.ShenBing_LingFuItemData_JiShouHang[_select_id];
                                        llingitemtiplPanelDatai.isJiShouHang = true;
                                        UIManager.GetInstance()
                                            .Open("shenbingllingitemtippanel", llingitemtiplPanelDatai, (int)0);
                                    }
								}
							}
						}
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 请求服务器数据
        /// </summary>
        /// <param name="page">Page.</param>
        private IEnumerator ReqServerData(int page)
        {
            // Waits 0.01 real-time seconds, then requests the given page. Normal mode keeps the
            // current iType, while type-list mode resends iType 104 with TypeArr. Both set
            // iTypeParam from the panel state.
            yield return new WaitForSecondsRealtime(0.01f);
            if (RClickState())
            {
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                req.iType = mReqItemType;
                req.iPage = page;
                mReqParamType = mData.uiPanelState == AuctionUIPanelState.PublicPanel
                    ? 10000002
                    : 10000001;
                req.iTypeParam = mReqParamType;
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
            else
            {
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                mReqItemType = 104;
                mReqParamType = mData.uiPanelState == AuctionUIPanelState.PublicPanel
                    ? 10000002
                    : 10000001;
                req.iType = mReqItemType;
                req.iTypeParam = mReqParamType;
                req.iPage = page;
                for (int i = 0; i < TypeArr.Length; i++)
                {
                    req.aConsignmentItemID.Add(TypeArr[i].AFToDouble());
                }
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
        }

        /// <summary>
        /// 关闭物品面板按钮被点击
        /// </summary>
        /// <param name="param">Parameter.</param>
        private void CloseItemMsgPanel(object param)
        {
            // Also broadcasts "MatItemTip_Close_Tip" so a tip opened from the panel closes with
            // it.
            mData.mItemMsgPanel.SetActive(false);
            MsgDispatch.SendMsg("MatItemTip_Close_Tip");
        }

        /// <summary>
        /// 展示帮助介绍
        /// </summary>
        /// <param name="param"></param>
        private void ShowHelpPanel(object param)
        {
            // Opens the shared help view with help id 102.
            MsgDispatch.SendMsg("PubHelp_ShowHelp", 102);
        }

        /// <summary>
        /// 展示找回面板
        /// </summary>
        /// <param name="param"></param>
        private void ShowRetrievePanel(object param)
        {
            // Allows at most one retrieve panel. It hides the main panel, swaps the show button
            // for the back button and places the new panel 10 depth levels above this panel.
            if (mRetrivePanel != null)
            {
                return;
            }
            GameObjectExpand.AFShow(mData.mRetrieveBackBtn);
            GameObjectExpand.AFHide(mData.mShowRetrieveBtn);
            GameObjectExpand.AFHide(mData.mMainPanel);
            mRetrivePanel =
                Global.AddWidget<AuctionRetrievePanelData>(mData.transform, mData.mAuctionRetrievePrefab)
                    .gameObject;

            mRetrivePanel.GetComponent<UIPanel>().depth = mData.GetComponent<UIPanel>().depth + 10;
        }

        /// <summary>
        /// 关闭找回面板
        /// </summary>
        /// <param name="param"></param>
        private void CloseRetrievePanel(object param)
        {
            if (mRetrivePanel == null)
            {
                return;
            }
            // Reverses ShowRetrievePanel. Once the main panel is visible again, ClickRefreshBtn
            // re-requests page 1 with the current filters.
            mData.mRetrieveBackBtn.SetActive(false);
            mData.mShowRetrieveBtn.SetActive(true);
            mData.mMainPanel.SetActive(true);
            GameObject.Destroy(mRetrivePanel);
            mRetrivePanel = null;
            ClickRefreshBtn(null);
        }

        /// <summary>
        /// 删除一个物品
        /// </summary>
        /// <param name="param"></param>
        private void DeleteItem(object param)
        {
			if(mData == null)
			{
				return;
			}
            // Removes the id from the first page id list that contains it, so paging no longer
            // returns it.
            long _del_id = (long) param;
            foreach (List<long> ids in mPageIdDic.Values)
            {
                if (ids.Contains(_del_id))
                {
                    ids.Remove(_del_id);
                    break;
                }
            }
            bool _isDirty = false;
            bool _IfourTh = false;
            int _totolNum = 0;
            // Walks widgets in page order. Once the deleted widget is found, each widget after it
            // moves back one cell: a widget at x 0 goes to column 2 of the row above, a middle one
            // goes to x 0, and a column-2 one goes to x equal to cellWidth. For example, with
            // cellWidth 250 and cellHeight 200, (0, -400) moves to (500, -200).
            foreach (List<AuctionItemPrefabData> datas in mItemDic.Values)
            {
                if (_IfourTh)
                {
                    _IfourTh = false;
                }
                int _itemNum = datas.Count;
                UIGrid ItemGrid = mData.mItemParent.GetComponent<UIGrid>();
                float _itemWidth = ItemGrid.cellWidth;
                float _itemHeight = ItemGrid.cellHeight;
                for (int j = 0; j < _itemNum; ++j)
                {
                    _totolNum++;
                    if (_isDirty)
                        {
                            float _posX = 0;
                            float _posY = 0;
                            // _IfourTh marks the page the widget was removed from. RemoveAt
                            // shifted that list while _itemNum kept the old count, so this page
                            // addresses datas[j - 1]. Later pages use datas[j].
                            if (_IfourTh)
                            {
                                if (datas[j - 1].transform.localPosition.x < 1)
                                {
                                    _posX = _itemWidth * 2;
                                    _posY = datas[j - 1].transform.localPosition.y + _itemHeight;
                                }
                                else if (datas[j - 1].transform.localPosition.x > 1 &&
                                         datas[j - 1].transform.localPosition.x < 300)
                                {
                                    _posX = 0;
                                    _posY = datas[j - 1].transform.localPosition.y;
                                }
                                else if (datas[j - 1].transform.localPosition.x > _itemWidth * 2 - 2)
                                {
                                    _posX = _itemWidth;
                                    _posY = datas[j - 1].transform.localPosition.y;
                                }
                                datas[j - 1].transform.localPosition = new Vector3(_posX, _posY);
                            }
                            else
                            {
                                if (datas[j].transform.localPosition.x < 1)
                                {
                                    _posX = _itemWidth * 2;
                                    _posY = datas[j].transform.localPosition.y + _itemHeight;
                                }
                                else if (datas[j].transform.localPosition.x > 1 &&
                                         datas[j].transform.localPosition.x < 300)
                                {
                                    _posX = 0;
                                    _posY = datas[j].transform.localPosition.y;
                                }
                                else if (datas[j].transform.localPosition.x > _itemWidth * 2 - 2)
                                {
                                    _posX = _itemWidth;
                                    _posY = datas[j].transform.localPosition.y;
                                }
                                datas[j].transform.localPosition = new Vector3(_posX, _posY);
                            }
                        }
                        else
                        {
                            SCMsg_Good _good_data = datas[j].mLogic.mGoodData;
                            if (_good_data != null && _good_data.dConsignmentItemID == _del_id)
                            {
                                _IfourTh = true;
                                GameObject.Destroy(datas[j].gameObject);
                                datas.RemoveAt(j);
                                if (co != null)
                                {
                                    mData.StopCoroutine(co);
                                }
                                
                                _isDirty = true;
                                _totolNum--;
                            }
                        }
                }
            }

            // _totolNum ends as the number of remaining widgets. Eight or fewer triggers a full
            // page-1 refresh instead of leaving a short list.
            if (_totolNum <= 8)
            {
                ClickRefreshBtn(null);
            }
            // When scrolled to the bottom, UpdatePosition realigns the view after the content
            // shrank.
            if (mData.mItemScrollBar.value > 0.99)
            {
                mData.mItemSV.UpdatePosition();
            }
        }
        Coroutine co;

        IEnumerator RepositionItemParent()
        {
            yield return new WaitForSeconds(0.02f);
            mData.mItemParent.GetComponent<UIGrid>().repositionNow = true;
        }

        private void SetXZ_Parent(object param)
        {
            // A non-null argument returns scrolling to normal paging. Any call allows the next
            // page-1 reply to reset the match buttons.
            if(param != null)
            {
                isclick=true;
            }
            isResetMatchMsgBool = true;
        }

		private void AuctionBuyPanel_Reset(object param)
		{
			// Allows the match buttons to reset and re-lays out the tag table.
			isResetMatchMsgBool = true;
			mData.table_go.GetComponent<UITable> ().Reposition ();
		}

        List<int> refreshItemPageList = new List<int>();
        private Coroutine waitCor;

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="page"></param>
        private void RefreshItem(int page)
        {
            // Needs the page's ids to be loaded. A built page is refreshed in place from the item
            // cache. Otherwise a starting grid cell is worked out from the neighbouring page, the
            // far end of a full window is evicted and new widgets are placed cell by cell.
            if (!mPageIdDic.ContainsKey(page))
            {
                return;
            }
            // 先判断存不存这一页
            int _dirty_page = 0;
            if (mItemDic.ContainsKey(page))
            {
                SCMsg_Good _good;
                for (int i = 0; i < mPageIdDic[page].Count; i++)
                {
                    if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(mPageIdDic[page][i]))
                    {
                        _good = Global.mInterClient.mAuctionItemDataDic[mPageIdDic[page][i]];
                        // When there are more ids than widgets, the extra ids are not shown. Ids
                        // missing from the cache are skipped.
                        if (i >= mItemDic[page].Count)
                        {
                            break;
                        }
                        Dictionary<string, object> _table = new Dictionary<string, object>();
                        _table.Add("uiState", mData.uiPanelState);
                        _table.Add("data", _good);
                        mItemDic[page][i].InitData(_table);
                    }
                }
            }
            else
            {
                // 判断该返回谁
                UIGrid ItemGrid = mData.mItemParent.GetComponent<UIGrid>();
                float _itemWidth = ItemGrid.cellWidth;
                float _itemHeight = ItemGrid.cellHeight;
                if (mItemDic.Count >= 5)
                {
                    int min_key = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Min();
                    int max_key = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Max();
                    // A new page after the window evicts the lowest page, then continues from the
                    // last widget of the highest non-empty page. The column is 0 for x at most 1,
                    // 1 for x below 320 and 2 otherwise, and the cell index is ceil(|y| /
                    // cellHeight) * 3 + column + 1. For example, with cellHeight 200, a last
                    // widget at (400, -400) gives 2 * 3 + 2 + 1 = 9.
                    if ((max_key + 1) == page)
                    {
                        for (int i = 0; i < mItemDic[min_key].Count; i++)
                        {
                            GameObject.Destroy(mItemDic[min_key][i].gameObject);
                        }
                        mItemDic.Remove(min_key);
                        for (int i = max_key; i > min_key; i--)
                        {
                            if (mItemDic[i].Count > 0)
                            {
                                Vector3 vec = mItemDic[i][mItemDic[i].Count - 1].transform.localPosition;
                                int add = 0;
                                if (vec.x > 1)
                                {
                                    if (vec.x < 320)
                                    {
                                        add = 1;
                                    }
                                    else
                                    {
                                        add = 2;
                                    }
                                }

                                _dirty_page = (Mathf.CeilToInt(Mathf.Abs(vec.y / _itemHeight)) * 3 + add) + 1;
                                break;
                            }
                        }
                    }
                    else if ((min_key - 1) == page)
                    {
                        for (int i = 0; i < mItemDic[max_key].Count; i++)
                        {
                            GameObject.Destroy(mItemDic[max_key][i].gameObject);
                        }
                        mItemDic.Remove(max_key);
                        for (int i = min_key; i < max_key; i++)
                        {
                            if (mItemDic[i].Count > 0)
                            {
                                Vector3 vec = mItemDic[i][0].transform.localPosition;
                                int add = 0;
                                if (vec.x > 1)
                                {
                                    if (vec.x < 320)
                                    {
                                        add = 1;
                                    }
                                    else
                                    {
                                        add = 2;
                                    }
                                }

                                // A new page before the window evicts the highest page and ends
                                // just before the lowest page's first widget. For example, a first
                                // widget at (0, -600) with cellHeight 200 is cell 9, and with 6
                                // ids the start is 9 - 6 = 3.
                                _dirty_page = (Mathf.CeilToInt(Mathf.Abs(vec.y / _itemHeight)) * 3 + add) - mPageIdDic[page].Count;
                                break;
                            }
                        }
                    }
                }
                else if (mItemDic.Count == 0)
                {
                    _dirty_page = 0;
                }
                else
                {
                    // With one to four pages built, the new page always goes after the last widget
                    // of the highest non-empty page, the same way as a forward slide.
                    int min_key = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Min();
                    int max_key = mItemDic.OrderBy(d => d.Key).Select(d => d.Key).Max();

                    for (int i = max_key; i >= min_key;i--)
                    {
                        if (mItemDic[i].Count > 0)
                        {
                            Vector3 vec = mItemDic[i][mItemDic[i].Count - 1].transform.localPosition;
                            int add = 0;
                            if (vec.x > 1)
                            {
                                if (vec.x < 320)
                                {
                                    add = 1;
                                }
                                else
                                {
                                    add = 2;
                                }
                            }

                            _dirty_page = (Mathf.CeilToInt(Mathf.Abs(vec.y / _itemHeight)) * 3 + add) + 1;
                            break;
                        }
                    }
                }
                List<AuctionItemPrefabData> _datas = new List<AuctionItemPrefabData>();
                for (int i = 0; i < mPageIdDic[page].Count; i++)
                {
                    if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(mPageIdDic[page][i]))
                    {
                        SCMsg_Good _good = Global.mInterClient.mAuctionItemDataDic[mPageIdDic[page][i]];
                        AuctionItemPrefabData _data = Global.AddWidget<AuctionItemPrefabData>(mData.mItemParent,
                            mData.mItemPrefabData);
                        // Cell index n maps to column n % 3 and row n / 3 using integer division.
                        // For example, n 4 is placed at (cellWidth, -cellHeight).
                        _data.transform.localPosition = new Vector3((_dirty_page + i) % 3 * _itemWidth,
                            -_itemHeight * ((_dirty_page + i) / 3));
                        Dictionary<string, object> _table = new Dictionary<string, object>();
                        _table.Add("uiState", mData.uiPanelState);
                        _table.Add("data", _good);
                        _table.Add("UISv",mData.mItemSV);
                        _data.InitData(_table);
                        _datas.Add(_data);
                    }
                }
                mItemDic.Add(page, _datas);
            }
            // Re-sorts by page so that enumerating the dictionary, as DeleteItem and the reply
            // handlers do, follows page order.
            mItemDic = mItemDic.OrderBy(p => p.Key).ToDictionary(p => p.Key, o => o.Value);
            // The first page built resets the scroll view to its start.
            if (mItemDic.Count == 1)
            {
                mData.mItemSV.ResetPosition();
            }
            mData.mItemSV.UpdateScrollbars();
            // Lets scrolling trigger another swap 0.02 s later.
            mData.StartCoroutine(ResetReqMsgState());

            // UIGrid.Reposition lays children out again in grid order, replacing the positions set
            // above. It runs only while risgun is true.
            if (RIsGun())
            {
                mData.mItemParent.GetComponent<UIGrid>().Reposition();
            }
        }

        /// <summary>
        /// 重置ReqMsg
        /// </summary>
        /// <returns></returns>
        IEnumerator ResetReqMsgState()
        {
            yield return new WaitForSeconds(0.02f);
            mIsReqMsg = false;
        }

        /// <summary>
        /// 刷新关注物品
        /// </summary>
        /// <param name="id"></param>
        /// <param name="is_attention"></param>
        private void RefreshAttention(long id, bool is_attention)
        {
            // Only the first widget with the id is updated.
            foreach (List<AuctionItemPrefabData> datas in mItemDic.Values)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    if (datas[i].GetConsigneId() == id)
                    {
                        datas[i].SetAttentionState(is_attention);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 开始搜索.
        /// </summary>
        /// <param name="param">Parameter.</param>
        private void StartSearch(object param)
        {
            // Rejects an empty box and the default tip text with an alert.
            if (string.IsNullOrEmpty(mData.mSearchInput.value)
                || mData.mSearchInput.value.Equals(Global.GetTip("TIP_AUCTIONBUYPANEL_DEFAULTTEXT")))
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_SEARCHFORTIPS"));
                return;
            }
            string _search_str = mData.mSearchInput.value;
            int _item_id = 0;
            // Matches item names exactly. The first matching definition in dictionary order
            // decides: a tag type of 0 gives the cannot-sell alert, and anything else supplies the
            // item id. No match gives the no-items alert.
            foreach (itemdefDB _def in JsonDB.itemdefDBDict.Values)
            {
                if (_def._name.Equals(_search_str))
                {
					if(_def._tag_items_type == 0)
					{
                        Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_CANNOTSELLTIPS"));
						return;
					}
					else
					{
						_item_id = _def._item_id;
						break;
					}
                }
            }
            if (_item_id == 0)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_NOITEMSTIPS"));
                return;
            }

            // 删除之前数据
            ResetData(true);

            int i;
            for (i = 0; i < mData.mMatchBtnList.Count; i++)
            {
                mData.mMatchBtnList[i].SetActive(false);
            }
            // The item id itself becomes the listing iType, so listing replies are matched against
            // it.
            mReqItemType = _item_id;
            mReqParamType = 0;
            CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
            req.iType = mReqItemType;
            if ((AuctionUIPanelState)mData.uiPanelState == AuctionUIPanelState.PanelType0)
            {
                req.iTypeParam = 10000001;
            }
            else
            {
                req.iTypeParam = 10000002;
            }
            req.iPage = 1;
            Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
            Global.SendLuaMsg("consign", 200, req);
        }

        /// <summary>
        /// 匹配按钮被点击
        /// </summary>
        /// <param name="param">Parameter.</param>
        private void SelectMatchBtn(object param)
        {
            if (mData == null)
            {
                return;
            }
            isResetMatchMsgBool = false;
            // Applies the value chosen in the open dropdown, so a dropdown must be open for the
            // index - 1 lookups to be valid.
            int index = mShowMatchMsgIndex;
            if (mMatchItemDic.ContainsKey(index))
            {
                mMatchItemDic[index].Release();
            }
            ResetData(false);
            Dictionary<string,object> _table = (Dictionary<string, object>) param;
            string _type = (string) _table["type"];
            int _value = (int) _table["value"];
            string _text = (string) _table["text"];
            mData.mMatchBtnLabList[index - 1].text = _text;
            // The button's label name stores the chosen value, which the other filter's branch
            // reads to combine both values.
            mData.mMatchBtnLabList[index - 1].name = _value.ToString();
            if (_type.Equals("quality"))
            {
                if ((AuctionUIPanelState) mData.uiPanelState == AuctionUIPanelState.PanelType0)
                {
                    // Builds iTypeParam as base + quality * 100 + level * 10000. For example, in
                    // PanelType0 with quality 3 and level button name "5", the result is 10000001
                    // + 300 + 50000 = 10050301.
                    mReqParamType = 10000001 + _value * 100;
                }
                else if (mData.uiPanelState == AuctionUIPanelState.PublicPanel)
                {
                    mReqParamType = 10000002 + _value * 100;
                }
                if (mData.mMatchBtnList[0].activeSelf)
                {
                    int _can_add = mData.mMatchBtnLabList[1].name.AFToInt();
                    if (_can_add > 0)
                    {
                        mReqParamType += _can_add*10000;
                    }
                }
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                req.iType = mReqItemType;
                req.iTypeParam = mReqParamType;
                req.iPage = 1;
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
            else if (_type.Equals("level"))
            {
                if ((AuctionUIPanelState) mData.uiPanelState == AuctionUIPanelState.PanelType0)
                {
                    // The level branch adds level * 10000 to the base and folds in the quality
                    // stored on button 0's name at * 100.
                    mReqParamType = 10000001 + _value * 10000;
                }
                else
                {
                    mReqParamType = 10000002 + _value * 10000;
                }
                if (mData.mMatchBtnList[1].activeSelf)
                {
                    int _can_add = mData.mMatchBtnLabList[0].name.AFToInt();
                    if (_can_add > 0)
                    {
                        mReqParamType += _can_add*100;
                    }
                }
                CSMsg_Get_Goods_Req req = new CSMsg_Get_Goods_Req();
                req.iType = mReqItemType;
                req.iTypeParam = mReqParamType;
                req.iPage = 1;
                Global.mInterClient.mReqAuctionDataPanelState.Add(mData.uiPanelState);
                Global.SendLuaMsg("consign", 200, req);
            }
        }

        bool isclick=true;
        bool risgun=true;
		// 每次切换界面是否清除刷新匹配数据 只能点击左侧标签的时候才请求
        private bool RClickState()
        {
            // True means normal paging. SetArr sets it to false for type-list mode, and
            // SetXZ_Parent with a non-null argument sets it back to true.
            return isclick;
        }
        /// <summary>
        /// Last click kind: 1 for the "all" tag, 2 for a type list and 3 otherwise. Only state 2
        /// changes how ClickRefreshBtn builds its request.
        /// </summary>
        int CurState = 1;
        // 保存上次是左侧标签的点击还是匹配按钮点击 服务器返回重置标志
        private void SetState(int state)
        {
            CurState = state;
        }
        
        // 返回当前状态
        private int Rstate()
        {
            return CurState;
        }
        string[] TypeArr;
        // 保存标签发送的数组方便点击刷新按钮时调用
        private void SetArr(string[] Arr)
        {
            // Copies the array so later changes to the caller's array do not alter what refreshes
            // and prefetches send.
            TypeArr = new string[Arr.Length];
            Array.Copy(Arr, TypeArr, Arr.Length);
            isclick=false;
        }
        
        // 返回所发送的数组
        private string[] GetArr()
        {
            // typeids
            if(TypeArr != null)
            {
                return TypeArr;
            }
            return null;
        }

        private bool RIsGun()
        {
            // Gate for UIGrid.Reposition in RefreshItem. It starts true and scroll handling near
            // either end sets it to false.
            return risgun;
        }

        private void SetIsGun(bool param)
        {
            risgun = param;
        }


        /// <summary>
        /// Created only in the shelve panel state by Start. The empty-state paths write their text
        /// to it when it exists.
        /// </summary>
        NotEnoughTipsData noItemTipsData;

        private List<string> JsonLvDBList = new List<string>();

        /// <summary>
        /// Tag widgets built by InitData in column order. Talk id 21 updates their red points.
        /// </summary>
        private List<AuctionTagItemData> tagItemList = new List<AuctionTagItemData>();
    }
}

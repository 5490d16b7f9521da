/*
 * Drives a panel that lists ways to grow stronger, grouped under tab buttons. Awake fetches the
 * ChangeStrongerLogic model, blanks the labels and subscribes to three MsgDispatch messages. Init
 * sets UID, requests server data, builds tabs from JsonDB.BecomeStrongTotalDBDict and clicks the
 * first tab. A tab click comes back as a message that sets curTypeItem, restyles the tabs, loads
 * the top-right texture and fills the list. The list is filled at once if mInfo has arrived, or
 * else from a coroutine that polls each frame. FreshPanel sorts the rows and reuses cached row
 * widgets, and OnDestroy unsubscribes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using LogicLibrary;

public class ChangeStrongerPanelData : CustomBehavior
{
    //变强面板内容根部
    public GameObject content_go;

    //九宫格按钮面板
    public UIScrollView typeItemScrollView_sv;

    //九宫格按钮面板的grid
    public UIGrid typeItem_grid;

    //九宫格按钮面板的滚动条(当个页签下最后一个数据为4的倍数时,出现的多余滚动条，原游戏无，故特意隐藏)
    public UIScrollBar typeItem_sbar;

    //右上角图片
    public UITexture upperRightBg_tex;

    //属性评分文本
    public UILabel myPower_lbl;

    //评级图片
    public UISprite score_lbl;

    //推荐标题文本
    public UILabel recommendPower_lbl;

    //推荐数值文本
    public UILabel recommendPowerNum_lbl;

    //滚动区
    public UIScrollView itemScrollView_sv;

    //item面板的表格
    public UIGrid table_tb;

    //变强leitem
    public GameObject ChangeStrongerItem_pref;

    //九宫格按钮的item预制
    public GameObject ChangeStrongerTypeItem_pref;

    //资源item预制
    public GameObject ChangeStrongerZiYuanItem_pref;

    //资源页签item
    public GameObject ChangeStrongerZiYuanTypeItem_pref;

    //对应的logic
    ChangeStrongerLogic mLogic;

    //服务器返回的当前状态结果
    ChangeStronger.S_C_ChangeStrongeData mInfo;

    //当前九宫格item
    ChangeStrongerTypeItemData curTypeItem;

    //缓存的9宫格item
    List<ChangeStrongerTypeItemData> cachedTypeItems = new List<ChangeStrongerTypeItemData>();
    /// <summary>
    /// Row widgets kept across refreshes. FreshPanel reuses them by index and hides those beyond
    /// the current row count instead of destroying them.
    /// </summary>
    List<ChangeStrongerItemData> cachedItems = new List<ChangeStrongerItemData>();

    //状态判断
    public int UID = 1295;

    /// <summary>
    /// ChangeTypeItemBg sets the selected tab's label effectColor to this, and every other tab's
    /// label to unselect.
    /// </summary>
    public Color select;

    public Color unselect;

    #region 协议调用

    public void CloseClick()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region 生命周期

    private void Awake()
    {
        // The logic is fetched before Reset and AddListeners. Init, FreshPanel and both sort
        // methods all call through mLogic.
        mLogic = ModelManager.Instance.Get<ChangeStrongerLogic>();
        Reset();
        //传的uid为页签id,只有有自己开发的页签随机搜生成,上线后是否存在,并且是不在头部参数取存在第一个页签
        //用作传输用的uid与需要展示的东西对应,
        AddListeners();
    }

    public override void Init(object param)
    {
        //暂未统一处理
        if (param != null)
        {
            // A non-null param replaces the default UID with its text, and int.Parse throws
            // FormatException when that text is not an integer. A null param keeps the current
            // UID.
            UID = int.Parse(param.ToString());
        }
        //发起请求数据
        mLogic.SendGetAllDataRequest();

        // The data request is sent before the tabs are built, and the reply is not awaited. So the
        // first tab click below may run before mInfo is set, which is why OnClickTypeItem can fall
        // back to the polling coroutine.
        InitTypeItems();
    }

    private void Start()
    {
        // Start fills the summary area once: the player's current power value, the rating sprite
        // chosen from the logic's score string, and the recommended-power line.
        myPower_lbl.text = Global.mInterClient.mMainCharacter.mAllce.ToString();
        string score = mLogic.GetScore();
        if(score != null)
        {
            // Upper and lower case of each rating letter share a sprite, and SS and SSS share one.
            // Any other string, like a null score, leaves the sprite name as Reset set it.
            switch (score)
            {
                case "C":
                case "c":
                    score_lbl.spriteName = "img_1C_1";
                    break;
                case "B":
                case "b":
                    score_lbl.spriteName = "img_2A_1";
                    break;
                case "A":
                case "a":
                    score_lbl.spriteName = "img_3B_1";
                    break;
                case "S":
                case "s":
                    score_lbl.spriteName = "img_4S_1";
                    break;
                case "SS":
                case "ss":
                case "SSS":
                case "sss":
                    score_lbl.spriteName = "img_5S_1";
                    break;
                default:break;
            }
        }
        // Resizes the sprite widget to the chosen sprite's native size.
        score_lbl.MakePixelPerfect();
        // The title is the formatted player level followed by a tip text looked up by key.
        recommendPower_lbl.text = Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel) + Global.GetTip("J_J_I_4");
        recommendPowerNum_lbl.text = mLogic.GetRecommendPower() + "";
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region 功能函数

    /// <summary>
    /// Called from Awake so the labels and the top-right texture start blank until Start and the
    /// tab click fill them.
    /// </summary>
    private void Reset()
    {
        UITextureManager.Instance.ClearTexture(upperRightBg_tex);
        myPower_lbl.text = "";
        score_lbl.spriteName = "";
        recommendPower_lbl.text = "";
        recommendPowerNum_lbl.text = "";
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
        // Each handler is paired with a RemoveListener call in OnDestroy, and the message names
        // must match the strings the senders use, such as the one in
        // ChangeStrongerTypeItemData.BgClick.
        MsgDispatch.AddListener("ChangeStrongerTypeItemData_BgClick", OnClickTypeItem);
        MsgDispatch.AddListener("ChangeStrongerItemData_ArrowClick", OnArrowClick);
        MsgDispatch.AddListener("ChangeStrongerLogic_ChangeStrongeAllData", ProcessChangeStrongerAllData);
    }

    /// <summary>
    /// 移出监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ChangeStrongerTypeItemData_BgClick", OnClickTypeItem);
        MsgDispatch.RemoveListener("ChangeStrongerItemData_ArrowClick", OnArrowClick);
        MsgDispatch.RemoveListener("ChangeStrongerLogic_ChangeStrongeAllData", ProcessChangeStrongerAllData);
    }

    /// <summary>
    /// Handle of the running WairMsgFreshPanel coroutine, kept so a new tab click can stop the
    /// previous wait before starting another.
    /// </summary>
    Coroutine waitCor;

    /// <summary>
    /// 初始化页签按钮
    /// </summary>
    private void InitTypeItems()
    {
        // Only UIDs 129501 and 129502 build tabs. 129501 takes records with _max_type 1 and the
        // ChangeStrongerTypeItem_pref prefab; 129502 takes _max_type 2 and the
        // ChangeStrongerZiYuanTypeItem_pref prefab. For any other UID, including the default 1295,
        // no tab is built or clicked.
        if (UID == 129501)
        {
            int tempCount = 0;
            // Tabs are reused by position, in the dictionary's enumeration order. With 2 cached
            // tabs and 3 matching records, the first two records refresh the cached tabs and the
            // third adds a new one.
            int tempCachedCount = cachedTypeItems.Count;
            foreach (var data in JsonDB.BecomeStrongTotalDBDict.Values)
            {
                if (data._max_type == 1)
                {
                    if (tempCachedCount != 0)
                    {
                        if (tempCount < tempCachedCount)
                        {
                            cachedTypeItems[tempCount].SetInfo(data);
                        }
                        else
                        {
                            var item = Global.AddWidget<ChangeStrongerTypeItemData>(typeItem_grid.transform, ChangeStrongerTypeItem_pref);
                            item.SetInfo(data);
                            cachedTypeItems.Add(item);
                        }
                    }
                    else
                    {
                        var item = Global.AddWidget<ChangeStrongerTypeItemData>(typeItem_grid.transform, ChangeStrongerTypeItem_pref);
                        item.SetInfo(data);
                        cachedTypeItems.Add(item);
                    }
                    tempCount++;
                }

            }
            // Lays out the tab grid once all items exist, then resets the row scroll view before
            // the first tab is clicked.
            typeItem_grid.Reposition();
            itemScrollView_sv.ResetPosition(); 
            // BgClick sends the tab-click message, which reaches OnClickTypeItem only if
            // AddListeners has already run. With no matching records, nothing is selected and the
            // row list stays empty.
            if (cachedTypeItems.Count > 0)
            {
                //点击第一个页签按钮
                cachedTypeItems[0].BgClick();
            }
        }
        else if(UID == 129502)
        {
            int tempCount = 0;
            int tempCachedCount = cachedTypeItems.Count;
            //cachedTypeItems添加数据
            foreach (var data in JsonDB.BecomeStrongTotalDBDict.Values)
            {
                if (data._max_type == 2)
                {
                        if (tempCount < tempCachedCount)
                        {
                            cachedTypeItems[tempCount].SetInfo(data);
                        }
                        else
                        {
                            var item = Global.AddWidget<ChangeStrongerTypeItemData>(typeItem_grid.transform, ChangeStrongerZiYuanTypeItem_pref);
                            item.SetInfo(data);
                            cachedTypeItems.Add(item);
                        }
                    tempCount++;
                }

            }
            typeItem_grid.Reposition();
            // Unlike the first branch, this one also lays out the row table at once and flags it
            // for another reposition.
            table_tb.Reposition();
            table_tb.repositionNow = true;
            itemScrollView_sv.ResetPosition();
            if (cachedTypeItems.Count > 0)
            {
                //点击第一个页签按钮
                cachedTypeItems[0].BgClick();
            }
        }
    }

    /// <summary>
    /// 改变页签按钮背景
    /// </summary>
    private void ChangeTypeItemBg()
    {
        foreach (var item in cachedTypeItems)
        {
            // Both UID branches apply the same two sprites and colours. For any other UID, no tab
            // is restyled.
            if (UID == 129501)
            {
                if (item == curTypeItem)
                {
                    item.bg_spr.spriteName = "btn_jsjm_bq2";
                    item.name_lbl.effectColor = select;
                }
                else
                {
                    item.bg_spr.spriteName = "btn_jsjm_bq1";
                    item.name_lbl.effectColor = unselect;
                }
            }
            else if(UID == 129502)
            {
                if (item == curTypeItem)
                {
                    item.bg_spr.spriteName = "btn_jsjm_bq2";
                    item.name_lbl.effectColor = select;
                }
                else
                {
                    item.bg_spr.spriteName = "btn_jsjm_bq1";
                    item.name_lbl.effectColor = unselect;
                }
            }
        }

    }

    //    1295  资源，2,小贴士传入的是面板Uid
    private void ChangeUpperRightBg()
    {
        // The texture path is the same for every tab. Once the attached UITextureController holds
        // that path, later selections skip the load.
        if (curTypeItem != null)
        {
            UITextureParam param = new UITextureParam(upperRightBg_tex.gameObject);
            param.texturePath = AssetsManager.data_CommonTexPath + "img_bqiangggt";
         
            
            param.texture = upperRightBg_tex;
            param.isMakePixelPerfect = true;

            bool needLoad = true;
            var scp=upperRightBg_tex.GetComponent<UITextureController>();
            if (scp != null && param.texturePath == scp.texturePath)
            {
                needLoad = false;
            }
            if (needLoad == true)
            {
                UITextureManager.Instance.LoadTexture(param, true);
            }
        }
    }

    /// <summary>
    /// 刷新面板
    /// </summary>
    private void FreshPanel()
    {
        // Needs mInfo to be non-null. Both callers check this first, and the power sort and the
        // value lookup below read mInfo.list.
        if (curTypeItem != null)
        {
            //根据类型从表中读取数据
            var DBList = mLogic.GetPageItemsDB(curTypeItem.mDB._type);

            // Tabs whose record _type is 1 sort by power progress with SortScore; all others sort
            // by star rating with SortStar.
            if (curTypeItem.mDB._type == 1)//提升战力
            {
                DBList.Sort(SortScore);
            }
            else
            {
                DBList.Sort(SortStar);
            }

            for (int i = 0; i < DBList.Count; i++)
            {
                ChangeStrongerItemData item = null;
                // Row widgets are reused by index and cleared before they get new data. Only when
                // the cache runs short is a row created, with the prefab chosen by _showtype: 1
                // for the normal row, 2 for the resource row.
                if (cachedItems.Count > i)
                {
                    item = cachedItems[i];
                    item.gameObject.AFShow();
                    item.ClearInfo();
                }
                else
                {
                    if (DBList[i]._showtype == 1)
                    {
                        item = Global.AddWidget<ChangeStrongerItemData>(table_tb.transform, ChangeStrongerItem_pref);
                    }
                    else if (DBList[i]._showtype == 2)
                    {
                        item = Global.AddWidget<ChangeStrongerItemData>(table_tb.transform, ChangeStrongerZiYuanItem_pref);
                    }
                    cachedItems.Add(item);
                } 
                item.SetDB(DBList[i],UID);
                // Only _showtype 1 rows get server data. The first entry of mInfo.list whose nType
                // equals the record's _id is passed to SetInfo; with no match, the row keeps only
                // its table data.
                if(DBList[i]._showtype == 1)
                {
                    for (int j = 0; j < mInfo.list.Count; j++)
                    {
                        if (mInfo.list[j].nType == DBList[i]._id)//如果是提升战力数据那么赋值
                        {
                            item.SetInfo(mInfo.list[j]);
                            break;
                        }
                    }
                }
            }
            // Surplus rows are hidden, not destroyed. With 5 cached rows and 3 records, rows 3 and
            // 4 are hidden and can be shown again on a later refresh.
            if (cachedItems.Count > DBList.Count)
            {
                for (int i = DBList.Count; i < cachedItems.Count; i++)
                {
                    cachedItems[i].gameObject.AFHide();
                }
            }
            // Lays out the table, asks for another reposition, and scrolls the list back to the
            // top after the row set changes.
            table_tb.Reposition();
            table_tb.repositionNow = true;
            itemScrollView_sv.ResetPosition();
        }
    } 

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private int SortStar(BecomeStrong_infoDB left, BecomeStrong_infoDB right)
    {
        // When both entries' panels are open, the higher _star comes first and equal stars fall
        // back to ascending _id. For example, stars 5 and 3 give result -1, so the 5-star entry
        // sorts first.
        if (SystemOpenUtil.CheckUIDOpen(left._panel_id.ToString()) && 
            SystemOpenUtil.CheckUIDOpen(right._panel_id.ToString()))
        {
            int result = right._star.CompareTo(left._star);
            if (result == 0)
            {
                result = left._id.CompareTo(right._id);
            }
            return result;
        }

        // Otherwise open entries go before closed ones. bool ranks false below true, so with left
        // open and right closed the result is false.CompareTo(true), which is -1 and puts left
        // first. Two closed entries sort by lower open level, then by _id.
        int ret = SystemOpenUtil.CheckUIDOpen(right._panel_id.ToString()).CompareTo(
            SystemOpenUtil.CheckUIDOpen(left._panel_id.ToString()));
        if (ret == 0)    
        {
            ret = SystemOpenUtil.GetUIDOPenLevel(left._panel_id).CompareTo(
                SystemOpenUtil.GetUIDOPenLevel(right._panel_id));
            if (ret == 0)
            {
                ret = left._id.CompareTo(right._id);
            }
        }
        return ret;
    }
    /// <summary>
    /// Comparator for the power tab. Each entry's current value is looked up in mInfo.list by an
    /// nType matching its _id, defaulting to -1 if absent, and divided by mLogic.GetMaxPower. The
    /// ratio is capped at 1 and sorted ascending, so the entries furthest from their maximum come
    /// first.
    /// </summary>
    private int SortScore(BecomeStrong_infoDB left, BecomeStrong_infoDB right)
    {
        var leftMax = mLogic.GetMaxPower(left);
        var rightMax = mLogic.GetMaxPower(right);
        long aPower = -1;
        long bPower = -1;
        for (int i = 0; i < mInfo.list.Count; i++)
        {
            // Stops scanning once both values are found.
            if(aPower != -1 && bPower != -1)
            {
                break;
            }
            if(mInfo.list[i].nType == left._id)
            {
                aPower = mInfo.list[i].nValue;
            }
            else if(mInfo.list[i].nType == right._id)
            {
                bPower = mInfo.list[i].nValue;
            }
            
        }
        if (SystemOpenUtil.CheckUIDOpen(left._panel_id.ToString()) &&
            SystemOpenUtil.CheckUIDOpen(right._panel_id.ToString()))
        {
            // For example, 500 of 1000 gives 0.5, and 1500 of 1000 gives 1.5, which is capped to
            // 1.0, so the first entry sorts ahead. Two capped entries tie and fall back to _id.
            float aValue = (float)aPower / (float)leftMax;
            float bValue = (float)bPower / (float)rightMax;
            if (aValue > 1)
            {
                aValue = 1.0f;
            }
            if (bValue > 1)
            {
                bValue = 1.0f;
            }

            int result = aValue.CompareTo(bValue);
            if (result == 0)
            {
                result = left._id.CompareTo(right._id);
            }
            return result;
        }
        // When at least one panel is closed, this uses the same order as SortStar: open first,
        // then open level, then _id.
        int ret = SystemOpenUtil.CheckUIDOpen(right._panel_id.ToString()).CompareTo(
            SystemOpenUtil.CheckUIDOpen(left._panel_id.ToString()));
        if (ret == 0)
        {
            ret = SystemOpenUtil.GetUIDOPenLevel(left._panel_id).CompareTo(
                SystemOpenUtil.GetUIDOPenLevel(right._panel_id));
            if (ret == 0)
            {
                ret = left._id.CompareTo(right._id);
            }
        }
        return ret;
    }

    /// <summary>
    /// Polls once per frame until ProcessChangeStrongerAllData has stored mInfo. It then refreshes
    /// once for whichever tab is current at that moment and ends.
    /// </summary>
    IEnumerator WairMsgFreshPanel()//是数据转载后延迟调用
    {
        while (true)
        {
            if (mInfo != null)
            {
                FreshPanel();
                yield break;
            }
            yield return null;
        }
    }

    #endregion

    #region 事件监听

    void OnClickTypeItem(object param)
    {
        var typeItem = param as ChangeStrongerTypeItemData;
        // Clicking the tab that is already selected does nothing. A param that is not a
        // ChangeStrongerTypeItemData becomes null, which clears the selection, so the texture and
        // list refreshes do nothing.
        if (typeItem != curTypeItem)
        {
            curTypeItem = typeItem;
            ChangeTypeItemBg();
            ChangeUpperRightBg();
            if (mInfo != null)
            {
                FreshPanel();
            }
            else
            {
                // Unity cannot start a coroutine on an inactive object, so an inactive panel
                // starts no wait. The list is then filled only by a later click once the data has
                // arrived.
                if (this.gameObject.activeInHierarchy)
                {
                    // Stops any earlier wait so that only one coroutine polls at a time.
                    if (waitCor != null)
                    {
                        this.StopCoroutine(waitCor);
                        waitCor = null;
                    }
                    waitCor = StartCoroutine(WairMsgFreshPanel());
                }
            }
        }
    }

    /// <summary>
    /// Turns the row arrow-click message into a fresh table layout.
    /// </summary>
    void OnArrowClick(object param)
    {
        table_tb.Reposition();
    }

    void ProcessChangeStrongerAllData(object param)
    {
        // Only stores the reply and does not refresh the list itself. A waiting WairMsgFreshPanel
        // picks it up on its next frame, and a payload of another type sets mInfo to null.
        mInfo = param as ChangeStronger.S_C_ChangeStrongeData;
    }

    #endregion
}

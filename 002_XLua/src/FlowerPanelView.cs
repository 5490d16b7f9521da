/*
 * Drives a ranking panel with two boards. panelType 1 uses charts 125, 10025 and 126 for the
 * today, yesterday and history buttons, and panelType 0 uses 127, 10027 and 128. A button click
 * sets mID, asks Global.mInterClient for that chart and restyles the tabs. The reply comes back
 * through MsgDispatch message 161, is padded to eleven rows and drawn into reused HuHuaItemView
 * rows, and then the rank line and board labels are refreshed. A separate S_C_GetAndSendNum
 * message is cached and mapped onto the received and sent counts for whichever mID is current.
 * Replies for any chart other than mID are dropped.
 */
using DG.Tweening;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// The tab buttons, the board buttons and the incoming messages all read and write the same two
/// fields, mID and panelType. They must stay consistent: 125, 126 and 10025 go with panelType 1,
/// and 127, 128 and 10027 go with panelType 0.
/// </summary>
public class FlowerPanelView : MonoBehaviour
{
    #region 组件相关
    //标题精灵
    public UISprite biaoti_spr;
    //排行榜对应的三个按钮上的文字标签
    public UILabel lishiBtn_lbl, zuoriBtn_lbl, jinriBtn_lbl;
    //日期按钮对应的gameobject和选中时的精灵组件
    public GameObject lishi_go;
    /// <summary>
    /// Highlight sprite for the history tab. SelectYemian gives it either Selectspr1 or
    /// NoSelectspr1.
    /// </summary>
    public UISprite lishiSelect_spr;
    public GameObject zuori_go;
    /// <summary>
    /// Highlight sprite for the yesterday tab, switched by SelectYemian in the same way.
    /// </summary>
    public UISprite zuoriSelect_spr;
    public GameObject jinri_go;
    /// <summary>
    /// Highlight sprite for the today tab, switched by SelectYemian in the same way.
    /// </summary>
    public UISprite jinriSelect_spr;
    //我的排行名次
    public UILabel rankNum_lbl;
    //我获得的鲜花值or我魅力值
    public UILabel getFlower_lbl;
    //我送出的鲜花值
    public UILabel sendFlower_lbl;
    /// <summary>
    /// Charm title, value and level labels. RefreshMyData fills them from the cached personal
    /// record whatever the chart.
    /// </summary>
    public UILabel charmTitle_lbl;
    public UILabel charmValue_lbl;
    public UILabel charmLevel_lbl;
    //玩家item父类
    public UIScrollView wanJia_sv;
    /// <summary>
    /// Grid that holds every row except the first. It is repositioned after each rebuild in
    /// CreatItems.
    /// </summary>
    public UIGrid wanjia_grid;
    //当第一名为胡花时对应的grid
    public UIGrid fistHuHua_grid;
    //关闭按钮
    public GameObject guanBi_go, flowerBtn_go, huHuaBtn_go;
    //切换类型按钮上的精灵组件，用来显示是否被选中
    public UISprite flowerBtnSpr_spr, huHuaBtnSpr_spr;
    //棒背景渐变效果
    public GameObject Effect_Go;
    #endregion

    #region 数据相关

    //切换类型按钮上的标签组件
    public UILabel flowerBtnLabel, huHuaBtnLabel;

    //界面类型ID,表示是那个标签页，可以对应不同类型的排行榜
    public int mID = 0;
    //当前按钮大类被选中对应的排行榜子类
    public Ranking3DTypeItemData curTypeItemData;

    //需要知道哪个是第一名，第一名需要做特殊处理，需要满屏的
    //玩家预设体
    public GameObject huhuaItem_pre, huHuaItemFirstPre;
    //存储所有的玩家item
    public List<HuHuaItemView> flowerItems = new List<HuHuaItemView>();
    //记录预设体里，玩家item父类的transform
    public Transform firstHuHuaItemTf;
    //日期按钮上的两个精灵名字
    public string Selectspr = "", NoSelectspr = "", Selectspr1 = "", NoSelectspr1 = "";
    //两个类型对应的标题
    public string FlowerTitle = "", HuHuaTitle = "";
    //选中时的颜色
    public Color selectColor, noSelectColor, selectColor1, noSelectColor1;

    //点击玩家item时弹框出的记录面板
    public FlowerRecordPanelView recordPanel;

    //玩家自己的相关数据
    public int myGetFlowerNum = 0, mySendFlowerNum = 0, myCharmeValue = 0, myCharmeLevel = 0, myCharmeTitle = 0, typeRank = 0;
    //面板的大类类型：1是鲜花榜相关界面，0为胡花榜
    public int panelType = 0;

    /// <summary>
    /// Set by SelectYemian to the tab index plus one: 1 for today, 2 for yesterday, 3 for history.
    /// ShowRecordPanel passes it to the record panel.
    /// </summary>
    public int recordType = 1;
    //FlowerSystem中定义的鲜花时间记录数据的单条类
    private FlowerSystem.S_C_GetAndSendNum s_C_GetAndSendNum = null;

    /// <summary>
    /// Each pass of the CreatItems loop overwrites this, so after a rebuild it holds the last row's
    /// dictionary.
    /// </summary>
    private Dictionary<object, object> dic;

    #endregion

    #region 生命周期相关

    /// <summary>
    /// The listeners are registered before the first chart request goes out, so the reply to that
    /// request can reach OnGetChartInfo.
    /// </summary>
    private void Awake()
    {
        AddListeners();
        // With the field defaults (panelType 0, mID 0), the JinriClick call below selects chart
        // 127. Board labels are not set until that chart's reply reaches CreatItems.
        AddUIListeners();

        //在这里发的，先默认显示今日数据
        JinriClick(null);
    }

    //每次打开时刷新一下
    private void OnEnable()
    {
        // Runs on every activation, including the first one after Awake. It sends message 108 to
        // the "flower" Lua channel and reloads the background effect onto Effect_Go's sprite.
        Global.mInterClient.LuaMsg("flower", 108, "");
        Global.LoadEffect("xianhuabang_beijing_effect", Effect_Go.GetComponent<UISprite>(), null, true);
    }

    private void OnDestroy()
    {
        // Each RemoveListener call must use the same key and handler as the matching AddListener
        // call. Otherwise a destroyed view would keep receiving messages.
        RemoveListeners();
    }

    #endregion

    #region UI相关
    //绑定按钮回调
    private void AddUIListeners()
    {
        // Each handler is attached as a GameObject click callback. Assigning onClick replaces any
        // callback already set on that object.
        UIEventListener.Get(lishi_go).onClick = LishiClick;
        UIEventListener.Get(zuori_go).onClick = ZuoriClick;
        UIEventListener.Get(jinri_go).onClick = JinriClick;
        UIEventListener.Get(guanBi_go).onClick = GuanBiClick;
        UIEventListener.Get(flowerBtn_go).onClick = FlowerBtnClick;
        UIEventListener.Get(huHuaBtn_go).onClick = HuHuaBtnClick;
    }
    #endregion

    #region 逻辑

    //监听选中排行榜子项小类点击事件
    private void AddListeners()
    {
        // Message 161 carries chart rows, the string key carries the chosen sub-type item, and the
        // Ranking3DPanelLogic key carries the personal flower record.
        MsgDispatch.AddListener(161, OnGetChartInfo);
        MsgDispatch.AddListener("FlowerPanelView_ClickTypeItem", ClickTypeItem);
        MsgDispatch.AddListener(Ranking3DPanelLogic.Ranking3DPanelLogic_Flower_GetAndSendNum, RefreshMyJiLuFlower);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(161, OnGetChartInfo);
        MsgDispatch.RemoveListener("FlowerPanelView_ClickTypeItem", ClickTypeItem);
        MsgDispatch.RemoveListener(Ranking3DPanelLogic.Ranking3DPanelLogic_Flower_GetAndSendNum, RefreshMyJiLuFlower);
    }

    //点击子类按钮时，需要请求一次相关排行榜，刷新面板数据
    public void ClickTypeItem(object param)
    {
        Ranking3DTypeItemData _temp = param as Ranking3DTypeItemData;
        // Items are compared by reference, so selecting the same item again does nothing. A null
        // item clears the selection without sending a request.
        if (curTypeItemData == _temp)
            return;
        curTypeItemData = _temp;
        //如果按钮中数据不为空，直接请求
        if (curTypeItemData != null)
        {
            // Re-requests the chart for the current mID. The selected item itself is not passed
            // along.
            Global.mInterClient.GetChartInfo(mID, 0);
        }
    }

    //请求排行榜数据
    private void OnGetChartInfo(object param)
    {
        // A reply for a chart the panel has since moved away from is ignored. For example, if mID
        // changed from 125 to 126 before a 125 reply arrived, that reply is dropped.
        if (Global.mInterClient.mChartType != mID)
            return;
        List<Dictionary<object, object>> list = param as List<Dictionary<object, object>>;
        #region 排行榜的最少数据判断，不够数量，为了保证满屏，补充假数据
        // Rows are appended to the received list itself. With 7 real rows, 4 placeholders are
        // added for indices 7 to 10. All placeholders share one empty DDSzParam list and have role
        // ID 0.
        if (list.Count < 11)
        {
            //需求那边说需要补满11个
            int count = list.Count;
            List<byte[]> ddSzParam = new List<byte[]>();
            for (int i = count; i < 11; i++)
            {
                Dictionary<object, object> fakeData = new Dictionary<object, object>();
                fakeData.Add("DDHeadId", "");
                fakeData.Add("country", 0);
                fakeData.Add("DDName", "");
                fakeData.Add("DDCharm", "");
                fakeData.Add("DDParam", "");
                fakeData.Add("DDSzParam", ddSzParam);
                fakeData.Add("DDRoleID", 0);
                list.Add(fakeData);
            }
        }
        #endregion
        // mChartMyRank is read here. A value of 0 is shown as unranked by ChangeRankValue.
        typeRank = Global.mInterClient.mChartMyRank;
        CreatItems(list);
    }

    #region 创建玩家item
    /// <summary>
    /// Row index i is rendered as rank i + 1. Only index 0 uses huHuaItemFirstPre under
    /// firstHuHuaItemTf, so the special first-row prefab is created only when no views exist yet.
    /// </summary>
    public void CreatItems(List<Dictionary<object, object>> dicList)
    {

        // Views are reused by index. New ones are created only for indices past the current count,
        // and surplus views from a longer earlier list are hidden after the loop.
        int itemCount = flowerItems.Count;
        for (int i = 0; i < dicList.Count; ++i)
        {
            dic = dicList[i];
            //如果已存在足够的item，进行格式化的数据更新即可
            if (itemCount >= dicList.Count)
            {
                // A null slot is skipped and stays null. Its index also gets no new view, because
                // new views are only appended past the old count.
                if (flowerItems[i] != null)
                    flowerItems[i].Init(i + 1, mID, dicList[i], this);
            }
            //如果已经存在这个item
            else if (i < itemCount)
            {
                if (flowerItems[i] != null)
                    flowerItems[i].Init(i + 1, mID, dicList[i], this);
            }
            //不存在才新建
            else
            {
                HuHuaItemView hItemView;
                if (i == 0)
                {
                    // AddWidget places the new view under the given parent, built from the given
                    // prefab.
                    hItemView = Global.AddWidget<HuHuaItemView>(firstHuHuaItemTf, huHuaItemFirstPre);
                }
                else
                {
                    hItemView = Global.AddWidget<HuHuaItemView>(wanjia_grid.transform, huhuaItem_pre);
                }

                hItemView.Init(i + 1, mID, dicList[i], this);
                flowerItems.Add(hItemView);
            }
        }
        // With 11 views and a 9-row list, views 9 and 10 are hidden. A later 11-row list shows
        // them again through the first loop.
        for (int i = 0; i < flowerItems.Count; ++i)
        {
            if (flowerItems[i] != null)
                flowerItems[i].gameObject.SetActive(i < dicList.Count);
        }
        //刷新我自己的排名
        ChangeRankValue();
        //刷新文字标签
        ChangePanelMsg();

        // The grid is repositioned and the scroll view is reset after the rows change, so newly
        // shown or hidden rows are laid out from the top.
        wanjia_grid.repositionNow = true;
        wanJia_sv.ResetPosition();
    }
    #endregion

    #region 改变界面样式
    /// <summary>
    /// Only the two today charts change the board styling. For 125, 126, 10025 and 10027 the title,
    /// tab texts and board button look stay as they were last set.
    /// </summary>
    public void ChangePanelMsg()
    {
        if (mID == 127)
        {
            panelType = 0;

            biaoti_spr.spriteName = HuHuaTitle;

            jinriBtn_lbl.text = Global.GetTip("PaiHang_17");
            zuoriBtn_lbl.text = Global.GetTip("PaiHang_18");
            lishiBtn_lbl.text = Global.GetTip("PaiHang_19");
            flowerBtnSpr_spr.spriteName = NoSelectspr;
            huHuaBtnSpr_spr.spriteName = Selectspr;
            flowerBtnLabel.color = noSelectColor1;
            huHuaBtnLabel.color = selectColor1;
        }
        else if (mID == 125)
        {
            panelType = 1;

            biaoti_spr.spriteName = FlowerTitle;

            jinriBtn_lbl.text = Global.GetTip("PaiHang_20");
            zuoriBtn_lbl.text = Global.GetTip("PaiHang_21");
            lishiBtn_lbl.text = Global.GetTip("PaiHang_22");
            flowerBtnSpr_spr.spriteName = Selectspr;
            huHuaBtnSpr_spr.spriteName = NoSelectspr;
            flowerBtnLabel.color = selectColor1;
            huHuaBtnLabel.color = noSelectColor1;
        }
    }

    //设置选中项之后的样式，包括边框箭头、字体颜色、大小
    public void SelectYemian(int _count)
    {
        // Any other argument only updates recordType and leaves the highlights unchanged.
        recordType = _count + 1;
        if (_count == 0)
        {
            lishiSelect_spr.gameObject.AFShow();
            lishiSelect_spr.spriteName = NoSelectspr1;
            zuoriSelect_spr.gameObject.AFShow();
            zuoriSelect_spr.spriteName = NoSelectspr1;
            jinriSelect_spr.gameObject.AFShow();
            jinriSelect_spr.spriteName = Selectspr1;
            jinriBtn_lbl.color = selectColor;
            zuoriBtn_lbl.color = noSelectColor;
            lishiBtn_lbl.color = noSelectColor;
        }
        else if (_count == 1)
        {
            lishiSelect_spr.gameObject.AFShow();
            lishiSelect_spr.spriteName = NoSelectspr1;
            zuoriSelect_spr.gameObject.AFShow();
            zuoriSelect_spr.spriteName = Selectspr1;
            jinriSelect_spr.gameObject.AFShow();
            jinriSelect_spr.spriteName = NoSelectspr1;
            jinriBtn_lbl.color = noSelectColor;
            zuoriBtn_lbl.color = selectColor;
            lishiBtn_lbl.color = noSelectColor;
        }
        else if (_count == 2)
        {
            lishiSelect_spr.gameObject.AFShow();
            lishiSelect_spr.spriteName = Selectspr1;
            zuoriSelect_spr.gameObject.AFShow();
            zuoriSelect_spr.spriteName = NoSelectspr1;
            jinriSelect_spr.gameObject.AFShow();
            jinriSelect_spr.spriteName = NoSelectspr1;
            jinriBtn_lbl.color = noSelectColor;
            zuoriBtn_lbl.color = noSelectColor;
            lishiBtn_lbl.color = selectColor;
        }
        // Personal data is re-mapped here because the counts shown depend on mID, which the tab
        // click just changed.
        if (s_C_GetAndSendNum != null)
        {
            //更新自己的相关数据信息
            SetPersonInfo();
        }
    }
    #endregion 

    #region 刷新排名和玩家数据
    //用魅力等级ID和魅力称号ID查询对应称号文本
    public string GetCharmeTitle(int _id)
    {
        // A title ID of 0 shows the NoTitle tip. Any other ID is looked up in the title table.
        if (_id == 0)
        {
            return Global.GetTip("NoTitle");
        }
        else
        {
            return JsonDB.Get_titleDB(_id)._t_title;
        }
    }
    //刷新三大类对应的我的数据
    public void RefreshMyData()
    {
        charmValue_lbl.text = Global.GetTip("PaiHang_6", myCharmeValue);
        charmLevel_lbl.text = Global.GetTip("PaiHang_7", myCharmeLevel);
        charmTitle_lbl.text = Global.GetTip("PaiHang_8", GetCharmeTitle(myCharmeTitle));

        // Charts that share a period share tip keys: 125 and 127 use 9 and 10, 126 and 128 use 11
        // and 12, and 10025 and 10027 use 13 and 14. Any other mID leaves both labels as they
        // were.
        switch (mID)
        {
            case 125:
                getFlower_lbl.text = Global.GetTip("PaiHang_9", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_10", mySendFlowerNum);
                break;
            case 126:
                getFlower_lbl.text = Global.GetTip("PaiHang_11", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_12", mySendFlowerNum);
                break;
            case 10025:
                getFlower_lbl.text = Global.GetTip("PaiHang_13", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_14", mySendFlowerNum);
                break;
            case 127:
                getFlower_lbl.text = Global.GetTip("PaiHang_9", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_10", mySendFlowerNum);
                break;
            case 128:
                getFlower_lbl.text = Global.GetTip("PaiHang_11", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_12", mySendFlowerNum);
                break;
            case 10027:
                getFlower_lbl.text = Global.GetTip("PaiHang_13", myGetFlowerNum);
                sendFlower_lbl.text = Global.GetTip("PaiHang_14", mySendFlowerNum);
                break;
        }
    }
    //改变我的排名
    public void ChangeRankValue()
    {
        // A rank of 0 means no rank, so the PaiHang_15 tip is inserted into the PaiHang_16 format
        // instead of a number.
        if (typeRank == 0)
        {
            rankNum_lbl.text = Global.GetTip("PaiHang_16", Global.GetTip("PaiHang_15"));
        }
        else
        {
            rankNum_lbl.text = Global.GetTip("PaiHang_16", typeRank);
        }
    }

    //获取我的今日、昨日、历史鲜花数据
    public void RefreshMyJiLuFlower(object param)
    {
        FlowerSystem.S_C_GetAndSendNum S_C_GetAndSendNum = param as FlowerSystem.S_C_GetAndSendNum;
        // A parameter of any other type is ignored, and the earlier cached record is kept.
        if (S_C_GetAndSendNum != null)
        {
            s_C_GetAndSendNum = S_C_GetAndSendNum;
            SetPersonInfo();
        }
    }
    //更新我的数据栏信息
    private void SetPersonInfo()
    {
        // The caller must already have cached a non-null record. Both callers check this before
        // calling.
        myCharmeValue = s_C_GetAndSendNum.nCharmeVal;
        myCharmeLevel = s_C_GetAndSendNum.nCharmeLevel;
        myCharmeTitle = s_C_GetAndSendNum.nCharmeTitleId;
        // 125 and 127 take the current counts, 126 and 128 the history counts, and 10025 and 10027
        // the yesterday counts.
        switch (mID)
        {
            case 125:
                myGetFlowerNum = s_C_GetAndSendNum.nGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nSendNum;
                break;
            case 126:
                myGetFlowerNum = s_C_GetAndSendNum.nHistoryGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nHistorySendNum;
                break;
            case 10025:
                myGetFlowerNum = s_C_GetAndSendNum.nYesterdayGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nYesterdaySendNum;
                break;
            case 127:
                myGetFlowerNum = s_C_GetAndSendNum.nGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nSendNum;
                break;
            case 128:
                myGetFlowerNum = s_C_GetAndSendNum.nHistoryGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nHistorySendNum;
                break;
            case 10027:
                myGetFlowerNum = s_C_GetAndSendNum.nYesterdayGetNum;
                mySendFlowerNum = s_C_GetAndSendNum.nYesterdaySendNum;
                break;
        }
        RefreshMyData();
    }
    #endregion
    #endregion

    #region 点击玩家item相关
    //展示记录详情界面
    public void ShowRecordPanel(Dictionary<object, object> _dic)
    {
        // The popup receives the clicked row's dictionary, the board type (1 for flower, 0 for the
        // other) and the tab's recordType.
        recordPanel.gameObject.AFShow();
        recordPanel.Init(_dic, panelType, recordType);
    }
    #endregion

    #region 设置数据
    public void SetData(int rankID)
    {
    }
    #endregion

    #region 按钮点击回调
    //历史（昨日 水晶）
    public void LishiClick(GameObject go)
    {
        // The history chart is 126 on the flower board and 128 on the other. Clicking the tab that
        // is already active sends nothing and leaves the styling as it is.
        if (panelType == 1)
        {
            if (mID == 126)
                return;
            mID = 126;
        }
        else
        {
            if (mID == 128)
                return;
            mID = 128;
        }
        Global.mInterClient.GetChartInfo(mID, 0);
        // The tab is restyled at once, while the rows change only when the message 161 reply
        // arrives.
        SelectYemian(2);
    }
    //最近一次（今日 鲜花 )
    public void ZuoriClick(GameObject go)
    {
        // The yesterday chart is 10025 on the flower board and 10027 on the other.
        if (panelType == 1)
        {
            if (mID == 10025)
                return;
            mID = 10025;
        }
        else
        {
            if (mID == 10027)
                return;
            mID = 10027;
        }
        Global.mInterClient.GetChartInfo(mID, 0);
        SelectYemian(1);
    }

    //第一次（上个月 魅力 )
    public void JinriClick(GameObject go)
    {
        // The today chart is 125 on the flower board and 127 on the other. Awake also calls this
        // with a null GameObject.
        if (panelType == 1)
        {
            if (mID == 125)
                return;
            mID = 125;
        }
        else
        {
            if (mID == 127)
                return;
            mID = 127;
        }
        Global.mInterClient.GetChartInfo(mID, 0);
        SelectYemian(0);
    }
    //关闭
    public void GuanBiClick(GameObject go)
    {
        // The panel is closed through SystemOpenUtil by its panel ID rather than by deactivating
        // this object.
        SystemOpenUtil.ClosePanel(105901);
    }

    // 切换到鲜花界面
    public void FlowerBtnClick(GameObject go)
    {
        // panelType is set before the check, so it stays 1 even when the early return is taken.
        panelType = 1;
        if (mID == 125 || mID == 126 || mID == 10025)                            // 已在鲜花界面
            return;
        // Switching boards always lands on the today chart and today tab. ChangePanelMsg restyles
        // the board now, before the chart reply arrives.
        mID = 125; // 鲜花的今日排行榜
        panelType = 1;
        Global.mInterClient.GetChartInfo(mID, 0);
        ChangePanelMsg();
        SelectYemian(0);
    }

    // 切换到胡花界面
    public void HuHuaBtnClick(GameObject go)
    {
        // panelType is set to 0 before the check, matching the flower button's handling.
        panelType = 0;
        if (mID == 127 || mID == 128 || mID == 10027)                            // 已在胡花界面
            return;
        // Chart 127 is the today chart of this board. ChangePanelMsg and SelectYemian(0) restyle
        // the board and tabs straight away.
        mID = 127; // 胡花的今日排行榜
        panelType = 0;
        Global.mInterClient.GetChartInfo(mID, 0);
        ChangePanelMsg();
        SelectYemian(0);
    }
    #endregion

    #region 播放声音相关
    // 播放按钮声音
    public void PlaySound()
    {
        // Delegates to Global.OpenCloseSound. Nothing in this class calls it.
        Global.OpenCloseSound();
    }
    #endregion
}

/*
 * Drives a two-track rank panel whose rows come from the achieve_amuletDB config. Track 1
 * ("culture") and track 2 ("force") each have their own level, experience and daily-award state.
 * Init picks the track, hooks the buttons, splits and sorts the config, and asks the panel logic
 * for data with message 100. The server snapshot then arrives in Recieve_TalismanPanelData, which
 * stores the six values, rebuilds the rank list through ShowGuanZhi_WenGuan or ShowGuanZhi_WuZhi,
 * and redraws the detail area through FreshPanle. The field curType is shared state: every getter
 * and every lookup reads it to choose which list, level and experience to use, so it must be set
 * before any refresh runs. Message listeners live from Awake to OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;
using amulet;
using MsgDispatch = AllaNor.MsgDispatch;

public class GongMingPanelData : CustomBehavior
{
    public UISprite anniu1BtnRp_spr;
    public UISprite anniuConfirmBtnRp_spr;
    public UISprite wgRedPoint_spr;
    public UISprite wzRedPoint_spr;
    public Transform effectParent1_tf;
    /// <summary>
    /// effectParent2_tf is where the level-up effect uIEffect_2 is loaded once a promotion reply
    /// has been handled.
    /// </summary>
    public Transform effectParent2_tf;
    /// <summary>
    /// 文官职位 位置
    /// </summary>
    public UILabel needTltle_lbl;

    /// <summary>
    /// 俸禄领取button
    /// </summary>
    public GameObject anniu1_go;

    /// <summary>
    /// 当前属性信息父物体
    /// </summary>
    public Transform attrItems_tf;

    /// <summary>
    /// 物资 问号按钮
    /// </summary>
    public GameObject wenhao_go;

    /// <summary>
    /// 升职 button
    /// </summary>
    public GameObject anniuConfirm_go;

    /// <summary>
    /// + 按钮
    /// </summary>
    public GameObject jssxJia_go;

    /// <summary>
    /// 对应的 升值道具 textrue
    /// </summary>
    public UITexture middleIcon_tex;

    /// <summary>
    /// 购买按钮
    /// </summary>
    public GameObject btn_gb1_go;

    /// <summary>
    /// 文官 名
    /// </summary>
    public UILabel wenguan_lbl;

    /// <summary>
    /// 武职 名
    /// </summary>
    public UILabel wuzhi_lbl;

    /// <summary>
    /// 需要名望 帮助按钮
    /// </summary>
    public UIButton btn_jssx_xqan_btn;

    /// <summary>
    /// AttrItems has its children destroyed and replaced by a fresh AttrItemInfos clone on every
    /// FreshAttributeShow call. GuanZhiItems holds the single scroll-view clone that is replaced
    /// whenever the track changes.
    /// </summary>
    public Transform AttrItems;
    public Transform GuanZhiItems;
    public UIButton anniu1_btn;
    public UILabel btn_lbl;
    public UILabel fenglu_lbl;
    /// <summary>
    /// 战斗力
    /// </summary>
    public UILabel zhandouliValue_lbl;
    /// <summary>
    /// 官职 称谓
    /// </summary>
    public UILabel zhoutongTxt_lbl;
    /// <summary>
    /// 升职 文字
    /// </summary>
    public UILabel confirm_lbl;
    public UIButton anniuConfirm_btn;
    public UISprite img_jindulv_spr;
    public UILabel mingwangValue_lbl;
    public UIButton jssxJia_btn;
    public UISprite img_gmgyi1_spr;
    public UISprite img_sssd_bq1_spr;
    public UISprite img_sssd_bq2_spr;
    /// <summary>
    /// 金币图标
    /// </summary>
    public UISprite goldIcon_spr;
    /// <summary>
    /// These are prefab templates. GuanZhiItemScrollview is cloned under GuanZhiItems,
    /// gongMingGaunZhiItem is cloned once per config row, AttrItemInfos is cloned under AttrItems,
    /// and attrItem is cloned once per attribute line.
    /// </summary>
    public GameObject GuanZhiItemScrollview;
    public GameObject gongMingGaunZhiItem;
    public GameObject guanZhiDragView;
    public GameObject AttrItemInfos;
    public GameObject attrItem;
    /// <summary>
    /// MaskClose destroys everything under BuyItemParent, plus the third child of its parent, and
    /// then hides BuyItemParent.
    /// </summary>
    public UIGrid BuyItemParent;
    public UIButton closeBtn;
    public UIPanel mingWangPanel;

    public string curTexName;

    /// <summary>
    /// These fields mirror the server snapshot. The culture fields belong to track 1 and the force
    /// fields to track 2. Until the first reply arrives, both levels stay at 1 and both award
    /// states stay at STATE_NONE_AWARD.
    /// </summary>
    private int cultureLevel = 1;
    private int cultureExp;
    private int cultureAwardState = (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_NONE_AWARD;
    private int forceLevel = 1;
    private int forceExp;
    private int forceAwardState = (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_NONE_AWARD;

    /// <summary>
    /// talismanDBList holds every config row. InitGongMingItems splits it by _type into the two
    /// track lists, which are sorted by ascending _level; index-based code such as
    /// UpdateItemClickState and the max-level reads depends on that order.
    /// </summary>
    List<achieve_amuletDB> talismanDBList = new List<achieve_amuletDB>();
    List<achieve_amuletDB> talismanDBList_WenGuan = new List<achieve_amuletDB>();
    List<achieve_amuletDB> talismanDBList_WuZhi = new List<achieve_amuletDB>();
    /// <summary>
    /// These map a level to the row view built for it. UpdateScrollBarLeftPos uses them to find the
    /// row to scroll to. Each dictionary is replaced with an empty one when its track's list is
    /// rebuilt.
    /// </summary>
    Dictionary<int, GongMingItemView> dataItem_WenGuan = new Dictionary<int, GongMingItemView>();
    Dictionary<int, GongMingItemView> dataItem_WuZhi = new Dictionary<int, GongMingItemView>();

    /// <summary>
    /// curExp is overwritten by every read of GetCurExp, so it only holds the last track that was
    /// read.
    /// </summary>
    int curExp;
    /// <summary>
    /// curSelected is the config row currently shown in the detail area, set by FreshPanle. It may
    /// be a level other than the player's own, and it is what GetIsCanUpLevel, JssxJiaClick and
    /// AnniuConfirmClick act on.
    /// </summary>
    achieve_amuletDB curSelected;
    //文官 当前选中的 配置data
    achieve_amuletDB curWgDb;
    // 武官 当前选中的 配置data
    achieve_amuletDB curWzDb;

    //文武职 实际等级和 右侧的 UIScrllbar 控件
    UIScrollBar scrollBar_left;
    /// <summary>
    /// Both are taken from the current scroll-view clone and replaced on each rebuild. Row
    /// initialisation, grid repositioning and scroll positioning all go through them.
    /// </summary>
    UIScrollView guanZhiItemScrollView;
    UIGrid guanZhiItemGrid;

    /// <summary>
    /// curTypeGuanZhiMaxLevel is the _level of the last element in the sorted list for the current
    /// track; it is only written into a debug log.
    /// </summary>
    int curTypeGuanZhiMaxLevel;

    public const string panelName = "gongmingpanel";
    /// <summary>
    /// The same values 1 and 2 are used for curType and compared against the config's _type, where
    /// 1 means track 1.
    /// </summary>
    public const int guanZhiType_WenGuan = 1;
    public const int guanZhiType_WuZhi = 2;
    public const string selectItemBgName = "ui_img_common1_atlas0_huangse";
    public const string unSelectItemBgName = "ui_img_common1_atlas0_huise";

    /// <summary>
    /// color1 marks the active tab label and color2 the inactive one. The _Attr pair colours the
    /// combat-power label for unlocked and locked rows respectively.
    /// </summary>
    Color color1 = new Color(112 / 255f, 84 / 255f, 70 / 255f, 1);
    Color color2 = new Color(137 / 255f, 133 / 255f, 130 / 255f, 1);
    Color color1_Attr = new Color(204 / 255f, 141 / 255f, 99 / 255f, 1);
    Color color2_Attr = new Color(146 / 255f, 122 / 255f, 113 / 255f, 1);

    public const string uIEffect_1 = "gongming_chixu_effect";
    public const string uIEffect_2 = "gongmingshengji_effect";

    /// <summary>
    /// Loaded effect objects are kept here by effect name, so a second LoadEffect call re-shows the
    /// cached object instead of loading it again.
    /// </summary>
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();
    /// <summary>
    /// playUpLevelEffIsCan is set only when AnniuConfirmClick sends a promotion request.
    /// Recieve_TalismanPanelData plays the effect if it is set and then clears it; Anniu1Click also
    /// clears it.
    /// </summary>
    bool playUpLevelEffIsCan;

    /// <summary>
    /// middleIconTwPosition holds the ping-pong tween that bobs the middle icon; it is restarted
    /// each time a new icon texture is loaded.
    /// </summary>
    private TweenPosition middleIconTwPosition;

    //当前界面弹出后第一次
    private bool openFirst = true;

    #region 初始化数据
    //刚进入的时候，会打开文官
    public override void Init(System.Object param)
    {
        // Every open starts from a clean state: no pending effect, a full list rebuild on the
        // first data reply, and track 1 unless the parameter says otherwise.
        playUpLevelEffIsCan = false;
        openFirst = true;
        curType = 1;
        // The parameter is parsed as an integer. Only 2 selects track 2; null, text that is not a
        // number, or any other number leaves track 1 selected.
        int trackType = 0;
        if (param != null && int.TryParse(param.ToString(), out trackType))
        {
            if (trackType == 1)
            {
                curType = 1;
            }
            else if (trackType == 2)
            {
                curType = 2;
            }
            else
            {
                curType = 1;
            }
        }
        // The config lists must be split and sorted before the request goes out, because the reply
        // handler indexes into them.
        AddUIListeners();

        InitGongMingItems();
        // Message 100 asks the logic for both tracks' levels. Nothing is drawn here; the list and
        // the details are built when Recieve_TalismanPanelData handles the snapshot.
        SendMsg(100);
    }

    /// <summary>
    /// panelLogic is fetched lazily and cached by GetPanelLogic.
    /// </summary>
    LogicLibrary.GongMingPanelLogic panelLogic;

    #region 更新当前选择的物体值
    /// <summary>
    /// 当前 购买对话框要 选的状态 1是文官 2是武官
    /// </summary>
    int curType = 1;
    /// <summary>
    /// UpdateCurType is a plain accessor. Setting it redraws nothing, so callers must follow it
    /// with a refresh, as ShowGuanZhi_WenGuan and ShowGuanZhi_WuZhi do.
    /// </summary>
    public int UpdateCurType
    {
        get
        {
            return curType;
        }
        set
        {
            curType = value;
        }
    }

    int dailyAwardState;
    /// <summary>
    /// 更新 当前每日领取状态
    /// </summary>
    public int UpdateDailyAwardState
    {
        // When curType is 1 or 2, the getter overwrites the stored value with that track's award
        // state, so a value set through the setter is only returned while curType is some other
        // number.
        get
        {
            if (curType == 1)
            {
                dailyAwardState = cultureAwardState;
            }
            else if (curType == 2)
            {
                dailyAwardState = forceAwardState;
            }
            return dailyAwardState;
        }
        set
        {
            dailyAwardState = value;
        }
    }

    bool IsCanUplevel;
    //判断当前升级条件是否可以
    public bool GetIsCanUpLevel
    {
        // The check compares the current track's experience with the cost of the level above
        // curSelected. Example: curSelected is at level 3, experience is 120 and the level-4 row
        // needs 100, so the result is true. At the top level the cost lookup returns -1 and the
        // result is forced to false. With no selection, the last computed value is returned.
        get
        {
            if (curSelected != null)
            {
                long total = GetCurExp;
                long needNum = GetNeed_ach_point(curSelected._level);
                IsCanUplevel = (total >= needNum);
                // 防止零
                if (needNum < 0)
                {
                    IsCanUplevel = false;
                    GetPanelLogic().MyDebugLog("升职数据==满级");
                }
                GetPanelLogic().MyDebugLog("升值数据==等级==" + curSelected._level + "==道具ID==" + curSelected._cost_item_id + "==当前数量==" + total + "==所需==" + needNum + "==能否升值==" + IsCanUplevel);
            }
            return IsCanUplevel;
        }
    }

    /// <summary>
    /// 当前 选择的 文武职 经验
    /// </summary>
    public int GetCurExp
    {
        // Any curType other than 1 reads the track-2 experience.
        get
        {
            if (curType == 1)
            {
                curExp = cultureExp;
            }
            else
            {
                curExp = forceExp;
            }
            return curExp;
        }
    }

    public int GetCurLevel
    {
        get
        {
            // Falls back to 1 when curType is neither 1 nor 2.
            int value = 1;
            if (curType == 1)
            {
                value = cultureLevel;
            }
            else if (curType == 2)
            {
                value = forceLevel;
            }
            return value;
        }
    }
    #endregion

    #endregion

    #region 刷新界面显示文武职等级 信息
    /// <summary>
    /// 文武职 弹窗
    /// </summary>
    /// <param name="goObj">Go object.</param>
    public void RefreshGuanZhiShowInfo(int level = 1)
    {
        // Shows the details of the given level without changing the player's level or the list.
        FreshPanle(level);
    }

    /// <summary>
    /// Clicks on the tab that is already active are ignored, so the list is not rebuilt.
    /// </summary>
    private void ShowGuanZhiClick_WenGuan(GameObject goObj = null)
    {
        PlaySound();
        if (UpdateCurType != 1)
        {
            ShowGuanZhi_WenGuan();
        }
    }

    /// <summary>
    /// 显示文官
    /// </summary>
    /// <param name="goObj">Go object.</param>
    private void ShowGuanZhi_WenGuan(GameObject goObj = null)
    {
        // The old track is captured before switching, so the rebuild test below can tell whether
        // the track actually changed.
        int oldCurType = UpdateCurType;
        UpdateCurType = 1;
        needTltle_lbl.text = Global.GetTip("P&G_M_P&14");
        img_sssd_bq1_spr.spriteName = "btn_jsjm_bq4";
        wuzhi_lbl.color = color2;
        img_sssd_bq2_spr.spriteName = "btn_jsjm_bq3";
        wenguan_lbl.color = color1;

        List<GameObject> existObjList = new List<GameObject>();
        // On a track change or the first open, the old scroll-view clone is destroyed and a fresh
        // one is built with an empty level map. Otherwise the existing row objects under the grid
        // are collected in child order for reuse.
        if (oldCurType != UpdateCurType || openFirst)
        {
            int childCount = GuanZhiItems.childCount;
            if (childCount > 0)
            {
                List<GameObject> goList = new List<GameObject>();
                // Children are collected first and destroyed afterwards, so the loop that walks
                // child indices does not interleave with the destruction.
                for (int i = 0; i < childCount; i++)
                {
                    GameObject go = GuanZhiItems.GetChild(i).gameObject;
                    goList.Add(go);
                }
                for (int i = 0; i < goList.Count; i++)
                {
                    GameObject.Destroy(goList[i]);
                }
            }
            dataItem_WenGuan = new Dictionary<int, GongMingItemView>();
            GameObject scGo = GameObject.Instantiate(GuanZhiItemScrollview);
            scGo.transform.SetParent(GuanZhiItems, false);
            //UIScrollBar模型中 文官最开始是 在0.5f 处的, 所以需要 重写 给  value  赋值, 然后定位在 myLevel-1的 位置
            scrollBar_left = scGo.GetComponentInChildren<UIScrollBar>();
            LoggerHelper.Debug("scrollBar_left====" + scrollBar_left.value);
            UIGrid grid = scGo.GetComponentInChildren<UIGrid>();
            if (grid != null)
            {
                guanZhiItemGrid = grid;
                // The UIScrollView is expected on the grid's direct parent inside the clone.
                UIScrollView sv = grid.transform.parent.GetComponent<UIScrollView>();
                guanZhiItemScrollView = sv;
            }
        }
        else
        {
            int childCount = guanZhiItemGrid.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                GameObject go = guanZhiItemGrid.transform.GetChild(i).gameObject;
                existObjList.Add(go);
            }
        }
        //修改 按钮之间- 遮挡问题
        guanZhiItemScrollView.transform.GetComponent<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
        mingWangPanel.depth = this.transform.GetComponent<UIPanel>().depth + 2;

        // Each sorted config row is paired by index with an existing row object where one exists;
        // otherwise a new row is cloned into the grid, and the grid and scroll view are re-laid
        // out immediately.
        for (int i = 0; i < talismanDBList_WenGuan.Count; i++)
        {
            achieve_amuletDB amuletDB = talismanDBList_WenGuan[i];
            GameObject itemGo;
            if (i < existObjList.Count)
            {
                itemGo = existObjList[i];
            }
            else
            {
                itemGo = GameObject.Instantiate(gongMingGaunZhiItem);
                itemGo.transform.SetParent(guanZhiItemGrid.transform, false);
                itemGo.transform.localScale = Vector3.one;
                itemGo.transform.localPosition = Vector3.zero;
                guanZhiItemGrid.Reposition();
                guanZhiItemScrollView.ResetPosition();
            }
            // A row counts as unlocked when its level is at or below the player's level on this
            // track; level 1 is always unlocked. Only the row matching the player's level is
            // marked selected.
            bool isUnLocked = GetGuanZhiIsUnLock(amuletDB._level);
            //默认文官1级开启
            if (amuletDB._level == 1)
            {
                isUnLocked = true;
            }
            bool isSelected = amuletDB._level == GetCurLevel;
            GongMingItemView itemView = itemGo.transform.GetComponent<GongMingItemView>();
            // If two config rows share a level, only the first row's view is kept in the map.
            if (!dataItem_WenGuan.ContainsKey(amuletDB._level))
            {
                dataItem_WenGuan.Add(amuletDB._level, itemView);
            }
            itemView.InitInfo(guanZhiItemScrollView, isUnLocked, amuletDB, Global.GetTip("GongMing_GuanZhi_2"), isSelected);
        }
        // After a full rebuild the grid is laid out once more, now that all rows exist.
        if (oldCurType != UpdateCurType || openFirst)
        {
            guanZhiItemGrid.Reposition();
        }
        //需处理 scrollView和DragView解绑定问题
        guanZhiDragView.transform.GetComponent<UIDragScrollView>().scrollView = guanZhiItemScrollView;
        for (int i = 0; i < guanZhiItemGrid.transform.childCount; i++)
        {
            guanZhiItemGrid.transform.GetChild(i).GetComponent<GongMingItemView>().SettingScrollView(guanZhiItemScrollView);
        }
        // Invoke calls the method by name after 0.02 seconds, so renaming UpdateScrollBarLeftPos
        // would silently stop the scroll positioning.
        FreshPanle(GetCurLevel);
        FreshDailyAwardInfo(GetCurLevel);
        Invoke("UpdateScrollBarLeftPos", 0.02f);
    }
    /// <summary>
    /// 显示 武职
    /// </summary>
    /// <param name="goObj">Go object.</param>
    private void ShowGuanZhiClick_WuZhi(GameObject goObj = null)
    {
        PlaySound();
        if (UpdateCurType != 2)
        {
            ShowGuanZhi_WuZhi();
        }
    }

    /// <summary>
    /// This mirrors ShowGuanZhi_WenGuan for track 2: its own title tip, swapped tab sprites and
    /// colours, its own level map, and its own row label tip.
    /// </summary>
    private void ShowGuanZhi_WuZhi(GameObject goObj = null)
    {
        int oldCurType = UpdateCurType;
        UpdateCurType = 2;
        needTltle_lbl.text = Global.GetTip("GM_NeedWuXun");
        img_sssd_bq1_spr.spriteName = "btn_jsjm_bq3";
        wenguan_lbl.color = color2;
        img_sssd_bq2_spr.spriteName = "btn_jsjm_bq4";
        wuzhi_lbl.color = color1;

        List<GameObject> existObjListWuZhi = new List<GameObject>();
        if (oldCurType != UpdateCurType || openFirst)
        {
            int childCount = GuanZhiItems.childCount;
            if (childCount > 0)
            {
                List<GameObject> goList = new List<GameObject>();
                for (int i = 0; i < childCount; i++)
                {
                    GameObject go = GuanZhiItems.GetChild(i).gameObject;
                    goList.Add(go);
                }
                for (int i = 0; i < goList.Count; i++)
                {
                    GameObject.Destroy(goList[i]);
                }
            }
            dataItem_WuZhi = new Dictionary<int, GongMingItemView>();
            GameObject scGo = GameObject.Instantiate(GuanZhiItemScrollview);
            scGo.transform.SetParent(GuanZhiItems, false);
            scrollBar_left = scGo.GetComponentInChildren<UIScrollBar>();
            LoggerHelper.Debug("scrollBar_left====" + scrollBar_left.value);
            UIGrid grid = scGo.GetComponentInChildren<UIGrid>();
            if (grid != null)
            {
                guanZhiItemGrid = grid;
                UIScrollView sv = grid.transform.parent.GetComponent<UIScrollView>();
                guanZhiItemScrollView = sv;
            }
        }
        else
        {
            int childCount = guanZhiItemGrid.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                GameObject go = guanZhiItemGrid.transform.GetChild(i).gameObject;
                existObjListWuZhi.Add(go);
            }
        }

        //修改 按钮之间- 遮挡问题
        guanZhiItemScrollView.transform.GetComponent<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
        mingWangPanel.depth = this.transform.GetComponent<UIPanel>().depth + 2;

        for (int i = 0; i < talismanDBList_WuZhi.Count; i++)
        {
            achieve_amuletDB amuletDB = talismanDBList_WuZhi[i];
            GameObject itemGo;
            if (i < existObjListWuZhi.Count)
            {
                itemGo = existObjListWuZhi[i];
            }
            else
            {
                itemGo = GameObject.Instantiate(gongMingGaunZhiItem);
                itemGo.transform.SetParent(guanZhiItemGrid.transform, false);
                itemGo.transform.localScale = Vector3.one;
                itemGo.transform.localPosition = Vector3.zero;
                guanZhiItemGrid.Reposition();
                guanZhiItemScrollView.ResetPosition();
            }
            bool isUnLocked = GetGuanZhiIsUnLock(amuletDB._level);
            if (amuletDB._level == 1)
            {
                isUnLocked = true;
            }
            bool isSelected = amuletDB._level == GetCurLevel;
            GongMingItemView itemView = itemGo.transform.GetComponent<GongMingItemView>();
            if (!dataItem_WuZhi.ContainsKey(amuletDB._level))
            {
                dataItem_WuZhi.Add(amuletDB._level, itemView);
            }
            itemView.InitInfo(guanZhiItemScrollView, isUnLocked, amuletDB, Global.GetTip("GongMing_GuanZhi_1"), isSelected);
        }
        if (oldCurType != UpdateCurType || openFirst)
        {
            guanZhiItemGrid.Reposition();
        }
        //需处理 scrollView和DragView解绑定问题
        guanZhiDragView.transform.GetComponent<UIDragScrollView>().scrollView = guanZhiItemScrollView;
        for (int i = 0; i < guanZhiItemGrid.transform.childCount; i++)
        {
            guanZhiItemGrid.transform.GetChild(i).GetComponent<GongMingItemView>().SettingScrollView(guanZhiItemScrollView);
        }
        FreshPanle(GetCurLevel);
        FreshDailyAwardInfo(GetCurLevel);
        Invoke("UpdateScrollBarLeftPos", 0.02f);
    }

    /// <summary>
    /// 刷新整个面板
    /// </summary>
    /// <param name="level">Level.</param>
    private void FreshPanle(int level = 0)
    {
        // level is the row being viewed, which can differ from the player's own level; curSelected
        // follows the viewed row.
        int myLevel = GetCurLevel;
        achieve_amuletDB myDB = Get_Achieve_amuletDB(myLevel);
        achieve_amuletDB curDB = Get_Achieve_amuletDB(level);
        curSelected = curDB;
        achieve_amuletDB nextDB = Get_Achieve_amuletDB(level + 1);

        if (curDB != null)
        {
            zhoutongTxt_lbl.gameObject.SetActive(true);
            zhoutongTxt_lbl.text = curDB._name;
        }
        FreshAttributeShow(curDB);

        // needNum is the cost of the level above the viewed one, or -1 when the viewed row is the
        // highest in the track.
        long needNum = GetNeed_ach_point(curDB._level);
        // A locked row above level 1 shows the unlock tip with an empty bar and no promote button.
        if (GetGuanZhiIsUnLock(curDB._level) == false && curDB._level > 1)
        {
            mingwangValue_lbl.text = Global.GetTip("GongMing_UnLockTip");
            img_jindulv_spr.fillAmount = 0;
            anniuConfirm_btn.gameObject.SetActive(false);
        }
        else
        {
            GetPanelLogic().MyDebugLog("升值数据==等级==" + level + "==当前官职名望值==" + GetCurExp + "==升值需要的名望值==" + needNum);
            // At the top level, the label shows the experience over itself with a full bar and no
            // button. Otherwise the bar is experience divided by cost; for example, 50 against 200
            // gives a fill of 0.25.
            if (needNum < 0)
            {
                mingwangValue_lbl.text = Global.GetTip("GongMing_Exp", GetCurExp, GetCurExp);
                img_jindulv_spr.fillAmount = 1;
                anniuConfirm_btn.gameObject.SetActive(false);
            }
            else
            {
                mingwangValue_lbl.text = Global.GetTip("GongMing_Exp", GetCurExp, needNum);
                img_jindulv_spr.fillAmount = GetCurExp / (float)needNum;
                anniuConfirm_btn.gameObject.SetActive(true);
            }
            if (GetIsCanUpLevel)
            {
                anniuConfirm_btn.transform.GetComponent<UISprite>().spriteName = "btn_anniu1";
            }
            else
            {
                anniuConfirm_btn.transform.GetComponent<UISprite>().spriteName = "btn_anniu1";
            }
        }
        // Viewing an unlocked level other than the player's own hides the promote button, so
        // promotion is only offered from the player's current row. Level 1 is exempt from this
        // test.
        if (level > 1 && level != GetCurLevel)
        {
            if (anniuConfirm_btn.gameObject.activeSelf)
            {
                anniuConfirm_btn.gameObject.SetActive(false);
            }
        }
        if (curDB != null)
        {
            zhandouliValue_lbl.text = GetSelectedGuanZhiZhanDouLi(curDB) + "";
            //中间的icon显示
            if (curTexName != curDB._icon || middleIcon_tex.mainTexture == null)
            {
                curTexName = curDB._icon;
                UITextureParam uiParam = new UITextureParam(middleIcon_tex.gameObject);
                uiParam.texturePath = AssetsManager.data_GoodIconPath + curDB._icon;
                uiParam.texture = middleIcon_tex;
                UITextureManager.Instance.LoadTexture(uiParam);
                middleIcon_tex.gameObject.name = curDB._icon;
                middleIcon_tex.MakePixelPerfect();

                Vector3 fromVector = new Vector3(36, -10, 0);
                Vector3 toVector = new Vector3(36, 10, 0);
                float duration = 1f;
                middleIconTwPosition = TweenPosition.Begin(middleIcon_tex.gameObject, duration, toVector);
                middleIconTwPosition.from = fromVector;
                middleIconTwPosition.to = toVector;
                middleIconTwPosition.style = UITweener.Style.PingPong;
                middleIconTwPosition.duration = duration; 
            }

            // The combat-power label takes the unlocked or locked attribute colour of the viewed
            // row.
            if (GetGuanZhiIsUnLock(curDB._level))
            {
                zhandouliValue_lbl.color = color1_Attr;
            }
            else
            {
                zhandouliValue_lbl.color = color2_Attr;
            }
        }
        // These calls must come after the button visibility above is set, because the red-point
        // methods read whether the promote button is active.
        UpdateItemClickState(level);
        FreshDailyAwardInfo(level);
        SettingUpLevelRpState();
        SettingWgRpState();
        SettingWzRpState();
    }
    #endregion
    /// <summary>
    /// 筛选后 更新item的状态
    /// </summary>
    /// <param name="level">Level.</param>
    private void UpdateItemClickState(int level)
    {
        // Grid children are matched to the sorted config list by index, which relies on the rows
        // having been created in that same order. Children beyond the list length are left
        // untouched.
        UIGrid grid = GuanZhiItems.transform.GetComponentInChildren<UIGrid>();
        if (grid != null)
        {
            int childCount = grid.transform.childCount;
            if (childCount > 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    GameObject go = grid.transform.GetChild(i).gameObject;
                    if (curType == 1)
                    {
                        if (i < talismanDBList_WenGuan.Count)
                        {
                            bool isUnLocked = GetGuanZhiIsUnLock(talismanDBList_WenGuan[i]._level);
                            if (talismanDBList_WenGuan[i]._level <= 1)
                            {//默认最开始的文官为开启状态
                                isUnLocked = true;
                            }
                            bool isSelected = level == talismanDBList_WenGuan[i]._level;
                            go.transform.GetComponent<GongMingItemView>().UpdateClickState(isSelected, isUnLocked);
                        }
                    }
                    else
                    {
                        if (i < talismanDBList_WuZhi.Count)
                        {
                            bool isUnLocked = GetGuanZhiIsUnLock(talismanDBList_WuZhi[i]._level);
                            if (talismanDBList_WuZhi[i]._level <= 1)
                            {//默认武官1级开启
                                isUnLocked = true;
                            }
                            bool isSelected = level == talismanDBList_WuZhi[i]._level;
                            go.transform.GetComponent<GongMingItemView>().UpdateClickState(isSelected, isUnLocked);
                        }
                    }
                }
            }
        }
    }

    #region 与 角色属性 挂钩的 有关数据
    /// <summary>
    /// 获取当前货币数量
    /// </summary>
    /// <returns>The current ming wang value.</returns>
    /// <param name="cost_item_id">Cost item identifier.</param>
    public long GetCurrentMingWangValue(int cost_item_id = 0)
    {
        // GetCurrentMingWangValue returns the bag count of the given item id.
        return InterMsg.InterItemDef.GetItemNumInBag(cost_item_id);
    }

	/// <summary>
	/// 当前选择道具 升值时需要 需要货币总数
	/// </summary>
	/// <returns>The need ach point.</returns>
	/// <param name="level">Level.</param>
	public long GetNeed_ach_point(int level = 1, int curTypeTmp = -1)
	{
		// The cost comes from the row whose level is one above the given level. A negative track
		// argument means the current track, and any track other than 1 reads the track-2 list.
		// Example: with rows for levels 1 to 5, level 4 returns row 5's _need_ach_point, while
		// level 5 returns -1.
		long result = -1;
		if (curTypeTmp < 0)
		{
			curTypeTmp = curType;
		}
		if (curTypeTmp == 1)
		{ //文官
			for (int i = 0; i < talismanDBList_WenGuan.Count; i++)
			{
				achieve_amuletDB item = talismanDBList_WenGuan[i];
				if (item._level == level + 1)
				{
					result = item._need_ach_point;
                        break;
				}
			}
		}
		else
		{ //武职
			for (int i = 0; i < talismanDBList_WuZhi.Count; i++)
			{
				achieve_amuletDB item = talismanDBList_WuZhi[i];
				if (item._level == level + 1)
				{
					result = item._need_ach_point;
                        break;
					}
			}
		}
		return result;
	}

    /// <summary>
    /// 某一个 官职是否可用 解锁状态：1、文武官最开始默认是开启的。2、如果 当前这个官职等级大于自己的等级，那么这条等级状态是没解锁的
    /// </summary>
    /// <returns><c>true</c>, if is un lock was gotten, <c>false</c> otherwise.</returns>
    /// <param name="level">Level.</param>
    public bool GetGuanZhiIsUnLock(int level = 1)
	{
		// A level is unlocked when it is at or below the player's level on the current track, or
		// when it is 1 or lower. Example: with the player at level 3, level 3 is unlocked, level 4
		// is locked and level 0 is unlocked.
		bool unlocked = false;
		if (GetCurLevel >= 1 && GetCurLevel >= level)
		{
			unlocked = true;
		}
		else
		{
			if (level <= 1)
			{ //默认武官1级开启
				unlocked = true;
			}
			else
			{
				unlocked = false;
			}
		}
		return unlocked;
	}
    #endregion

    /// <summary>
    /// 刷新属性显示
    /// </summary>
    private void FreshAttributeShow(achieve_amuletDB amuletDB)
    {
        // Every call throws away the previous attribute block and builds a new one, with its panel
        // one depth above this panel.
        int childCount = AttrItems.childCount;
        List<GameObject> objList = new List<GameObject>();
        UIGrid attrGrid = null;
        if (childCount > 0)
        {
            List<GameObject> toDestroyGoList = new List<GameObject>();
            for (int i = 0; i < childCount; i++)
            {
                toDestroyGoList.Add(AttrItems.GetChild(i).gameObject);
            }
            for (int i = 0; i < toDestroyGoList.Count; i++)
            {
                GameObject.Destroy(toDestroyGoList[i]);
            }
        }
        GameObject go = GameObject.Instantiate(AttrItemInfos);
        go.transform.GetComponentInChildren<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
        if (AttrItems.childCount > 0)
        {
            List<GameObject> objsList = new List<GameObject>();
            for (int i = 0; i < AttrItems.childCount; i++)
            {
                objsList.Add(AttrItems.GetChild(i).gameObject);
            }
            for (int i = 0; i < objsList.Count; i++)
            {
                GameObject.Destroy(objsList[i]);
            }
        }
        go.transform.SetParent(AttrItems, false);
        attrGrid = go.GetComponentInChildren<UIGrid>();
        // Each attribute becomes a row showing its name and its value formatted for its key. Rows
        // are kept inactive until all of them are built, then activated together, and the grid is
        // laid out once.
        if (attrGrid != null && amuletDB != null)
        {
            List<GameObject> objToActive = new List<GameObject>();

            for (int i = 0; i < amuletDB._attribute.Length; i++)
            {
                if (objList.Count >= i + 1)
                {
                    GameObject attrItemGo = objList[i];
                    attrItemGo.SetActive(true);
                    attrItemGo.name = attrItem.name;
                    attrItemGo.transform.SetParent(attrGrid.transform, false);
                    attrItemGo.transform.localScale = Vector3.one;
                    attrItemGo.transform.localPosition = Vector3.zero;
                    string leftName = Global.GetAttributeName(amuletDB._attribute[i]._key);

                    character_attributeDB attDB = JsonDB.Get_character_attributeDB(amuletDB._attribute[i]._key);
                    bool unlocked = GetGuanZhiIsUnLock(amuletDB._level);
                    string valueText = amuletDB._attribute[i]._value.ToString();
                    float number1;
                    if (float.TryParse(valueText, out number1))
                    {
                        valueText = Global.GetAttributeNum(amuletDB._attribute[i]._key, number1);
                    }
                    string pairValueText = "";
                    // For DODGE_RATE or NIMBLE, the following attribute's value is formatted with
                    // the current key and shown as the paired value on the same row. The loop then
                    // skips that entry, but only if it parsed as a number. Example: DODGE_RATE 5,
                    // X 10, Y 3 yields one row showing 5 and 10, then a row for Y.
                    if (amuletDB._attribute[i]._key == (int)BasicProperty.DODGE_RATE || amuletDB._attribute[i]._key == (int)BasicProperty.NIMBLE)
                    {
                        pairValueText = amuletDB._attribute[i + 1]._value.ToString();
                        float number2;
                        if (float.TryParse(pairValueText, out number2))
                        {
                            pairValueText = Global.GetAttributeNum(amuletDB._attribute[i]._key, number2);
                            i++;
                        }
                    }
                    attrItemGo.transform.GetComponent<AttrItemView>().InitInfo(leftName, valueText, unlocked, pairValueText);
                    attrItemGo.SetActive(false);
                    objToActive.Add(attrItemGo);
                }
                else
                {
                    GameObject attrItemGo = GameObject.Instantiate(attrItem);
                    attrItemGo.name = attrItem.name;
                    attrItemGo.transform.SetParent(attrGrid.transform, false);
                    attrItemGo.transform.localScale = Vector3.one;
                    attrItemGo.transform.localPosition = Vector3.zero;
                    string leftName = Global.GetAttributeName(amuletDB._attribute[i]._key);

                    character_attributeDB attDB = JsonDB.Get_character_attributeDB(amuletDB._attribute[i]._key);
                    bool unlocked = GetGuanZhiIsUnLock(amuletDB._level);
                    string valueText = amuletDB._attribute[i]._value.ToString();
                    float number1;
                    if (float.TryParse(valueText, out number1))
                    {
                        valueText = Global.GetAttributeNum(amuletDB._attribute[i]._key, number1);
                    }
                    string pairValueText = "";
                    // The same pairing rule as the reuse branch: a DODGE_RATE or NIMBLE entry
                    // consumes the next entry's value when it parses.
                    if (amuletDB._attribute[i]._key == (int)BasicProperty.DODGE_RATE || amuletDB._attribute[i]._key == (int)BasicProperty.NIMBLE)
                    {
                        pairValueText = amuletDB._attribute[i+1]._value.ToString();
                        float number2;
                        if (float.TryParse(pairValueText, out number2))
                        {
                            pairValueText = Global.GetAttributeNum(amuletDB._attribute[i]._key, number2);
                            i++;
                        }
                    }
                    attrItemGo.transform.GetComponent<AttrItemView>().InitInfo(leftName, valueText, unlocked, pairValueText);
                    attrItemGo.SetActive(false);
                    objToActive.Add(attrItemGo);
                }
            }
            for (int i = 0; i < objToActive.Count; i++)
            {
                objToActive[i].SetActive(true);
            }
            attrGrid.Reposition();
        }
    }

    #region 俸禄信息 和按钮展现
    /// <summary>
    /// _daily_award is read as text split on ';'. The first field, taken from the player's own
    /// level row, is parsed as the currency id that picks the icon. The second field, taken from
    /// the viewed row, is shown verbatim as the amount. Example: "3;500" gives the icon name "3"
    /// and the label "500".
    /// </summary>
    private void FreshDailyAwardInfo(int level = 1)
    {
        achieve_amuletDB myDB = Get_Achieve_amuletDB(GetCurLevel);
        string[] dailyAwardArr = myDB._daily_award.Split(';');
        GetPanelLogic().MyDebugLog("每日俸禄信息==" + myDB._daily_award);
        int goldType = 0;
        if (int.TryParse(dailyAwardArr[0], out goldType))
        {
            goldIcon_spr.spriteName = GetGoldIconSpriteName(goldType);
        }
        achieve_amuletDB curSelectedDB = Get_Achieve_amuletDB(level);
        if (curSelectedDB != null)
        {
            string[] curSelectedDBArr = curSelectedDB._daily_award.Split(';');
            fenglu_lbl.text = curSelectedDBArr[1];
        }
        // The button is first forced active, then set by the award state. To-get shows tip 1 with
        // btn_anniu1; already-got shows tip 2 with btn_anniu2; any other state hides it.
        if (!anniu1_btn.gameObject.activeSelf)
        {
            anniu1_btn.gameObject.SetActive(true);
        }
        if (UpdateDailyAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD)
        {
            btn_lbl.text = Global.GetTip("GM_GetBtnTip_1");
            anniu1_btn.transform.GetComponent<UISprite>().spriteName = "btn_anniu1";
            anniu1_btn.gameObject.SetActive(true);
        }
        else if (UpdateDailyAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_AWARD_HASGET)
        {
            btn_lbl.text = Global.GetTip("GM_GetBtnTip_2");
            anniu1_btn.transform.GetComponent<UISprite>().spriteName = "btn_anniu2";
            anniu1_btn.gameObject.SetActive(true);
        }
        else
        {
            btn_lbl.text = Global.GetTip("GM_GetBtnTip_3");
            anniu1_btn.transform.GetComponent<UISprite>().spriteName = "btn_anniu2";
            anniu1_btn.gameObject.SetActive(false);
        }
        // Viewing a level above 1 that is not the player's own hides the claim button regardless
        // of its state.
        if (level > 1 && level != GetCurLevel)
        {
            anniu1_btn.gameObject.SetActive(false);
        }
        else if (UpdateDailyAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD || UpdateDailyAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_AWARD_HASGET)
        {
            anniu1_btn.gameObject.SetActive(true);
        }
        SettingAnniu1BtnRpState();
    } 
    #endregion

    #region 显示是否 升级按钮红点显示===================
    /// <summary>
    /// 设置文官的 红点显示状态
    /// </summary>
    public void SettingWgRpState()
    {
        // The track-1 tab dot lights when the promote button is visible and track-1 experience
        // covers the next cost, or when the track-1 daily award is waiting to be claimed. The row
        // is looked up at cultureLevel through Get_Achieve_amuletDB.
        curWgDb = Get_Achieve_amuletDB(cultureLevel);

        bool wgRpIsCan = false;
        if ((anniuConfirm_btn.gameObject.activeSelf) && UpLevelIsCan(1, curWgDb))
        {
            wgRpIsCan = true;
        }
        if (cultureAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD)
        {
            wgRpIsCan = true;
        }
        wgRedPoint_spr.gameObject.SetActive(wgRpIsCan);
    }
    //武官职位是否可升等红点
    public void SettingWzRpState()
    {
        // This mirrors SettingWgRpState for track 2, using forceLevel, forceExp and
        // forceAwardState.
        curWzDb = Get_Achieve_amuletDB(forceLevel);

        bool wzRpIsCan = false;
        if ((anniuConfirm_btn.gameObject.activeSelf))
        {
            LoggerHelper.Debug("升职状态==武职==" + UpLevelIsCan(2, curWzDb));
            if (UpLevelIsCan(2, curWzDb))
            {
                wzRpIsCan = true;
            }
        }
        if (forceAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD)
        {
            wzRpIsCan = true;
        }
        wzRedPoint_spr.gameObject.SetActive(wzRpIsCan);
    }

    /// <summary>
    /// 是否可以升级
    /// </summary>
    /// <param name="curType">Current type.</param>
    /// <param name="curDb">Current db.</param>
    public bool UpLevelIsCan(int curType = (int)amulet.amulet_data_proto.C_Amuletpreview_Type.IT_CULTURE, achieve_amuletDB curDb = null)
    {
        // Experience is taken from cultureExp when the track argument equals IT_CULTURE, otherwise
        // from forceExp. The same argument selects the cost list. A null row, or a cost of -1 at
        // the top level, yields false.
        bool canUp = false;
        if (curDb != null)
        {
            long exp;
            if (curType == (int)amulet.amulet_data_proto.C_Amuletpreview_Type.IT_CULTURE)
            {
                exp = cultureExp;
            }
            else
            {
                exp = forceExp;
            }
            long need = GetNeed_ach_point(curDb._level, curType);
            canUp = exp >= need;
            //保护
            if (need < 0)
            {
                canUp = false;
            }
        }
        return canUp;
    }

    /// <summary>
    /// 升级时的 红点  文官 武官
    /// </summary>
    public void SettingUpLevelRpState()
    {
        // The promote-button dot shows only while that button is visible and GetIsCanUpLevel
        // holds.
        if (anniuConfirm_btn.gameObject.activeSelf)
        {
            if (GetIsCanUpLevel)
            {
                anniuConfirmBtnRp_spr.gameObject.SetActive(true);
            }
            else
            {
                anniuConfirmBtnRp_spr.gameObject.SetActive(false);
            }
        }
        else
        {
            anniuConfirmBtnRp_spr.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 每日奖励的领取状态 红点控制
    /// </summary>
    public void SettingAnniu1BtnRpState()
    {
        // The claim-button dot shows only while that button is visible and the current track's
        // award is waiting to be claimed.
        if (anniu1_btn.gameObject.activeSelf)
        {
            if (UpdateDailyAwardState == (int)amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD)
            {
                anniu1BtnRp_spr.gameObject.SetActive(true);
            }
            else
            {
                anniu1BtnRp_spr.gameObject.SetActive(false);
            }
        }
        else
        {
            anniu1BtnRp_spr.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 添加侦听事件
    private void AddUIListeners()
    {
        UIEventListener.Get(btn_jssx_xqan_btn.gameObject).onClick = _jssx_xqanClick;
        UIEventListener.Get(anniu1_btn.gameObject).onClick = Anniu1Click;
        UIEventListener.Get(jssxJia_btn.gameObject).onClick = JssxJiaClick;
        UIEventListener.Get(anniuConfirm_btn.gameObject).onClick = AnniuConfirmClick;

        // The bq2 sprite opens track 1 and the bq1 sprite opens track 2; ShowGuanZhi_WenGuan and
        // ShowGuanZhi_WuZhi swap their sprite names to match.
        UIEventListener.Get(img_sssd_bq2_spr.gameObject).onClick = ShowGuanZhiClick_WenGuan;
        UIEventListener.Get(img_sssd_bq1_spr.gameObject).onClick = ShowGuanZhiClick_WuZhi;
        UIEventListener.Get(closeBtn.gameObject).onClick = ClosePanel;
    }
    #endregion

    #region 添加侦听事件
    /// <summary>
    /// The same four message and handler pairs are removed in RemoveListeners; any listener added
    /// here must be removed there too.
    /// </summary>
    private void AddListeners()
    {
        //界面初始化
        MsgDispatch.AddListener("TalismanPanelLogic_talismanPanel_Data", Recieve_TalismanPanelData);
        //更新 升级 界面
        MsgDispatch.AddListener("TalismanPanel_UpdateLevel", SET_TalismanPanelPanel_LEVEL);
        //购买按钮
        MsgDispatch.AddListener("GongMingBuyItemData_ClickBuy", Recieve_ClickBuy);
        //背包物资变化 
        MsgDispatch.AddListener(eMsgType.InterMsg_IS_ChangeBagItemNum, ChangeItemNum);
    }
    #endregion

    #region 移除侦听事件
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("TalismanPanelLogic_talismanPanel_Data", Recieve_TalismanPanelData);
        MsgDispatch.RemoveListener("TalismanPanel_UpdateLevel", SET_TalismanPanelPanel_LEVEL);
        MsgDispatch.RemoveListener(eMsgType.InterMsg_IS_ChangeBagItemNum, ChangeItemNum);
        MsgDispatch.RemoveListener("GongMingBuyItemData_ClickBuy", Recieve_ClickBuy);
    }
    #endregion

    #region 关闭当前界面
    private void ClosePanel(GameObject go)
    {
        // Closes by panelName, the same path _gb1Click uses.
        UIManager.GetInstance().Close(panelName);
    }
    #endregion

    #region 初始化各个等级的道具所需数据
    /// <summary>
    /// Inits the gong ming items.
    /// </summary>
    private void InitGongMingItems()
    {
        // The config dictionary's values are copied into a new list. Rows with _type 1 go to track
        // 1, every other non-null row goes to track 2, and both lists are then sorted ascending by
        // _level.
        talismanDBList = new List<achieve_amuletDB>(JsonDB.achieve_amuletDBDict.Values);
        talismanDBList_WenGuan = new List<achieve_amuletDB>();
        talismanDBList_WuZhi = new List<achieve_amuletDB>();
        /*按类型分*/
        for (int i = 0; i < talismanDBList.Count; i++)
        {
            achieve_amuletDB amuletDB = talismanDBList[i];
            if (amuletDB != null)
            {
                if (amuletDB._type == 1)
                {//文官
                    talismanDBList_WenGuan.Add(amuletDB);
                }
                else
                {//武官
                    talismanDBList_WuZhi.Add(amuletDB);
                }
            }
        }
        /*升级 id排序*/
        talismanDBList_WenGuan.Sort(delegate (achieve_amuletDB amuletDB1, achieve_amuletDB amuletDB2)
        {
            return amuletDB1._level.CompareTo(amuletDB2._level);
        });
        talismanDBList_WuZhi.Sort(delegate (achieve_amuletDB amuletDB1, achieve_amuletDB amuletDB2)
        {
            return amuletDB1._level.CompareTo(amuletDB2._level);
        });
    }
    #endregion

    #region 物资改变
    private void ChangeItemNum(System.Object param)
    {
        // Any bag change re-requests the full snapshot, so experience shown as an item count stays
        // current.
        SendMsg(100);
    }
    #endregion

    #region 升阶 需 战斗力 信息
    /// <summary>
    /// 获取当前 选择的文武职 升级时的 战斗力
    /// </summary>
    /// <returns>The selected guan zhi zhan dou li.</returns>
    /// <param name="selectedAmuletDB">Selected amulet db.</param>
    public long GetSelectedGuanZhiZhanDouLi(achieve_amuletDB selectedAmuletDB)
    {
        // Each attribute key is added once; Dictionary.Add throws if a row lists the same key
        // twice.
        Dictionary<int, long> dict = new Dictionary<int, long>();
        for (int i = 0; i < selectedAmuletDB._attribute.Length; i++)
        {
            dict.Add(selectedAmuletDB._attribute[i]._key, (long)selectedAmuletDB._attribute[i]._value);
        }
        return Global.ComputeFightByAttri(dict);
    }
    #endregion

    #region 每日俸禄  图标 显示 金币银币 贡献值
    /// <summary>
    /// 每日俸禄  图标 显示 金币银币 贡献值
    /// </summary>
    /// <returns>The gold icon sprite name.</returns>
    /// <param name="goldId">Gold identifier.</param>
    public string GetGoldIconSpriteName(int goldId)
    {
        // Every branch yields the id's own decimal text, so the sprite name is always the currency
        // id as text. Example: 3 gives "3".
        string str = goldId.ToString();
        switch (goldId)
        {
            case (int)InterMsg.InterItemDef.BIND_GOLD:
                str = ((int)InterMsg.InterItemDef.BIND_GOLD).ToString();
                break;
            case (int)InterMsg.InterItemDef.GOLD:
                str = ((int)InterMsg.InterItemDef.GOLD).ToString();
                break;
            case (int)InterMsg.InterItemDef.SILVER_COINS:
                str = ((int)InterMsg.InterItemDef.SILVER_COINS).ToString();
                break;
            case (int)InterMsg.InterItemDef.XIANGGONG:
                str = ((int)InterMsg.InterItemDef.XIANGGONG).ToString();
                break;
            default:
                break;
        }
        return str;
    }

    #endregion

    #region 点击遮罩  关闭物资对话框相关
    public void MaskClose()
    {
        // This removes the purchase rows, the parent's third child, and then hides the item
        // container.
        int childCount = BuyItemParent.transform.childCount;
        List<GameObject> toDestroyObjs = new List<GameObject>();
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                toDestroyObjs.Add(BuyItemParent.transform.GetChild(i).gameObject);
            }
        }
        if (BuyItemParent.transform.parent.GetChild(2) != null)
        {
            toDestroyObjs.Add(BuyItemParent.transform.parent.GetChild(2).gameObject);
        }
        for (int i = 0; i < toDestroyObjs.Count; i++)
        {
            GameObject.Destroy(toDestroyObjs[i]);
        }
        BuyItemParent.transform.gameObject.SetActive(false);
    }
    #endregion

    #region 初始化界面
    /// <summary>
    /// 获取LOGIC
    /// </summary>
    /// <returns>The panel logic.</returns>
    private GongMingPanelLogic GetPanelLogic()
    {
        // The logic model is fetched from ModelManager on first use and cached in panelLogic.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<GongMingPanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="effectName">Effect name.</param>
    /// <param name="effTran">Eff tran.</param>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        // Without a parent transform this does nothing. An effect already cached by name is
        // re-shown and the method returns. Otherwise the effect is loaded, and the loaded object
        // is cached when loading finishes; the key check there stops a second completion from
        // adding a duplicate.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].AFHideShow();
                return;
            }
            UIEffectParam param = new UIEffectParam();
            param.effectName = effectName;
            param.uiCenterSprite = effTran.GetComponent<UISprite>();
            param.parentTf = effTran;
            param.loadDoneAction = ((go) =>
            {
                if (!allEffectObjs.ContainsKey(effectName))
                {
                    allEffectObjs.Add(effectName, go);
                }
            });
            UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }
    /// <summary>
    /// 接收 刷新面板的 数据
    /// </summary>
    /// <param name="param">Parameter.</param>
    private void Recieve_TalismanPanelData(System.Object param)
    {
        // The cached tab rows are cleared first. A payload that is not an S_C_Amuletpreview is
        // logged and ignored.
        curWgDb = null;
        curWzDb = null;
        S_C_Amuletpreview msg = param as S_C_Amuletpreview;
        if (msg == null)
        {
            GetPanelLogic().MyDebugLog("接收的数据为空值");
            return;
        }
        cultureLevel = msg.cultureLevel;
        cultureExp = msg.cultureExp;
        cultureAwardState = msg.cultureAwardState;
        forceLevel = msg.forceLevel;
        forceExp = msg.forceExp;
        forceAwardState = msg.forceAwardState;
        // Both levels are copied onto the main character so other systems reading it see the new
        // ranks.
        InterCharacter character = Global.mInterClient.mMainCharacter;
        character.mTalismanLevel = cultureLevel;
        character.mForceLevel = forceLevel;
        if (curType == 1)
        {
            ShowGuanZhi_WenGuan();
            curExp = msg.cultureExp;
            GetPanelLogic().MyDebugLog("文官当前等级=" + cultureLevel + "==当前经验=" + GetCurExp + "==每日奖励状态=" + cultureAwardState);
            // The track's maximum level is the last element of the sorted list.
            curTypeGuanZhiMaxLevel = talismanDBList_WenGuan[talismanDBList_WenGuan.Count - 1]._level;
        }
        else
        {
            ShowGuanZhi_WuZhi();
            curExp = msg.forceExp;
            GetPanelLogic().MyDebugLog("武职当前等级=" + forceLevel + "==当前经验=" + GetCurExp + "==每日奖励状态=" + forceAwardState);
            curTypeGuanZhiMaxLevel = talismanDBList_WuZhi[talismanDBList_WuZhi.Count - 1]._level;
        }
        // openFirst is cleared only after the first rebuild, so later snapshots reuse the existing
        // row objects instead of rebuilding the list.
        openFirst = false;
        Invoke("UpdateScrollBarLeftPos", 0.02f);
        FreshPanle(GetCurLevel);
        FreshDailyAwardInfo(GetCurLevel);
        // The snapshot is passed to the level handler, which acts only when the object is an
        // S_C_SendAmuletLevel.
        SET_TalismanPanelPanel_LEVEL(msg);
        // The level-up effect plays only when this reply follows a promotion request sent by
        // AnniuConfirmClick.
        if (playUpLevelEffIsCan)
        {
            LoadEffect(uIEffect_2, effectParent2_tf);
        }
        playUpLevelEffIsCan = false;
    }

    private void UpdateScrollBarLeftPos()
    {
        // Above level 1, the scroll bar is set so the row one below the player's level is in view.
        // Example: at level 5 it targets the level-4 row. If no view is mapped for that level, the
        // bar keeps its value. At level 1 or below, the bar is pinned to the left.
        if (GetCurLevel > 1)
        {//1级是最开始就会自动解锁的
            //如果是文官
            if (curType == 1)
            {
                if (dataItem_WenGuan.ContainsKey(GetCurLevel - 1))
                {
                    scrollBar_left.value = Global.GetScrollBarValue(guanZhiItemGrid, guanZhiItemScrollView, dataItem_WenGuan[GetCurLevel - 1].transform);
                }
            }
            else if (curType == 2)
            {
                if (dataItem_WuZhi.ContainsKey(GetCurLevel - 1))
                {
                    scrollBar_left.value = Global.GetScrollBarValue(guanZhiItemGrid, guanZhiItemScrollView, dataItem_WuZhi[GetCurLevel - 1].transform);
                }
            }
        }
        else
        {//处理1级还有动画效果的时候，要确保在最左侧
            scrollBar_left.value = 0;
        }
        GetPanelLogic().MyDebugLog("自动滑到指定位置==当前等级==" + GetCurLevel + "==最大等级==" + curTypeGuanZhiMaxLevel + "==" + (GetCurLevel / (float)curTypeGuanZhiMaxLevel));
    }

    /// <summary>
    /// 买完 道具的 返回   红点刷新
    /// </summary>
    /// <param name="param">Parameter.</param>
    public void Recieve_ClickBuy(System.Object param)
    {
        // Forwards the chosen purchase row's id to the logic as message 400.
        PlaySound();
        GongMingBuyItemData data = param as GongMingBuyItemData;
        if (data.mDB != null)
        {
            GetPanelLogic().SendMsg(400, data.mDB._id);
        }
    }

    /// <summary>
    /// 接收 升级后的返回数据
    /// </summary>
    /// <param name="param">Parameter.</param>
    private void SET_TalismanPanelPanel_LEVEL(System.Object param)
    {
        // Only levels are updated here; experience and award states keep their values until the
        // next snapshot. The list is rebuilt for the current track, and the message is forwarded
        // on "TalismanPanelLogic_SET_GongMingPanel_LEVEL".
        S_C_SendAmuletLevel msg = param as S_C_SendAmuletLevel;
        if (msg != null)
        {
            InterCharacter character = Global.mInterClient.mMainCharacter;
            character.mTalismanLevel = msg.cultureLevel;
            character.mForceLevel = msg.forceLevel;

            cultureLevel = msg.cultureLevel;
            forceLevel = msg.forceLevel;
            if (curType == 1)
            {
                ShowGuanZhi_WenGuan();
                GetPanelLogic().MyDebugLog("文官当前等级=" + cultureLevel + "==当前经验=" + GetCurExp + "==每日奖励状态=" + cultureAwardState);
                curTypeGuanZhiMaxLevel = talismanDBList_WenGuan[talismanDBList_WenGuan.Count - 1]._level;
            }
            else
            {
                ShowGuanZhi_WuZhi();
                curTypeGuanZhiMaxLevel = talismanDBList_WuZhi[talismanDBList_WuZhi.Count - 1]._level;
            }
            Invoke("UpdateScrollBarLeftPos", 0.02f);
            FreshPanle(GetCurLevel);
            FreshDailyAwardInfo(GetCurLevel);
            MsgDispatch.SendMsg("TalismanPanelLogic_SET_GongMingPanel_LEVEL", msg);
        }
    }
    #endregion

    #region 消息发送
    private void SendMsg(int msgId, string msg = null)
    {
        // Message 100 carries no argument, while 200 (promote) and 300 (claim daily award) carry
        // the current track. Any other id is ignored.
        switch (msgId)
        {
            case 100:
                //获取自己信息===请求文武职等级==
                GetPanelLogic().SendMsg(msgId);
                break;
            case 200:
                //升职
                GetPanelLogic().MyDebugLog("请求升职==" + curType);
                GetPanelLogic().SendMsg(msgId, curType);
                break;
            case 300:
                //领取每日俸禄
                GetPanelLogic().MyDebugLog("请求领取每日俸禄...");
                GetPanelLogic().SendMsg(msgId, curType);
                break;
            default:
                break;
        }
    }
    #endregion

    #region 点击按钮
    /// <summary>
    /// 显示那项文职
    /// </summary>
    /// <param name="level">Level.</param>
    public achieve_amuletDB Get_Achieve_amuletDB(int level = 0)
    {
        // This is a linear search of the current track's sorted list for the first row with the
        // given level. It returns null when no row matches or when curType is neither 1 nor 2.
        achieve_amuletDB tmpGuanZhiDb = null;
        if (curType == 1)
        { //文官
            for (int i = 0; i < talismanDBList_WenGuan.Count; i++)
            {
                achieve_amuletDB item = talismanDBList_WenGuan[i];
                if (item._level == level)
                {
                    tmpGuanZhiDb = item;
                        break;
                }
            }
        }
        else if (curType == 2)
        { //武职
            for (int i = 0; i < talismanDBList_WuZhi.Count; i++)
            {
                achieve_amuletDB item = talismanDBList_WuZhi[i];
                if (item._level == level)
                {
                    tmpGuanZhiDb = item;
                        break;
                }
            }
        }

        return tmpGuanZhiDb;
    }

    public void WenhaoClick(GameObject go)
    {

    }

    public void CloseClick(GameObject go)
    {

    }

    /// <summary>
    /// 点击购买 下一级道具
    /// </summary>
    /// <param name="go">Go.</param>
    public void JssxJiaClick(GameObject go)
    {
        // Opens the item tips for the cost item of the viewed row.
        GetPanelLogic().MyDebugLog("点击需要名望  + 按钮");
        PlaySound();
        if (curSelected != null)
        {
            Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
            param.Add("typeid", curSelected._cost_item_id);
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param);
        }
    }

    /// <summary>
    /// 点击  需要 名望 旁边的  帮助按钮
    /// </summary>
    /// <param name="go">Go.</param>
    public void _jssx_xqanClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(1168);
    }

    /// <summary>
    /// 点击 每日俸禄领取按钮
    /// </summary>
    /// <param name="go">Go.</param>
    public void Anniu1Click(GameObject go)
    {
        // Only the to-get state sends the claim request; the other states show an alert chosen by
        // state.
        GetPanelLogic().MyDebugLog("点击每日俸禄领取按钮==");
        PlaySound();
        playUpLevelEffIsCan = false;
        if (UpdateDailyAwardState == (int)amulet.amulet_data_proto.C_Amuletpreview_Awardstate.STATE_TOGET_AWARD)
        {
            SendMsg(300);
        }
        else if (UpdateDailyAwardState == (int)amulet.amulet_data_proto.C_Amuletpreview_Awardstate.STATE_AWARD_HASGET)
        {
            GetPanelLogic().MyDebugLog("每日奖励已领取...");
            Global.Alert(Global.GetTip("T_P_D_10353"));
        }
        else
        {
            GetPanelLogic().MyDebugLog("每日奖励不可领取...");
            Global.Alert(Global.GetTip("T_P_D_10352"));
        }
    }

    /// <summary>
    /// 点击升值
    /// </summary>
    /// <param name="go">Go.</param>
    public void AnniuConfirmClick(GameObject go)
    {
        // When promotion is possible, the effect flag is set and message 200 is sent. Otherwise,
        // if the player is at the top level, a max-level alert is shown; if not, the cost item's
        // tips open and an alert names the missing item.
        PlaySound();
        if (GetIsCanUpLevel)
        {//可以升级时，显示特效
            playUpLevelEffIsCan = true;
            SendMsg(200);
        }
        else
        {
            if (curSelected != null)
            {
                //解决升级 到 最高级 的时候 还可以升级的 问题：本质还是后台数值 和 前台的 判定不一致
                if (GetNeed_ach_point(GetCurLevel) < 0)
                {
                    Global.Alert(Global.GetTip("GongMing_MaxExpTip"));
                    return;
                }
                Dictionary<string, System.Object> param = new Dictionary<string, System.Object>();
                param.Add("typeid", curSelected._cost_item_id);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param);
                itemdefDB item = JsonDB.Get_itemdefDB(curSelected._cost_item_id);
                if (item != null)
                {
                    Global.Alert(item._name + Global.GetTip("T_P_D_10351"));
                }
            }
        }
    }

    public void MakeBuyPanel()
    {
    }

    public void ClickCloseBuyPanel()
    {
        // Hides the parent of BuyItemParent.
        BuyItemParent.transform.parent.gameObject.AFHide();
        LoggerHelper.Debug("关闭购买页面==");
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="go">Go.</param>
    public void _gb1Click(GameObject go)
    {
        LoggerHelper.Debug("点击关闭按钮==");
        // Same close path as ClosePanel.
        UIManager.GetInstance().Close(panelName);
    }

    #endregion

    #region 播放音效
    public void PlaySound()
    {
        // Every click handler that calls PlaySound plays the shared open/close sound through it.
        Global.OpenCloseSound();
    }
    #endregion

    #region 系统方法
    void Awake()
    {
        // Message listeners are registered when the object wakes and stay registered until
        // OnDestroy removes them.
        AddListeners();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

}

/*
 * Hosts four cross-server tabs, each a button in top_grid with its own panel prefab that is
 * instantiated on the first click. Init may record a requested system id, and Start reads
 * firstOpenId, so a requested id only counts if Init runs first. Start registers the tabs in a
 * fixed order, shows only the buttons whose systems are open, fills button labels from
 * activity-name config, and opens the requested tab or else the first open one. Each click method
 * creates its panel once, stores it in allPanelDic, moves it to an internal layer and calls
 * SetSelect, which shows that panel with the selected sprite and hides the others.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using UnityEngine.UI;
using System;
using XLua;
using ServerInfoProto;
#pragma warning disable 601


public class InterServiceMainPanelData : CustomBehavior
{
    public UIGrid top_grid;
    public UIButton crossBoss_btn;
    public UISprite crossboss_spr;
    public UILabel crossboss_lbl;

    public UIButton immortalWorldContending_btn;
    public UISprite immortalWorldContending_spr;
    public UILabel immortalWorldContending_lbl;

    public UIButton immortalWar_btn;
    public UISprite immortalWar_spr;
    public UILabel immortalWar_lbl;

    public UIButton fairylandBoss_btn;
    public UISprite fairylandBoss_spr;
    public UILabel fairylandBoss_lbl;

    public GameObject interServicePanel_pref;
    public GameObject immortalWorldContendingPanel_pref;
    public GameObject immortalWarPanel_pref;
    public GameObject fairylandBossPanel_pref;

    /// <summary>
    /// -1 means no tab is selected yet, so the first SetSelect call is never skipped.
    /// </summary>
    private int curPanelId = -1;
    /// <summary>
    /// Any value of zero or below counts as unset, and InitButtonState then fills it with the first
    /// open tab.
    /// </summary>
    private int firstOpenId = -1;

    private const string btnSelect = "btn_txanjian1";
    private const string btnUnselect = "btn_txanjian2";

    private InterServicePanelData crossBossData;
    private ImmortalWorldContendingPanelData immortalWorldContendingPanelData;

    private ImmortalWarPanelData immortalWarPanelData;

    private FairylandBossPanelData fairylandBossPanelData;
    //界面列表化存储.
    private Dictionary<int, GameObject> allPanelDic = new Dictionary<int, GameObject>();
    private Dictionary<int, UISprite> allBtnSprDic = new Dictionary<int, UISprite>();

    /// <summary>
    /// Keeps registration order, which decides the default tab and the order SetSelect walks the
    /// tabs.
    /// </summary>
    private List<int> allPanelId = new List<int>();

    #region hotfix

    /// <summary>
    /// Keeps the requested panel id only when it is positive and that system is open; otherwise the
    /// first open tab registered becomes the default.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            // The param must be a boxed int, or this unboxing throws InvalidCastException.
            int panelId = (int) param;
            if (panelId > 0 && SystemOpenUtil.CheckUIDOpen(panelId.ToString()))
            {
                firstOpenId = panelId;
            }
        }
    }

    void Start()
    {
        InitAllPanel();

        //在这里增加各活动名称 这几个  活动才是没有英雄榜的所以这里设置
        activity_name_configDB activity_name_data = JsonDB.Get_activity_name_configDB(1);
        // When a config row is missing, the label keeps whatever text the prefab already has.
        if (activity_name_data != null)
        {
            crossboss_lbl.text = activity_name_data._activity_name;

            activity_name_data = null;
        }

        activity_name_data = JsonDB.Get_activity_name_configDB(11);
        if (activity_name_data != null)
        {
            immortalWorldContending_lbl.text = activity_name_data._activity_name;

            activity_name_data = null;
        }

        activity_name_data = JsonDB.Get_activity_name_configDB(10);
        if (activity_name_data != null)
        {
            immortalWar_lbl.text = activity_name_data._activity_name;

            activity_name_data = null;
        }

        activity_name_data = JsonDB.Get_activity_name_configDB(27);
        if (activity_name_data != null)
        {
            fairylandBoss_lbl.text = activity_name_data._activity_name;

            activity_name_data = null;
        }

        // Example: Init(1290) with that system open gives firstOpenId 1290 and opens that tab.
        // With a null param, 1189 closed and 1290 open, InitButtonState sets 1290 instead.
        switch (firstOpenId)
        {
            case 1189:
                CrossBossClick(); //  点击第一个界面跳转的ID
                break;
            case 1290:
                ImmortalWorldContendingClick();
                break;
            case 1291:
                ImmortalWarClick();
                break;
            case 1292:
                FairylandBossClick();
                break;
            default:
                // Reached when firstOpenId matches none of the four ids, including -1 when no tab
                // is open. XluaClick has an empty body, so no tab gets selected.
                XluaClick(); //只给lua的点击事件
                break;
        }
    }

    /// <summary>
    /// 初始化全部的按钮状态以及部分界面
    /// </summary>
    private void InitAllPanel()
    {
        //战区
        allPanelId.Add(1189);
        // Tabs are registered in this order, so without a valid requested id the first open one
        // among 1189, 1290, 1291 and 1292 becomes the default.
        allBtnSprDic[1189] = crossboss_spr;
        InitButtonState(1189,
            crossBoss_btn.gameObject);

        //仙界之巅
        allPanelId.Add(1290);
        allBtnSprDic[1290] =
            immortalWorldContending_spr;
        InitButtonState(1290,
            immortalWorldContending_btn.gameObject);

        //仙尚之战
        allPanelId.Add(1291);
        allBtnSprDic[1291] = immortalWar_spr;
        InitButtonState(1291,
            immortalWar_btn.gameObject);

        //跨服野外BOSS
        allPanelId.Add(1292);
        allBtnSprDic[1292] = fairylandBoss_spr;
        InitButtonState(1292,
            fairylandBoss_btn.gameObject);

        // Runs after the four tabs are registered and before the grid lays out again; its body is
        // empty.
        XluaInitAllPanelAdd();

        // Asks the grid to lay the buttons out again, now that some of them may have been hidden.
        top_grid.repositionNow = true;
    }

    private void XluaInitAllPanelAdd()
    {
    }

    /// <summary>
    /// The button is shown only when its system is open; only the first open tab registered
    /// can become the default.
    /// </summary>
    private void InitButtonState(int id, GameObject go)
    {
        bool isSystemOpen = SystemOpenUtil.CheckUIDOpen(id.ToString());
        if (isSystemOpen)
            GameObjectExpand.AFShow(go);
        else
            GameObjectExpand.AFHide(go);
        // Example: with firstOpenId -1, 1189 closed and 1290 open, 1290 is stored here, and the
        // later open tabs 1291 and 1292 are ignored because firstOpenId is then positive.
        if (isSystemOpen && firstOpenId <= 0) //默认跳转
        {
            firstOpenId = id;
        }
    }

    public void XluaClick()
    {
    }

    private void SetSelect(int id)
    {
        // Clicking the current tab or an unregistered id changes nothing.
        if (curPanelId == id)
        {
            return;
        }
        if (!allPanelId.Contains(id))
        {
            return;
        }
        curPanelId = id;
        // Panels not created yet have no allPanelDic entry and are skipped, but every registered
        // tab still gets its button sprite set.
        for (int i = 0; i < allPanelId.Count; i++)
        {
            if (allPanelId[i] == id)
            {
                if (allPanelDic.ContainsKey(allPanelId[i]))
                {
                    GameObjectExpand.AFShow(allPanelDic[allPanelId[i]]);
                }

                if (allBtnSprDic.ContainsKey(allPanelId[i]))
                {
                    allBtnSprDic[allPanelId[i]].spriteName = btnSelect;
                }
            }
            else
            {
                if (allPanelDic.ContainsKey(allPanelId[i]))
                {
                    GameObjectExpand.AFHide(allPanelDic[allPanelId[i]]);
                }

                if (allBtnSprDic.ContainsKey(allPanelId[i]))
                {
                    allBtnSprDic[allPanelId[i]].spriteName = btnUnselect;
                }
            }
        }
    }

    /// <summary>
    /// 战区
    /// </summary>
    public void CrossBossClick()
    {
        // The panel is created only once. If AddWidget returns null, the method returns before any
        // layer change or selection.
        if (crossBossData == null)
        {
            crossBossData = Global.AddWidget<InterServicePanelData>(transform, interServicePanel_pref);
            if (crossBossData == null)
                return;
            // This must be stored before SetSelect, or the new panel would not be shown by the
            // loop there.
            allPanelDic[1189] =
                crossBossData.gameObject;
        }

        // Runs on every click, even for the current tab, and before SetSelect, which then returns
        // early in that case.
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, crossBossData.gameObject, 10, 0);
        SetSelect(1189);
    }

    /// <summary>
    /// 仙界之巅
    /// </summary>
    public void ImmortalWorldContendingClick()
    {
        // Same lazy-create, layer, then select sequence as CrossBossClick, keyed by 1290.
        if (immortalWorldContendingPanelData == null)
        {
            immortalWorldContendingPanelData =
                Global.AddWidget<ImmortalWorldContendingPanelData>(transform,
                    immortalWorldContendingPanel_pref);
            if (immortalWorldContendingPanelData == null)
                return;
            allPanelDic[1290] =
                immortalWorldContendingPanelData.gameObject;
        }

        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, immortalWorldContendingPanelData.gameObject, 10, 0);
        SetSelect(1290);
    }

    /// <summary>
    /// 仙尚之战
    /// </summary>
    public void ImmortalWarClick()
    {
        // Same sequence as CrossBossClick, keyed by 1291.
        if (immortalWarPanelData == null)
        {
            immortalWarPanelData =
                Global.AddWidget<ImmortalWarPanelData>(transform, immortalWarPanel_pref);
            if (immortalWarPanelData == null)
                return;
            allPanelDic[1291] =
                immortalWarPanelData.gameObject;
        }

        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, immortalWarPanelData.gameObject, 10, 0);
        SetSelect(1291);
    }

    /// <summary>
    /// 跨服野外BOSS
    /// </summary>
    public void FairylandBossClick()
    {
        // Same sequence as CrossBossClick, keyed by 1292.
        if (fairylandBossPanelData == null)
        {
            fairylandBossPanelData =
                Global.AddWidget<FairylandBossPanelData>(transform, fairylandBossPanel_pref);
            if (fairylandBossPanelData == null)
                return;
            allPanelDic[1292] =
                fairylandBossPanelData.gameObject;
        }

        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, fairylandBossPanelData.gameObject, 10, 0);
        SetSelect(1292);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

}

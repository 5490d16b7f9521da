/*
 * Hosts a tabbed panel of several match sub-panels, where each button in a grid is tied to an
 * integer system id that selects which child panel is shown. Start builds the button tables and
 * hides buttons whose system is not open. It then fills the labels from config and opens one
 * sub-panel, chosen from the id passed to Init or, failing that, the first open button. Each click
 * handler creates its sub-panel prefab lazily, records it in allPanelDic and hands its id to
 * SetSelect, which shows that panel and highlights its button while hiding and dimming every other
 * registered one. Red-point markers are refreshed once at setup and again on each REFRESH_SWITCH
 * event until the panel is destroyed.
 */
using System.Collections.Generic;
using GuildHunt;
using UnityEngine;
using AllaNor;

/// <summary>
/// 跨服赛事界面逻辑
/// </summary>
public class CrossServerMatchPanelData : CustomBehavior
{
    //大类界面 1
    //==================
    public GameObject worldContending_go;
    public UIButton interService_btn; //跨服入口

    public  UISprite   interService_spr;

    public UILabel interService_lbl;
    public GameObject interServiceRedPoint_go;

    public UIButton stakingClaim_btn; //回歸之路
    public  UISprite   stakingClaim_spr;
    public UILabel stakingClaim_lbl;
    public GameObject stakingClaimRedPoint_go;

    public GameObject worldContendingRedPoint_go;
    public GameObject         immortalWarRedPoint_go;  //渡仙戰紅點
    public GameObject         fairyMagicHegemonyRedPoint_go;
    public GameObject         panguRedPoint_go;//洞府盤古

    //==================


    //小类界面按钮2

    public UIGrid top_grid; //小界面父结点
                            //仙界赛事
    public UIButton worldContending_btn;

    public UISprite   worldContending_spr;
    public UILabel worldContending_lbl;

    //渡仙大赛
    public UIButton immortalWar_btn;
    public  UISprite   immortalWar_spr;
    public UILabel immortalWar_lbl;


    //点峰赛
    public UIButton fairyMagicHegemony_btn;
    public UISprite   fairyMagicHegemony_spr;
    public UILabel fairyMagicHegemony_lbl;

    //洞府争霸
    public UIButton pangu_btn;
    public  UISprite   pangu_spr;
    public UILabel pangu_lbl;

    //==================


    //大界面
    public GameObject ImmortalWorldContendingPanel_pref;

    /// <summary>
    /// 渡仙大赛
    /// </summary>
    public GameObject ImmortalWarPanel_pref;

    /// <summary>
    /// 碎片洞府·天机
    /// </summary>
    public GameObject dianFengPanel_pref;

    //碎片洞府
    public GameObject fractureCavePanel_pref;

    //回归之路
    public GameObject stakingClaimPanel_pref;

    //跨服之路
    public GameObject interServicePanel_pref;

    /// <summary>
    /// 当前打开的小界面id
    /// </summary>
    private int curPanelId = -1;

    /// <summary>
    /// 一开始打开的界面ID
    /// </summary>
    int firstOpenId = -1;

    //列表选择图片
    public string btnSelect;
    public string btnUnselect;

    //列表选择颜色
    public Color btnSelectColor;
    public Color btnUnselectColor;

    public UIScrollView topBtnScroll;

    //===================================小界面
    private ImmortalWorldContendingPanelData immortalWorldContendingPanelData;

    private ImmortalWarPanelData immortalWarPanelData;

    private DianFengPanelData      fairyMagicHegemonyData;
    private FractureCaveData panguData;
    private StakingClaimPanelData  stakingClaimData;
    private InterServicePanelData  interServiceData;
    //===================================小界面

    private Dictionary<int, GameObject> allPanelDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// Button sprites keyed by system id; SetSelect swaps their sprite name and recolours the
    /// UILabel found under each sprite.
    /// </summary>
    private Dictionary<int, UISprite> allBtnSprDic = new Dictionary<int, UISprite>();

    /// <summary>
    /// Ids that SetSelect accepts, in the order InitAllPanel adds them; SetSelect ignores any id
    /// not in this list.
    /// </summary>
    private List<int> allPanelId = new List<int>();

    //初始化数据
    public override void Init(object param)
    {
        base.Init(param);
        if (param != null)
        {
            // The param is unboxed as an int, so a param of another type throws here; the id is
            // kept only when it is positive and its system is open, otherwise firstOpenId stays -1
            // and InitButtonState picks a fallback later.
            int tempID = (int)param;
            if (tempID > 0 && SystemOpenUtil.CheckUIDOpen(tempID.ToString()))
            {
                firstOpenId = tempID;
            }
        }
    }

    //打开面板
    void Start()
    {
        //初始化子系统
        top_grid.onReposition = () => { topBtnScroll.ResetPosition(); };
        AddListeners();
        // InitAllPanel must run before the switch below, because it fills allPanelId and
        // allBtnSprDic, which SetSelect reads, and sets firstOpenId when Init left it unset.
        InitAllPanel();
        // Each label takes its name from an activity_name_config row when that row exists; a
        // missing row leaves the label's existing text.
        activity_name_configDB _InitDBS = JsonDB.Get_activity_name_configDB(11);
        if (null != _InitDBS)
        {
            worldContending_lbl.text = _InitDBS._activity_name;
        }
        _InitDBS = JsonDB.Get_activity_name_configDB(10);
        if (null != _InitDBS)
        {
            immortalWar_lbl.text = _InitDBS._activity_name;
        }
        _InitDBS = JsonDB.Get_activity_name_configDB(8);
        if (null != _InitDBS)
        {
            fairyMagicHegemony_lbl.text = _InitDBS._activity_name;
        }
        _InitDBS = JsonDB.Get_activity_name_configDB(5);
        if (null != _InitDBS)
        {
            pangu_lbl.text = _InitDBS._activity_name;
        }
        _InitDBS = JsonDB.Get_activity_name_configDB(6);
        if (null != _InitDBS)
        {
            stakingClaim_lbl.text = _InitDBS._activity_name;
        }

        interService_lbl.text = Global.GetTip("interServiceName");

        //初始化打开界面
        //父界面
        switch (firstOpenId)
        {
            //大
            case 1290:	//世界大会
                ImmortalWorldContendingClick();
                break;
            case 1291: //渡仙殿
                ImmortalWarClick();
                break;
            case 1149:
                ImmortalWarClick();
                break;
            case 1020:
                FairyMagicHegemonyClick();
                break;
            case 1023:
                PanguClick();
                break;
            case 1018:
                StakingClaimClick();
                break;
            case 2212:
                foreach (KeyValuePair<int, UISprite> pair in allBtnSprDic)
                {
                    pair.Value.gameObject.SetActive(2012 == pair.Key);
                }
                InterServiceClick();
                break;
            default:
                // Reached for any id without a case, including -1 when no button is open;
                // XluaClick has an empty body, so no sub-panel opens.
                XluaClick();
                break;
        }
    }

    /// <summary>
    /// 初始化所有界面到列表
    /// </summary>
    private void InitAllPanel()
    {
        // Buttons are registered in this order, so with no valid Init param the first open id
        // among 1291, 1290, 1020, 1023 and 1018 becomes firstOpenId; for example, if 1291 is
        // closed and 1290 is open, 1290 is opened at start.
        allPanelId.Add(1291);
        allBtnSprDic[1291] = immortalWar_spr;
        InitButtonState(1291, immortalWar_btn.gameObject);
        allPanelId.Add(1290);
        allBtnSprDic[1290] = worldContending_spr;
        InitButtonState(1290, worldContending_btn.gameObject);
        allPanelId.Add(1020);
        allBtnSprDic[1020] = fairyMagicHegemony_spr;
        InitButtonState(1020, fairyMagicHegemony_btn.gameObject);
        allPanelId.Add(1023);
        allBtnSprDic[1023] = pangu_spr;
        InitButtonState(1023, pangu_btn.gameObject);
        allPanelId.Add(1018);
        allBtnSprDic[1018] = stakingClaim_spr;
        InitButtonState(1018, stakingClaim_btn.gameObject);
        // Red points get their first state here; later changes arrive through the REFRESH_SWITCH
        // listener.
        FRESH_RED_POINT(null);
        XluaInitAllPanelAdd();

        // Asks the grid to lay out again now that closed buttons are hidden; the onReposition
        // callback set in Start then resets the scroll view.
        top_grid.repositionNow = true;
    }
    private void XluaInitAllPanelAdd()
    {
    }

    private void OnDestroy()
    {
        // Removes the REFRESH_SWITCH listener added in Start, so the dispatcher stops calling into
        // this destroyed panel.
        RemoveListeners();
    }

    /// <summary>
    /// 子系统按钮状态初始化
    /// </summary>
    private void InitButtonState(int id, GameObject go)
    {
        if (SystemOpenUtil.CheckUIDOpen(id.ToString()))
        {
            // Only the first open id fills firstOpenId, and only when Init left it at zero or
            // below.
            go.AFShow();
            if (firstOpenId <= 0)
            {
                firstOpenId = id;
            }
        }
        else
        {
            go.AFHide();
        }
    }
    #region 界面按键's

    public void XluaClick()
    {
    }

    /// <summary>
    /// 设置选择小界面按钮
    /// </summary>
    private void SetSelect(int id)
    {
        // Selecting the current id again does nothing, and an id missing from allPanelId is
        // ignored and leaves curPanelId unchanged.
        if (curPanelId == id)
            return;
        if (!allPanelId.Contains(id))
        {
            return;
        }
        curPanelId = id;
        // Shows the chosen panel and gives its button the selected sprite and colour, and hides
        // every other panel and gives its button the unselected ones; ids whose panel has not been
        // created yet only get their button restyled.
        for (int i = 0; i < allPanelId.Count; i++)
        {
            if (allPanelId[i] == id)
            {
                //打开这个界面
                if (allPanelDic.ContainsKey(allPanelId[i]))
                {
                    allPanelDic[allPanelId[i]].AFShow();
                }
                if (allBtnSprDic.ContainsKey(allPanelId[i]))
                {
                    allBtnSprDic[allPanelId[i]].spriteName = btnSelect;
                    // Each button sprite needs a UILabel on itself or a child, since
                    // GetComponentInChildren also searches the sprite's own object.
                    allBtnSprDic[allPanelId[i]].transform.GetComponentInChildren<UILabel>().color =
                      btnSelectColor;
                }
            }
            else
            {
                //关闭那个界面
                if (allPanelDic.ContainsKey(allPanelId[i]))
                {
                    allPanelDic[allPanelId[i]].AFHide();
                }
                if (allBtnSprDic.ContainsKey(allPanelId[i]))
                {
                    allBtnSprDic[allPanelId[i]].spriteName = btnUnselect;
                    allBtnSprDic[allPanelId[i]].transform.GetComponentInChildren<UILabel>().color =
                      btnUnselectColor;
                }
            }
        }
    }

    #endregion

    private void AddListeners()
    {
        MsgDispatch.AddListener(UI_EVENT.REFRESH_SWITCH, FRESH_RED_POINT);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(UI_EVENT.REFRESH_SWITCH, FRESH_RED_POINT);
    }

    private void FRESH_RED_POINT(object param)
    {
        // Each marker reflects RedPointTipsData for its system id; the event param is not used.
        worldContendingRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1290));
        immortalWarRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1291));
        fairyMagicHegemonyRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1020));
        panguRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1023));
        interServiceRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(2212));
        stakingClaimRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1018));
    }
    #region 按钮回调

    //跨服
    public void InterServiceClick()
    {
        //为空则添加：
        if (interServiceData == null)
        {
            // Created once under this panel and then reused; if creation fails the method returns
            // before selection, so the current sub-panel stays shown.
            interServiceData = Global.AddWidget<InterServicePanelData>(this.transform, interServicePanel_pref);
            if (interServiceData == null)
            {
                return;
            }
            // Registered before SetSelect runs, so SetSelect can find and show the new panel.
            allPanelDic[2212] = interServiceData.gameObject;
        }
        // Every click moves the sub-panel to internal layer 10 of this panel before selecting it.
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, interServiceData.gameObject, 10);
        SetSelect(2212);
    }

    public void StakingClaimClick()
    {
        //为空则添加：
        if (null == stakingClaimData)
        {
            // Follows the same create, register, layer and select sequence as InterServiceClick,
            // here for id 1018.
            stakingClaimData = Global.AddWidget<StakingClaimPanelData>(this.transform, stakingClaimPanel_pref);
            if (stakingClaimData == null)
            {
                return;
            }
            allPanelDic[1018] = stakingClaimData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, stakingClaimData.gameObject, 10);
        SetSelect(1018);
    }

    //世界赛事
    public void ImmortalWorldContendingClick()
    {
        //为空则添加：
        if (immortalWorldContendingPanelData == null)
        {
            // Same lazy creation as the other handlers; the panel is registered under 1290 before
            // selection.
            immortalWorldContendingPanelData = Global.AddWidget<ImmortalWorldContendingPanelData>(this.transform, ImmortalWorldContendingPanel_pref);
            if (immortalWorldContendingPanelData == null)
            {
                return;
            }
            allPanelDic[1290] = immortalWorldContendingPanelData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, immortalWorldContendingPanelData.gameObject, 10);
        SetSelect(1290);
    }
    
    //渡仙大赛
    public void ImmortalWarClick()
    {
        //为空则添加：
        if (null == immortalWarPanelData)
        {
            // Both start ids 1291 and 1149 reach this handler, and each selects id 1291.
            immortalWarPanelData = Global.AddWidget<ImmortalWarPanelData>(this.transform, ImmortalWarPanel_pref);
            if (immortalWarPanelData == null)
            {
                return;
            }
            allPanelDic[1291] = immortalWarPanelData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, immortalWarPanelData.gameObject, 10);
        SetSelect(1291);
    }

    //巅峰之战
    public void FairyMagicHegemonyClick()
    {
        //为空则添加：
        if (fairyMagicHegemonyData == null)
        {
            fairyMagicHegemonyData = Global.AddWidget<DianFengPanelData>(this.transform, dianFengPanel_pref);
            if (fairyMagicHegemonyData == null)
            {
                return;
            }
            allPanelDic[1020] = fairyMagicHegemonyData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, fairyMagicHegemonyData.gameObject, 10);
        SetSelect(1020);
    }
    
    //盤古洞府
    public void PanguClick()
    {
        //为空则添加：
        if (null == panguData)
        {
            // Same lazy creation, with the panel registered and selected under id 1023.
            panguData = Global.AddWidget<FractureCaveData>(this.transform, fractureCavePanel_pref);
            if (panguData == null)
            {
                return;
            }
            allPanelDic[1023] = panguData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, panguData.gameObject, 10);
        SetSelect(1023);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}

/*
 * Drives a tabbed match screen with four mode tabs, plus item views for a matched player and for
 * award rows, and a popup that previews awards. Init may store a requested tab id, which only
 * takes effect if Init runs before Start. Start hooks the tab grid to the scroll view and
 * subscribes to red-point refreshes. It then calls InitAllPanel, which registers the four tab ids
 * and shows or hides their buttons, sets tab labels from config and opens the chosen tab. Each tab
 * click builds its sub-panel from a prefab on first use and stores it in allPanelDic. SetSelect
 * then shows that sub-panel and hides the others. The award popup reads its dictionary in Init and
 * builds three award rows in Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class MatchPanelData : CustomBehavior
{
    public GameObject arenaRedPoint_go;
    public GameObject threeBoundaryDuelRedPoint_go;
    public GameObject guildWar_go;
    public GameObject guildBoss_go;

    //top
    public UIGrid top_grid;

    public UIButton arena_btn;
    public UISprite arena_spr;
    public UILabel arena_lbl;

    public UIButton guildWar_btn;
    public UISprite guildWar_spr;
    public UILabel guildWar_lbl;

    public UIButton guildBoss_btn;
    public UISprite guildBoss_spr;
    public UILabel guildBoss_lbl;

    public UIButton threeBoundaryDuel_btn;
    public UISprite threeBoundaryDuel_spr;
    public UILabel threeBoundaryDuel_lbl;

    public GameObject duoQiPanel_pref;

    public GameObject rankAwardPanel_pref;

    public GameObject arenaPanel_pref;
    public GameObject guildBossPanel_pref;
    public GameObject guildWarPanel_pref;

    /// <summary>
    /// Id of the tab currently shown; -1 means none, so the first SetSelect call never returns
    /// early.
    /// </summary>
    private int curPanelId = -1;

    /// <summary>
    /// Tab to open in Start. Init sets it when param is a positive id whose system is open.
    /// Otherwise InitButtonState sets it to the first open id in registration order: 1010, 1019,
    /// 1006, 1017. If none of these is open it stays -1.
    /// </summary>
    private int firstOpenId = -1;

    /// <summary>
    /// Sprite name SetSelect puts on the selected tab button; btnUnselect goes on all other
    /// registered buttons.
    /// </summary>
    public string btnSelect;

    public string btnUnselect;

    public Color btnSelectColor;

    public Color btnUnselectColor;

    public UIScrollView topBtnScroll;

    private DuoQiPanelData threeBoundaryDuelData;

    private ArenaPanelData arenaData;

    private GuildBossPanelData guildBossData;

    private UnionWarPanelData unionWarData;

    /// <summary>
    /// allPanelDic only gets an entry once a click handler has built that sub-panel. allBtnSprDic
    /// and allPanelId are filled once in InitAllPanel, and the order of allPanelId decides the
    /// default tab.
    /// </summary>
    private Dictionary<int, GameObject> allPanelDic = new Dictionary<int, GameObject>();
    private Dictionary<int, UISprite> allBtnSprDic = new Dictionary<int, UISprite>();
    private List<int> allPanelId = new List<int>();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        if (param != null)
        {
            // param must be a boxed int; any other boxed type makes this cast throw an
            // InvalidCastException.
            int openType = (int)param;
            // A non-positive id or a closed system is ignored, which leaves firstOpenId at -1 so
            // InitButtonState can choose the default.
            if (openType > 0 && SystemOpenUtil.CheckUIDOpen(openType.ToString()))
            {
                firstOpenId = openType;
            }
        }
    }
    /// <summary>
    /// start
    /// </summary>
    private void Start()
    {
        // When the grid lays out again after buttons are hidden, the scroll view is reset so the
        // remaining buttons start at its origin.
        top_grid.onReposition = delegate
        {
            topBtnScroll.ResetPosition();
        };

        //初始化数据
        AddListeners();

        // Has to run before the switch below, because InitButtonState may fill in firstOpenId.
        InitAllPanel();

        // Each label gets its configured activity name only when the config entry exists;
        // otherwise the label keeps its prefab text.
        activity_name_configDB ac = JsonDB.Get_activity_name_configDB(9);
        if (ac != null)
        {
            threeBoundaryDuel_lbl.text = ac._activity_name;
            ac = null;
        }
        ac = JsonDB.Get_activity_name_configDB(24);
        if (ac != null)
        {
            arena_lbl.text = ac._activity_name;
            ac = null;
        }
        ac = JsonDB.Get_activity_name_configDB(7);
        if (ac != null)
        {
            guildBoss_lbl.text = ac._activity_name;
            ac = null;
        }
        ac = JsonDB.Get_activity_name_configDB(12);
        if (ac != null)
        {
            guildWar_lbl.text = ac._activity_name;
            ac = null;
        }

        // Example: Init(1010) with arena open opens the arena tab. With no param, if 1010 is
        // closed and 1019 is open, firstOpenId becomes 1019 and the three-boundary duel tab opens.
        // If none is open, XluaClick runs and no tab is shown.
        switch(firstOpenId)
        {
            case 1019:
                ThreeBoundaryDuelClick();
                break;
            case 1010:
                ArenaClick();
                break;
            case 1006:
                GuildBossClick();
                break;
            case 1017:
                GuildWarClick();
                break;
            default:
                XluaClick();
                break;
        }
    }

    /// <summary>
    /// Registers the tabs in a fixed order; that order decides which open tab becomes the default.
    /// </summary>
    private void InitAllPanel()
    {
        //add id
        allPanelId.Add(1010);
        //btn sp
        allBtnSprDic[1010] = arena_spr;
        //init button state
        InitButtonState(1010, arena_btn.gameObject);
        //add id
        allPanelId.Add(1019);
        //btn sp
        allBtnSprDic[1019] = threeBoundaryDuel_spr;
        //init button state
        InitButtonState(1019, threeBoundaryDuel_btn.gameObject);
        //add id
        allPanelId.Add(1006);
        //btn sp
        allBtnSprDic[1006] = guildBoss_spr;
        //init button state
        InitButtonState(1006, guildBoss_btn.gameObject);
        //add id
        allPanelId.Add(1017);
        //btn sp
        allBtnSprDic[1017] = guildWar_spr;
        //init button state
        InitButtonState(1017, guildWar_btn.gameObject);
        //update red point
        FRESH_RED_POINT(null);
        //After InitAll
        XluaInitAllPanelAdd();
        // Lays the grid out again after buttons were shown or hidden, which in turn fires the
        // onReposition scroll reset set in Start.
        top_grid.repositionNow = true;
    }

    /// <summary>
    /// Empty; called after the four tabs are registered and before the grid is laid out again.
    /// </summary>
    private void XluaInitAllPanelAdd()
    {
    }

    /// <summary>
    /// on destroy
    /// </summary>
    private void OnDestroy()
    {
        // Matches the subscription made in Start, so the red-point callback does not fire after
        // this object is gone.
        RemoveListeners();
    }

    /// <summary>
    /// Shows the tab button when its system id is open and hides it otherwise.
    /// </summary>
    private void InitButtonState(int id, GameObject go)
    {
        if (SystemOpenUtil.CheckUIDOpen(id.ToString()))
        {
            GameObjectExpand.AFShow(go);
            //first open panel
            if (firstOpenId <= 0)
            {
                firstOpenId = id;
            }
        }
        else
        {
            GameObjectExpand.AFHide(go);
        }
    }

    /// <summary>
    /// Empty; it is the default case in Start when no open tab was found, so nothing is selected.
    /// </summary>
    public void XluaClick()
    {
    }

    /// <summary>
    /// Returns at once when the id is already current or was never registered. Otherwise it goes
    /// through every registered id, shows the chosen sub-panel, hides the rest, and swaps the
    /// sprites and label colours on the buttons. Sub-panels not yet built are absent from
    /// allPanelDic and are skipped.
    /// </summary>
    private void SetSelect(int id)
    {
        if (curPanelId == id)
        {
            return;
        }

        if (!allPanelId.Contains(id))
        {
            return;
        }
        // Set before the loop, so a second call with the same id does no work.
        curPanelId = id;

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
                    // Each button sprite needs a UILabel among its children; otherwise
                    // GetComponentInChildren returns null and this line throws.
                    allBtnSprDic[allPanelId[i]].transform.GetComponentInChildren<UILabel>().color = btnSelectColor;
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
                    allBtnSprDic[allPanelId[i]].transform.GetComponentInChildren<UILabel>().color = btnUnselectColor;
                }
            }
        }
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
    }

    /// <summary>
    /// Ignores param and recomputes all four red-point objects from RedPointTipsData, one per tab
    /// id.
    /// </summary>
    private void FRESH_RED_POINT(object param)
    {
        arenaRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1010));
        threeBoundaryDuelRedPoint_go.SetActive(RedPointTipsData.HasRedPoint(1019));
        guildBoss_go.SetActive(RedPointTipsData.HasRedPoint(1006));
        guildWar_go.SetActive(RedPointTipsData.HasRedPoint(1017));
    }

    /// <summary>
    /// Builds the sub-panel once. If AddWidget returns null, it returns without changing the
    /// selection, and the next click tries again. Later clicks reuse the stored instance, but still
    /// reapply the panel layer before selecting.
    /// </summary>
    public void GuildBossClick()
    {
        //有预设创建 没有返回
        if (guildBossData == null)
        {
            guildBossData = Global.AddWidget<GuildBossPanelData>(transform, guildBossPanel_pref);
            if (guildBossData == null)
            {
                return;
            }
            allPanelDic[1006] = guildBossData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, guildBossData.gameObject);
        //设置背景选中
        SetSelect(1006);
    }

    public void GuildWarClick()
    {
        //有预设创建 没有返回
        if (unionWarData == null)
        {
            // Same lazy build as GuildBossClick, stored under tab id 1017.
            unionWarData = Global.AddWidget<UnionWarPanelData>(transform, guildWarPanel_pref);
            if (unionWarData == null)
            {
                return;
            }
            allPanelDic[1017] = unionWarData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, unionWarData.gameObject);
        //设置背景选中
        SetSelect(1017);
    }

    public void ArenaClick()
    {
        //有预设创建 没有返回
        if (arenaData == null)
        {
            // Same lazy build as GuildBossClick, stored under tab id 1010.
            arenaData = Global.AddWidget<ArenaPanelData>(transform, arenaPanel_pref);
            if (arenaData == null)
            {
                return;
            }
            allPanelDic[1010] = arenaData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, arenaData.gameObject);
        //设置背景选中
        SetSelect(1010);
    }
    /// <summary>
    /// 三界对决
    /// </summary>
    public void ThreeBoundaryDuelClick()
    {
        //有预设创建 没有返回
        if (threeBoundaryDuelData == null)
        {
            // Same lazy build as GuildBossClick, stored under tab id 1019.
            threeBoundaryDuelData = Global.AddWidget<DuoQiPanelData>(transform, duoQiPanel_pref);
            if (threeBoundaryDuelData == null)
            {
                return;
            }
            allPanelDic[1019] = threeBoundaryDuelData.gameObject;
        }
        UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, threeBoundaryDuelData.gameObject);
        //设置背景选中
        SetSelect(1019);
    }

    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class MatchPlayerItemData : MonoBehaviour
{
    public UILabel self_lbl;
    public UISprite self_spr;
    public UISprite playerIconBg_spr;
    public UILabel job_lbl;

    public UISprite playerIcon_spr;
    public UILabel playerName_lbl;
    public UISprite headbg_spr;
    public UISprite ItemBg_spr;
    public UISprite Country_spr;
    /// <summary>
    /// Fills one matched-player entry. The self marker shows when playerName equals the main
    /// character's name, compared before the name is shortened. Only isRight changes the layout;
    /// when it is false the prefab's positions and sprites stay as they are.
    /// </summary>
    public void Init(string iconName, string iconBgName, string playerName, bool isRight, string jobStr)
    {
        playerIcon_spr.spriteName = iconName;
        playerIconBg_spr.spriteName = iconBgName;
        playerName_lbl.text = StringHelper.GetShortName(playerName);
        job_lbl.text = jobStr;
        if (Global.mInterClient.mMainCharacter.mName == playerName)
        {
            GameObjectExpand.AFShow(self_spr.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(self_spr.gameObject);
        }
        if (isRight)
        {
            // Mirrors the entry for the right side by moving the widgets to fixed x offsets and
            // swapping in right-side sprites and outline colours.
            playerName_lbl.pivot = UIWidget.Pivot.Left;

            TransformExpand.AFSetX(playerName_lbl.transform, -151f);
            playerName_lbl.effectColor = ColorFormatHelper.CreateColor(52, 132, 214, 255);

            TransformExpand.AFSetX(job_lbl.transform, -130f);

            TransformExpand.AFSetX(self_spr.transform, 19f);
            self_spr.spriteName = "img_qizhi2";
            self_lbl.effectColor = ColorFormatHelper.CreateColor(52, 132, 214, 255);

            TransformExpand.AFSetX(playerIcon_spr.transform, -204f);
            TransformExpand.AFSetX(headbg_spr.transform, -204f);
            TransformExpand.AFSetX(Country_spr.transform, -224f);

            ItemBg_spr.spriteName = "img_gdpp_zyd1";
            // Resizes the background to the native size of the newly assigned sprite.
            ItemBg_spr.MakePixelPerfect();
        }
    }
    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class MatchPreviewAwardItemData:MonoBehaviour
{
    public GameObject normal_go;
    public GameObject empty_go;
    public UILabel empty_lbl;
    public UILabel awardLabel_lbl;

    public UIGrid awardGrid_grid;

    /// <summary>
    /// Shows either a grid of award icons or an empty-state message, depending on whether
    /// reward.itemList has any entries.
    /// </summary>
    public void Init(FuBenDisplayInfo.otherReward reward, int tipType = 0, bool showIsAwardLab = true)
    {
        if (reward.itemList != null && reward.itemList.Count > 0)
        {
            awardLabel_lbl.text = reward.strAwardDes;

            // When showIsAwardLab is false, the description is cleared after being set, so the row
            // shows icons only.
            if(!showIsAwardLab)
            {
                awardLabel_lbl.text = "";
            }

            for (int i = 0; i < reward.itemList.Count; i++)
            {
                UtilItemParam awardItem = new UtilItemParam();
                awardItem.mParent = awardGrid_grid.transform;
                awardItem.mTypeID = reward.itemList[i].nItemID;
                awardItem.mLocalScale = new Vector3(0.9f, 0.9f, 0.9f);
                // A count is set only when the minimum is above 1, so single items show no number.
                if(reward.itemList[i].nItemMinNum>1)
                {
                    awardItem.mZipNum = reward.itemList[i].nItemMinNum;
                }

                Global.uiMsgReceive.CreatPubItem(awardItem);
            }
            awardGrid_grid.repositionNow = true;
            GameObjectExpand.AFShow(normal_go);
            GameObjectExpand.AFHide(empty_go);
        }
        else
        {
            // Picks the message key: a tipType of 0 or below uses the base key, and tipType 2 uses
            // the base key with "2" appended.
            if (tipType <= 0)
            {
                empty_lbl.text = Global.GetTip("TIP_MATCH_PREVIEW_TOP");
            }
            else
            {
                empty_lbl.text = Global.GetTip("TIP_MATCH_PREVIEW_TOP" + tipType);
            }

            GameObjectExpand.AFShow(empty_go);
            GameObjectExpand.AFHide(normal_go);
        }
    }
    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/// <summary>
/// Popup that previews awards: two reward rows go in a grid and a third, without its label, goes in
/// the bottom area.
/// </summary>
public class MatchPreviewAwardPanelData:CustomBehavior
{
    public Transform bg_tf;
    public GameObject maskClose_go;
    public Transform downTrans_tf;

    public UIGrid itemGrid_grid;

    public UILabel downLabel_lbl;

    /// <summary>
    /// Name Close passes to UIManager to close this popup.
    /// </summary>
    public const string panelName = "matchpreviewawardpanel";

    /// <summary>
    /// Replaced in Init. The as-cast leaves it null when the entry holds another type, and Init()
    /// checks for null.
    /// </summary>
    List<FuBenDisplayInfo.otherReward> rewardList = new List<FuBenDisplayInfo.otherReward>();

    public GameObject matchPreviewAwardItem_pref;

    private void AddUIListeners()
    {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public override void Init(object param)
    {
        // param must be a Dictionary<string, object>; otherwise dataDic is null and the
        // ContainsKey call below throws.
        Dictionary<string, object> dataDic = param as Dictionary<string, object>;

        if (dataDic.ContainsKey("tipText"))
        {
            downLabel_lbl.text = dataDic["tipText"] as string;
        }

        if (dataDic.ContainsKey("awardList"))
        {
            rewardList = dataDic["awardList"] as List<FuBenDisplayInfo.otherReward>;
        }
    }

    private void Awake()
    {
        // Shows the shared background with its title and Close as the close callback.
        SetBg();

        AddUIListeners();

        AddListeners();
    }

    private void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&M_P_A_P&2"), bg_tf,
            new Action(Close), PubBgPrefabType.BgType1,
            703, 655);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, false);
    }

    private void Start()
    {
        //初始化数据
        Init();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Init()
    {
        // Needs at least three entries. Entries 0 and 1 go in the grid and entry 2 goes under
        // downTrans_tf without its description. Entries past index 2 are ignored, and with two or
        // fewer entries no row is built.
        if (rewardList != null&&rewardList.Count>2)
        {
            MatchPreviewAwardItemData itemData1 = Global.AddWidget<MatchPreviewAwardItemData>(itemGrid_grid.transform, matchPreviewAwardItem_pref);
            itemData1.Init(rewardList[0]);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, itemData1.gameObject);

            MatchPreviewAwardItemData itemData2 = Global.AddWidget<MatchPreviewAwardItemData>(itemGrid_grid.transform, matchPreviewAwardItem_pref);
            itemData2.Init(rewardList[1]);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, itemData2.gameObject);

            // The grid is told to lay out again only after both grid rows exist; the third row
            // lives outside the grid.
            itemGrid_grid.repositionNow = true;

            MatchPreviewAwardItemData itemData = Global.AddWidget<MatchPreviewAwardItemData>(downTrans_tf, matchPreviewAwardItem_pref);
            itemData.Init(rewardList[2],0,false);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, itemData.gameObject);
        }
    }

    /// <summary>
    /// close ui
    /// </summary>
    private void Close()
    {
        UIManager.GetInstance().Close(panelName);
    }

    public void MaskCloseClick(GameObject go)
    {
        Close();
    }
    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Drives an equipment quick-sell and decompose settings panel built from NGUI widgets. On Awake it
 * parses the BAG_DESTROY_SETTING config into four option lists (level, quality, phase, god-power
 * quality), creates the QuickSellLogic object and starts listening for item-select messages.
 * Opening a dropdown rebuilds its rows from pooled EquipShopSettingItemView objects. Picking a row
 * writes the value into QuickSellLogic's client setting slots 1 to 4 and asks the logic to
 * recompute. The static checks read those same slots to decide whether an item qualifies, and the
 * lifecycle and button handlers pass this view to externally assigned DataCallLogic delegates.
 */
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using System;
using System.Collections.Generic;
using AllaNor;
using LogicLibrary;
using XLua;

public class QuickSellView : MonoBehaviour
{
    public GameObject godPowerQuality_go;
    public UILabel godPowerQualityNum_lbl;
    public UISprite godPowerQualityArrow_spr;
    public GameObject godPowerQualitySelector_go;
    public GameObject godPowerQualityMask_go;
    public UIScrollView godPowerQualityItem_sv;
    public UIGrid godPowerQualityItem_grid;

    public GameObject phaseMask_go;
    public UIScrollView phaseItem_sv;
    public UIGrid phaseItem_grid;
    public GameObject phaseSelector_go;
    public GameObject phase_go;
    public UISprite phaseArrow_spr;
    public UILabel phaseNum_lbl;


    public GameObject aotuSell_go;

    public GameObject levelMask_go;
    public GameObject level_go;

    public GameObject quality_go;
    public GameObject qualityMask_go;

    public GameObject autoSell_go;

    public GameObject autoSellFlag_go;

    public GameObject obj_go;
    public GameObject down_go;

    public UILabel tongqianNum_lbl;
    public UILabel yinziNum_lbl;
    public GameObject brokenItemTipsWord_go;
    public UIScrollView getItem_sv;
    public UIGrid getItem_grid;

    public GameObject levelSelector_go;
    public UIButton levelMask_btn;
    public UIScrollView levelItem_sv;
    public UIGrid levelItem_grid;
    public UIButton level_btn;
    public UISprite levelArrow_spr;
    public UILabel levelNum_lbl;

    public Transform cachePool_tf;
    public GameObject equipShopSettingItem_pref;

    public UIButton quality_btn;
    public UILabel qualityNum_lbl;
    public UISprite qualityArrow_spr;
    public GameObject qualitySelector_go;

    public UIButton qualityMask_btn;
    public UIScrollView qualityItem_sv;
    public UIGrid qualityItem_grid;

    public static QuickSellView instance;
    [HideInInspector]
    public bool isDecomposeOpen;
    QuickSellLogic equipShopLogic;
    List<int> levelList = new List<int>();
    List<int> qualityList = new List<int>();
    List<int> phaseList = new List<int>();
    List<int> godPowerQualityList = new List<int>();
    /// <summary>
    /// Number of pooled rows handed out since the last UnPool, which is also the index of the next
    /// row in cacheItemList that GetCacheItem will reuse.
    /// </summary>
    int cachedItemNum;
    /// <summary>
    /// Every row view ever created. Rows are reparented and hidden rather than destroyed, so this
    /// list only grows.
    /// </summary>
    List<EquipShopSettingItemView> cacheItemList = new List<EquipShopSettingItemView>();
    /// <summary>
    /// NGUI colour prefix for a label showing the -1 (no limit) placeholder; selLblColor below is
    /// the prefix for an actual chosen value.
    /// </summary>
    string selLblDefaultColor = "[927A71]";
    string selLblColor = "[705446]";

    /// <summary>
    /// These delegates are assigned outside this class and called with this view. If one is still
    /// null when its handler runs, invoking it throws a NullReferenceException.
    /// </summary>
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicBuy_Click;
    public DataCallLogic LogicDecompose_Click;
    public DataCallLogic LogicPreView_Click;
    public DataCallLogic LogicDecomposeAll_Click;
    public DataCallLogic LogicSet_Click;

    /// <summary>
    /// This property can only be set. True shows the level dropdown and flips its arrow vertically;
    /// false hides the dropdown and restores the arrow. The three properties below follow the same
    /// pattern for their own dropdowns.
    /// </summary>
    bool LevelPanelOpenStatus
    {
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(levelSelector_go);
                levelArrow_spr.flip = UIBasicSprite.Flip.Vertically;
            }
            else
            {
                GameObjectExpand.AFHide(levelSelector_go);
                levelArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            }
        }
    }

    bool QualityPanelOpenStatus
    {
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(qualitySelector_go);
                qualityArrow_spr.flip = UIBasicSprite.Flip.Vertically;
            }
            else
            {
                GameObjectExpand.AFHide(qualitySelector_go);
                qualityArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            }
        }
    }


    bool PhasePanelOpenStatus
    {
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(phaseSelector_go);
                phaseArrow_spr.flip = UIBasicSprite.Flip.Vertically;
            }
            else
            {
                GameObjectExpand.AFHide(phaseSelector_go);
                phaseArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            }
        }
    }

    bool GodPowerQualityPanelOpenStatus
    {
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(godPowerQualitySelector_go);
                godPowerQualityArrow_spr.flip = UIBasicSprite.Flip.Vertically;
            }
            else
            {
                GameObjectExpand.AFHide(godPowerQualitySelector_go);
                godPowerQualityArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            }
        }
    }

    /// <summary>
    /// Sends message 227 through InterClient as a bare byte array with no payload.
    /// </summary>
    public void RequestBrokenSetting()
    {
        var interMsgObj = InterClient.BuildByteArray(227);
        Global.mInterClient.SendByteArrayMsg(interMsgObj);
    }

    /// <summary>
    /// Sends one setInfo with k = 1, where v is 1 if the flag is currently hidden (turning on) and
    /// 0 if it is shown. In the turning-off branch the flag is hidden right away.
    /// </summary>
    public void AutoSellClick(GameObject go)
    {
        var setArray = new List<setInfo>();
        var setInfo = new setInfo();
        if (!autoSellFlag_go.activeSelf)
        {
            setInfo.k = 1;
            setInfo.v = 1;
        }
        else
        {
            setInfo.k = 1;
            setInfo.v = 0;
            autoSellFlag_go.SetActive(!autoSellFlag_go.activeSelf);
        }
        setArray.Add(setInfo);
        // The request goes out before the VIP check below, so the server receives the turn-on
        // value even if the flag ends up staying hidden.
        Global.mInterClient.ReqAutoDecomQualitySet(setArray.ToArray());

        // Defaults to VIP level 1 when the global config entry is missing or empty.
        int vipLevel = 1;
        string vipStr = Global.GetGlobalConfig("AutoSellEquip_VipLevel");
        if (!string.IsNullOrEmpty(vipStr))
            vipLevel = vipStr.AFToInt();
        // On the turning-on path, the flag appears only once the character meets the VIP level.
        // After a turn-off the flag is already hidden here too, and it stays hidden.
        if (Global.mInterClient.mMainCharacter.mVipLevel >= vipLevel && setInfo.v == 1 && !autoSellFlag_go.activeSelf)
            autoSellFlag_go.SetActive(!autoSellFlag_go.activeSelf);
    }

    /// <summary>
    /// Clicking a mask only closes its dropdown, while clicking a header both opens the dropdown
    /// and rebuilds its rows.
    /// </summary>
    public void LevelMaskClick() { LevelPanelOpenStatus = false; }
    public void LevelClick() { ShowLevelSelector(); }
    public void QualityClick() { ShowQualitySelector(); }
    public void QualityMaskClick() { QualityPanelOpenStatus = false; }
    public void PhaseClick() { ShowPhaseSelector(); }
    public void PhaseMaskClick() { PhasePanelOpenStatus = false; }
    public void GodPowerQualityClick() { ShowGodPowerQualitySelector(); }
    public void GodPowerQualityMaskClick() { GodPowerQualityPanelOpenStatus = false; }
    public void PlaySound() { Global.OpenCloseSound(); }

    /// <summary>
    /// The config is read first so the option lists are filled before any dropdown can open. The
    /// listener registered here is removed in OnDestroy.
    /// </summary>
    private void Awake()
    {
        ReadAutoDestroyConfig();
        // The "as" cast leaves equipShopLogic null if the returned object is not a QuickSellLogic,
        // and OnSettingItemSelect later calls UpdateEquipCompose on it.
        equipShopLogic = HotInterface.InitObject("LogicLibrary.QuickSellLogic") as LogicLibrary.QuickSellLogic;

        MsgDispatch.SendMsg("EquipShop_Awake", this);

        AddUIListner();
        MsgDispatch.AddListener("QuickSellLogic_CLICK_SELECT_ITEM", OnSettingItemSelect);
    }

    // Use this for initialization
    void Start()
    {


        // All start-up work is delegated to LogicStart, which receives this view.
        LogicStart(this);

    }

    void AddUIListner()
    {
        // This assignment replaces any existing onClick handler on the auto-sell object rather
        // than adding to it.
        UIEventListener.Get(autoSell_go).onClick = AutoSellClick;
    }

    void OnDestroy()
    {
       
        // The external teardown delegate runs before the select listener is removed.
        LogicOnDestroy(this);
        MsgDispatch.RemoveListener("QuickSellLogic_CLICK_SELECT_ITEM", OnSettingItemSelect);
    }

    #region Button

    public void Buy_Click()
    {
        
        LogicBuy_Click(this);
        
    }

    public void PreView_Click()
    {
        
        LogicPreView_Click(this);
        
    }

    public void DecomposeAll_Click()
    {
        
        LogicDecomposeAll_Click(this);
        
    }

    public void Set_Click()
    {
        
        LogicSet_Click(this);
        
    }


    #endregion

    /// <summary>
    /// Slots 1 to 4 hold the level, quality, phase and god-power quality thresholds, and -1 means
    /// the slot is unset. A normal item passes when slot 1 or 2 is set and each of them is either
    /// unset or no lower than the item's value. For example, with slots 1 = 50 and 2 = -1, a
    /// need-level 40 item passes and a level 60 item fails. A god-power item needs its phase and
    /// quality within slots 3 and 4, and an unset slot counts only if the other slot is set.
    /// </summary>
    public static bool CheckDecomposeCondition(InterItem interItem)
    {
        if (interItem._DB != null && interItem._DB._decompose != "-1")
        {
            // An item that is not normal equipment must also pass the item-id range check in
            // CheckDecomposeCondition_Other.
            if (!InterItemDef.IsNormalEquip(interItem._DB._item_id) && !CheckDecomposeCondition_Other(interItem))
                return false;
            // When all four slots are unset, nothing qualifies.
            if (QuickSellLogic.GetClientBrokenSetting(1).v == -1 && QuickSellLogic.GetClientBrokenSetting(2).v == -1
             && QuickSellLogic.GetClientBrokenSetting(3).v == -1 && QuickSellLogic.GetClientBrokenSetting(4).v == -1)
                return false;
            var isGodPower = InterItemDef.IsGodPowerEquip(interItem._DB._item_id);
            var isLevelOrQualityEnabled = QuickSellLogic.GetClientBrokenSetting(1).v > -1 || QuickSellLogic.GetClientBrokenSetting(2).v > -1;
            var isLevelMatch = !isGodPower && (interItem._DB._need_level <= QuickSellLogic.GetClientBrokenSetting(1).v || QuickSellLogic.GetClientBrokenSetting(1).v == -1);
            var isQualityMatch = !isGodPower && (interItem._DB._quality <= QuickSellLogic.GetClientBrokenSetting(2).v || QuickSellLogic.GetClientBrokenSetting(2).v == -1);
            var isPhaseMatch = isGodPower && (interItem._DB._phase <= QuickSellLogic.GetClientBrokenSetting(3).v || (QuickSellLogic.GetClientBrokenSetting(3).v == -1 && QuickSellLogic.GetClientBrokenSetting(4).v > -1));
            var isGodPowerQualityMatch = isGodPower && (interItem._DB._quality <= QuickSellLogic.GetClientBrokenSetting(4).v || (QuickSellLogic.GetClientBrokenSetting(4).v == -1 && QuickSellLogic.GetClientBrokenSetting(3).v > -1));
            // A god-power item is judged only by the phase and quality terms, because the level
            // and quality match flags are forced to false for it.
            if ((isLevelOrQualityEnabled && isLevelMatch && isQualityMatch && !isGodPower)
                || (isPhaseMatch && isGodPowerQualityMatch))
                return true;
            return false;
        }
        return false;
    }

    public static bool CheckDecomposeCondition_Other(InterItem interItem)
    {
        // Returns true only for decomposable items whose id lies in the inclusive range 22000 to
        // 220264.
        if (interItem._DB != null && interItem._DB._decompose != "-1" && interItem._DB._item_id >= 22000 && interItem._DB._item_id <= 220264)
            return true;
        return false;
    }


    public static bool CheckDecomposeCondition_GodPower(InterItem interItem)
    {
        // Same test as CheckDecomposeCondition_Other, but over the inclusive id range 180000 to
        // 189999.
        if (interItem._DB != null && interItem._DB._decompose != "-1" && interItem._DB._item_id >= 180000 && interItem._DB._item_id <= 189999)
            return true;
        return false;
    }

    /// <summary>
    /// Rebuilds all four header labels from the current setting slots. A -1 slot shows its
    /// placeholder tip in the default colour, and any other value shows a formatted tip in the
    /// selected colour. Reset also closes every dropdown, hides the pool holder and zeroes both
    /// currency labels.
    /// </summary>
    public void Reset()
    {
        levelNum_lbl.text = QuickSellLogic.GetClientBrokenSetting(1).v == -1 ? selLblDefaultColor + Global.GetTip("E_S_D_11310") : selLblColor + Global.GetTip("G_I_E_11316", QuickSellLogic.GetClientBrokenSetting(1).v);
        LevelPanelOpenStatus = false;
        qualityNum_lbl.text = QuickSellLogic.GetClientBrokenSetting(2).v == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10567") : selLblColor + Global.GetTip("E_S_D_11312", ColorFormatHelper.GetHexColorByQuality(QuickSellLogic.GetClientBrokenSetting(2).v), ColorFormatHelper.GetColorNameByQuality(QuickSellLogic.GetClientBrokenSetting(2).v));
        QualityPanelOpenStatus = false;
        phaseNum_lbl.text = QuickSellLogic.GetClientBrokenSetting(3).v == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10569") : selLblColor + Global.GetTip("E_S_D_11313", QuickSellLogic.GetClientBrokenSetting(3).v);
        PhasePanelOpenStatus = false;
        godPowerQualityNum_lbl.text = QuickSellLogic.GetClientBrokenSetting(4).v == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10570") : selLblColor + Global.GetTip("E_S_D_11312", ColorFormatHelper.GetHexColorByQuality(QuickSellLogic.GetClientBrokenSetting(4).v), ColorFormatHelper.GetColorNameByQuality(QuickSellLogic.GetClientBrokenSetting(4).v));
        GodPowerQualityPanelOpenStatus = false;
        // Hides the pool holder as a whole. UnPool also hides each pooled row one by one.
        GameObjectExpand.AFHide(cachePool_tf.gameObject);
        tongqianNum_lbl.text = "0";
        yinziNum_lbl.text = "0";
    }


    /// <summary>
    /// Runs when the QuickSellLogic_CLICK_SELECT_ITEM message arrives, and ignores any payload that
    /// is not a row view. For every category the chosen value is read from item.level and stored in
    /// the slot whose key matches the category number, with -1 meaning no limit.
    /// </summary>
    void OnSettingItemSelect(object param)
    {
        var item = param as EquipShopSettingItemView;
        if (item == null) return;
        var category = item.category;
        switch (category)
        {
            case QuickSellLogic.EquipShopCategory.Level:
                levelNum_lbl.text = item.level == -1 ? selLblDefaultColor + Global.GetTip("E_S_D_11310") : selLblColor + Global.GetTotalLevelString(item.level);
                QuickSellLogic.SetClientBrokenSetting(1, new setInfo() { k = 1, v = item.level });
                LevelPanelOpenStatus = false;
                break;
            case QuickSellLogic.EquipShopCategory.Quality:
                qualityNum_lbl.text = item.level == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10567") : selLblColor + Global.GetTip("E_S_D_11312", ColorFormatHelper.GetHexColorByQuality(item.level), ColorFormatHelper.GetColorNameByQuality(item.level));
                QuickSellLogic.SetClientBrokenSetting(2, new setInfo() { k = 2, v = item.level });
                QualityPanelOpenStatus = false;
                break;
            case QuickSellLogic.EquipShopCategory.Phase:
                phaseNum_lbl.text = item.level == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10569") : selLblColor + Global.GetTip("E_S_D_11313", item.level);
                QuickSellLogic.SetClientBrokenSetting(3, new setInfo() { k = 3, v = item.level });
                PhasePanelOpenStatus = false;
                break;
            case QuickSellLogic.EquipShopCategory.GodPowerQuality:
                godPowerQualityNum_lbl.text = item.level == -1 ? selLblDefaultColor + Global.GetTip("A_B_P_L_10570") : selLblColor + Global.GetTip("E_S_D_11312", ColorFormatHelper.GetHexColorByQuality(item.level), ColorFormatHelper.GetColorNameByQuality(item.level));
                QuickSellLogic.SetClientBrokenSetting(4, new setInfo() { k = 4, v = item.level });
                GodPowerQualityPanelOpenStatus = false;
                break;
            default: break;
        }
        // Runs after every message with a valid row view, even one whose category hits the default
        // case, so the logic recomputes against the updated slots.
        equipShopLogic.UpdateEquipCompose();
    }

    /// <summary>
    /// '|' separates the categories in the config and ';' separates the values within each one. For
    /// example "10;20|3;4|1;2|5" gives level [10,20], quality [3,4], phase [1,2] and god-power
    /// quality [5]. Groups after the fourth are ignored.
    /// </summary>
    void ReadAutoDestroyConfig()
    {
        var destroyDB = JsonDB.Get_global_configDB("BAG_DESTROY_SETTING");
        // With no config entry the lists are left as they were, so on the Awake call they stay
        // empty.
        if (destroyDB == null)
            return;
        levelList.Clear();
        qualityList.Clear();
        phaseList.Clear();
        godPowerQualityList.Clear();
        var collectionStrArr = destroyDB._var.Split('|');
        for (int i = 0; i < collectionStrArr.Length; i++)
        {
            var collection = collectionStrArr[i].Split(';');
            for (int j = 0; j < collection.Length; j++)
            {
                switch (i)
                {
                    case 0: levelList.Add(collection[j].AFToInt()); break;
                    case 1: qualityList.Add(collection[j].AFToInt()); break;
                    case 2: phaseList.Add(collection[j].AFToInt()); break;
                    case 3: godPowerQualityList.Add(collection[j].AFToInt()); break;
                }
            }
        }
    }

    #region Dropdown Selector

    /// <summary>
    /// Each Show method opens its dropdown first and then refills it with the matching list, grid
    /// and scroll view.
    /// </summary>
    void ShowLevelSelector()
    {
        LevelPanelOpenStatus = true;
        GenerateSelectItems(QuickSellLogic.EquipShopCategory.Level, levelList, levelItem_grid, levelItem_sv);
    }

    void ShowQualitySelector()
    {
        QualityPanelOpenStatus = true;
        GenerateSelectItems(QuickSellLogic.EquipShopCategory.Quality, qualityList, qualityItem_grid, qualityItem_sv);
    }

    void ShowPhaseSelector()
    {
        PhasePanelOpenStatus = true;
        GenerateSelectItems(QuickSellLogic.EquipShopCategory.Phase, phaseList, phaseItem_grid, phaseItem_sv);
    }

    void ShowGodPowerQualitySelector()
    {
        GodPowerQualityPanelOpenStatus = true;
        GenerateSelectItems(QuickSellLogic.EquipShopCategory.GodPowerQuality, godPowerQualityList, godPowerQualityItem_grid, godPowerQualityItem_sv);
    }

    /// <summary>
    /// All pooled rows are reclaimed first, so only one dropdown's rows are active at a time. The
    /// config values are added in reverse, then a -1 (no limit) row comes last. For example,
    /// [10,20,30] creates rows 30, 20, 10, -1 before the grid is laid out and the scroll reset.
    /// </summary>
    public void GenerateSelectItems(QuickSellLogic.EquipShopCategory category, List<int> val_list, UIGrid grid, UIScrollView scrollView)
    {
        UnPool();
        for (int i = val_list.Count - 1; i >= 0; i--)
            GetCacheItem(grid.transform).SetData(category, val_list[i]);
        GetCacheItem(grid.transform).SetData(category, -1);
        grid.Reposition();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// Moves every pooled row under cachePool_tf and hides it. Resetting the counter makes
    /// GetCacheItem start reusing rows from index 0.
    /// </summary>
    void UnPool()
    {
        for (int i = 0; i < cacheItemList.Count; i++)
        {
            GameObjectExpand.AFHide(cacheItemList[i].gameObject);
            cacheItemList[i].transform.parent = cachePool_tf;
        }
        cachedItemNum = 0;
    }

    /// <summary>
    /// Reuses pooled rows in list order and creates new ones only once the pool runs out. For
    /// example, with 3 pooled rows and 5 requests, the first 3 are reparented and shown, 2 are
    /// instantiated, and the pool ends with 5 rows.
    /// </summary>
    EquipShopSettingItemView GetCacheItem(Transform parent)
    {
        EquipShopSettingItemView item = null;
        if (cachedItemNum >= cacheItemList.Count)
        {
            item = Global.AddWidget<EquipShopSettingItemView>(parent, equipShopSettingItem_pref);
            cacheItemList.Add(item);
        }
        else
        {
            item = cacheItemList[cachedItemNum];
            item.transform.parent = parent;
            GameObjectExpand.AFShow(item.gameObject);
        }
        // The counter goes up on both paths, so it always equals the number of rows handed out
        // since the last UnPool.
        cachedItemNum++;
        return item;
    }
    #endregion


}

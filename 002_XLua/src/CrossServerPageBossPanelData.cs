/*
 * Hosts the cross-server boss window, with a row of page tabs and a content area. Init builds the
 * tabs from a '|' separated config string and registers for tab clicks and red point refreshes. It
 * then reads an optional start page and layer from its parameter and selects a start tab by
 * clicking it. Each tab click, arriving through MsgDispatch, loads or reuses that page's panel,
 * shows only that panel among the cached ones and highlights the matching tab. Listeners added in
 * Init are removed in OnDestroy.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[HotFix]
public class CrossServerPageBossPanelData : CustomBehavior
{
    public UIGrid itemParent_grid;
    public Transform panelParent_tf;
    public GameObject CrossServerBossPanel_pref;
    public GameObject MirageBossPanel_pref;
    public GameObject CrossServerPageBossItem_pref;
    public List<GameObject> hotfixGoList = new List<GameObject>();
    /// <summary>
    /// Tabs keyed by page uid, filled once in InitPageItems.
    /// </summary>
    private Dictionary<int, CrossServerPageBossItemData> cacheItems = new Dictionary<int, CrossServerPageBossItemData>();
    /// <summary>
    /// Created panels keyed by uid, except that all mount boss pages share the key 1238.
    /// </summary>
    private Dictionary<int, GameObject> cachePanelDic = new Dictionary<int, GameObject>();

    private CrossServerBossPanelData mCrossServerBossPanelData;
    private MountBossPanelData mMountBossPanelData;
    private CrossServerPageBossItemData curItemData;
    private NewBossViewData mLogic;
    /// <summary>
    /// Page uid to open first, or -1 when none was passed in.
    /// </summary>
    private int openUidParam = -1;
    private int openUILayer = -1;

    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #region   View层定义
    void Awake()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }
    void LuaCall()
    {
    }
    #endregion

    #region  控制器定义
    public override void Init(object param)
    {
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        InitPageItems();
        // Must run before PrioritySelectItem, because the start tab is selected by sending its
        // click message.
        AddListeners();
        if(param != null)
        {
            // The parameter must be a Dictionary<string, int>; any other non-null type makes this
            // cast throw.
            Dictionary<string, int> dic = (Dictionary<string, int>)param;
            if(dic.ContainsKey("panelUID"))
            {
                openUidParam = dic["panelUID"];
            }
            if (dic.ContainsKey("panelLayer"))
            {
                openUILayer = dic["panelLayer"];
            }
        }
        PrioritySelectItem();
        LuaCall();        
    }

    void OnDestroy()
    {
        // Pairs with AddListeners in Init, so the handlers stop receiving messages once this panel
        // is destroyed.
        RemoveListeners();
    }

    #region  Listeners
    private void AddListeners()
    {
        MsgDispatch.AddListener("CrossServerPageBossItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("CrossServerPageBossItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);
    }
    #endregion 

    private void InitPageItems()
    {
        global_configDB db = JsonDB.Get_global_configDB("CROSSSERVERPAGEBOSS_PANELPAGE_SET");
        if (db != null)
        {
            // Each entry is parsed to an int id, and entries whose uid is not open get no tab.
            string[] strs = db._var.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                int id = strs[i].AFToInt(0);
                if (SystemOpenUtil.CheckUIDOpen(strs[i]) == false)
                {
                    continue;
                }
                CrossServerPageBossItemData itemData = Global.AddWidget<CrossServerPageBossItemData>(itemParent_grid.transform, CrossServerPageBossItem_pref);
                itemData.SetUid(id, mLogic.GetPageName(id));
                // Dictionary.Add throws on a repeated key, so a uid listed twice in the config
                // stops the loop with an exception.
                cacheItems.Add(id, itemData);//最后添加
            }
            // Lays out the new tabs in the grid once all are added.
            itemParent_grid.Reposition();
        }
    }

    /// <summary>
    /// 优先选中某项
    /// </summary>
    private void PrioritySelectItem()
    {
        if(openUidParam < 0)
        {
            // With no requested uid, the first open key met in the tab dictionary is chosen.
            foreach(int uid in cacheItems.Keys)
            {
                if(SystemOpenUtil.CheckUIDOpen(uid.ToString()))
                {
                    openUidParam = uid;
                    break;
                }
            }
        }

        CrossServerPageBossItemData itemData = null;
        // The chosen tab is clicked rather than selected directly, so the same OnClickItem path
        // runs as for a user click. An unknown uid only logs an error and opens no page.
        if(cacheItems.TryGetValue(openUidParam, out itemData))
        {
            itemData.ClickItem();
        }
        else
        {
            LoggerHelper.Error("!!! cacheItems 键值对中没有键 ----->" + openUidParam, null, false);
        }
    }

    /// <summary>
    /// Handles FRESH_RED_POINT by re-reading the red point of every tab.
    /// </summary>
    private void FreshRedPoint(object param)
    {
        foreach (CrossServerPageBossItemData itemData in cacheItems.Values)
        {
            itemData.FreshRedPoint();
        }
    }

    private void OnClickItem(object param)
    {
        // A payload that is not a tab becomes null here, and the later steps skip a null current
        // tab.
        CrossServerPageBossItemData itemData = param as CrossServerPageBossItemData;

        // Clicking the tab already selected does nothing, so its panel is not sent its message
        // again.
        if (itemData == curItemData)
        {
            return;
        }
        curItemData = itemData;
        LoadPanelUI();
        ChangeItemBg();
    }

    private void ChangeItemBg()
    {
        if(curItemData != null)
        {
            foreach(CrossServerPageBossItemData itemData in cacheItems.Values)
            {
                if(itemData.GetUid() == curItemData.GetUid())
                {
                    itemData.FreshSelectBg(true);
                }
                else
                {
                    itemData.FreshSelectBg(false);
                }
            }
        }
    }

    /// <summary>
    /// Each panel is created once and then reused, but every selection still calls that panel's
    /// SendPanelMsg.
    /// </summary>
    private void LoadPanelUI()
    {
        if (curItemData != null)
        {
            int uid = curItemData.GetUid();
            switch (uid)
            {
                case 1105:
                    if (mCrossServerBossPanelData == null)
                    {
                        mCrossServerBossPanelData = Global.AddWidget<CrossServerBossPanelData>(panelParent_tf, CrossServerBossPanel_pref);
                        if (cachePanelDic.ContainsKey(uid) == false)
                        {
                            cachePanelDic.Add(uid, mCrossServerBossPanelData.gameObject);
                        }
                    }
                    mCrossServerBossPanelData.SendPanelMsg();
                    break;
                case 123800:
                case 123801:
                case 123802:
                case 123803:
                case 123804:
                case 123805:
                case 123806:
                case 123807:
                    if (mMountBossPanelData == null)
                    {
                        mMountBossPanelData = Global.AddWidget<MountBossPanelData>(panelParent_tf, MirageBossPanel_pref);
                        if (cachePanelDic.ContainsKey(1238) == false)
                        {
                            cachePanelDic.Add(1238, mMountBossPanelData.gameObject);
                        }
                    }
                    // The last two digits of the uid pick the mount page, plus one: 123803 gives 3
                    // + 1 = 4. The layer read in Init is passed along.
                    mMountBossPanelData.SendPanelMsg(uid % 100 + 1, openUILayer);
                    break;
                default:
                    // Any other uid goes to LuaLoadPanel and gets no cached panel here.
                    LuaLoadPanel();
                    break;
            }
            ChangeMainPanel();
        }
    }

    private void ChangeMainPanel()
    {      
        foreach(var id in cachePanelDic)
        {          
            // && binds before ||, so a panel is shown if its key equals the uid, or if it is the
            // shared 1238 entry and uid / 100 is 1238 (123805 / 100 = 1238). Pages sent to
            // LuaLoadPanel match no key, so every cached panel is hidden.
            if (id.Key == curItemData.GetUid()|| id.Key == 1238 && id.Key == curItemData.GetUid() / 100)
            {
                id.Value.AFShow();
            }
            else
            {
                id.Value.AFHide();
            }
        }
    }

    public void ClosePanel()
    {
        // Closes the window through UIManager by its registered name.
        UIManager.GetInstance().Close("crossserverpagebosspanel");
    }

    private void LuaLoadPanel()
    {
    }
    #endregion
}

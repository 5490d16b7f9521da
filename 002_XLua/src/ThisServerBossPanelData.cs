/*
 * Hosts the boss hub. Init takes NewBossViewData, builds one tab for each open page id listed in a
 * global config, registers listeners, reads an optional open parameter and selects a first tab.
 * Selection runs through the message bus: a tab's ClickItem reaches OnClickItem, and LoadPanelUI
 * creates the sub-panel for that uid only once and caches it. It asks the panel to send its panel
 * message, then ChangeMainPanel shows only the current panel. Listeners are removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using DataLibrary;

public class ThisServerBossPanelData : CustomBehavior
{
    public Transform panelParent_tf;  //面板挂载父物体
    public UIGrid itemParent_grid;//页签按钮挂载父物体
    public GameObject WorldBossPanel_pref;//世界BOSS玩法界面预制体
    public GameObject PersonalBossPanel_pref;//个人BOSS玩法界面预制体
    public GameObject SecretBossPanel_pref;//秘境BOSS玩法界面预制体
    public GameObject VIPBossPanel_pref;//VIPBOSS玩法界面预制体
    public GameObject PowerBossPanel_pref;//强者BOSS玩法界面预制体
    public GameObject ThisServerBossItem_pref;//BOSS页签按钮预制体
    public GameObject SupremeBossPanel_pref;
    public List<GameObject> hotfixGoList = new List<GameObject>();

    /// <summary>
    /// Tabs keyed by page uid; a page id listed twice in the config would make Add throw.
    /// </summary>
    private Dictionary<int, ThisServerBossItemData> cacheItems = new Dictionary<int, ThisServerBossItemData>();
    /// <summary>
    /// Holds only panels created by LoadPanelUI; uids handled by the default case never get an
    /// entry.
    /// </summary>
    private Dictionary<int, GameObject> cachePanelDic = new Dictionary<int, GameObject>();

    private WorldBossPanelData mWorldBossPanelData = null;
    private PersonalBossPanelData mPersonalBossPanelData = null;
    private SecretBossPanelData mSecretBossPanelData = null;
    private VIPBossPanelData mVIPBossPanelData = null;
    private PowerBossPanelData mPowerBossPanelData = null;
    private SupremeBossPanelData mSupremeBossPanelData = null;

    private ThisServerBossItemData curItemData;
    private NewBossViewData mLogic;

    /// <summary>
    /// -1 means no page was requested; openLayer is stored zero-based and is applied only when a
    /// panel is first created.
    /// </summary>
    private int openUidParam = -1;
    private int openLayer = -1;
    
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    public void Awake()
    {

    }

    public void OnEnable()
    {
    }

    private void OnDisable()
    {
    }
    public void LuaCall()
    {
    }

    public void ClosePanel()
    {
        UIManager.GetInstance().CloseAll("");
    }

    /// <summary>
    /// mLogic must be set before InitPageItems reads page names, and PrioritySelectItem runs after
    /// AddListeners because it selects by sending the click message that OnClickItem listens for.
    /// </summary>
    public override void Init(object param)
    {
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        InitPageItems();
        AddListeners();
        if (param != null)
        {
            // "1104;3" gives openUidParam 1104 and openLayer 2; without a ';' the param is unboxed
            // straight to int.
            var paramList = param.ToString().Split(';');
            if (paramList.Length > 1)
            {
                openUidParam = Convert.ToInt32(paramList[0]);
                openLayer = Convert.ToInt32(paramList[1])-1;//层级参数需要-1
            }
            else
            {
                openUidParam = (int)param;
            }
        }
        PrioritySelectItem();
        LuaCall();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #region  //内部

    private void AddListeners()
    {
        MsgDispatch.AddListener("ThisServerBossItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ThisServerBossItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FreshRedPoint);
    }

    //生成页签
    private void InitPageItems()
    {
        var set = JsonDB.Get_global_configDB("THISSERVERBOSS_PANELPAGE_SET");
        if (set!=null)
        {
            // A value such as "1103|1179" yields two page ids; each gets a tab only if
            // CheckUIDOpen passes.
            var pageIdArr = set._var.Split('|');
            for (int j = 0; j < pageIdArr.Length; j++)
            {
                int ids= StringExpand.AFToInt(pageIdArr[j]);
                //检测页签Id是否开放
                var isOpenResult = SystemOpenUtil.CheckUIDOpen(pageIdArr[j]);
                if (isOpenResult)
                {
                    var item = Global.AddWidget<ThisServerBossItemData>(itemParent_grid.transform, ThisServerBossItem_pref);
                    item.SetUid(ids, mLogic.GetPageName(ids));
                    cacheItems.Add(ids,item);
                    LoggerHelper.Debug("BOSS==页签Id-->" + ids + "==页签名称-->" + mLogic.GetPageName(ids));
                }
            }
            // Laid out once after all tabs are added.
            itemParent_grid.Reposition();
        }
    }

    //优先选择打开参数指定的页签Item
    private void PrioritySelectItem()
    {
        // Without a requested page, the first cached key that still passes CheckUIDOpen is chosen.
        if (openUidParam<0)
        {
            foreach (var key in cacheItems.Keys)
            {
                var isOpenResult = SystemOpenUtil.CheckUIDOpen(key.ToString());
                if (isOpenResult)
                {
                    openUidParam = key;
                    break;
                }
            }
        }
        ThisServerBossItemData item = null;
        // If the requested uid has no tab, an error is logged and no tab is selected.
        if (cacheItems.TryGetValue(openUidParam, out item))
        {
            item.ClickItem();
        }
        else
        {
            LoggerHelper.Error("!!! cacheItems 键值对中没有键 ----->"+openUidParam);
        }
    }

    /// <summary>
    /// Any red point refresh message re-checks every tab.
    /// </summary>
    private void FreshRedPoint(object param)
    {
        foreach (var item in cacheItems.Values)
        {
            item.FreshRedPoint();
        }
    }
    private void OnClickItem(object param)
    {
        var targetItem = param as ThisServerBossItemData;
        // Clicking the current tab again does nothing, so its panel is not reloaded.
        if (targetItem == curItemData) { return; }
        curItemData = targetItem; 
        LoadPanelUI();
        ChangeItemBg();
        openLayer = -1;         //重置打开层级参数
    }

    /// <summary>
    /// Compares by uid, so exactly the tab matching curItemData shows as selected.
    /// </summary>
    private void ChangeItemBg()
    {
        if (curItemData != null)
        {
            foreach (var item in cacheItems.Values)
            {
                if (item.GetUid() == curItemData.GetUid())
                {
                    item.FreshSelectBg(true);
                }
                else
                {
                    item.FreshSelectBg(false);
                }
            }
        }
    }

    private void LoadPanelUI()
    {
        if (curItemData != null)
        {
            var uid = curItemData.GetUid();
            // World, secret, power and supreme panels receive openLayer, but only on first
            // creation; later visits reuse the instance, while SendPanelMsg runs on every
            // selection.
            switch (uid)
            {
                case 1103:
                    if (mWorldBossPanelData == null)
                    {
                        mWorldBossPanelData = Global.AddWidget<WorldBossPanelData>(panelParent_tf, WorldBossPanel_pref);
                        mWorldBossPanelData.SetLayer(openLayer);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mWorldBossPanelData.gameObject);
                        }
                    }
                    mWorldBossPanelData.SendPanelMsg();
                    break;
                case 1179:
                    if (mPersonalBossPanelData == null)
                    {
                        mPersonalBossPanelData = Global.AddWidget<PersonalBossPanelData>(panelParent_tf, PersonalBossPanel_pref);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mPersonalBossPanelData.gameObject);
                        }
                    }
                    mPersonalBossPanelData.SendPanelMsg();
                    break;
                case 1104:
                    if (mSecretBossPanelData == null)
                    {
                        mSecretBossPanelData = Global.AddWidget<SecretBossPanelData>(panelParent_tf, SecretBossPanel_pref);
                        mSecretBossPanelData.SetLayer(openLayer);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mSecretBossPanelData.gameObject);
                        }
                    }
                    mSecretBossPanelData.SendPanelMsg();
                    break;
                case 1107:
                    if (mVIPBossPanelData == null)
                    {
                        mVIPBossPanelData = Global.AddWidget<VIPBossPanelData>(panelParent_tf, VIPBossPanel_pref);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mVIPBossPanelData.gameObject);
                        }
                    }
                    mVIPBossPanelData.SendPanelMsg();
                    break;
                case 1302:
                    if (mPowerBossPanelData == null)
                    {
                        mPowerBossPanelData = Global.AddWidget<PowerBossPanelData>(panelParent_tf, PowerBossPanel_pref);
                        mPowerBossPanelData.SetLayer(openLayer);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mPowerBossPanelData.gameObject);
                        }
                    }
                    mPowerBossPanelData.SendPanelMsg();
                    break;
                case 123602:
                    if (mSupremeBossPanelData == null)
                    {
                        mSupremeBossPanelData = Global.AddWidget<SupremeBossPanelData>(panelParent_tf, SupremeBossPanel_pref);
                        mSupremeBossPanelData.SetLayer(openLayer);
                        if (!cachePanelDic.ContainsKey(uid))
                        {
                            cachePanelDic.Add(uid, mSupremeBossPanelData.gameObject);
                        }
                    }
                    mSupremeBossPanelData.SendPanelMsg();
                    break;
                default :
                    // No entry is added to cachePanelDic here, so ChangeMainPanel then hides every
                    // cached panel.
                    LuaLoadPanel();
                    break;
            }
            // Cleared so a layer from the open parameter applies only to the first panel opened.
            openLayer = -1;     //重置层级参数
            ChangeMainPanel();
        }
    }

    /// <summary>
    /// Relies on curItemData being set; it is called only from inside LoadPanelUI's null check.
    /// </summary>
    private void ChangeMainPanel()
    {
        foreach (var item in cachePanelDic)
        {
            if (item.Key == curItemData.GetUid())
            {
                GameObjectExpand.AFShow(item.Value);
            }
            else
            {
                GameObjectExpand.AFHide(item.Value);
            }
        }
    }
    private void LuaLoadPanel()
    {
    }
    #endregion
}

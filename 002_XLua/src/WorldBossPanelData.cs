/*
 * Drives a world boss panel. Server boss lists are grouped by level into layer buttons, the chosen
 * layer fills a pooled list of boss items, and the chosen boss fills the detail area with its drop
 * items, entry level, 3D model and attention mark. All updates arrive as MsgDispatch events that
 * are registered in Awake and removed in OnDestroy, so an inactive panel still receives them. The
 * first boss data message picks and centres a starting layer, selects its first boss and requests
 * the attention list. Attention state is cached in mAttentionInfo so switching layers can reapply
 * it to reused items.
 */
using BossAttention;
using Bosswindow;
using DataLibrary;
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WorldBoss;
using XLua;
using AllaNor;
using sWorldBossInfo = WorldBoss.sWorldBossInfo;

[Hotfix]
public class WorldBossPanelData : CustomBehavior
{
    public GameObject targetRP_go;
    public UIButton target_btn;
    public UILabel fatigue_lbl;
    public UILabel limitLv_lbl;
    public GameObject attentionMsg_go;
    public UIButton attentionBg_btn;
    public GameObject attentionState_go;

    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;
    public UIGrid itemsParent_grid;
    public Transform modelParent_tf;
    public UIScrollBar scrollBar_sbar;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public UILabel btnOperate_lbl;

    public UIGrid layerItemsParent_grid;
    public UIScrollBar layerScrollBar_sbar;
    public UIScrollView layer_sv;

    /// <summary>
    /// Whole seconds counted by Timer since the last boss data message; handed to each boss item
    /// together with its revive time.
    /// </summary>
    private int lastTime;
    private Vector3 selectBgPos = new Vector3(17, 0, 0);
    private bool isSelectGou;
    private UI3DModel ui3DModel;
    /// <summary>
    /// Boss item whose details are shown; OnClickItem returns early when this same item is clicked
    /// again.
    /// </summary>
    private WorldBossPanelItemData curItem;
    /// <summary>
    /// Cleared in OnDisable so the first data message after reopening selects a layer again through
    /// ClickSelecLayer.
    /// </summary>
    private WorldBossLayerItemData curSelectLayerItem;

    /// <summary>
    /// Pools of created layer and boss items. Surplus entries are hidden rather than destroyed, and
    /// they are reused by index on the next fill.
    /// </summary>
    private List<WorldBossLayerItemData> cacheLayerItems = new List<WorldBossLayerItemData>();
    private List<WorldBossPanelItemData> cacheItems = new List<WorldBossPanelItemData>();
    /// <summary>
    /// Server boss entries keyed by WorldBossDB level. Lists are emptied rather than removed on
    /// each data message, so old keys can stay with empty lists; only levels present in the newest
    /// message are walked.
    /// </summary>
    private Dictionary<int, List<sWorldBossInfo>> dic_WorldBossInfo = new Dictionary<int, List<sWorldBossInfo>>();

    public GameObject WorldBossLayerItem_pre;
    public GameObject WorldBossPanelItem_pre;

    /// <summary>
    /// True until the first boss data message has laid out the layers. After that, layer clicks
    /// reposition the boss list only when leftListCanResetPos is set.
    /// </summary>
    private bool firstOpen = true;
    /// <summary>
    /// Set once a layer has been shown and cleared by each later data message. A reselection caused
    /// by a refresh therefore keeps the boss list where it is, while a layer click by the user
    /// resets the list and picks its first boss.
    /// </summary>
    private bool leftListCanResetPos = false;

    /// <summary>
    /// Last full attention list of type 1; single attention responses update it in place.
    /// </summary>
    private Msg_S_C_Boss_Attention_State_Res mAttentionInfo;
    /// <summary>
    /// Shared NewBossViewData model; its bossId is set on boss selection and read when entering the
    /// scene.
    /// </summary>
    private NewBossViewData mLogic;

    public void TargetClick()
    {
        SystemOpenUtil.OpenPanel(123601);
    }

    public void AttentionBgClick()
    {
        if (curItem != null && curItem.mDB != null)
        {
            // Toggles attention: state 1 is sent when the mark is hidden and 2 when it is shown.
            // The mark itself changes only when the action response arrives.
            int mState = 1;
            if (attentionState_go.activeSelf == true)
            {
                mState = 2;
            }
            mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(1, curItem.mDB._boss_id, mState);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void Awake()
    {
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        // Takes a 3D model view from the pool for the model parent. Listeners are added here
        // rather than in OnEnable, so messages are handled while the panel is inactive too.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
    }

    void Start()
    {
        InitGuide();

        CheckTargetBtnOpen();
        // Null is passed because the handler ignores its argument.
        RefreshRedPoint(null);
    }

    private void OnEnable()
    {
        // Registers the panel as an internal layer while it is shown; OnDisable removes it again.
        UIManager.GetInstance().AddInternalPanelLayer(gameObject, false, 1000);
    }

    private void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(gameObject);
        // Forgets the chosen layer so the same layer object counts as new after reopening;
        // otherwise OnClickLayerItem would return early on it.
        curSelectLayerItem = null;
    }

    public void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {

    }

    public void SendPanelMsg()
    {
        SendMsg(100);
    }

    public void AddListeners()
    {
        MsgDispatch.AddListener(NewBossViewData.World_Boss_Data, UpdateWorldBossData);
        MsgDispatch.AddListener("WorldBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener("WorldBossLayerItemData_ClickLayerItem", OnClickLayerItem);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.AddListener(NewBossViewData.World_Boss_Fatigue_Msg, UpdateWorldFatigueData);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    public void RemoveListeners()
    {
        MsgDispatch.RemoveListener(NewBossViewData.World_Boss_Data, UpdateWorldBossData);
        MsgDispatch.RemoveListener("WorldBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener("WorldBossLayerItemData_ClickLayerItem", OnClickLayerItem);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.RemoveListener(NewBossViewData.World_Boss_Fatigue_Msg, UpdateWorldFatigueData);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    private void RefreshRedPoint(object param)
    {
        targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
    }

    private void FreshPanel()
    {
        // Only reached after OnClickItem has set curItem.
        if (curItem.mDB != null)
        {
            CreateDropItems();
            ChangeAttentionState();
            mapinfoDB mMapDB = JsonDB.Get_mapinfoDB(curItem.mDB._mapid);
            if (mMapDB != null)
            {
                // The entry level text is coloured by whether the main character's level reaches
                // the map's need level. With no map row the text is emptied.
                string hex = ColorFormatHelper.GetEnoughColorHex(Global.mInterClient.mMainCharacter.mLevel >= mMapDB._need_level);
                limitLv_lbl.text = Global.GetTip("W_B_P_D_11599", hex, Global.GetTotalLevelString(mMapDB._need_level));
            }
            else
            {
                limitLv_lbl.text = "";
            }
            if (curItem.mMondefDB != null)
            {
                // The model id is the monster definition's _res_id string parsed to an int.
                ShowModel(StringExpand.AFToInt(curItem.mMondefDB._res_id));
            }
        }
    }

    private void CheckTargetBtnOpen()
    {
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }

    private void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = 1009;
            param.defaultAni = 1;
            // The parent's UISprite is passed as the centre sprite for the loaded model.
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    private void CreateDropItems()
    {
        // _drop_item holds ';'-separated entries of 'itemId#flag' with an optional third '#count'
        // field. For example, '1001#1#5;1002#0' makes two items: the first has BiaoQian set and
        // mZipNum 5, and the second keeps the defaults.
        string[] items = curItem.mDB._drop_item.Split(';');
        // Old drop icons are destroyed first. Unity removes them only at the end of the frame, and
        // repositionNow lets the NGUI grid lay out on its next update.
        foreach (Transform tf in itemsParent_grid.transform)
        {
            GameObject.Destroy(tf.gameObject);
        }
        itemsScrollBar_sbar.value = 0f;
        for (int i = 0; i < items.Length; i++)
        {
            string[] itemData = items[i].Split('#');
            // Entries whose id is not in InterClient.mItemDesp2 produce no item.
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(itemData[0])))
            {
                InterMsg.InterItemDef mItemTable = InterClient.mItemDesp2[AFUtil.ParseInt(itemData[0])];
                UtilItemParam param = new UtilItemParam();
                param.mParent = itemsParent_grid.transform;
                param.mTypeID = AFUtil.ParseInt(itemData[0]);

                if (AFUtil.ParseInt(itemData[1]) == 1)
                {
                    param.BiaoQian = true;
                }

                if (itemData.Length >= 3)
                {
                    param.mZipNum = AFUtil.ParseInt(itemData[2]);
                }

                Global.uiMsgReceive.CreatPubItem(param);
            }
        }
        itemsParent_grid.repositionNow = true;
    }

    private void ChangeAttentionState()
    {
        attentionMsg_go.AFShow();
        // Copies the chosen list item's own mark, so the detail toggle matches the list.
        attentionState_go.SetActive(curItem.attention_go.activeSelf);
    }

    private void ChangeButtons()
    {
        // Only the item equal to curItem is marked selected; every other pooled item, hidden or
        // not, is cleared.
        foreach (WorldBossPanelItemData item in cacheItems)
        {
            if (item == curItem)
            {
                item.SetSelectState(true);
            }
            else
            {
                item.SetSelectState(false);
            }
        }
    }

    private void ChangeLayerBg()
    {
        if (curSelectLayerItem != null)
        {
            // Layers are matched by mIndex, not by reference. The chosen one gets the selected
            // sprite and colour, and every other gets the unselected sprite and the unselected
            // colour taken from the chosen item. Each sprite is then resized to its pixel size.
            for (int i = 0; i < cacheLayerItems.Count; i++)
            {
                if (curSelectLayerItem.mIndex == cacheLayerItems[i].mIndex)
                {
                    curSelectLayerItem.bg_spr.spriteName = "btn_ltxmfgaj5";
                    curSelectLayerItem.layer_lbl.color = curSelectLayerItem.layerSelectColor;
                }
                else
                {
                    cacheLayerItems[i].bg_spr.spriteName = "btn_ltxmfgaj6";
                    cacheLayerItems[i].layer_lbl.color = curSelectLayerItem.layerUnSelectColor;
                }
                cacheLayerItems[i].bg_spr.MakePixelPerfect();
            }
        }
    }

    private int ComparedWorldBoss(sWorldBossInfo left, sWorldBossInfo right)
    {
        if (left.nWorldBossID < right.nWorldBossID)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    private int layerIndex = -1;
    IEnumerator Timer()
    {
        // Adds one per second while the coroutine runs. UpdateWorldBossData stops a running timer,
        // zeroes lastTime and starts a new one.
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            lastTime += 1;
        }
    }

    /// <summary>
    /// 刷新Boss关注列表数据
    /// </summary>
    /// <param name="msg"></param>
    private void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
    {
        // Only type 1 lists are handled and cached. For each entry, the first active boss item
        // with that boss id is marked when nState is 1 and unmarked otherwise; items not named in
        // the list keep their current mark.
        if (msg.nType == 1)
        {
            mAttentionInfo = msg;
            if (msg.list.Count > 0)
            {
                for (int i = 0; i < msg.list.Count; i++)
                {
                    foreach (WorldBossPanelItemData item in cacheItems)
                    {
                        if (item.gameObject.activeSelf && item.mDB != null && item.mDB._boss_id == msg.list[i].nBossID)
                        {
                            item.SetAttentionState(msg.list[i].nState == 1 ? true : false);
                            if (curItem != null && curItem == item)
                            {
                                // The detail toggle follows only when the entry is for the boss
                                // being shown.
                                attentionState_go.SetActive(msg.list[i].nState == 1 ? true : false);
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新Boss关注列表单条数据
    /// </summary>
    /// <param name="msg"></param>
    private void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if (msg.nType == 1)
        {
            // With a cached list, this boss's entry is updated, or appended if missing, so
            // ChangeItemsAttentionState sees the change after a layer switch. Without a cached
            // list the change is shown but not stored.
            if (mAttentionInfo != null)
            {
                bool isFind = false;
                for (int i = 0; i < mAttentionInfo.list.Count; i++)
                {
                    if (mAttentionInfo.list[i].nBossID == msg.data.nBossID)
                    {
                        mAttentionInfo.list[i].nState = msg.data.nState;
                        isFind = true;
                        break;
                    }
                }
                if (isFind == false)
                {
                    mAttentionInfo.list.Add(msg.data);
                }
            }
            mLogic.ShowAttentionSuccessTip(msg.data);
            foreach (WorldBossPanelItemData item in cacheItems)
            {
                if (item.gameObject.activeSelf && item.mDB != null && item.mDB._boss_id == msg.data.nBossID)
                {
                    item.SetAttentionState(msg.data.nState == 1 ? true : false);
                    break;
                }
            }
            if (curItem != null && curItem.mDB != null && curItem.mDB._boss_id == msg.data.nBossID)
            {
                attentionState_go.SetActive(msg.data.nState == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// 刷新列表关注状态
    /// </summary>
    private void ChangeItemsAttentionState()
    {
        if (mAttentionInfo != null)
        {
            // Unlike FreshAttentionStateList, this sets active items whose boss is missing from
            // the cached list to unmarked. That clears marks that reused items carried over from
            // another layer.
            foreach (WorldBossPanelItemData item in cacheItems)
            {
                if (item.gameObject.activeSelf && item.mDB != null)
                {
                    bool isFind = false;
                    for (int i = 0; i < mAttentionInfo.list.Count; i++)
                    {
                        if (item.mDB._boss_id == mAttentionInfo.list[i].nBossID)
                        {
                            item.SetAttentionState(mAttentionInfo.list[i].nState == 1 ? true : false);
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind == false)
                    {
                        item.SetAttentionState(false);
                    }
                }
            }
        }
    }

    public void ClickHelp()
    {
        if (curItem != null && curItem.mDB != null)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }

    public void ClickOperateBtn()
    {
        if (curItem == null || curItem.mDB == null)
        {
            return;
        }
        // Entry is refused with a tip when the map row is missing or the main character is below
        // its need level. For example, with need level 60 and character level 55, tip
        // W_B_P_D_11597 is shown and nothing is sent.
        mapinfoDB mMapDB = JsonDB.Get_mapinfoDB(curItem.mDB._mapid);
        if (mMapDB != null)
        {
            if (Global.mInterClient.mMainCharacter.mLevel < mMapDB._need_level)
            {
                Global.Alert(Global.GetTip("W_B_P_D_11597", Global.GetTotalLevelString(mMapDB._need_level)));
                return;
            }
        }
        else
        {
            Global.Alert(Global.GetTip("W_B_P_D_11598"));
            return;
        }
        // flyBossId takes the WorldBossDB _id that OnClickItem stored in mLogic.bossId. The enter
        // request carries _boss_id, a different field of the same row.
        Global.mGameMsgReceive.flyBossId = mLogic.bossId;
        Msg_C2S_WorldBoss_Notify_EnterScene nMsg = new Msg_C2S_WorldBoss_Notify_EnterScene();
        nMsg.nWorldBossID = curItem.mDB._boss_id;
        Global.SendLuaMsg<Msg_C2S_WorldBoss_Notify_EnterScene>("WorldBoss", 101, nMsg);
    }

    private void DontShowTipToday(bool select)
    {
        isSelectGou = select;
    }

    private void OnClickLayerItem(object param)
    {
        WorldBossLayerItemData item = param as WorldBossLayerItemData;
        // layerIndex is recorded before the same-item check, so clicking the current layer still
        // updates the index but does nothing else.
        layerIndex = item.mIndex - 1;
        if (curSelectLayerItem == item)
        {
            return;
        }
        curSelectLayerItem = item;
        ChangeLayerBg();
        List<sWorldBossInfo> mList = new List<sWorldBossInfo>();
        int num = 0;
        if (dic_WorldBossInfo.TryGetValue(curSelectLayerItem.mIndex, out mList))
        {
            mList.Sort(ComparedWorldBoss);
            for (int g = 0; g < mList.Count; g++)
            {
                WorldBossDB mBossDB = JsonDB.Get_WorldBossDB(mList[g].nWorldBossID);
                if (mBossDB != null)
                {
                    // A boss whose revive time is still running counts down; the others show as ready.
                    int nIsRefresh = mList[g].nReliveTime > 0 ? 1 : 0;
                    // Pooled boss items are reused by position and shown again, and new ones are
                    // made only when the pool is too short. num counts only bosses that have a
                    // WorldBossDB row, so it can fall behind g.
                    if (cacheItems.Count > g)
                    {
                        cacheItems[g].SetWorldBossData(mBossDB, mList[g].nReliveTime, nIsRefresh, lastTime, num);
                        if (!cacheItems[g].gameObject.activeSelf)
                        {
                            cacheItems[g].gameObject.AFShow();
                        }
                    }
                    else
                    {
                        WorldBossPanelItemData bossItem = Global.AddWidget<WorldBossPanelItemData>(buttonsParent_grid.transform, WorldBossPanelItem_pre);
                        cacheItems.Add(bossItem);
                        bossItem.SetWorldBossData(mBossDB, mList[g].nReliveTime, nIsRefresh, lastTime, num);
                    }
                    num++;
                }
            }
            // Pool entries beyond this layer's boss count are hidden.
            if (mList.Count < cacheItems.Count)
            {
                for (int k = mList.Count; k < cacheItems.Count; k++)
                {
                    cacheItems[k].gameObject.AFHide();
                }
            }
            // Reused items still show marks from their previous boss, so the cached attention list
            // is applied again.
            ChangeItemsAttentionState();
            // On first open, or on a user layer change, the list scrolls back to the top and the
            // first item is selected. curItem is cleared first so OnClickItem does not return
            // early when item 0 is already current.
            if (firstOpen || leftListCanResetPos)
            {
                buttonsParent_grid.Reposition();
                scrollBar_sbar.value = 0f;
                buttonsParent_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
                if (mList.Count > 0)
                {
                    curItem = null;
                    OnClickItem(cacheItems[0]);
                }
            }
            // The first layer selection after a data message leaves the boss list position alone;
            // later clicks reset it.
            if (!leftListCanResetPos)
            {
                leftListCanResetPos = true;
            }
        }
    }

    private void OnClickItem(object param)
    {
        WorldBossPanelItemData item = param as WorldBossPanelItemData;
        if (curItem == item)
        {
            return;
        }
        curItem = item;
        // Stores the WorldBossDB _id in the shared model, where ClickOperateBtn later reads it as
        // flyBossId.
        mLogic.bossId = curItem.mDB._id;

        if (curItem != null)
        {
            ChangeButtons();
            FreshPanel();
        }
    }

    private Coroutine timer;
    private void UpdateWorldBossData(object param)
    {
        Msg_S2C_WorldBoss_Notify_WorldBossInfo nMsg = param as Msg_S2C_WorldBoss_Notify_WorldBossInfo;
        if (nMsg != null)
        {
            // Restarts the second counter so lastTime measures the time since this message. The
            // new coroutine starts only on a live, active object: Unity's equality check treats
            // destroyed objects as null, and coroutines cannot start on inactive objects.
            if (timer != null)
            {
                StopCoroutine(timer);
                lastTime = 0;
            }
            if (this != null && gameObject.activeInHierarchy == true)
            {
                timer = StartCoroutine(Timer());
            }
            // Lists are emptied in place, so their level keys stay in the dictionary.
            foreach (List<sWorldBossInfo> item in dic_WorldBossInfo.Values)
            {
                item.Clear();
            }
            // mDic maps each level to the map name of the first boss at that level that has a map
            // row; levelList collects the distinct levels.
            Dictionary<int, string> mDic = new Dictionary<int, string>();
            List<int> levelList = new List<int>();
            for (int i = 0; i < nMsg.WorldBossInfo.Count; i++)
            {
                WorldBossDB mBossDB = JsonDB.Get_WorldBossDB(nMsg.WorldBossInfo[i].nWorldBossID);
                if (mBossDB != null)
                {
                    if (!levelList.Contains(mBossDB._level))
                    {
                        levelList.Add(mBossDB._level);
                    }
                    if (!mDic.ContainsKey(mBossDB._level))
                    {
                        mapinfoDB mMapDB = JsonDB.Get_mapinfoDB(mBossDB._mapid);
                        if (mMapDB != null)
                        {
                            mDic[mBossDB._level] = mMapDB._mapname;
                        }
                    }
                    if (dic_WorldBossInfo.ContainsKey(mBossDB._level))
                    {
                        dic_WorldBossInfo[mBossDB._level].Add(nMsg.WorldBossInfo[i]);
                    }
                    else
                    {
                        dic_WorldBossInfo[mBossDB._level] = new List<sWorldBossInfo>();
                        dic_WorldBossInfo[mBossDB._level].Add(nMsg.WorldBossInfo[i]);
                    }
                }
            }
            // Levels are walked in ascending order, and count is the number of layer items filled
            // so far.
            levelList.Sort();
            int count = 0;
            for (int i = 0; i < levelList.Count; i++)
            {
                int key = levelList[i];
                if (dic_WorldBossInfo.ContainsKey(key))
                {
                    List<sWorldBossInfo> list = dic_WorldBossInfo[key];
                    string level = "";
                    if (mDic.ContainsKey(key))
                    {
                        level = mDic[key];
                    }
                    int layer = key;
                    // Layer items are reused by position and named layer + 1000, so the sort below
                    // can order them by the number in their name.
                    if (cacheLayerItems.Count > count)
                    {
                        cacheLayerItems[count].SetLayerData(layer, level);
                        cacheLayerItems[count].name = (layer + 1000).ToString();
                        if (cacheLayerItems[count].gameObject.activeSelf == false)
                        {
                            cacheLayerItems[count].gameObject.AFShow();
                        }
                    }
                    else
                    {
                        WorldBossLayerItemData item = Global.AddWidget<WorldBossLayerItemData>(layerItemsParent_grid.transform, WorldBossLayerItem_pre);
                        item.SetLayerData(layer, level);
                        item.name = (layer +1000).ToString();
                        cacheLayerItems.Add(item);
                    }
                    count++;
                    // Walking stops at the first level whose first boss's map needs a higher
                    // character level. That locked layer is still shown, but higher ones are not.
                    // While layerIndex is unset it becomes count - 2, the last open layer: with
                    // levels 10, 20 and 30 and only 30 locked, count is 3 at the break and
                    // layerIndex becomes 1. If the lowest level is locked, count - 2 is -1 and
                    // layerIndex stays unset.
                    if (list.Count > 0)
                    {
                        WorldBossDB mBossDB = JsonDB.Get_WorldBossDB(list[0].nWorldBossID);
                        if (mBossDB != null)
                        {
                            mapinfoDB mMapDB = JsonDB.Get_mapinfoDB(mBossDB._mapid);
                            if (mMapDB != null && Global.mInterClient.mMainCharacter.mLevel < mMapDB._need_level)
                            {
                                if (layerIndex == -1)
                                {
                                    layerIndex = count - 2;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // Pooled layers not filled by this message are hidden.
            if (count < cacheLayerItems.Count)
            {
                for (int i = count; i < cacheLayerItems.Count; i++)
                {
                    cacheLayerItems[i].gameObject.AFHide();
                }
            }
            // Orders the pool by the numbers in the item names, so indexes follow ascending level.
            // Hidden items keep the names from their last use.
            cacheLayerItems.Sort((left, right) => { return StringExpand.AFToInt(left.name) > StringExpand.AFToInt(right.name) ? 1 : (StringExpand.AFToInt(left.name) < StringExpand.AFToInt(right.name) ? -1 : 0); });

            // The first message lays out and scrolls the layer list and selects a layer. It
            // centres the view on layerIndex when that is in range, then asks for the attention
            // list of type 1.
            if (firstOpen)
            {
                layerItemsParent_grid.Reposition();
                layer_sv.ResetPosition();
                ClickSelecLayer();
                if (layerIndex >= 0 && layerIndex < cacheLayerItems.Count)
                {
                    Global.CenterOnScrollView(layer_sv, cacheLayerItems[layerIndex].transform);
                }
                firstOpen = false;

                leftList_sv.ResetPosition();
                mLogic.Send_Msg_C_S_Boss_Attention_State_Req(1);
            }
            else
            {
                // Later messages keep a chosen layer as it is. After reopening, when no layer is
                // chosen, one is picked again without resetting the boss list position.
                if (curSelectLayerItem != null)
                {
                    leftListCanResetPos = false;
                }
                else
                {
                    leftListCanResetPos = false;
                    ClickSelecLayer();
                }
            }
        }
    }

    private void ClickSelecLayer()
    {
        if (cacheLayerItems.Count > 0)
        {
            // A preset or computed layerIndex is used directly. Otherwise the second-to-last
            // pooled layer is chosen, or the only one: with 4 pooled layers layerIndex becomes 3
            // and index 2 is clicked, and with 1 pooled layer index 0 is clicked.
            if (layerIndex >= 0)
            {
                OnClickLayerItem(cacheLayerItems[layerIndex]);
            }
            else if (layerIndex == -1)
            {
                layerIndex = (cacheLayerItems.Count - 1);
                if (layerIndex <= 0)
                {
                    OnClickLayerItem(cacheLayerItems[layerIndex]);
                }
                else
                {
                    OnClickLayerItem(cacheLayerItems[layerIndex - 1]);
                }
            }
        }
    }

    public void SetLayer(int layer)
    {
        // Presets the layer to open. The data handler only computes a layer while layerIndex is
        // -1, so a value set before the first data message is kept.
        layerIndex = layer;
    }

    /// <summary>
    /// 刷新关注状态列表
    /// </summary>
    /// <param name="param"></param>
    private void UpdateAttentionStateRes(object param)
    {
        Msg_S_C_Boss_Attention_State_Res msg = param as Msg_S_C_Boss_Attention_State_Res;
        if (msg != null)
        {
            FreshAttentionStateList(msg);
        }
    }

    /// <summary>
    /// 刷新单条关注状态
    /// </summary>
    /// <param name="param"></param>
    private void UpdateAttentionActionRes(object param)
    {
        Msg_S_C_Boss_Attention_Action_Res msg = param as Msg_S_C_Boss_Attention_Action_Res;
        if (msg != null)
        {
            FreshSingleBossAttentionState(msg);
        }
    }

    /// <summary>
    /// 刷新倦怠度
    /// </summary>
    /// <param name="param"></param>
    private void UpdateWorldFatigueData(object param)
    {
        Msg_S2C_WorldBoss_PanelListInfo msg = param as Msg_S2C_WorldBoss_PanelListInfo;
        if (msg != null)
        {
            // nWearyValue is 'current/max'. For example, '3/10' shows 3 in the colour
            // GetEnoughColorHex gives for true, then '/10', while '0/10' uses the colour for
            // false. '[-]' closes the NGUI colour tag, and a value without '/' leaves the label
            // unchanged.
            string[] wearyStr = msg.nWearyValue.Split('/');
            if (wearyStr.Length > 1)
            {
                int val = StringExpand.AFToInt(wearyStr[0]);
                string hex = ColorFormatHelper.GetEnoughColorHex(val > 0);
                fatigue_lbl.text = StringHelper.BuildString(hex, val, "[-]/", wearyStr[1]);
            }
        }
    }

    private void SendMsg(int id, string msg = "")
    {
        // Sends to the WorldBoss Lua channel with the given id, using an empty payload by default.
        Global.mInterClient.LuaMsg("WorldBoss", id, msg);
    }

    private void InitGuide()
    {
        // This local mLogic is the guide model; it hides the NewBossViewData field of the same
        // name.
        GuideManagerLogic mLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        // When the world boss guide is on this panel, or its last step opened panel 1103, the
        // operate button is registered under guide id 110303. The guide's tap then runs
        // ClickOperateBtn, and the guide moves to its next step.
        if (mLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideWorldBoss) ||
             mLogic.CheckLastStepIsOpenPanel(1103))
        {
            mLogic.AddGuideAllBtnDic(110303, btn_Operate_go.transform, () => { ClickOperateBtn(); });
            mLogic.DoNextGuideStep();
        }
    }
}

/*
 * Shows a boss-selection panel grouped into layers. On Start it sends request 100 over the Lua
 * channel. UpdateSupremeBossData groups the boss list it receives by the config level, and each
 * level becomes one layer button. Layer and boss buttons are pooled in cacheLayerItems and
 * cacheItems, and are reused or hidden rather than destroyed. Clicking a layer fills the boss list
 * from dic_SecretBossInfo, and clicking a boss sets curItem and refreshes drops, model, condition
 * text and the attention mark. Attention state of type 6 is cached in mAttentionInfo from a
 * full-list response and patched by single action responses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using LogicLibrary;
using BossAttention;

public class SupremeBossPanelData : MonoBehaviour
{
    public UIScrollView dropItem_sv;
    public UIButton target_btn;
    public GameObject targetRP_go;
    public UILabel limitLv_lbl;
    public GameObject attentionMsg_go;
    public UIButton attentionBg_btn;
    public GameObject attentionState_go;
    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;
    public GameObject limitLblTipBg_go;

    public UIGrid itemsParent_grid;
    public Transform modelParent_tf;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public UILabel btnOperate_lbl;
    public UIGrid layerItemsParent_grid;
    public UIScrollBar layerScrollBar_sbar;
    public UILabel enterLimitTip_lbl;
    public UILabel condition_lbl;

    public UIScrollView layer_sv;

    /// <summary>
    /// Titles the player owns, taken from each boss data response. SetCondition runs foreach over
    /// it, so it is null, and unusable, until the first response arrives.
    /// </summary>
    private List<int> myTitleList = null;
    private bool isHaveTitle = false;

    /// <summary>
    /// Zero-based position in cacheLayerItems of the layer to select. -1 means none is chosen yet,
    /// and then ClickSelecLayer or UpdateSupremeBossData pick a default.
    /// </summary>
    private int layerIndex = -1;

    /// <summary>
    /// Seconds counted by Timer since the latest boss data response, passed to each boss item
    /// together with that response's relive time.
    /// </summary>
    private int lastTime = 0;
    private Coroutine timer;
    /// <summary>
    /// Opens panel 123601, the same id whose red point drives targetRP_go and whose open check
    /// drives target_btn.
    /// </summary>
    public void TargetClick()
    {
        SystemOpenUtil.OpenPanel(123601, null, false, null, 2000);
    }

    public void AttentionBgClick()
    {
        if (curItem != null && curItem.mDB != null)
        {
            // Sends 2 while the mark is shown and 1 while it is hidden. The response handlers
            // treat nState 1 as attended, so each click requests the opposite of the current
            // state.
            var state = attentionState_go.activeSelf == true ? 2 : 1;
            mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(6, curItem.mDB._boss_def_id, state);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public GameObject SupremeBossLayerItem_pre;
    public GameObject SupremeBossPanelItem_pre;

    private bool isSelectGou = false;
    private Vector3 selectBgPos = new Vector3(17, 0, 0);

    private UI3DModel ui3DModel;

    private SupremeBossPanelItemData curItem;

    private SupremeBossLayerItemData curSelectLayerItem;
    /// <summary>
    /// Pooled layer buttons, reused across responses; surplus ones are hidden and kept for reuse.
    /// </summary>
    private List<SupremeBossLayerItemData> cacheLayerItems = new List<SupremeBossLayerItemData>();
    private List<SupremeBossPanelItemData> cacheItems = new List<SupremeBossPanelItemData>();
    /// <summary>
    /// Boss infos keyed by config level (one list per layer). Each response clears the lists
    /// instead of removing keys, so a layer missing from new data keeps an empty list.
    /// </summary>
    private Dictionary<int, List<SupremeBoss.SupremeBossInfo>> dic_SecretBossInfo = new Dictionary<int, List<SupremeBoss.SupremeBossInfo>>();
    /// <summary>
    /// True until the first boss data response has been laid out. While it is true, that response
    /// auto-selects a layer, scrolls to it and requests attention states, and OnClickItem asks
    /// ChangeButtons to reposition the list.
    /// </summary>
    private bool firstOpen = true;
    /// <summary>
    /// Decides whether a layer click auto-selects the first boss and scrolls the list back. Each
    /// data response after the first sets it false, so the next layer click keeps the current boss
    /// and scroll position, then sets it true again.
    /// </summary>
    private bool leftListCanResetPos = false;

    /// <summary>
    /// Last full attention list of type 6, patched in place by single action responses; null until
    /// the first full list arrives.
    /// </summary>
    private BossAttention.Msg_S_C_Boss_Attention_State_Res mAttentionInfo;
    private NewBossViewData mLogic;
    public void Awake()
    {
        // Listeners are added here, before Start sends the data request, and removed only in
        // OnDestroy, so they stay registered while the object is disabled.
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
    }

    public void SetLayer(int layer)
    {
        layerIndex = layer;
    }

    /// <summary>
    /// Picks the layer when the index is unset. With layerIndex -1 and 4 layers, layerIndex becomes
    /// 3 and cacheLayerItems[2] (second to last) is clicked; with a single layer, item 0 is
    /// clicked. OnClickLayerItem then overwrites layerIndex with the item's mIndex - 1. A preset
    /// layerIndex must be below Count.
    /// </summary>
    void ClickSelecLayer()
    {
        if (cacheLayerItems.Count > 0)
        {
            if (layerIndex >= 0)
            {
                OnClickLayerItem(cacheLayerItems[layerIndex]);
            }
            else if (layerIndex == -1)
            {
                layerIndex = cacheLayerItems.Count - 1;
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

    void Start()
    {
        // Guide setup, red point, then the data request, in that order, after Awake has registered
        // the listeners.
        InitGuide();
        RefreshRedPoint(null);
        SendPanelMsg();
    }

    private void OnEnable()
    {
        UIManager.GetInstance().AddInternalPanelLayer(gameObject, false, 1000);
    }

    private void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(gameObject);
        // Clearing the selected layer makes the next data response call ClickSelecLayer again, and
        // lets a click on the same layer go through instead of returning early.
        curSelectLayerItem = null;
    }
    public void OnDestroy()
    {
        RemoveListeners();
    }

    public void SendPanelMsg()
    {
        // Asks for the boss data with message id 100 through the Lua channel.
        SendMsg(100);
    }

    public void AddListeners()
    {
        // Each listener added here must be removed in RemoveListeners with the same delegate.
        MsgDispatch.AddListener(NewBossViewData.Supreme_Boss_Data, UpdateSupremeBossData);
        MsgDispatch.AddListener("SupremeBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener("SupremeBossLayerItemData_ClickLayerItem", OnClickLayerItem);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint); //某个红点更新
    }

    public void RemoveListeners()
    {
        MsgDispatch.RemoveListener(NewBossViewData.Supreme_Boss_Data, UpdateSupremeBossData);
        MsgDispatch.RemoveListener("SupremeBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener("SupremeBossLayerItemData_ClickLayerItem", OnClickLayerItem);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint); //某个红点更新
    }

    /// <summary>
    /// The parameter is ignored; any red point update re-checks id 123601.
    /// </summary>
    void RefreshRedPoint(object param)
    {
        targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
    }
    void CheckTargetBtnOpen()
    {
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }

    void FreshPanel()
    {
        // curItem must be non-null here, since its mDB is read without a check.
        if (curItem.mDB != null)
        {
            ChangeBtnState();
            CreateDropItems();
            ChangeAttentionState();
            if (curItem.mMondefDB != null)
            {
                ShowModel(StringExpand.AFToInt(curItem.mMondefDB._res_id, 0));
            }
            SetCondition();
            mapinfoDB mapInfo = JsonDB.Get_mapinfoDB(curItem.mDB._map_id);
            if (mapInfo != null)
            {
                // Green is kept when the player's level meets the map's required level; otherwise
                // the helper's "not enough" color replaces it.
                string color = "[43BA27FF]";
                if (Global.mInterClient.mMainCharacter.mLevel < mapInfo._need_level)
                    color = ColorFormatHelper.GetEnoughColorHex(false);
                limitLv_lbl.text = StringHelper.BuildString("[FEFBE4FF]", Global.GetTip("W_B_P_D_11599", color, Global.GetTotalLevelString(mapInfo._need_level)));
            }
            else
            {
                limitLv_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// Builds the entry conditions, green (2FFD06) when met and red (F22802) when not. With no VIP
    /// limit only the title line is shown, even if the title name is empty; with a VIP limit and a
    /// title both lines are shown; with a VIP limit and no title only the VIP line is shown.
    /// Example: limit 3, player VIP 5, no title gives a single green VIP line.
    /// </summary>
    void SetCondition()
    {
        string titleName = "";
        if (!string.IsNullOrEmpty(curItem.mDB._title_id))
        {
            // _title_id must be empty or an integer string, because int.Parse throws otherwise.
            titleDB _titleDB = JsonDB.Get_titleDB(int.Parse(curItem.mDB._title_id));
            if (_titleDB != null)
            {
                titleName = _titleDB._t_title;
            }
        }
        var vipLimitStr = Global.GetTip("SupremeBossPanel_Tip_1", curItem.mDB._vip_limit);
        isHaveTitle = false;
        // Sets isHaveTitle only when the boss needs a title and the id appears in myTitleList;
        // with no title requirement the title color stays red.
        foreach (var titleid in myTitleList)
        {
            if (!string.IsNullOrEmpty(curItem.mDB._title_id) && titleid == int.Parse(curItem.mDB._title_id))
            {
                isHaveTitle = true;
                break;
            }
        }
        if (curItem.mDB._vip_limit > 0)
        {
            vipLimitStr = Global.mInterClient.mMainCharacter.mVipLevel >= curItem.mDB._vip_limit ? $"[2FFD06]{vipLimitStr}" : $"[F22802]{vipLimitStr}";
        }
        else
        {
            vipLimitStr = "";
        }
        var titleStr = isHaveTitle ? $"[2FFD06]" : $"[F22802]";
        var conStr = "";
        if (vipLimitStr == "")
        {
            conStr = $"{titleStr}{Global.GetTip("SUPREMEBOSS_CONDITION", titleName, Global.GetTip("P_P_S_1"))}";
        }
        else if(!string.IsNullOrEmpty(titleName))
        {
            conStr = $"{vipLimitStr}\n{titleStr}{Global.GetTip("SUPREMEBOSS_CONDITION", titleName, Global.GetTip("P_P_S_1"))}";
        }
        else
        {
            conStr = $"{vipLimitStr}";
        }
        condition_lbl.text = conStr;

    }
    void ChangeBtnState()
    {
        if (curItem != null)
        {
            btnOperate_lbl.text = Global.GetTip("U_A_3");
        }
    }

    /// <summary>
    /// Loads the boss model into the pooled 3D view, centred on the model parent's sprite, with the
    /// fixed system id and default animation shown.
    /// </summary>
    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = 1009;
            param.defaultAni = 1;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    void CreateDropItems()
    {
        // _show_drop lists entries split by ';' with fields split by '#': item id, flag, optional
        // count. For example "1001#1#5" is item 1001, flagged (BiaoQian), count 5. Each entry
        // needs at least two fields, because item_array[1] is read directly.
        string dropItemInfo_str = curItem.mDB._show_drop;
        string[] dropItem_array = dropItemInfo_str.Split(';');
        // Old drop icons are destroyed and the scroll bar returned to its start before the
        // rebuild.
        foreach (Transform trans in itemsParent_grid.transform)
        {
            UnityEngine.GameObject.Destroy(trans.gameObject);
        }
        itemsScrollBar_sbar.value = 0;

        for (int i = 0; i < dropItem_array.Length; i++)
        {
            string[] item_array = dropItem_array[i].Split('#');
            // Entries whose id is not in mItemDesp2 are skipped without any icon.
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(item_array[0], 0)))
            {
                InterMsg.InterItemDef _it2db = InterClient.mItemDesp2[AFUtil.ParseInt(item_array[0], 0)];
                var param = new UtilItemParam();
                param.mParent = itemsParent_grid.transform;
                param.mTypeID = AFUtil.ParseInt(item_array[0], 0);
                if (AFUtil.ParseInt(item_array[1], 0) == 1)
                {
                    param.BiaoQian = true;
                }
                if (item_array.Length >= 3)
                {
                    param.mZipNum = AFUtil.ParseInt(item_array[2], 0);
                }
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }
        itemsParent_grid.repositionNow = true;
        dropItem_sv.ResetPosition();
    }
    /// <summary>
    /// Copies the selected item's own attention mark into the panel's mark.
    /// </summary>
    void ChangeAttentionState()
    {
        GameObjectExpand.AFShow(attentionMsg_go);
        attentionState_go.SetActive(curItem.attention_go.activeSelf);
    }

    /// <summary>
    /// Marks curItem as selected and every other cached item as unselected. leftList_sv is passed
    /// only for the selected item and only when reset is true.
    /// </summary>
    void ChangeButtons(bool reset = false)
    {
        foreach (SupremeBossPanelItemData item in cacheItems)
        {
            if (item == curItem)
            {
                item.SetSelectState(true, reset ? leftList_sv : null);
            }
            else
            {
                item.SetSelectState(false, null);
            }
        }
    }

    /// <summary>
    /// Matches by mIndex. The selected layer gets the "btn_boss_csan" sprite and select color;
    /// every other layer gets the "2" sprite and the unselect color held by the selected item.
    /// </summary>
    void ChangeLayerBg()
    {
        if (curSelectLayerItem != null)
        {
            for (int i = 0; i < cacheLayerItems.Count; i++)
            {
                if (curSelectLayerItem.mIndex == cacheLayerItems[i].mIndex)
                {
                    curSelectLayerItem.bg_spr.spriteName = "btn_boss_csan";
                    curSelectLayerItem.layer_lbl.color = curSelectLayerItem.layerSelectColor;
                }
                else
                {
                    cacheLayerItems[i].bg_spr.spriteName = "btn_boss_csan2";
                    cacheLayerItems[i].layer_lbl.color = curSelectLayerItem.layerUnSelectColor;
                }
            }
        }
    }

    /// <summary>
    /// Orders by config key: -1 when the left key is smaller, 0 otherwise.
    /// </summary>
    int ComparedSupremeBoss(SupremeBoss.SupremeBossInfo left, SupremeBoss.SupremeBossInfo right)
    {
        if (left.key < right.key) { return -1; }
        return 0;
    }

    /// <summary>
    /// Adds one to lastTime each second until stopped. UpdateSupremeBossData stops and restarts it
    /// on every response.
    /// </summary>
    IEnumerator Timer()
    {
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            lastTime += 1;
        }
    }

    /// <summary>
    /// Only type 6 is handled, and the whole message becomes the cache. Each entry updates the
    /// first active item with that boss id; items not in the list keep their current state here,
    /// unlike in ChangeItemsAttentionState.
    /// </summary>
    void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
    {
        if (msg.nType == 6)
        {
            mAttentionInfo = msg;
            if (msg.list.Count > 0)
            {
                for (int i = 0; i < msg.list.Count; ++i)
                {
                    foreach (var item in cacheItems)
                    {
                        if (item.gameObject.activeSelf && item.mDB != null && item.mDB._boss_def_id == msg.list[i].nBossID)
                        {
                            item.SetAttentionState(msg.list[i].nState == 1);
                            if (curItem != null && curItem == item)
                            {
                                attentionState_go.SetActive(msg.list[i].nState == 1);
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Merges one changed boss into the cached list, updating its entry or appending it, so later
    /// layer switches show the new state. If no full list has arrived yet nothing is cached, but
    /// the visible item and panel mark are still updated.
    /// </summary>
    void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if (msg.nType == 6)
        {
            if(mAttentionInfo != null)
            {
                var isUpdate = false;
                for (int i = 0; i < mAttentionInfo.list.Count; i++)
                {
                    if (mAttentionInfo.list[i].nBossID == msg.data.nBossID)
                    {
                        mAttentionInfo.list[i].nState = msg.data.nState;
                        isUpdate = true;
                        break;
                    }
                }
                if (!isUpdate)
                {
                    mAttentionInfo.list.Add(msg.data);
                }
            }
            mLogic.ShowAttentionSuccessTip(msg.data);
            foreach (var item in cacheItems)
            {
                if (item.gameObject.activeSelf && item.mDB != null && item.mDB._boss_def_id == msg.data.nBossID)
                {
                    item.SetAttentionState(msg.data.nState == 1);
                    break;
                }
            }
            if(curItem != null && curItem.mDB != null && curItem.mDB._boss_def_id == msg.data.nBossID)
            {
                attentionState_go.SetActive(msg.data.nState == 1);
            }
        }
    }

    /// <summary>
    /// Applies the cached list to every active item after a layer is filled, since items are reused
    /// across layers; bosses absent from the list are shown as not attended.
    /// </summary>
    private void ChangeItemsAttentionState()
    {
        if(mAttentionInfo != null)
        {
            foreach (var item in cacheItems)
            {
                if (item.gameObject.activeSelf && item.mDB != null)
                {
                    var isHave = false;
                    for (int i = 0; i < mAttentionInfo.list.Count; i++)
                    {
                        if (item.mDB._boss_def_id == mAttentionInfo.list[i].nBossID)
                        {
                            item.SetAttentionState(mAttentionInfo.list[i].nState == 1);
                            isHave = true;
                            break;
                        }
                    }
                    if (!isHave)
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
            // Opens help for the selected boss using its _boss_ii value.
            AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }
    /// <summary>
    /// Compares only VIP level before entering. Below the limit it shows a confirm window whose
    /// right button opens panel 1108; otherwise it sends the enter request with the boss config _id
    /// and closes all UI.
    /// </summary>
    public void ClickOperateBtn()
    {
        if (curItem != null)
        {
            float money = Global.mInterClient.mMainCharacter.mVip;
            int playerVipLevel = Global.mInterClient.mMainCharacter.mVipLevel;
            int vipLimit = 0;

            vipLimit = curItem.mDB._vip_limit;
            if (playerVipLevel < vipLimit)
            {
                var param = new TipParam();
                // Here vipLimitStr holds the title name and titleStr the VIP text, the reverse of
                // SetCondition's names. The three text cases match SetCondition's, but without
                // colors.
                string vipLimitStr = "";
                if (!string.IsNullOrEmpty(curItem.mDB._title_id))
                {
                    titleDB _titleDB = JsonDB.Get_titleDB(int.Parse(curItem.mDB._title_id));
                    if (_titleDB != null)
                    {
                        vipLimitStr = _titleDB._t_title;
                    }
                }
                var titleStr = Global.GetTip("SupremeBossPanel_Tip_1", curItem.mDB._vip_limit);
                var conStr = "";
                var tStr = curItem.mDB._vip_limit <= 0 ?
                          "" : Global.mInterClient.mMainCharacter.mVipLevel >= curItem.mDB._vip_limit ? $"{titleStr}" : $"{titleStr}";
                titleStr = tStr;
                if (titleStr == "")
                {
                    conStr = Global.GetTip("SUPREMEBOSS_CONDITION", vipLimitStr, Global.GetTip("P_P_S_1"));
                }
                else if (!string.IsNullOrEmpty(vipLimitStr))
                {
                    conStr = $"{titleStr}\n{Global.GetTip("SUPREMEBOSS_CONDITION", vipLimitStr, Global.GetTip("P_P_S_1"))}";
                }
                else
                {
                    conStr = $"{titleStr}";
                }
                param.Text = conStr;
                var p = new CommTipData.ButtonClick(() =>
                {
                    SystemOpenUtil.OpenPanel(1108, null, false, null, 0);
                });
                param.RButtonFont = Global.GetTip("VIPP_L_I_L_11137");
                param.RCallBack = p;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
                return;
            }
            else
            {
                mLogic.Send_SurpremeBoss_Notify_EnterScene(curItem.mDB._id);
                UIManager.GetInstance().CloseAll("");
            }
        }
    }

    void DontShowTipToday(bool select)
    {
        isSelectGou = select;
    }

    /// <summary>
    /// layerIndex is updated before the same-layer check, so clicking the current layer still
    /// records its position. Boss slots are chosen by list position i, while the index passed to
    /// each item counts only entries whose config was found. Entries past the list length are
    /// hidden.
    /// </summary>
    void OnClickLayerItem(object param)
    {
        var item = param as SupremeBossLayerItemData;
        layerIndex = item.mIndex - 1;
        if (curSelectLayerItem == item)
        {
            return;
        }
        curSelectLayerItem = item;
        ChangeLayerBg();

        List<SupremeBoss.SupremeBossInfo> list = new List<SupremeBoss.SupremeBossInfo>();
        int index = 0;
        // TryGetValue replaces the new list. When the layer has no entry, only the background
        // highlight changes.
        if (dic_SecretBossInfo.TryGetValue(curSelectLayerItem.mIndex, out list))
        {
            list.Sort(ComparedSupremeBoss);
            for (int i = 0; i < list.Count; ++i)
            {
                supreme_bossDB db = JsonDB.Get_supreme_bossDB(list[i].key);
                if (db != null)
                {
                    if (cacheItems.Count > i)
                    {
                        cacheItems[i].SetSecretBossData(db, list[i].reliveTime, list[i].isRefresh, lastTime, index);
                        if (!cacheItems[i].gameObject.activeSelf)
                        {
                            GameObjectExpand.AFShow(cacheItems[i].gameObject);
                        }
                    }
                    else
                    {
                        SupremeBossPanelItemData fbItemData = Global.AddWidget<SupremeBossPanelItemData>(buttonsParent_grid.transform, SupremeBossPanelItem_pre);
                        cacheItems.Add(fbItemData);
                        fbItemData.SetSecretBossData(db, list[i].reliveTime, list[i].isRefresh, lastTime, index);
                    }
                    index++;
                }
                buttonsParent_grid.Reposition();
            }

            if (list.Count < cacheItems.Count)
            {
                for (int i = list.Count; i < cacheItems.Count; ++i)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            ChangeItemsAttentionState();
            if (firstOpen || leftListCanResetPos)
            {
                if (list.Count > 0)
                { 
                    // Clearing curItem stops OnClickItem from returning early when cacheItems[0]
                    // was already selected in another layer.
                    curItem = null;
                    OnClickItem(cacheItems[0]);
                }
                leftList_sv.ResetPosition();
            }
            if(!leftListCanResetPos)
            {
                leftListCanResetPos = true;
            }
        }
    }

    /// <summary>
    /// A click on the already selected item does nothing. Otherwise the boss config id is stored on
    /// the shared logic model, and the list is repositioned only during the first open.
    /// </summary>
    void OnClickItem(object param)
    {
        var item = param as SupremeBossPanelItemData;
        if (curItem == item)
        {
            return;
        }
        curItem = item;
        mLogic.bossId = curItem.mDB._id;
        if (curItem != null)
        {
            ChangeButtons(firstOpen);
            FreshPanel();
        }
    }

    /// <summary>
    /// Rebuilds all layers from a new boss list. The first record seen for each level supplies its
    /// button tip, and its map name when that map exists. Levels are sorted ascending, and layer
    /// buttons are reused or created and named level + 1000 so they can be sorted numerically.
    /// </summary>
    void UpdateSupremeBossData(object param)
    {
        var bossList_sc = param as SupremeBoss.s_c_supremeBoss_bossInfo;
        if (bossList_sc != null)
        {
            myTitleList = bossList_sc.titleList;
            // lastTime is reset only when an old timer existed; on the first response it is still
            // 0.
            if (timer != null)
            {
                StopCoroutine(timer);
                lastTime = 0;
            }
            // this != null uses Unity's check for a destroyed component. The coroutine starts only
            // while the object is active in the hierarchy.
            if (this != null && gameObject.activeInHierarchy)
            {
                timer = StartCoroutine(Timer());
            }
            foreach (var item in dic_SecretBossInfo.Values)
            {
                item.Clear();
            }
            Dictionary<int, string> dic_mapName = new Dictionary<int, string>();
            List<int> levelList = new List<int>();
            Dictionary<int, string> dic_btnStr = new Dictionary<int, string>();
            for (int i = 0; i < bossList_sc.bossInfo.Count; ++i)
            {
                supreme_bossDB db = JsonDB.Get_supreme_bossDB(bossList_sc.bossInfo[i].key);
                if (db != null)
                {
                    if (!levelList.Contains(db._level))
                    {
                        dic_btnStr.Add(db._level, db._layerbtn_tip);
                        levelList.Add(db._level);
                    }
                    if (!dic_mapName.ContainsKey(db._level))
                    {
                        mapinfoDB mInfo = JsonDB.Get_mapinfoDB(db._map_id);
                        if (mInfo != null)
                        {
                            dic_mapName[db._level] = mInfo._mapname;
                        }
                    }
                    if (dic_SecretBossInfo.ContainsKey(db._level))
                    {
                        dic_SecretBossInfo[db._level].Add(bossList_sc.bossInfo[i]);
                    }
                    else
                    {
                        dic_SecretBossInfo[db._level] = new List<SupremeBoss.SupremeBossInfo>();
                        dic_SecretBossInfo[db._level].Add(bossList_sc.bossInfo[i]);
                    }
                }
            }

            levelList.Sort();
            int index = 0;
            for (int i = 0; i < levelList.Count; ++i)
            {
                int layer = levelList[i];
                if (dic_SecretBossInfo.ContainsKey(layer))
                {
                    var info = dic_SecretBossInfo[layer];
                    var layerName = "";
                    if (dic_mapName.ContainsKey(layer))
                    {
                        layerName = dic_mapName[layer];
                    }
                    var nn = layer;
                    if (cacheLayerItems.Count > index)
                    {
                        cacheLayerItems[index].SetLayerData(nn, layerName, dic_btnStr[nn]);
                        cacheLayerItems[index].name = (nn + 1000).ToString();
                        if (!cacheLayerItems[index].gameObject.activeSelf)
                        {
                            GameObjectExpand.AFShow(cacheLayerItems[index].gameObject);
                        }
                    }
                    else
                    {
                        SupremeBossLayerItemData item = Global.AddWidget<SupremeBossLayerItemData>(layerItemsParent_grid.transform, SupremeBossLayerItem_pre);
                        item.SetLayerData(nn, layerName, dic_btnStr[nn]);
                        item.name = (nn + 1000).ToString();
                        cacheLayerItems.Add(item);
                    }
                    index++;
                    // Stops at the first layer whose first boss map needs a higher player level.
                    // That layer is still shown, because index was already incremented. Example:
                    // levels 1, 2, 3 with 3 locked gives index 3 and layerIndex 1 (layer 2). If
                    // the first layer is locked, index - 2 is -1, so the default choice is left to
                    // ClickSelecLayer.
                    if (info.Count > 0)
                    {
                        var secreanKb = JsonDB.Get_supreme_bossDB(info[0].key);
                        if (secreanKb != null)
                        {
                            var mapKb = JsonDB.Get_mapinfoDB(secreanKb._map_id);
                            if (mapKb != null)
                            {
                                if (Global.mInterClient.mMainCharacter.mLevel < mapKb._need_level)
                                {
                                    if (layerIndex == -1)
                                    {
                                        layerIndex = index - 2;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (index < cacheLayerItems.Count)
            {
                for (int i = index; i < cacheLayerItems.Count; ++i)
                {
                    GameObjectExpand.AFHide(cacheLayerItems[i].gameObject);
                }
            }

            // Orders the pool by the numeric name, so reused buttons end up in ascending level
            // order.
            cacheLayerItems.Sort(delegate (SupremeBossLayerItemData left, SupremeBossLayerItemData right)
            {
                if (StringExpand.AFToInt(left.name, 0) > StringExpand.AFToInt(right.name, 0))
                {
                    return 1;
                }
                else if (StringExpand.AFToInt(left.name, 0) < StringExpand.AFToInt(right.name, 0))
                {
                    return -1;
                }
                return 0;
            });
            if (firstOpen)
            {
                layerItemsParent_grid.Reposition();
                layer_sv.ResetPosition();
                ClickSelecLayer();
                // layerIndex was set by ClickSelecLayer and OnClickLayerItem just above. The
                // scroll bar is placed so that the chosen layer shows, and attention states are
                // requested once.
                layerScrollBar_sbar.value = Global.GetScrollBarValue(layerItemsParent_grid, layer_sv, cacheLayerItems[layerIndex].transform);
                firstOpen = false;
                leftList_sv.ResetPosition();
                mLogic.Send_Msg_C_S_Boss_Attention_State_Req(6);
            }
            else
            {
                if (curSelectLayerItem != null)
                {
                    // Later responses keep the current layer and boss. If no layer is selected
                    // (after OnDisable), a default layer is clicked with no auto-reset of the boss
                    // list.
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

    void UpdateAttentionStateRes(object param)
    {
        // Payloads of any other type are ignored.
        var res = param as Msg_S_C_Boss_Attention_State_Res;
        if(res != null)
        {
            FreshAttentionStateList(res);
        }
    }

    void UpdateAttentionActionRes(object param)
    {
        var res = param as Msg_S_C_Boss_Attention_Action_Res;
        if (res != null)
        {
            FreshSingleBossAttentionState(res);
        }
    }

    void SendMsg(int id, string msg = "")
    {
        // Sends through the Lua message channel under the "SupremeBoss" module name.
        Global.mInterClient.LuaMsg("SupremeBoss", id, msg);
    }

    void InitGuide()
    {
        var guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        // Runs only while the supreme boss guide is active in this panel or its last step opened
        // panel 123602. It then registers the operate button as guide target 12360203, which runs
        // ClickOperateBtn, and moves the guide on.
        if (!guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideSupremeBoss) && !guideLogic.CheckLastStepIsOpenPanel(123602))
            return;
        
        guideLogic.AddGuideAllBtnDic(12360203, btn_Operate_go.transform, () =>
        {
            ClickOperateBtn();
        }, false);
        guideLogic.DoNextGuideStep();
    }
}

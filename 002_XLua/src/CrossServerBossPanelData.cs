/*
 * Drives a cross-server boss panel from dispatched messages. A server-list message stores the
 * servers, and a boss-state message sorts the bosses, matches them to bosswindow table rows and
 * fills reusable list items. The first boss-state message also selects the first item and asks for
 * attention states. Selecting an item loads its 3D model and drop items and shows its attention
 * marker, and attention responses update the items. Listeners are added in Awake and removed in
 * OnDestroy, while the panel layer is registered only while the panel is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AllaNor;
using DataLibrary;
using ServerInfoProto;
using BossAttention;

public class CrossServerBossPanelData : MonoBehaviour
{
    public UIScrollView dropItem_sv;
    public UIButton target_btn;
    public GameObject targetRP_go;
    public UIButton attentionBg_btn;
    public UILabel tip_lbl;
    public GameObject attentionMsg_go;
    public GameObject attentionState_go;
    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;
    public UIGrid itemsParent_grid;
    public Transform modelParent_tf;
    public UIScrollBar scrollBar_sbar;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public GameObject CrossServerBossPanelItem_pref;
    /// <summary>
    /// Taken from the model pool in Awake under modelParent_tf and reused by every ShowModel call.
    /// </summary>
    UI3DModel ui3DModel;
    /// <summary>
    /// The selected list item, which stays null until a click or the first boss-state message
    /// selects one.
    /// </summary>
    CrossServerBossPanelItemData curItem;
    /// <summary>
    /// Item widgets kept across boss-state messages, in slot order; surplus slots are hidden rather
    /// than destroyed.
    /// </summary>
    List<CrossServerBossPanelItemData> cacheItems = new List<CrossServerBossPanelItemData>();
    /// <summary>
    /// Replaced whole by each server-list message; ClickCrusade reads only its first entry.
    /// </summary>
    List<SC_ServerInfoNodeSimple> ServerList = new List<SC_ServerInfoNodeSimple>();
    Vector3 selectBgPos = new Vector3(17, 0, 0);
    /// <summary>
    /// Makes the layout reset, the first selection and the attention-state request happen for the
    /// first boss-state message only.
    /// </summary>
    bool firstOpen = true;
    NewBossViewData mLogic;

    public void TargetClick()
    {
        SystemOpenUtil.OpenPanel(123601, null, false, null, 2000);
    }

    public void AttentionBgClick()
    {
        if (curItem != null && curItem.mDB != null)
        {
            // Requests the opposite of what is shown: 2 while the marker is on, 1 while it is off.
            // The leading 2 is the same type that the response handlers accept.
            int tmpState = attentionState_go.activeSelf ? 2 : 1;
            mLogic.Send_Msg_C_S_Boss_Attention_Action_Req(2, curItem.mDB._mondefId, tmpState);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // mLogic is set before AddListeners because the handlers call into it.
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
    }

    void Start()
    {
        CheckTargetBtnOpen();
        RefreshRedPoint(null);
    }

    void OnEnable()
    {
        // Registers as a PopUI layer only while enabled; OnDisable removes it again.
        UIManager.GetInstance().AddInternalPanelLayer(this.gameObject, false, UIManager.PanelLayer.PopUI);
    }

    void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(this.gameObject);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void SendPanelMsg()
    {
        Global.mInterClient.LuaMsg("cross_play", 400, "");
        SendMsg(100, "3000");
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("CrossServerBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.AddListener(NewBossViewData.CrossServer_List_Data, UpdateCrossServerListData);
        MsgDispatch.AddListener(NewBossViewData.CrossServer_Boss_Data, UpdateCrossServerBossData);

        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("CrossServerBossPanelItemData_ClickItem", OnClickItem);
        MsgDispatch.RemoveListener(NewBossViewData.CrossServer_List_Data, UpdateCrossServerListData);
        MsgDispatch.RemoveListener(NewBossViewData.CrossServer_Boss_Data, UpdateCrossServerBossData);

        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    private void RefreshRedPoint(object param) 
    {
        // Mirrors the red point of entry 123601, the same id that TargetClick opens.
        targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
    }

    private void CheckTargetBtnOpen()
    {
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }

    private void FreshAttentionStateList(Msg_S_C_Boss_Attention_State_Res msg)
    {
        // Only type-2 lists are handled. Each entry updates the first cached item with the same
        // boss id, and it updates the panel's marker too when that item is selected.
        if (msg.nType == 2 && msg.list.Count > 0)
        {
            for (int i = 0; i < msg.list.Count; i++)
            {
                foreach (var item in cacheItems)
                {
                    if (item.mDB != null && item.mDB._mondefId == msg.list[i].nBossID)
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

    private void FreshSingleBossAttentionState(Msg_S_C_Boss_Attention_Action_Res msg)
    {
        if(msg.nType == 2)
        {
            // The success tip comes first. Then the matching item is updated, and the panel marker
            // is updated only if the changed boss is the selected one; state 1 means followed.
            mLogic.ShowAttentionSuccessTip(msg.data);
            foreach (var item in cacheItems)
            {
                if (item.mDB != null && item.mDB._mondefId == msg.data.nBossID)
                {
                    item.SetAttentionState(msg.data.nState == 1);
                    break;
                }
            }
            if (curItem != null && curItem.mDB != null && curItem.mDB._mondefId == msg.data.nBossID)
            {
                attentionState_go.SetActive(msg.data.nState == 1);
            }
        }
    }

    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            // The avatar id comes from the selected row's _model, and the other load settings are
            // fixed.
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
        // _drop_item holds ';'-separated entries of '#'-separated fields: item id, tag flag and an
        // optional count. For example, "2001#1#5" creates item 2001 with its tag shown and count
        // 5.
        string[] dropItems = curItem.mDB._drop_item.Split(';');
        // Old drop icons are removed before the new ones are built, so drops never pile up between
        // selections.
        foreach (Transform item in itemsParent_grid.transform)
        {
            UnityEngine.Object.Destroy(item.gameObject);
        }
        itemsScrollBar_sbar.value = 0;
        if (dropItems != null)
        {
            for (int i = 0; i < dropItems.Length; i++)
            {
                var tmp = dropItems[i].Split('#');
                // Ids missing from mItemDesp2 are skipped, and unparsable ids fall back to 0
                // through ParseInt's default.
                if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(tmp[0], 0)))
                {
                    InterMsg.InterItemDef itemDesp = InterClient.mItemDesp2[AFUtil.ParseInt(tmp[0], 0)];
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = itemsParent_grid.transform;
                    param.mTypeID = AFUtil.ParseInt(tmp[0], 0);
                    if (AFUtil.ParseInt(tmp[1], 0) == 1)
                    {
                        param.BiaoQian = true;
                    }
                    if (tmp.Length>=3)
                    {
                        param.mZipNum = AFUtil.ParseInt(tmp[2], 0);
                    }
                    Global.uiMsgReceive.CreatPubItem(param);
                }
            }
            // The grid is flagged to re-lay out, and the scroll view returns to its start.
            itemsParent_grid.repositionNow = true;
            dropItem_sv.ResetPosition();
        }
    }

    void ChangeButtons()
    {
        foreach (CrossServerBossPanelItemData item in cacheItems)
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

    /// <summary>
    /// Swaps elements pairwise into ascending iBossIndex order inside the passed list itself and
    /// returns that list; for example, [3,1,2] becomes [1,2,3].
    /// </summary>
    List<SC_PanelBossInfo> Sort(List<SC_PanelBossInfo> aPanelInfo)
    {
        for (int i=0;i<aPanelInfo.Count-1;i++)
        {
            for (int j=i+1;j<aPanelInfo.Count;j++)
            {
                if (aPanelInfo[i].iBossIndex > aPanelInfo[j].iBossIndex)
                {
                    SC_PanelBossInfo swap = aPanelInfo[i];
                    aPanelInfo[i] = aPanelInfo[j];
                    aPanelInfo[j] = swap;
                }
            }
        }
        return aPanelInfo;
    }

    void OnClickItem(object param)
    {
        CrossServerBossPanelItemData tmpItem = param as CrossServerBossPanelItemData;
        // A click on the selected item does nothing, so its model and drops are not reloaded.
        if (tmpItem == curItem)
        {
            return;
        }
        curItem = tmpItem;
        ChangeButtons();

        if (curItem.mDB != null)
        {
            ShowModel(curItem.mDB._model);
            CreateDropItems();
            // The attention controls show only for rows whose _attention is 1, and the marker
            // copies the item's own attention state.
            attentionMsg_go.SetActive(curItem.mDB._attention == 1 ? true : false);
            attentionState_go.SetActive(curItem.attention_go.activeSelf);
        }
    }

    public void ClickCrusade()
    {
        // With no servers known, only an alert shows. Otherwise the row's _pos is sent, cross play
        // is requested on the first server unless the map id contains "kfzc", and "afmenu" is
        // closed.
        if (ServerList.Count > 0)
        {
            if (curItem == null || curItem.mDB == null)
            {
                return;
            }
            Global.mInterClient.LuaMsg("ClientOperThroughServer", 2000, curItem.mDB._pos);
            if (!Global.mInterClient.mMap.mMap_ID.Contains("kfzc"))
            {
               Global.mInterClient.ReqCrossPlay(ServerList[0].iMasterServerID, ServerList[0].iServerID);
            }
            UIManager.GetInstance().Close("afmenu");
        }
        else
        {
            Global.Alert(Global.GetTip("TIP_BOSSWINDOW_SERVERTIP" ));
        }
    }

    public void ClickHelp()
    {
        if (curItem != null&&curItem.mDB!=null)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }

    void UpdateCrossServerListData(object param)
    {
        SC_ServerInfos tmpMsg = param as SC_ServerInfos;
        if (tmpMsg != null)
        {
            ServerList = tmpMsg.SimpleNodes;
        }
    }

    void UpdateCrossServerBossData(object param)
    {
        SC_BossStateWindow tmpMsg = param as SC_BossStateWindow;
        if (tmpMsg != null)
        {
            // Counts the matched rows and doubles as the index of the next slot to fill.
            int _num = 0;
            List<SC_PanelBossInfo> tmpData = Sort(tmpMsg.aPanelInfo);

            // Each server entry is matched to its bosswindow table row by id; entries with no row
            // are skipped, and item slots are filled in order of the rows found.
            for (int i = 0; i < tmpData.Count; i++)
            {
                foreach (bosswindowDB db in JsonDB.bosswindowDBDict.Values)
                {
                    if (db._id == tmpData[i].iBossIndex)
                    {
                        CrossServerBossPanelItemData tmpItem;
                        // An existing slot is reused and shown again; otherwise a new widget is
                        // made and appended, which keeps cacheItems in slot order.
                        if (cacheItems.Count > _num)
                        {
                            tmpItem = cacheItems[_num];
                            if (!tmpItem.gameObject.activeSelf)
                            {
                                tmpItem.gameObject.AFShow();
                            }
                        }
                        else
                        {
                            tmpItem = Global.AddWidget<CrossServerBossPanelItemData>(buttonsParent_grid.transform, CrossServerBossPanelItem_pref);
                            cacheItems.Add(tmpItem);
                        }
                        List<object> serverParam = new List<object>();
                        // State 1 maps to a first value of 0 and any other state to 1, and the
                        // relive seconds always follow. For example, state 1 with 30 seconds gives
                        // [0, 30].
                        if (tmpData[i].iState == 1)
                        {
                            serverParam.Add(0);
                            serverParam.Add(tmpData[i].iReliveSec);
                        }
                        else
                        {
                            serverParam.Add(1);
                            serverParam.Add(tmpData[i].iReliveSec);
                        }
                        tmpItem.SetJsonData(db);
                        tmpItem.SetServerData(serverParam, _num);
                        _num++;
                        break;
                    }
                }
            }

            // Slots beyond this message's count are hidden and kept for later messages.
            if (_num < cacheItems.Count)
            {
                for (int i = _num; i < cacheItems.Count; i++)
                {
                    cacheItems[i].gameObject.AFHide();
                }
            }

            if (firstOpen)
            {
                buttonsParent_grid.Reposition();
                scrollBar_sbar.value = 0;
                buttonsParent_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
                // Selection happens only when at least one row matched, so an empty list leaves
                // curItem null.
                if (_num > 0)
                {
                    OnClickItem(cacheItems[0]);
                }
                firstOpen = false;
                leftList_sv.ResetPosition();

                // Attention states are requested once the items exist, so that the response can
                // find them by boss id.
                mLogic.Send_Msg_C_S_Boss_Attention_State_Req(2);
            }
        }
    }

    void UpdateAttentionStateRes(object param)
    {
        Msg_S_C_Boss_Attention_State_Res tmpMsg = param as Msg_S_C_Boss_Attention_State_Res;
        if (tmpMsg != null)
        {
            FreshAttentionStateList(tmpMsg);
        }
    }

    void UpdateAttentionActionRes(object param)
    {
        Msg_S_C_Boss_Attention_Action_Res tmpMsg = param as Msg_S_C_Boss_Attention_Action_Res;
        if (tmpMsg != null)
        {
            FreshSingleBossAttentionState(tmpMsg);
        }
    }

    void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("bosswindow", id, msg);
    }
}

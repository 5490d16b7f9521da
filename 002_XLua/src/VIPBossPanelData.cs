/*
 * Drives the VIP boss tab. On start it asks the Lua side for the boss list. When the reply arrives
 * as a Bosswindow.S_C_VipBoss_List, it builds or reuses one VIPBossPanelItemData row per boss and
 * selects the first. Row clicks come back through the message dispatcher, and OnClickItem then
 * swaps the 3D model, rebuilds the drop grid and works out the next entry cost, which ClickBtn
 * later checks and shows in a confirm box. Shared state is curItem, the pooled cacheItems list and
 * the VIP counters that UpdateVIPBossData fills. Listeners are added in Awake and removed only in
 * OnDestroy, so messages are still handled while the object is disabled.
 */
using AllaNor;
using MessageLibrary;
using System.Collections.Generic;
using UnityEngine;
using System;
using DataLibrary;
 
public class VIPBossPanelData : MonoBehaviour
{
    public UIScrollView dropItem_sv;
    public UIButton target_btn;
    public GameObject targetRP_go;
    public GameObject attentionMsg_go;
    public UIButton attentionBg_btn;
    public GameObject attentionState_go;
    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;
    public UIGrid itemsParent_grid;
    public UILabel label_VipCanCallNum_lbl;
    public UILabel label_VipCallNum_lbl;
    public UILabel label_VipDeleNum_lbl;
    public Transform modelParent_tf;
    public UIScrollBar scrollBar_sbar;
    public UIGrid buttonsParent_grid;
    public GameObject btn_Operate_go;
    public GameObject VIPBossPanelItem_pref;
    public void TargetClick()
    {
        // The system id opened here is the same one that RefreshRedPoint and CheckTargetBtnOpen
        // test, so the button, its red dot and its target all share one id.
        SystemOpenUtil.OpenPanel(123601, null, false, null, 2000);
    }
    public void AttentionBgClick() { }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    private void Awake()
    {
        // The model pool and the listeners are set up here, before Start sends the list request,
        // so a reply after Start reaches UpdateVIPBossData and ShowModel has a model to load into.
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddListeners();
        CheckTargetBtnOpen();
    }
    void Start()
    {
        CheckTargetBtnOpen();
        RefreshRedPoint(null);
        SendPanelMsg();
    }
    void OnEnable()
    {
        // The panel is registered as an internal layer each time it is shown and unregistered in
        // OnDisable, so the layer calls stay paired with visibility.
        UIManager.GetInstance().AddInternalPanelLayer(gameObject, false, 1000);
    }
    void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(gameObject);
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    public void SendPanelMsg()
    {
        // Sends message 100 to the Lua bosswindow handler through SendMsg; it is called once, from
        // Start.
        SendMsg(100, "5000");
    }
    private UI3DModel ui3DModel;
    /// <summary>
    /// Holds the row that is currently selected; it is null until the first OnClickItem, and
    /// ClickBtn expects it to be set.
    /// </summary>
    private VIPBossPanelItemData curItem;
    /// <summary>
    /// Row objects are created once and reused on later list updates; rows beyond the current list
    /// are hidden rather than destroyed.
    /// </summary>
    private List<VIPBossPanelItemData> cacheItems = new List<VIPBossPanelItemData>();
    private Vector3 selectBgPos = new Vector3(17, 0, 0);
    /// <summary>
    /// mTotalCount is the call allowance for the player's VIP level and mVIPCount is the number of
    /// calls already used, both set by UpdateVIPBossData; mNeedNum is the price chosen in
    /// OnClickItem and shown by ClickBtn.
    /// </summary>
    private int mTotalCount;
    private int mVIPCount;
    private int mNeedNum;
    /// <summary>
    /// Cleared after the first list update, so the scroll reset and the default selection happen
    /// only once.
    /// </summary>
    private bool firstOpen = true;
    private NewBossViewData mLogic;
    void AddListeners()
    {
        // This message name must match the string that VIPBossPanelItemData.ClickItem sends.
        MsgDispatch.AddListener("VIPBossPanelItemData_ClickItem", new Action<object>(OnClickItem));
        MsgDispatch.AddListener(NewBossViewData.VIP_Boss_Data, new Action<object>(UpdateVIPBossData));
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, new Action<object>(UpdateAttentionStateRes));
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, new Action<object>(UpdateAttentionActionRes));
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(RefreshRedPoint));
    }
    void RemoveListeners()
    {
        // New delegates built for the same instance method compare equal, so these removals match
        // the registrations made in AddListeners.
        MsgDispatch.RemoveListener("VIPBossPanelItemData_ClickItem", new Action<object>(OnClickItem));
        MsgDispatch.RemoveListener(NewBossViewData.VIP_Boss_Data, new Action<object>(UpdateVIPBossData));
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, new Action<object>(UpdateAttentionStateRes));
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, new Action<object>(UpdateAttentionActionRes));
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(RefreshRedPoint));
    }
    //红点监听响应方法
    void RefreshRedPoint(object param)
    {
        targetRP_go.SetActive(RedPointTipsData.HasRedPoint(123601));
    }
    //检测目标奖励按钮开合
    void CheckTargetBtnOpen()
    {
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }
 
    private void SetVipDes(string[] countArr)
    {
        // Reads the four 'vip;count' parts of _display_pos and keeps, in order, the count of every
        // part whose vip field is not "0". Example: {"0;0","1;2","2;3","3;5"} gives counts 2, 3
        // and 5 for the tip text.
        int[] counts = new int[3];
        int index = 0;
        for (int i = 0; i < countArr.Length; i++)
        {
            string[] pair = countArr[i].Split(';');
            if (pair.Length == 2 && pair[0] != "0")
            {
                counts[index] = StringExpand.AFToInt(pair[1], 0);
                index++;
            }
        }
        label_VipCallNum_lbl.text = Global.GetTip("TIP_BOSSWINDOW_VIPBOSSDES", counts[0], counts[1], counts[2]);
    }
    private void ShowModel(int avata)
    {
        // Loading is skipped when the pool gave no model; the avatar id comes from the selected
        // row's _model.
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
    #region VIPBoss Panel Function
    private void CreateDropItems()
    {
        // Parses _drop_item as ';'-separated entries of the form type#flag#num, where num is
        // optional. Unknown type ids are skipped, a flag of 1 sets BiaoQian and the third field
        // sets mZipNum. Existing children are destroyed first, so the grid shows only the current
        // boss.
        string[] drops = curItem.mDB._drop_item.Split(';');
        foreach (Transform child in itemsParent_grid.transform)
        {
            Destroy(child.gameObject);
        }
        itemsScrollBar_sbar.value = 0f;
        for (int i = 0; i < drops.Length; i++)
        {
            string[] info = drops[i].Split('#');
            int typeId = AFUtil.ParseInt(info[0], 0);
            if (InterClient.mItemDesp2.ContainsKey(typeId))
            {
                UtilItemParam itemParam = new UtilItemParam();
                itemParam.mParent = itemsParent_grid.transform;
                itemParam.mTypeID = typeId;
                if (AFUtil.ParseInt(info[1], 0) == 1)
                {
                    itemParam.BiaoQian = true;
                }
                if (info.Length >= 3)
                {
                    itemParam.mZipNum = AFUtil.ParseInt(info[2], 0);
                }
                Global.uiMsgReceive.CreatPubItem(itemParam);
            }
        }
        // Reposition and scroll reset run after all items are added, so the list starts at its
        // first item.
        itemsParent_grid.repositionNow = true;
        dropItem_sv.ResetPosition();
    }
 
    //点击Boss右边按钮,转化显示为选中状态
    private void ChangeButtons()
    {
        // SetSelectState ignores unchanged states, so only the old selection and the new one
        // tween.
        foreach (VIPBossPanelItemData item in cacheItems)
        {
            item.SetSelectState(item == curItem);
        }
    }
    private void FreshAttentionStateList(BossAttention.Msg_S_C_Boss_Attention_State_Res msg) { }
    private void FreshSingleBossAttentionState(BossAttention.Msg_S_C_Boss_Attention_Action_Res msg) { }
 
    //点击按钮事件，切换状态
    private void OnClickItem(object param)
    {
        VIPBossPanelItemData item = param as VIPBossPanelItemData;
        // Clicking the row that is already selected does nothing, which also avoids reloading the
        // model and the drops.
        if (item == curItem)
        {
            return;
        }
        curItem = item;
        ChangeButtons();
        if (curItem.mDB != null)
        {
            ShowModel(curItem.mDB._model);
            CreateDropItems();
            attentionMsg_go.SetActive(curItem.mDB._attention == 1);
        }
        // The cost area is the label's parent. It is shown only when the boss needs a cost,
        // entries remain, and _goumai has a price for the current count.
        GameObject costGo = label_VipDeleNum_lbl.transform.parent.gameObject;
        if (curItem.mNeedCount && curItem.mVipCanEnterNum > 0)
        {
            GameObjectExpand.AFShow(costGo);
            // _goumai lists '|'-separated prices indexed by the entries already used. With
            // "10|20|30" and mCount 1, the price is 20; once mCount reaches the list length, the
            // cost area is hidden.
            string[] costs = curItem.mDB._goumai.Split('|');
            if (costs.Length > curItem.mCount)
            {
                mNeedNum = StringExpand.AFToInt(costs[curItem.mCount], 0);
                label_VipDeleNum_lbl.text = mNeedNum.ToString();
                return;
            }
        }
        GameObjectExpand.AFHide(costGo);
    }
 
    //挑战按钮
    public void ClickBtn()
    {
        // Checks run in order: level, then free entry (sent straight to Lua as message 200 with
        // the boss id), then shared VIP calls left, then this boss's entries left. Only after all
        // of these does the confirm box appear, with the price from OnClickItem.
        if (!curItem.LevelEnough)
        {
            Global.Alert(Global.GetTip("TIP_VIPBOSS_INSUFFICIENTLEVEL", Global.GetTotalLevelString(curItem.mDB._level, true, false, false)), false);
            return;
        }
        if (!curItem.mNeedCount)
        {
            Global.mInterClient.LuaMsg("bosswindow", 200, curItem.mDB._id.ToString());
            return;
        }
        if (mTotalCount - mVIPCount <= 0)
        {
            Global.Alert(Global.GetTip("TIP_BOSSWINDOW_VIPNOCALL"), false);
            return;
        }
        if (curItem.mVipCanEnterNum <= 0)
        {
            Global.Alert(Global.GetTip("TIP_BOSSWINDOW_SINGLEVIPNOCALL"), false);
            return;
        }
        TipParam tip = new TipParam();
        tip.Title = Global.GetTip("A_U_G_P_L_10119");
        tip.Text = Global.GetTip("TIP_BOSSWINDOW_VIPBOSSBUYMSG", mNeedNum);
        // The callback reads curItem when the button is pressed, so it sends the boss that is
        // selected at that moment.
        tip.RCallBack = new CommTipData.ButtonClick(() =>
        {
            Global.mInterClient.LuaMsg("bosswindow", 200, curItem.mDB._id.ToString());
        });
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, true);
    }
    //帮助按钮
    public void ClickHelp()
    {
        if (curItem != null && curItem.mDB != null)
        {
            // _boss_ii is passed as the help id to the shared help panel.
            MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }
    //更新数据
    private void UpdateVIPBossData(object param)
    {
        Bosswindow.S_C_VipBoss_List data = param as Bosswindow.S_C_VipBoss_List;
        if (data == null)
        {
            return;
        }
        mVIPCount = data.nCount;
        // mTotalCount is reset so that the VIP allowance is read again from this list.
        mTotalCount = 0;
        int index = 0;
        for (int i = 0; i < data.list.Count; i++)
        {
            // Linear search of the table for the server's boss id. Only the first match is used,
            // because of the break, and a server entry with no table row gets no row update.
            foreach (bosswindowDB db in JsonDB.bosswindowDBDict.Values)
            {
                if (db._id != data.list[i].nBossID)
                {
                    continue;
                }
                // The allowance is read from _display_pos of matched bosses until one gives a
                // valid value. _display_pos has four 'vip;count' parts indexed by the player's VIP
                // level. Example: at VIP 2 the code reads part "2;3", so mTotalCount is 3, and
                // with nCount 1 the label shows 2 calls left.
                if (mTotalCount == 0)
                {
                    string[] vipCounts = db._display_pos.Split('|');
                    if (vipCounts.Length == 4)
                    {
                        SetVipDes(vipCounts);
                        int vip = Global.mInterClient.mMainCharacter.mVip;
                        if (vip <= vipCounts.Length - 1)
                        {
                            string[] pair = vipCounts[vip].Split(';');
                            if (pair.Length == 2 && StringExpand.AFToInt(pair[0], 0) == vip)
                            {
                                mTotalCount = StringExpand.AFToInt(pair[1], 0);
                                int canCall = mTotalCount - mVIPCount;
                                label_VipCanCallNum_lbl.text = Global.GetTip("TIP_BOSSWINDOW_VIPBOSSCANCALLNUM", canCall);
                            }
                        }
                    }
                }
                VIPBossPanelItemData item;
                // Rows are matched to list position i. A pooled row is reused when one exists and
                // is shown again if an earlier update hid it.
                if (cacheItems.Count > i)
                {
                    item = cacheItems[i];
                    if (!item.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(item.gameObject);
                    }
                }
                else
                {
                    item = Global.AddWidget<VIPBossPanelItemData>(buttonsParent_grid.transform, VIPBossPanelItem_pref);
                    cacheItems.Add(item);
                }
                // SetJsonData must run before SetVIPBossServerData, because the latter reads mDB
                // for the entry counts.
                item.SetJsonData(db);
                item.SetVIPBossServerData(data.list[i].nCount, data.list[i].bNeedCost, data.list[i].nRedPoint, index);
                index++;
                break;
            }
        }
        // Rows left over from a longer earlier list are hidden and kept in cacheItems for reuse.
        if (data.list.Count < cacheItems.Count)
        {
            for (int i = data.list.Count; i < cacheItems.Count; i++)
            {
                GameObjectExpand.AFHide(cacheItems[i].gameObject);
            }
        }
        // Reposition and selection of row 0 happen only on the first update; later updates keep
        // the user's selection and scroll position.
        if (firstOpen)
        {
            buttonsParent_grid.Reposition();
            scrollBar_sbar.value = 0f;
            buttonsParent_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            if (data.list.Count > 0)
            {
                OnClickItem(cacheItems[0]);
            }
            firstOpen = false;
            leftList_sv.ResetPosition();
            LuaCall();
        }
    }
    private void LuaCall()
    { }
    //更新关注信息
    private void UpdateAttentionStateRes(object param)
    {
        BossAttention.Msg_S_C_Boss_Attention_State_Res msg = param as BossAttention.Msg_S_C_Boss_Attention_State_Res;
        if (msg != null)
        {
            FreshAttentionStateList(msg);
        }
    }
 
    //更新关注信息
    private void UpdateAttentionActionRes(object param)
    {
        BossAttention.Msg_S_C_Boss_Attention_Action_Res msg = param as BossAttention.Msg_S_C_Boss_Attention_Action_Res;
        if (msg != null)
        {
            FreshSingleBossAttentionState(msg);
        }
    }
 
    //客户端和LUA通讯
    private void SendMsg(int id, string msg = "")
    {
        Global.mInterClient.LuaMsg("bosswindow", id, msg);
    }
    #endregion
 
}

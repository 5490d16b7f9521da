/*
 * Runs a personal-boss selection panel. When the private boss list message arrives, each server
 * entry is matched to a bosswindow config record with the same monster id and an id from 7000 to
 * 7999. Matched entries fill pooled list rows, and surplus rows are hidden; on the first list an
 * entry is auto-selected. Selecting a row through the row click message updates the highlight, 3D
 * model, drop icons and attention marker, and one-key sweep checks the level/VIP limits stored
 * from the same list message. Listeners live from Awake to OnDestroy, while the panel layer is
 * added and removed with enable and disable.
 */
using DataLibrary;
using DG.Tweening;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class PersonalBossPanelData : MonoBehaviour
{
    public UIScrollView dropItem_sv;
    public UIButton target_btn;
    public GameObject targetRP_go;
    public UILabel tip_lbl;
    public GameObject attentionMsg_go;
    public UIButton attentionBg_btn;
    public GameObject attentionState_go;
    public UIScrollView leftList_sv;
    public UIScrollBar itemsScrollBar_sbar;    // 掉落展示进度条
    public UIScrollBar scrollBar_sbar;         // 左侧副本选择进度条
    public UIGrid itemsParent_grid;            // 掉落展示父物体
    public UIGrid buttonsParent_grid;
    public Transform tf_sweepPanelParent_tf;
    public GameObject btn_leftOperate_go;
    public GameObject btn_rightOperate_go;
    public Transform modelParent_tf;

    public GameObject PersonalBossPanelItem_pref;
    public GameObject pubSweepPanel_pref;

    /// <summary>
    /// Pooled in Awake; ShowModel skips loading if the pool returns null.
    /// </summary>
    UI3DModel ui3DModel;
    /// <summary>
    /// Selected row; null until the first OnClickItem, which ClickCrusade and ClickHelp check for.
    /// </summary>
    PersonalBossPanelItemData curItem;
    /// <summary>
    /// Rows are reused by position in the server list, so slot i always shows list entry i after an
    /// update.
    /// </summary>
    List<PersonalBossPanelItemData> cacheItems = new List<PersonalBossPanelItemData>();

    private Vector3 selectBgPos = new Vector3(17, 0, 0);
    /// <summary>
    /// Sum of remaining entries over bosses whose level requirement the player meets; rebuilt on
    /// every list message, and zero blocks the sweep.
    /// </summary>
    private int mTotalEnterCountSum;
    /// <summary>
    /// Split on ';' and used only when it has exactly two parts: required player level, then
    /// required VIP level.
    /// </summary>
    private string mSweepLimit = "";//扫荡限制
    /// <summary>
    /// Only checked for splitting on '|' into exactly two parts; otherwise ClickOneKey does
    /// nothing.
    /// </summary>
    private string mSweepParam = "";//扫荡消耗
    private PubSweepPanelData mSweepPanel = null;
    /// <summary>
    /// Cleared after the first list message so later refreshes keep the user's selection and scroll
    /// position.
    /// </summary>
    private bool firstOpen = true;

    private NewBossViewData mLogic;

    #region Messege
    public void TargetClick()
    {
        // The same system id drives the button's visibility and its red point.
        SystemOpenUtil.OpenPanel(123601, null);
    }

	public void AttentionBgClick()
    {
    }

    public void PlaySound() 
    {
        Global.OpenCloseSound();
    }
    #endregion

    #region Unity event

    void Awake()
    {
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);

        // Listeners stay registered while the panel is disabled, since they are removed only in
        // OnDestroy.
        AddListeners();
    }

    void Start()
    {
        InitGuide();

        CheckTargetBtnOpen();
        RefreshRedPoint(null);
    }

    void OnEnable()
    {
        // Paired with the removal in OnDisable so the panel's layer is registered only while it is
        // active.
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
    #endregion

    //打开界面发送消息---//
    public void SendPanelMsg()
    {
        // The "7000" argument matches the lower bound of the config ids accepted in
        // UpdatePersonalBossData.
        SendMsg(100, "7000");
    }

    #region Add/RemoveListeners

    void AddListeners()
    {
        MsgDispatch.AddListener("PersonalBossPanelItemData_ClickItem", OnClickItem);

        MsgDispatch.AddListener(NewBossViewData.Personal_Boss_Data, UpdatePersonalBossData);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("PersonalBossPanelItemData_ClickItem", OnClickItem);

        MsgDispatch.RemoveListener(NewBossViewData.Personal_Boss_Data, UpdatePersonalBossData);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
    }
    #endregion
    /// <summary>
    /// Called from Start and on every FRESH_RED_POINT message; the parameter is ignored.
    /// </summary>
    void RefreshRedPoint(object param)
    {
        bool isOpen = RedPointTipsData.HasRedPoint(123601);
        targetRP_go.SetActive(isOpen);
    }

    void CheckTargetBtnOpen()
    {
        target_btn.gameObject.SetActive(SystemOpenUtil.CheckUIDOpen("123601"));
    }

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

    //第一次显示能挑战的行
    void SelectPriorityItem(List<Bosswindow.BossCopyInfo> infoList)
    {
        // Picks the first cached row that still has entries left and whose level the player meets,
        // falling back to row 0. Example: rows (3 of 3 used) and (0 of 2 used, level 50) with the
        // player at 60 select the second row.
        if (infoList.Count > 0)
        {
            int myLevel = Global.mInterClient.mMainCharacter.mLevel;
            for (int i = 0; i < cacheItems.Count; i++)
            {
                if (cacheItems[i].nEnterCountSum - cacheItems[i].nEnterCount > 0 && myLevel >= cacheItems[i].mDB._level)
                {
                    OnClickItem(cacheItems[i]);

                    // Scrolls the left list so the chosen row is in view.
                    scrollBar_sbar.value = Global.GetScrollBarValue(buttonsParent_grid, leftList_sv, cacheItems[i].transform);

                    return;
                }
            }
            OnClickItem(cacheItems[0]);
        }
    }

    // 生成掉落物品
    void CreateDropItems()
    {
        //生成掉落物品
        string[] _item = curItem.mDB._drop_item.Split(';');
        // Old drop icons are cleared before the new set is built.
        foreach (Transform t in itemsParent_grid.transform)
        {
            Destroy(t.gameObject);
        }
        itemsScrollBar_sbar.value = 0;
        for (int i = 0; i < _item.Length; i++)
        {
            // Each ';' entry reads "typeId#flag[#count]". "1001#1#5" gives type 1001, the label
            // flag set and count 5. Ids not found in mItemDesp2 are skipped, and unparsable
            // numbers become 0.
            string[] sItem = _item[i].Split('#');
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(sItem[0], 0)))
            {
                InterMsg.InterItemDef jsonitem = InterClient.mItemDesp2[AFUtil.ParseInt(sItem[0], 0)];
                UtilItemParam param = new UtilItemParam();
                param.mParent = itemsParent_grid.transform;
                param.mTypeID = AFUtil.ParseInt(sItem[0], 0);
                if (AFUtil.ParseInt(sItem[1], 0) == 1)
                {
                    param.BiaoQian = true;
                }
                if (sItem.Length >= 3)
                {
                    param.mZipNum = AFUtil.ParseInt(sItem[2], 0);
                }
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }
        // The grid and scroll view are re-laid out after the icons change.
        itemsParent_grid.repositionNow = true;
        dropItem_sv.ResetPosition();
    }

    // 刷新关注状态
    void FreshAttentionStateList(BossAttention.Msg_S_C_Boss_Attention_State_Res msg)
    {
    }

    void FreshSingleBossAttentionState(BossAttention.Msg_S_C_Boss_Attention_Action_Res msg)
    {
    }

    /// <summary>
    /// Only curItem ends up selected; SetSelectState ignores unchanged states, so only the old and
    /// new rows animate.
    /// </summary>
    void ChangeButtons()
    {
        foreach (var cache in cacheItems)
        {
            if (cache == curItem)
            {
                cache.SetSelectState(true);
            }
            else
            {
                cache.SetSelectState(false);
            }
        }
    }

    /// <summary>
    /// The sweep panel is created once and reused. Its tip shows the total remaining count, and its
    /// config is fetched for the current copy type with argument 1, the same pair passed to
    /// CommonInit.
    /// </summary>
    void ShowSweepPanel()
    {
        if (mSweepPanel == null)
        {
            mSweepPanel = Global.AddWidget<PubSweepPanelData>(tf_sweepPanelParent_tf, pubSweepPanel_pref);
        }
        string tip = Global.GetTip("TIP_BOSSWINDOW_SWEEPTIP", mTotalEnterCountSum);
        GameObjectExpand.AFShow(mSweepPanel.gameObject);
        mSweepPanel.CommonInit(curItem.nCopyTypeID, 1, 0, mSweepPanel.transform, null, ModelManager.Instance.Get<ExperiencePanelLogic>().GetCommonCopyConfigDb(curItem.nCopyTypeID, 1), tip);
    }

    #region 按钮事件
    /// <summary>
    /// Reached from a row's click message and directly from SelectPriorityItem. Clicking the
    /// current row does nothing. If the row has no config, the selection still changes but the
    /// model, drops and attention marker stay as they were.
    /// </summary>
    void OnClickItem(object param)
    {
        PersonalBossPanelItemData item = param as PersonalBossPanelItemData;
        if (item == curItem)
            return;

        curItem = item;

        ChangeButtons();

        // 显示单个零点精英副本
        if (curItem.mDB != null)
        {
            ShowModel(curItem.mDB._model);

            // 创建掉落展示
            CreateDropItems();

            // boss播报
            attentionMsg_go.SetActive(curItem.mDB._attention == 1);
        }
    }
    public void ClickOneKey()
    {
        // Example: with limit "60;3", a level 55 player gets the level alert; a level 65 player at
        // VIP 2 gets the VIP alert; at VIP 3, with a two-part sweep parameter and remaining
        // entries, the panel opens. Malformed strings produce no reaction.
        if (mSweepLimit != "" && mSweepParam != "")
        {
            string[] limit = mSweepLimit.Split(';');
            if (limit.Length == 2)
            {
                if (Global.mInterClient.mMainCharacter.mLevel >= StringExpand.AFToInt(limit[0], 0))//玩家等级
                {
                    if (Global.mInterClient.mMainCharacter.mVip >= StringExpand.AFToInt(limit[1], 0))//玩家VIP等级
                    {
                        string[] _param = mSweepParam.Split('|');
                        if (_param.Length == 2)
                        {
                            if (mTotalEnterCountSum > 0)
                            {
                                ShowSweepPanel();
                            }
                            else
                            {
                                Global.Alert(Global.GetTip("TIP_BOSSWINDOW_PERSONE_NOT_SWEEP"));
                            }
                        }
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("TIP_BOSSWINDOW_PERSONE_VIPLEVELTIP", Global.GetVipName(StringExpand.AFToInt(limit[1], 0), true)));
                        return;//退出
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("TIP_BOSSWINDOW_PERSONE_PLAYERLEVELTIP", limit[0]));
                }
            }
        }
    }

    /// <summary>
    /// Also invoked by the guide button registered in InitGuide.
    /// </summary>
    public void ClickCrusade()
    {
        if (curItem != null)
        {
            ModelManager.Instance.Get<ExperiencePanelLogic>().EnterCopy(curItem.nCopyTypeID, 1);
        }
    }

    /// <summary>
    /// Opens help keyed by the boss's config field; it needs both a selection and its config.
    /// </summary>
    public void ClickHelp()
    {
        if (curItem != null && curItem.mDB != null)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", curItem.mDB._boss_ii, true);
        }
    }
    #endregion

    #region 协议解析
    /// <summary>
    /// For each server entry, scans every config for the first record with the same monster id and
    /// an id in [7000, 8000), then stops. num counts only matched entries and is passed to the row
    /// as its index. Entries with no matching config leave their slot untouched.
    /// </summary>
    void UpdatePersonalBossData(object param)
    {
        Bosswindow.S_C_Private_Boss_List msg = param as Bosswindow.S_C_Private_Boss_List;
        if (msg != null)
        {
            int num = 0;
            mTotalEnterCountSum = 0;
            mSweepParam = msg.sweepParam;
            mSweepLimit = msg.sweepLimit;

            List<Bosswindow.BossCopyInfo> boss = msg.list;
            for (int i = 0; i < boss.Count; i++)
            {
                foreach (var info in JsonDB.bosswindowDBDict.Values)
                {
                    if (info._mondefId == boss[i].nBossID && info._id >= 7000 && info._id < 8000)
                    {
                        // Example: 3 total entries with 1 used adds 2, but only if the player's
                        // level meets the boss level.
                        int surTime = boss[i].nEnterCountSum - boss[i].nEnterCount;
                        if (Global.mInterClient.mMainCharacter.mLevel >= info._level)
                        {                            
                            mTotalEnterCountSum += surTime;
                        }

                        PersonalBossPanelItemData item = null;
                        // The slot at the same index is reused and re-shown if it was hidden by an
                        // earlier, shorter list.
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
                            item = Global.AddWidget<PersonalBossPanelItemData>(buttonsParent_grid.transform, PersonalBossPanelItem_pref);
                            cacheItems.Add(item);
                        }
                        item.SetJsonData(info);
                        item.SetPersonalServerData(boss[i].nCopyTypeID, boss[i].nEnterCountSum, boss[i].nEnterCount, num);
                        num++;

                        break;
                    }
                }
            }
            //隐藏不用的
            if (boss.Count < cacheItems.Count)
            {
                // Example: a list of 3 entries with 5 cached rows hides slots 3 and 4.
                for (int i = boss.Count; i < cacheItems.Count; i++)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            //第一次打开
            if (firstOpen)
            {
                // The grid is laid out before selection so the scroll value computed for the
                // chosen row uses final row positions.
                buttonsParent_grid.Reposition();
                scrollBar_sbar.value = 0;
                SelectPriorityItem(boss);
                firstOpen = false;

                LuaCall();

                leftList_sv.ResetPosition();
            }            
        }
    }

    void LuaCall()
    {

    }

    void UpdateAttentionStateRes(object param)
    {
        // Messages of any other type are ignored.
        BossAttention.Msg_S_C_Boss_Attention_State_Res msg = param as BossAttention.Msg_S_C_Boss_Attention_State_Res;
        if (msg != null)
        {
            FreshAttentionStateList(msg);
        }
    }

    void UpdateAttentionActionRes(object param)
    {
        // Messages of any other type are ignored.
        BossAttention.Msg_S_C_Boss_Attention_Action_Res msg = param as BossAttention.Msg_S_C_Boss_Attention_Action_Res;
        if (msg != null)
        {
            FreshSingleBossAttentionState(msg);
        }
    }
    #endregion

    #region sendmsg

    void SendMsg(int id, string msg = "")
    {
        // Every request goes out on the "bosswindow" channel with a numeric id and string payload.
        Global.mInterClient.LuaMsg("bosswindow", id, msg);
    }

    #endregion

    #region 引导

    /// <summary>
    /// Continues only when the guide is currently in this panel or its last step opened panel 1179.
    /// It then binds the right operate button to ClickCrusade under guide id 117903 and advances
    /// the guide.
    /// </summary>
    private void InitGuide()
    {
        var logic = ModelManager.Instance.Get<GuideManagerLogic>();
        bool isCurStep = logic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideBossPersonInRight);
        bool isInRight = logic.CheckLastStepIsOpenPanel(1179);
        if (!isCurStep && !isInRight)
            return;

        logic.AddGuideAllBtnDic(117903, btn_rightOperate_go.transform, () => { ClickCrusade(); });

        logic.DoNextGuideStep();
    }

    #endregion
}

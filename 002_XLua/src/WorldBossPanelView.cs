/*
 * Shows a panel listing world bosses by nation, with details of one chosen boss, a follow toggle,
 * a "hide reviving bosses" filter and an enter button. Awake lays out the nation buttons,
 * subscribes to dispatcher messages, requests boss info and starts a coroutine that repeats the
 * request every 5 seconds. The first info message stores every boss in bossDic and sets
 * NationType, which builds the rows through CreateItem; CreateItem then requests follow states,
 * and their replies mark rows and the selected boss's checkmark. Selecting a row, directly or
 * through the "Select_WorldBossItem" message, runs SetUI to fill the detail area from the row's
 * table record and server info.
 */
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using UnityEngine.UI;
using WorldBoss;
using System;
using AllaNor;
using System.Collections;
using BossAttention;

public class WorldBossPanelView : MonoBehaviour {
    /// <summary>
    /// Table id of the selected boss. OnSelectItem returns early when asked to select a boss with
    /// this same id, so resetting it to 0 forces a refresh.
    /// </summary>
    private int selectId;
    private bossItemView selectBossItem;
    public GameObject bossItem_pref;
    /// <summary>
    /// Pool of row views reused across nations. Extra rows are hidden, never destroyed, and row
    /// index is not tied to a fixed boss.
    /// </summary>
    private List<bossItemView> itemList = new List<bossItemView>();
    public UILabel worldLvTip_lbl;
    public GameObject dragBoxName_go;
    public Transform btn_tf;
    public GameObject skillRp_go;
    public UILabel time_lbl;
    public GameObject nation3_go;
    public GameObject nation1_go;
    public GameObject nation2_go;
    public GameObject nation4_go;
    public Transform select_tf;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject help_go;
    public GameObject attention_go;
    public GameObject attentionGou_go;
    public UILabel downTip_lbl;
    public Transform model_tf;
    public GameObject refresh_go;
    public GameObject refreshGou_go;
    public UILabel title_lbl;
    public UILabel nationName_lbl;
    public UISprite nation_spr;
    public UIScrollView skillName_sv;
    public UILabel skillName_lbl;
    public UIScrollView award_sv;
    public Transform award_tf;
    public Transform arrow_tf;
    public GameObject skill_go;
    public UILabel skill_lbl;
    /// <summary>
    /// Stays -1 until the first info message, and Update_OpenInfo uses that value to know the list
    /// has not been built yet.
    /// </summary>
    private int nationType = -1;
    /// <summary>
    /// Mirrors refreshGou_go. While true, CreateItem skips bosses whose nReliveTime is above zero.
    /// </summary>
    private bool IsRefresh;
    UI3DModel ui3DModel;
    UISprite selectBtn;
    /// <summary>
    /// Server info keyed by nWorldBossID, written by Update_OpenInfo. CreateItem reads it with the
    /// indexer, so it needs an entry for each configured boss of the shown nation.
    /// </summary>
    Dictionary<int, sWorldBossInfo> bossDic = new Dictionary<int, sWorldBossInfo>();
    /// <summary>
    /// Nation id to the red-point object, the first child of that nation's button, filled in
    /// SetBtn.
    /// </summary>
    Dictionary<int, GameObject> redPointDic = new Dictionary<int, GameObject>();
    int worldLevel;

    NewBossViewData newBossViewData;
    /// <summary>
    /// Last follow-state reply for world bosses. It stays null until the first reply, and
    /// UpdateAttentionActionRes patches it in place after single actions.
    /// </summary>
    private Msg_S_C_Boss_Attention_State_Res mAttentionInfo = null;

    /// <summary>
    /// Setting a new nation rebuilds the rows with a scroll reset. Setting the same value does
    /// nothing at all.
    /// </summary>
    private int NationType
    {
        get
        {
            return nationType;
        }
        set
        {
            if (nationType != value)
            {
                nationType = value;
                CreateItem(nationType, true);
                // When nothing was selected before, CreateItem has already selected row 0, so this
                // only handles switching nations with a selection in place.
                if (selectBossItem != null && itemList[0].gameObject.activeSelf)
                    OnSelectItem(itemList[0]);
            }
        }
    }

    /// <summary>
    /// Child 0 of btn_tf always holds the player's own nation; other nations fill children 1, 2, …
    /// in dictionary key order. Each button's name is set to its nation id, which OnClickNation
    /// parses back, so btn_tf needs a child for each country entry.
    /// </summary>
    void SetBtn()
    {
        int tmpIndex = 1;
        foreach (var nationId in JsonDB.country_baseDBDict.Keys)
        {
            if(nationId != Global.mInterClient.mMainCharacter.mNation)
            {
                btn_tf.GetChild(tmpIndex).gameObject.name = nationId.ToString();
                btn_tf.GetChild(tmpIndex).gameObject.GetComponent<UISprite>().spriteName = Global.GetBossNationIcon(nationId);
                redPointDic[nationId] = btn_tf.GetChild(tmpIndex).GetChild(0).gameObject;
                UIEventListener.Get(btn_tf.GetChild(tmpIndex).gameObject).onClick = OnClickNation;
                // Nations that NationSystemPanelViewData reports as hidden keep their button and
                // red point but are deactivated.
                var isHidenNation = !DataLibrary.NationSystemPanelViewData.GetNationIDShow(int.Parse(btn_tf.GetChild(tmpIndex).gameObject.name));
                btn_tf.GetChild(tmpIndex).gameObject.SetActive(!isHidenNation);
                tmpIndex++;
            }
        }

        GameObject chuan_go = btn_tf.GetChild(0).gameObject;
        chuan_go.name =  Global.mInterClient.mMainCharacter.mNation.ToString();
        redPointDic[Global.mInterClient.mMainCharacter.mNation] = chuan_go.transform.GetChild(0).gameObject;
        chuan_go.GetComponent<UISprite>().spriteName = Global.GetBossNationIcon(Global.mInterClient.mMainCharacter.mNation);
        UIEventListener.Get(chuan_go).onClick = OnClickNation;
        // selectBtn starts on the own-nation button, so the first OnClickNation dims it.
        selectBtn = chuan_go.GetComponent<UISprite>();
        chuan_go.SetActive(DataLibrary.NationSystemPanelViewData.GetNationIDShow(int.Parse(chuan_go.name)));
        // The grid is laid out only after all visibility changes above.
        btn_tf.GetComponent<UIGrid>().Reposition();
        // The selection marker is parked on the own-nation button, matching the nation
        // Update_OpenInfo selects first.
        select_tf.SetParent(chuan_go.transform);
        TransformExpand.AFReset(select_tf);
    }
    Coroutine co;
    /// <summary>
    /// Polls boss info: one second per tick, and when the counter reaches 0 it sends the request
    /// and restarts at 5. For example, 5→4→3→2→1→0 sends once and resets, so a request goes out
    /// every 5 seconds for as long as the coroutine runs.
    /// </summary>
    IEnumerator CountDown()
    {
        int i = 5;
        while (i > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            i--;
            if (i == 0)
            {
                i = 5;
                ModelManager.Instance.Get<BossSystemViewData>().Send_OpenWroldBossInfo();
            }

        }
        yield break;
    }

    /// <summary>
    /// Parses entries separated by ';', each made of fields separated by '#': item id, a flag, and
    /// an optional count, so each entry needs at least two fields. Existing children are reused by
    /// entry index and new ones are created past the end.
    /// </summary>
    void CreateDropItems(string str)
    {
        // Counts shown items from 1, so after n items c is n+1. The arrow appears when c > 8, that
        // is with 8 or more items.
        int c = 1;
        string[] items = str.Split(';');
        for (int i = 0; i < award_tf.childCount; i++)
        {
            // Every old child is hidden first so drops from the previous boss do not linger.
            award_tf.GetChild(i).gameObject.AFHide();
        }

        for (int i = 0; i < items.Length; i++)
        {
            var strs = items[i].Split('#');
            // Entries whose item id has no description record are skipped.
            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(strs[0])))
            {
                UtilItemParam uip = new UtilItemParam();
                uip.mParent = award_tf;
                uip.mTypeID = AFUtil.ParseInt(strs[0]);
                // A flag field of 1 turns on BiaoQian; any other value leaves it off.
                if (AFUtil.ParseInt(strs[1]) == 1)
                    uip.BiaoQian = true;
                if (strs.Length >= 3)
                    uip.mZipNum = AFUtil.ParseInt(strs[2]);
                if (i < award_tf.childCount)
                {
                    var pubItem = award_tf.GetChild(i).GetComponent<PubItemView>();
                    pubItem.gameObject.AFShow();
                    pubItem.Create(uip);
                }
                else
                    Global.uiMsgReceive.CreatPubItem(uip).gameObject.AFShow();
                c++;
                award_tf.GetComponent<UIGrid>().Reposition();
            }
        }


        arrow_tf.gameObject.SetActive(c > 8);
        // The scroll view is moved back to its start for the new list.
        award_sv.ResetPosition();
    }


    /// <summary>
    /// Fills the detail area from the selected row, so selectBossItem must be set before it runs.
    /// The server part only supplies the last top-damage team.
    /// </summary>
    void SetUI()
    {
        WorldBossDB db = selectBossItem.GetWorldBossDB();
        ShowModel(db._model);
        nationName_lbl.text = JsonDB.Get_mapinfoDB(db._mapid)._mapname;
        nation_spr.spriteName = Global.GetBossNationIcon(db._country);
        // The world-level tip is shown only when the boss needs a higher world level than the
        // current one; otherwise the label is cleared.
        if (db._needWorldLevel > worldLevel)
            worldLvTip_lbl.text = Global.GetTip("P&W_B_P&8", db._needWorldLevel);
        else
            worldLvTip_lbl.text = "";
        // Entries separated by '|' each lose their last three characters and are joined with '/'.
        // For example "12:00:00|20:00:00" becomes "12:00/20:00". Each entry needs at least three
        // characters.
        var refreshTime = db._refresh_time.Split('|');
        string s = "";
        for (int i = 0; i < refreshTime.Length; i++)
        {
            string kk = refreshTime[i].Substring(0, refreshTime[i].Length - 3);
            if (i == 0)
            {
                s = kk;
            }
            else
                s = StringHelper.BuildString(s, "/", kk);
        }
        time_lbl.text = s;

        string num = "";
        // An empty team shows a placeholder tip; otherwise the short names are placed one per
        // line.
        if (selectBossItem.GetWorldBossInfo().sLastHighestDmgTeam.Count <= 0)
        {
            skillName_lbl.text = Global.GetTip("A_H_11413");
        }
        else
        {
            for (int i = 0; i < selectBossItem.GetWorldBossInfo().sLastHighestDmgTeam.Count; i++)
            {
                if (i == 0)
                {
                    num = StringHelper.GetShortName(selectBossItem.GetWorldBossInfo().sLastHighestDmgTeam[0]);
                }

                else
                {
                    num = StringHelper.BuildString(num, "\n", StringHelper.GetShortName(selectBossItem.GetWorldBossInfo().sLastHighestDmgTeam[i]));
                }
            }
            skillName_lbl.text = num;
        }
        CreateDropItems(db._drop_item);
    }
    /// <summary>
    /// Loads the given model id into the pooled 3D view with the run animation, centered on
    /// model_tf's sprite. Nothing happens when no view was pooled.
    /// </summary>
    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            var playerParam = new PlayerSculptParam();
            playerParam.instanceID = avata;
            playerParam.systemUId = 123601;
            playerParam.defaultAni = (int)ActionType.ACT_RUN;
            playerParam.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(playerParam);
        }
    }
    /// <summary>
    /// Walks the configured bosses of a nation in table order. num counts shown rows and indexes
    /// the pool, which grows from the prefab when too small. After the rows are built it requests
    /// follow states so UpdateAttentionStateRes can mark them.
    /// </summary>
    void CreateItem(int type, bool reset = false)
    {
        int num = 0;
        if (DataLibrary.BossSystemViewData.bossDbDic.ContainsKey(type))
        {
            for (int i = 0; i < DataLibrary.BossSystemViewData.bossDbDic[type].Count; i++)
            {
                int bossId = DataLibrary.BossSystemViewData.bossDbDic[type][i]._id;
                bossItemView item;
                if (num < itemList.Count)
                {
                    item = itemList[num];
                }
                else
                {
                    item = Global.AddWidget<bossItemView>(item_tf, bossItem_pref);
                    itemList.Add(item);
                }
                // The skip comes after the row is fetched but before num++, so the next boss
                // reuses the same row. With three bosses where the middle one is reviving, rows 0
                // and 1 show bosses 1 and 3 and row 2 is hidden.
                if (IsRefresh && bossDic[bossId].nReliveTime > 0)
                {
                    continue;
                }
                item.gameObject.AFShow();
                item.SetWorldBossInfo(bossDic[bossId], DataLibrary.BossSystemViewData.bossDbDic[type][i], worldLevel);
                num++;
            }
            // Follow states are requested only when the nation has configured bosses.
            newBossViewData.Send_Msg_C_S_Boss_Attention_State_Req((int)E_Boss_Attention_Type._E_BAT_WorldBoss);
        }


        // Rows past the last shown one are hidden, which covers all rows when the nation has no
        // bosses.
        for (int i = num; i < itemList.Count; i++)
        {
            itemList[i].gameObject.AFHide();
        }

        item_tf.GetComponent<UIGrid>().Reposition();
        // The first row is selected only when it is shown and nothing is selected yet. Later
        // rebuilds keep the current selection object even if its row now shows another boss.
        if (selectBossItem == null && itemList.Count > 0 && itemList[0].gameObject.activeSelf)
            OnSelectItem(itemList[0]);
        // Scrolling is reset only on nation changes, not on filter toggles.
        if (reset)
            item_sv.ResetPosition();
    }

    /// <summary>
    /// 更新开启时间
    /// </summary>
    /// <param name="param">WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo</param>
    void Update_OpenInfo(object param)
    {
        WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo msg = param as WorldBoss.Msg_S2C_WorldBoss_Notify_WorldBossInfo;
        worldLevel = msg.nWorldLevel;
        ModelManager.Instance.Get<BossSystemViewData>().ResetRpArr();
        for (int i = 0; i < msg.WorldBossInfo.Count; i++)
        {
            bossDic[msg.WorldBossInfo[i].nWorldBossID] = msg.WorldBossInfo[i];
            var worldBossDB = JsonDB.Get_WorldBossDB(msg.WorldBossInfo[i].nWorldBossID);
            // A nation's flag (index country - 1) turns on when any of its bosses is alive
            // (nReliveTime <= 0) and its monster level is not above the player's. Once set, the
            // check is skipped for that nation.
            if (worldBossDB != null && !BossSystemViewData.TypeRpArr[worldBossDB._country - 1] && JsonDB.Get_mondefDB(worldBossDB._boss_id)._lvl <= Global.mInterClient.mMainCharacter.mLevel
                && msg.WorldBossInfo[i].nReliveTime <= 0)
                BossSystemViewData.TypeRpArr[worldBossDB._country - 1] = true;
        }
        // Only the first message gets here. The setter builds the list for the player's nation
        // and, through CreateItem, selects row 0.
        if (NationType == -1)
        {
            NationType = Global.mInterClient.mMainCharacter.mNation;
        }

        // Flag index i maps to nation id i + 1, and nations without a button are skipped.
        for (int i = 0; i < DataLibrary.BossSystemViewData.TypeRpArr.Length; i++)
        {
            if (redPointDic.ContainsKey(i + 1))
                redPointDic[i + 1].gameObject.SetActive(DataLibrary.BossSystemViewData.TypeRpArr[i]);
        }
    }
    /// <summary>
    /// Switches the highlight and detail area to another row. The follow checkmark is cleared and
    /// then set from the cached follow states; with no cache yet it is left unchanged.
    /// </summary>
    void OnSelectItem(object param)
    {
        bossItemView item = param as bossItemView;
        if (selectId == item.GetWorldBossDB()._id) return;
        if (selectBossItem != null)
            selectBossItem.select_go.AFHide();
        selectBossItem = param as bossItemView;
        selectId = selectBossItem.GetWorldBossDB()._id;
        selectBossItem.select_go.AFShow();
        SetUI();
        if (mAttentionInfo != null)
        {
            if (selectBossItem.GetWorldBossDB() != null)
            {

                attentionGou_go.SetActive(false);
                for (int j = 0; j < mAttentionInfo.list.Count; j++)
                {
                    if (selectBossItem.GetWorldBossDB()._boss_id == mAttentionInfo.list[j].nBossID)
                    {
                        attentionGou_go.SetActive(mAttentionInfo.list[j].nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN));
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 关注状态返回至世界boss详情界面（自动刷新ui，不通知mono界面）
    /// </summary>
    /// <param name="param"></param>
    void UpdateAttentionStateRes(object param)
    {
        Msg_S_C_Boss_Attention_State_Res msg = param as Msg_S_C_Boss_Attention_State_Res;
        if (msg != null && msg.nType == (int)E_Boss_Attention_Type._E_BAT_WorldBoss)
        {
            mAttentionInfo = msg;
            attentionGou_go.SetActive(false);
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].gameObject.activeSelf)
                {
                    if (itemList[i].GetWorldBossDB() != null)
                    {
                        itemList[i].SetAttention(false);
                    }
                }
            }
            for (int j = 0; j < msg.list.Count; j++)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i].gameObject.activeSelf)
                    {
                        if (itemList[i].GetWorldBossDB() != null && itemList[i].GetWorldBossDB()._boss_id == msg.list[j].nBossID)
                        {
                            itemList[i].SetAttention((msg.list[j].nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN)) ? true : false);
                            if (selectBossItem != null && selectBossItem.GetWorldBossDB() != null && selectBossItem.GetWorldBossDB()._boss_id == msg.list[j].nBossID)
                            {
                                attentionGou_go.SetActive(msg.list[j].nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN));
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 关注状态反馈至世界boss详情界面（自动刷新ui，不通知mono界面）
    /// </summary>
    /// <param name="param"></param>
    void UpdateAttentionActionRes(object param)
    {
        Msg_S_C_Boss_Attention_Action_Res msg = param as Msg_S_C_Boss_Attention_Action_Res;
        if (msg != null && msg.nType == (int)E_Boss_Attention_Type._E_BAT_WorldBoss)
        {
            // The tip is shown before any state is updated and depends only on the reply data.
            ShowAttentionSuccessTip(msg.data);
            //匹配，替换
            if (mAttentionInfo != null)
            {
                bool isFind = false;
                for (int j = 0; j < mAttentionInfo.list.Count; j++)
                {
                    if (mAttentionInfo.list[j].nBossID == msg.data.nBossID)
                    {
                        mAttentionInfo.list[j].nState = msg.data.nState;
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    mAttentionInfo.list.Add(msg.data);
                }
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].gameObject.activeSelf)
                {
                    if (itemList[i].GetWorldBossDB() != null && itemList[i].GetWorldBossDB()._boss_id == msg.data.nBossID)
                    {
                        itemList[i].SetAttention((msg.data.nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN)) ? true : false);
                        if (selectBossItem != null && selectBossItem.GetWorldBossDB() != null && selectBossItem.GetWorldBossDB()._boss_id == msg.data.nBossID)
                        {
                            attentionGou_go.SetActive(msg.data.nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN));
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Order matters here. The data model and pooled 3D view are fetched before anything uses them,
    /// and SetBtn fills redPointDic before any info reply arrives. Listeners are registered before
    /// the first request so its reply is caught.
    /// </summary>
    void Awake()
    {
        newBossViewData = ModelManager.Instance.Get<DataLibrary.NewBossViewData>();
        dragBoxName_go.GetComponent<UIDragScrollView>().scrollView = skillName_sv;
        ModelManager.Instance.Get<BossSystemViewData>().InitDic();
        // The filter starts from the checkmark's state in the scene, not from a stored setting.
        IsRefresh = refreshGou_go.activeSelf;
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        SetBtn();
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<BossSystemViewData>().Send_OpenWroldBossInfo();
        if (co != null)
            StopCoroutine(co);
        StartCoroutine(CountDown());

    }

    /// <summary>
    /// Removes the same four dispatcher handlers that AddListeners registered.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }
    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(attention_go).onClick = AttentionClick;
        UIEventListener.Get(refresh_go).onClick = RefreshClick;
        UIEventListener.Get(skill_go).onClick = SkillClick;
    }
    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("Boss_WorldOpen", Update_OpenInfo);
        AllaNor.MsgDispatch.AddListener("Select_WorldBossItem", OnSelectItem);
        AllaNor.MsgDispatch.AddListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        AllaNor.MsgDispatch.AddListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
    }
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("Boss_WorldOpen", Update_OpenInfo);
        AllaNor.MsgDispatch.RemoveListener("Select_WorldBossItem", OnSelectItem);
        AllaNor.MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_State_Res, UpdateAttentionStateRes);
        AllaNor.MsgDispatch.RemoveListener(NewBossViewData.Boss_Attention_Action_Res, UpdateAttentionActionRes);
    }

    /// <summary>
    /// Shows a one-button confirm window after a successful follow. This happens only while the
    /// "show tip" flag is on, the boss has a monster record, and the new state is open. The delay
    /// comes from the second ';' field of BOSS_ATTENTION_REFRESH_TIME, read as seconds.
    /// </summary>
    private void ShowAttentionSuccessTip(BossAttentionState msg)
    {
        if (newBossViewData.isPopAttentionSuccessTip_WorldBoss)
        {
            var mondefdb = JsonDB.Get_mondefDB(msg.nBossID);
            if (mondefdb != null)
            {
                if (msg.nState == System.Convert.ToInt16(E_Boss_Attention_State.E_BAT_OPEN))
                {
                    var attentionRefershTimeDB = JsonDB.Get_global_configDB("BOSS_ATTENTION_REFRESH_TIME");
                    if (attentionRefershTimeDB != null)
                    {
                        string[] timeStr = attentionRefershTimeDB._var.Split(';');
                        if (timeStr.Length >= 2)
                        {
                            int timeSec = AFUtil.ParseInt(timeStr[1]);
                            string refreshDisplayTimeStr = "";
                            // Delays of a minute or more show whole minutes by integer division
                            // (150 → 2). Shorter ones show the raw seconds with the same suffix
                            // tip.
                            if (timeSec >= 60)
                            {
                                var min = timeSec / 60;
                                refreshDisplayTimeStr = StringHelper.BuildString(min, Global.GetTip("N_B_L_10941"));
                            }
                            else
                            {
                                refreshDisplayTimeStr = StringHelper.BuildString(timeSec, Global.GetTip("N_B_L_10941"));
                            }

                            // Monsters with a reborn level use the combined level string; the
                            // others show the plain level plus a suffix tip.
                            int nLevelAbove = Global.GetRebornLevel(mondefdb._lvl);
                            string levNameStr = "";
                            if (nLevelAbove > 0)
                            {
                                levNameStr = Global.GetTotalLevelString(mondefdb._lvl, true, false, false);
                            }
                            else
                            {
                                levNameStr = StringHelper.BuildString(mondefdb._lvl, Global.GetTip("G_10437"));
                            }

                            TipParam msgParam = new TipParam();
                            msgParam.Text = Global.GetTip("TIP_BOSSATTENTIONSUCCESSS_TEXT", levNameStr, mondefdb._name, refreshDisplayTimeStr);
                            msgParam.TextFontSize = 22;
                            msgParam.MButtonFont = Global.GetTip("N_B_L_10942");
                            msgParam.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");
                            msgParam.isOneButton = true;
                            // Ticking the window's checkbox turns off later tips for world-boss
                            // follows, and unticking turns them back on.
                            msgParam.GCallBack = (bool isShow) =>
                            {
                                if (isShow)
                                    newBossViewData.isPopAttentionSuccessTip_WorldBoss = false;
                                else
                                    newBossViewData.isPopAttentionSuccessTip_WorldBoss = true;
                            };
                            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, msgParam, false);
                        }
                    }
                }
            }

        }
    }
    /// <summary>
    /// Dims the previous nation button, whitens the clicked one, moves the marker onto it and
    /// switches nation using the id stored in the button's name by SetBtn.
    /// </summary>
    private void OnClickNation(GameObject go)
    {
        if (selectBtn != null)
        {
            selectBtn.color = AFUtil.BuildColor(190, 190, 190, 255);
        }
        selectBtn = go.GetComponent<UISprite>();
        selectBtn.color = Color.white;
        var nationid = int.Parse(go.name);
        select_tf.SetParent(go.transform);
        TransformExpand.AFReset(select_tf);
        PlaySound();
        NationType = nationid;
    }
    /// <summary>
    /// Moves the marker and sets a fixed nation id, without recoloring buttons.
    /// </summary>
    public void Nation3Click(GameObject go)
    {
        select_tf.SetParent(go.transform);
        TransformExpand.AFReset(select_tf);
        PlaySound();
        NationType = 3;
    }
    public void Nation1Click(GameObject go)
    {
        select_tf.SetParent(go.transform);
        TransformExpand.AFReset(select_tf);
        PlaySound();
        NationType = 1;
    }
    public void Nation2Click(GameObject go)
    {
        select_tf.SetParent(go.transform);
        TransformExpand.AFReset(select_tf);
        PlaySound();
        NationType = 2;
    }
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(2000);
        PlaySound();
    }
    /// <summary>
    /// Flips the checkmark at once, then sends follow or cancel for the selected boss based on its
    /// new state. A boss must be selected. The action reply then confirms the state through
    /// UpdateAttentionActionRes.
    /// </summary>
    public void AttentionClick(GameObject go)
    {
        PlaySound();
        if (attentionGou_go.activeSelf)
        {
            attentionGou_go.SetActive(false);
        }
        else
        {
            attentionGou_go.SetActive(true);
        }
        int actionType = 1;
        if (attentionGou_go.activeSelf)
            actionType = System.Convert.ToInt16(E_Boss_Action_Type.E_BAT_Attention);
        else
            actionType = System.Convert.ToInt16(E_Boss_Action_Type.E_BAT_Cancel);
        newBossViewData.Send_Msg_C_S_Boss_Attention_Action_Req((int)E_Boss_Attention_Type._E_BAT_WorldBoss, selectBossItem.GetWorldBossDB()._boss_id, actionType);
    }
    /// <summary>
    /// Toggles the filter that hides reviving bosses.
    /// </summary>
    public void RefreshClick(GameObject go)
    {
        refreshGou_go.SetActive(!refreshGou_go.activeSelf);
        IsRefresh = refreshGou_go.activeSelf;
        // The list is rebuilt with the filter. selectId is then cleared so that OnSelectItem
        // re-selects row 0 even when it holds the same boss. Nothing is re-selected when no row is shown.
        CreateItem(NationType);
        selectId = 0;
        if (itemList.Count > 0 && itemList[0].gameObject.activeSelf)
            OnSelectItem(itemList[0]);
    }
    /// <summary>
    /// Sends an enter request for the selected boss and closes all panels. When the selected boss
    /// has a table record and needs a higher world level, an alert is shown and nothing is sent.
    /// </summary>
    public void SkillClick(GameObject go)
    {
        if (selectBossItem != null)
        {
            var db = selectBossItem.GetWorldBossDB();
            if (db != null)
            {
                if (db._needWorldLevel > worldLevel)
                {
                    Global.Alert(Global.GetTip("P&W_B_P&9", db._needWorldLevel));
                    return;
                }
            }
        }
        ModelManager.Instance.Get<BossSystemViewData>().Send_EnterWorldBoss(selectBossItem.GetWorldBossId());
        PlaySound();
        UIManager.GetInstance().CloseAll();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Drives the left-hand boss list of the boss window with one pool of SecretBossLeftPanelItemData
 * rows. The rows are created from SecretBossLeftPanelItem_pref under itemsParent_grid and reused
 * by index. The pool is refilled from whichever boss message arrives: one of the FreshPanel
 * overloads, FreshCrossServerBossPanel, or the per-boss FreshSingleBossInfo updates. After a
 * FreshPanel, the rows past the boss entries are filled with ordinary monsters from handbook data
 * that sit on the player's current map, and one row is clicked automatically after a delay. A
 * click, either from the dispatched click message or from the fly message by boss id, moves the
 * shared selection sprite onto the row and turns the row's data into a goto link for XmlDataParse.
 * A separate fatigue label mirrors the world boss fatigue message and decides what tapping the
 * fatigue control shows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DataLibrary;
using DG.Tweening;
using System.Linq;
using InterMsg;
using AllaNor;

public class SecretBossLeftPanelData : MonoBehaviour
{
    public UILabel fatigue_lbl;
    public UIScrollView scrollView_sv;
    public UIScrollBar scrollBar_sbar;
    public UISprite selectEffect_spr;
    public UIGrid itemsParent_grid;
    /// <summary>
    /// Set from the fatigue message when the current value has reached the maximum; ClickFatigue
    /// then only shows an alert instead of the item tip.
    /// </summary>
    private bool isMaxFatigue = false;
    bool isFirstLoadPanel = true;
    public bool isInSecretBossScene = false; // 判断是否在秘境头目场景中（两个页签都在同一个界面，页签切换为秘境头目之后显示跨服首领的左侧面板会出现问题）
    public GameObject SecretBossLeftPanelItem_pref;
    /// <summary>
    /// Row pool shared by every fill method. This class only appends to it and hides surplus rows,
    /// so the leading active rows form the visible list and hidden rows wait for reuse.
    /// </summary>
    List<SecretBossLeftPanelItemData> cacheItems = new List<SecretBossLeftPanelItemData>();
    /// <summary>
    /// Pending delayed auto-click. It is stopped before a new one starts, so only the latest target
    /// gets clicked.
    /// </summary>
    Coroutine waitClickItem;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// Listeners are registered here rather than in OnEnable, so they keep receiving messages while
    /// the panel is hidden and are removed only in OnDestroy.
    /// </summary>
    void Awake()
    {
        MsgDispatch.AddListener("SecretBossLeftPanelItemData_ClickLabel", OnClickLabel);
        MsgDispatch.AddListener("SecretBossLeftPanelItemData_Fly", FlyPath);
        MsgDispatch.AddListener(NewBossViewData.World_Boss_Fatigue_Msg, UpdateWorldFatigueData);
    }

    /// <summary>
    /// Only requests data when the last fill was a boss list. FreshPanel sets the flag and the
    /// cross-server fill clears it, so re-enabling after a cross-server fill sends nothing.
    /// </summary>
    private void OnEnable()
    {
        if (isInSecretBossScene)
        {
            // 秘境头目界面，发送协议获取信息
            Global.SendLuaMsg<string>("SecretBoss", 200, "");
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("SecretBossLeftPanelItemData_ClickLabel", OnClickLabel);
        MsgDispatch.RemoveListener(NewBossViewData.World_Boss_Fatigue_Msg, UpdateWorldFatigueData);
        MsgDispatch.RemoveListener("SecretBossLeftPanelItemData_Fly", FlyPath);
    }

    /// <summary>
    /// Marks the panel as the boss scene, sorts the entries with the id comparison, then binds
    /// entry i to pooled row i. Existing rows are reused and reshown, and new rows come from the
    /// prefab once the pool runs out. Example: 3 entries with 5 pooled rows shows rows 0-2 and
    /// hides 3-4; LuaCall then counts those 3 active rows and appends ordinary monsters from index
    /// 3.
    /// </summary>
    public void FreshPanel(SelfCommonBoss.S_C_LeadPanleInfo msg)
    {
        if (msg != null)
        {
            isInSecretBossScene = true;
            msg.leadPanleInfo.Sort(new Comparison<SelfCommonBoss.BossInfoStu>(ComparedSelfCommonBoss));

            for (int i = 0; i < msg.leadPanleInfo.Count; i++)
            {
                SecretBossLeftPanelItemData itemData;
                if (cacheItems.Count > i)
                {
                    itemData = cacheItems[i];

                    if (!itemData.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemData.gameObject);
                    }
                }
                else
                {
                    itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                    cacheItems.Add(itemData);
                }
                itemData.SetInfo(msg.leadPanleInfo[i]);
            }
            // Surplus rows must be hidden before LuaCall, because it counts active rows to find
            // the index where ordinary monsters start.
            if (msg.leadPanleInfo.Count < cacheItems.Count)
            {
                for (int i = msg.leadPanleInfo.Count; i < cacheItems.Count; i++)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            // The boss rows are laid out first, ShowNormalMonster then appends and repositions the
            // monster rows, the auto-click is scheduled, and the scroll view is reset last, after
            // every row is in place.
            itemsParent_grid.Reposition();
            LuaCall();
            AutoClickItem();
            scrollView_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same flow as the SelfCommonBoss overload, for secret boss entries sorted by nSecretBossID.
    /// </summary>
    public void FreshPanel(SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo msg)
    {
        if (msg != null)
        {
            isInSecretBossScene = true;
            msg.leadPanleInfo.Sort(new Comparison<SecretBoss.sSecretBossInfo>(ComparedSecretBoss));

            for (int i = 0; i < msg.leadPanleInfo.Count; i++)
            {
                SecretBossLeftPanelItemData itemData;
                if (cacheItems.Count > i)
                {
                    itemData = cacheItems[i];

                    if (!itemData.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemData.gameObject);
                    }
                }
                else
                {
                    itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                    cacheItems.Add(itemData);
                }
                itemData.SetInfo(msg.leadPanleInfo[i]);
            }
            if (msg.leadPanleInfo.Count < cacheItems.Count)
            {
                for (int i = msg.leadPanleInfo.Count; i < cacheItems.Count; i++)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            itemsParent_grid.Reposition();
            LuaCall();
            AutoClickItem();
            scrollView_sv.ResetPosition();
        }
    }


    /// <summary>
    /// Same flow as the SelfCommonBoss overload, for power boss entries sorted by nPowerBossID.
    /// </summary>
    public void FreshPanel(PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo msg)
    {
        if (msg != null)
        {
            isInSecretBossScene = true;
            msg.leadPanleInfo.Sort(new Comparison<PowerBoss.sPowerBossInfo>(ComparedPowerBoss));

            for (int i = 0; i < msg.leadPanleInfo.Count; i++)
            {
                SecretBossLeftPanelItemData itemData;
                if (cacheItems.Count > i)
                {
                    itemData = cacheItems[i];

                    if (!itemData.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemData.gameObject);
                    }
                }
                else
                {
                    itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                    cacheItems.Add(itemData);
                }
                itemData.SetInfo(msg.leadPanleInfo[i]);
            }
            if (msg.leadPanleInfo.Count < cacheItems.Count)
            {
                for (int i = msg.leadPanleInfo.Count; i < cacheItems.Count; i++)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            itemsParent_grid.Reposition();
            LuaCall();
            AutoClickItem();
            scrollView_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Same flow as the SelfCommonBoss overload, for supreme boss entries sorted by key through the
    /// SupremeBossInfo overload of ComparedPowerBoss.
    /// </summary>
    public void FreshPanel(SupremeBoss.s_c_supremeBoss_leadPanleInfo msg)
    {
        if (msg != null)
        {
            isInSecretBossScene = true;
            msg.leadPanleInfo.Sort(new Comparison<SupremeBoss.SupremeBossInfo>(ComparedPowerBoss));

            for (int i = 0; i < msg.leadPanleInfo.Count; i++)
            {
                SecretBossLeftPanelItemData itemData;
                if (cacheItems.Count > i)
                {
                    itemData = cacheItems[i];

                    if (!itemData.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemData.gameObject);
                    }
                }
                else
                {
                    itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                    cacheItems.Add(itemData);
                }
                itemData.SetInfo(msg.leadPanleInfo[i]);
            }
            if (msg.leadPanleInfo.Count < cacheItems.Count)
            {
                for (int i = msg.leadPanleInfo.Count; i < cacheItems.Count; i++)
                {
                    GameObjectExpand.AFHide(cacheItems[i].gameObject);
                }
            }
            itemsParent_grid.Reposition();
            LuaCall();
            AutoClickItem();
            scrollView_sv.ResetPosition();
        }
    }

    /// <summary>
    /// At maximum fatigue only an alert is shown. Otherwise the item tip for type 1014 opens; when
    /// the bag holds one, the first matching bag entry found is attached together with a Use
    /// button, and with none in the bag the tip receives only the type id.
    /// </summary>
    public void ClickFatigue()
    {
        if (isMaxFatigue)
        {
            Global.Alert(Global.GetTip("TIP_MOUNTBOSSLEFTPANEL_MAXFATIGUE"));
        }
        else
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            dict.Add("typeid", 1014);
            if (InterItemDef.GetItemNumInBag(1014) > 0)
            {
                foreach (var item in Global.mInterClient.BagItemDic.Values)
                {
                    if (item.mTypeID == 1014)
                    {
                        dict.Add("interitem", item);

                        List<UtilButtonParam> buttons = new List<UtilButtonParam>();
                        UtilButtonParam button = new UtilButtonParam();
                        button.ButtonFont = Global.GetTip("Use_tip");
                        button.CallBack = delegate
                        {
                            // Consumes one item from the bag position of the entry found by this
                            // scan, passing zeros for the remaining arguments.
                            Global.mInterClient.BagUseItem(item.mPosition, item.mTypeID, 1, 0, 0);
                        };


                        buttons.Add(button);

                        dict.Add("buttons", buttons);

                        // Only the first matching entry is used; a second pass would call Add with
                        // the same dictionary keys, which throws.
                        break;
                    }
                }
            }

            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict);
        }
    }

    /// <summary>
    /// Expects nWearyValue as "current/maximum". Example "3/5": current is 3, isMaxFatigue = 3
    /// &gt;= 5 is false, the colour is picked for a positive value, and the label shows that
    /// colour, 3, "[-]/" and 5. "5/5" sets isMaxFatigue. A value without '/' leaves both the label
    /// and the flag unchanged, and parts that do not parse count as 0. Messages of another type are
    /// ignored.
    /// </summary>
    void UpdateWorldFatigueData(object param)
    {
        Bosswindow.Msg_S2C_WorldBoss_PanelListInfo msg = param as Bosswindow.Msg_S2C_WorldBoss_PanelListInfo;

        if (msg != null)
        {
            string[] fatigueValueArr = msg.nWearyValue.Split('/');

            if (fatigueValueArr.Length > 1)
            {
                GameObjectExpand.AFShow(fatigue_lbl.gameObject);
                int nCurFaitgueValue = StringExpand.AFToInt(fatigueValueArr[0], 0);

                isMaxFatigue = nCurFaitgueValue >= StringExpand.AFToInt(fatigueValueArr[1], 0);

                string valueColor = ColorFormatHelper.GetEnoughColorHex(nCurFaitgueValue > 0);

                fatigue_lbl.text = StringHelper.BuildString(valueColor, nCurFaitgueValue, "[-]/", fatigueValueArr[1]);
            }
        }
    }


    /// <summary>
    /// Counts the active rows, which after a FreshPanel equal the boss entries, and passes that
    /// count so ordinary monsters are appended right after the bosses.
    /// </summary>
    private void LuaCall()
    {
        
            int count = 0;
            foreach (SecretBossLeftPanelItemData item in cacheItems)
            {
                if (item.gameObject.activeSelf)
                {
                    count++;
                }
            }
            ShowNormalMonster(count);
        
    }

    /// <summary>
    /// Picks the row to click after a refresh; nothing happens while the notice tip instance is
    /// null. With a cached boss id, the first active row whose config id matches is clicked and the
    /// cached id is cleared. Each row is checked against secret, power, world and then self-common
    /// config. If no row matches, the id stays cached for a later refresh. With no cached id, the
    /// first pooled row is clicked.
    /// </summary>
    void AutoClickItem()
    {
        
        if(BossAttertionNoticeTipData.Instance != null)
        {
            if(BossAttertionNoticeTipData.Instance.cachedSecretBossId != 0)
            {
                foreach (SecretBossLeftPanelItemData item in cacheItems)
                {
                    if (item.gameObject.activeSelf)
                    {
                        if (item.mSecretDB != null && item.mSecretDB._bossname == BossAttertionNoticeTipData.Instance.cachedSecretBossId)
                        {
                            if (waitClickItem != null)
                                StopCoroutine(waitClickItem);

                            // StartCoroutine needs an active object, so the click is only
                            // scheduled when the panel is active in the hierarchy; the cached id
                            // below is cleared either way.
                            if (gameObject.activeInHierarchy)
                                waitClickItem = StartCoroutine(WaitClickItem(item));
                            BossAttertionNoticeTipData.Instance.cachedSecretBossId = 0;

                            break;
                        }
                        else if (item.mPowerDB != null && item.mPowerDB._boss_id == BossAttertionNoticeTipData.Instance.cachedSecretBossId)
                        {
                            if (waitClickItem != null)
                                StopCoroutine(waitClickItem);

                            if (gameObject.activeInHierarchy)
                                waitClickItem = StartCoroutine(WaitClickItem(item));

                            BossAttertionNoticeTipData.Instance.cachedSecretBossId = 0;

                            break;
                        }
                        else if (item.mWorldDB != null && item.mWorldDB._boss_id == BossAttertionNoticeTipData.Instance.cachedSecretBossId)
                        {
                            if (waitClickItem != null)
                                StopCoroutine(waitClickItem);

                            if (gameObject.activeInHierarchy)
                                waitClickItem = StartCoroutine(WaitClickItem(item));

                            BossAttertionNoticeTipData.Instance.cachedSecretBossId = 0;

                            break;
                        }
                        else if (item.mSelfCommonDB != null && item.mSelfCommonDB._bossId == BossAttertionNoticeTipData.Instance.cachedSecretBossId)
                        {
                            if (waitClickItem != null)
                                StopCoroutine(waitClickItem);

                            if (gameObject.activeInHierarchy)
                                waitClickItem = StartCoroutine(WaitClickItem(item));

                            BossAttertionNoticeTipData.Instance.cachedSecretBossId = 0;

                            break;
                        }
                    }

                }
            }
            else
            {
                if (waitClickItem != null)
                    StopCoroutine(waitClickItem);

                // cacheItems[0] is a boss row, or the first ordinary monster row when there are no
                // bosses, since LuaCall has already filled the pool.
                if (gameObject.activeInHierarchy && cacheItems.Count > 0)
                    waitClickItem = StartCoroutine(WaitClickItem(cacheItems[0]));
            }
                
        }

        
    }

    /// <summary>
    /// 延迟调用点击左侧头目item
    /// </summary>
    IEnumerator WaitClickItem(SecretBossLeftPanelItemData itemData)
    {
        // Runs after the current refresh finishes; a later refresh stops and replaces this
        // coroutine through waitClickItem.
        yield return WaitForSecondsCache.WaitForSeconds_1;

        OnClickLabel(itemData);
        // Scrolls the list so the clicked row comes into view, using the bar value that
        // Global.GetScrollBarValue derives from the grid, the scroll view and the row's transform.
        scrollBar_sbar.value = Global.GetScrollBarValue(itemsParent_grid, scrollView_sv, itemData.transform);

    }

    /// <summary>
    /// Fills rows from startIndex onward with ordinary monsters, meaning handbook entries of _type
    /// 0 that have a position on the current map, then hides every row after the last one filled.
    /// Called with 0, it also hides the selection sprite and resets the scroll. FreshPanel passes
    /// the boss count instead and leaves both to the caller.
    /// </summary>
    public void ShowNormalMonster(int startIndex = 0)
    {
        
        
        if (startIndex == 0)
        {
            GameObjectExpand.AFHide(selectEffect_spr.gameObject);
        }

        int count = startIndex;
        foreach (handbook_seedeDB item in JsonDB.handbook_seedeDBDict.Values)
        {
            if (item._type == 0)
            {
                // _pos holds ';'-separated positions in the form map_x_y; pieces with fewer than
                // three '_' parts are ignored.
                string[] posArray = item._pos.Split(';');

                if (posArray.Length > 0)
                {
                    List<string> posList = new List<string>();
                    bool isMatch = false;
                    for (int i = 0; i < posArray.Length; i++)
                    {
                        string[] data = posArray[i].ToString().Split('_');
                        if (data.Length > 2)
                        {
                            string mapId = data[0];

                            // A map id found in a CountryMapDB _sameNameDiffCountry list is
                            // widened to that whole list, so the position matches on any map in
                            // it; the first list containing the id wins. Example: with a list
                            // "101;201", a position on map 101 still matches while the player is
                            // on 201.
                            var mapIdList = new List<string>() { mapId };
                            foreach (var mapDb in JsonDB.CountryMapDBDict.Values)
                            {
                                var ls = mapDb._sameNameDiffCountry.Split(';').ToList();
                                if (ls.Contains(mapId))
                                {
                                    mapIdList = ls;
                                    break;
                                }
                            }

                            if (!mapIdList.Contains(Global.mInterClient.mMap.mMap_ID))
                            {
                                // A position on another map is skipped and the scan goes on with
                                // this entry's remaining positions.
                                continue;
                            }
                            isMatch = true;

                            // Each matching position makes sure row `count` exists and is shown;
                            // several matches on one entry all land on the same row.
                            if (count < cacheItems.Count)
                            {
                                GameObjectExpand.AFShow(cacheItems[count].gameObject);
                            }
                            else
                            {
                                SecretBossLeftPanelItemData itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                                cacheItems.Add(itemData);
                            }
                            // Keeps only x_y, which OnClickLabel later puts into a gotopos link.
                            posList.Add(StringHelper.BuildString(data[1], "_", data[2]));
                        }
                    }

                    if (isMatch)
                    {
                        // One row per entry, however many of its positions matched; count advances
                        // only here, so the next entry fills the following row.
                        cacheItems[count].SetStaticInfo(item._monid, item._name, item._lv, posList, "[39C2FF]" + Global.GetTip("TIP_SECRETBOSSLEFTPANEL_NORAMALMONSTER") + "[-]");
                        count++;
                    }
                }
            }
        }

        if (count < cacheItems.Count)
        {
            for (int i = count; i < cacheItems.Count; i++)
            {
                GameObjectExpand.AFHide(cacheItems[i].gameObject);
            }
        }
        itemsParent_grid.Reposition();
        
        if (startIndex == 0)
        {
            scrollView_sv.ResetPosition();
        }
    }

    /// <summary>
    /// Updates in place every pooled row holding the secret boss with the same id. No rows are
    /// added, hidden or reordered, and rows without secret info are skipped.
    /// </summary>
    public void FreshSingleBossInfo(SecretBoss.Msg_S2C_SecretBoss_SingleLeadPanleInfo msg)
    {
        if(msg!= null)
        {
            for (int i = 0; i < cacheItems.Count; i++)
            {
                if (cacheItems[i].mSecretInfo!= null  && msg.singleleadPanleInfo.nSecretBossID == cacheItems[i].mSecretInfo.nSecretBossID)
                {
                    cacheItems[i].SetInfo(msg.singleleadPanleInfo);
                }
            }
        }
    }

    /// <summary>
    /// Same in-place update for supreme boss rows, matched by key.
    /// </summary>
    public void FreshSingleBossInfo(SupremeBoss.s_c_supremeBoss_singleLeadPanleInfo msg)
    {
        if (msg != null)
        {
            for (int i = 0; i < cacheItems.Count; i++)
            {
                if (cacheItems[i].mSupremeInfo != null && msg.singleleadPanleInfo.key == cacheItems[i].mSupremeInfo.key)
                {
                    cacheItems[i].SetInfo(msg.singleleadPanleInfo);
                }
            }
        }
    }

    /// <summary>
    /// Same in-place update for power boss rows, matched by nPowerBossID.
    /// </summary>
    public void FreshSingleBossInfo(PowerBoss.Msg_S2C_PowerBoss_SingleLeadPanleInfo msg)
    {
        if (msg != null)
        {
            for (int i = 0; i < cacheItems.Count; i++)
            {
                if (cacheItems[i].mPowerInfo != null && msg.singleleadPanleInfo.nPowerBossID == cacheItems[i].mPowerInfo.nPowerBossID)
                {
                    cacheItems[i].SetInfo(msg.singleleadPanleInfo);
                }
            }
        }
    }

    /// <summary>
    /// Returns -1 when left has the smaller id and 0 otherwise; List.Sort in FreshPanel uses it to
    /// order the entries before they are bound to rows.
    /// </summary>
    private int ComparedSecretBoss(SecretBoss.sSecretBossInfo left, SecretBoss.sSecretBossInfo right)
    {
        if (left.nSecretBossID < right.nSecretBossID)
            return -1;

        return 0;
    }

    /// <summary>
    /// Same comparison on nBossID, used by the SelfCommonBoss FreshPanel.
    /// </summary>
    private int ComparedSelfCommonBoss(SelfCommonBoss.BossInfoStu left, SelfCommonBoss.BossInfoStu right)
    {
        if (left.nBossID < right.nBossID)
            return -1;

        return 0;
    }

    private int ComparedWorldBoss(WorldBoss.sWorldBossInfo left, WorldBoss.sWorldBossInfo right)
    {
        if (left.nWorldBossID < right.nWorldBossID)
            return -1;

        return 0;
    }

    /// <summary>
    /// Same comparison on nPowerBossID, used by the power boss FreshPanel.
    /// </summary>
    private int ComparedPowerBoss(PowerBoss.sPowerBossInfo left, PowerBoss.sPowerBossInfo right)
    {
        if (left.nPowerBossID < right.nPowerBossID)
            return -1;

        return 0;
    }

    /// <summary>
    /// Same comparison on key, used by the supreme boss FreshPanel.
    /// </summary>
    private int ComparedPowerBoss(SupremeBoss.SupremeBossInfo left, SupremeBoss.SupremeBossInfo right)
    {
        if (left.key < right.key)
            return -1;

        return 0;
    }
    /// <summary>
    /// Clears the scene flag so OnEnable sends no boss request. Rows are rebuilt from the message
    /// when the pool is empty or IsSameCrossBossList finds a different list. Otherwise each entry
    /// updates the first row with the same boss name. No ordinary monsters or auto-click follow
    /// this fill.
    /// </summary>
    public void  FreshCrossServerBossPanel(ServerInfoProto.SC_LeftBossWindow msg,Dictionary<string,DateTime> dateTimeDic)
    {
        if (msg!=null)
        {
            isInSecretBossScene = false;
            if (cacheItems.Count == 0 || !IsSameCrossBossList(msg))
            {
                for (int i = 0; i < msg.LeftBossInfoList.Count; i++)
                {
                    SecretBossLeftPanelItemData itemData;
                    if (cacheItems.Count > i)
                    {
                        itemData = cacheItems[i];

                        if (!itemData.gameObject.activeSelf)
                        {
                            GameObjectExpand.AFShow(itemData.gameObject);
                        }
                    }
                    else
                    {
                        itemData = Global.AddWidget<SecretBossLeftPanelItemData>(itemsParent_grid.transform, SecretBossLeftPanelItem_pref);
                        cacheItems.Add(itemData);
                    }

                    // Seconds from now until the time stored for this boss name, or 0 when none is
                    // stored; a time already passed gives a negative value. Example: a time 90.7 s
                    // ahead gives 90, because the cast truncates.
                    int reflushTime = 0;
                    var bossName = msg.LeftBossInfoList[i].sBossName;
                    if (dateTimeDic.ContainsKey(bossName))
                    {
                        var offSetTime = dateTimeDic[bossName] - DateTime.Now;
                        reflushTime = (int)offSetTime.TotalSeconds;
                    }

                    itemData.SetCrossServerBossInfo(msg.LeftBossInfoList[i], reflushTime);
                }
                if (msg.LeftBossInfoList.Count < cacheItems.Count)
                {
                    for (int i = msg.LeftBossInfoList.Count; i < cacheItems.Count; i++)
                    {
                        GameObjectExpand.AFHide(cacheItems[i].gameObject);
                    }
                }
            }
            //刷新列表
            else
            {
                // The names and their order are unchanged here, so only each row's data and timer
                // are refreshed.
                for(int i=0; i < msg.LeftBossInfoList.Count; i++)
                {
                    for(int j=0;j< cacheItems.Count; j++)
                    {
                        string bossName = cacheItems[j].mCrossBossInfo.sBossName;
                        if(bossName == msg.LeftBossInfoList[i].sBossName)
                        {
                            int reflushTime = 0;
                            if (dateTimeDic.ContainsKey(bossName))
                            {
                                var offSetTime = dateTimeDic[bossName] - DateTime.Now;
                                reflushTime = (int)offSetTime.TotalSeconds;
                            }
                            cacheItems[j].SetCrossServerBossInfo(msg.LeftBossInfoList[i], reflushTime);
                            break;
                        }                       
                    }
                }
            }
            itemsParent_grid.Reposition();
            scrollView_sv.ResetPosition();
        }
    }

    /// <summary>
    /// True only when the pool holds at least as many rows as entries, each row below the entry
    /// count is active and carries cross-server info with the same name at the same index, and
    /// every later row is hidden. Example: 5 rows and 3 entries, with rows 0-2 matching by name and
    /// rows 3-4 hidden, gives true; an active row 3 would give false.
    /// </summary>
    private bool IsSameCrossBossList(ServerInfoProto.SC_LeftBossWindow msg)
    {
        if (cacheItems.Count < msg.LeftBossInfoList.Count)
            return false;
        for (int i = 0; i < cacheItems.Count; i++)
        {
            bool shouldShow = i < msg.LeftBossInfoList.Count;
            if (cacheItems[i].gameObject.activeSelf != shouldShow)
                return false;
            if (shouldShow && (cacheItems[i].mCrossBossInfo == null || cacheItems[i].mCrossBossInfo.sBossName != msg.LeftBossInfoList[i].sBossName))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Handles the fly message carrying a boss id: every pooled row whose bossId equals it is
    /// clicked through its own ClickLabel.
    /// </summary>
    void FlyPath(object param)
    {
        int tmpBossID = Convert.ToInt32(param);
        if(param != null)
        {
            foreach (SecretBossLeftPanelItemData itemData in cacheItems)
            {
                if (itemData.bossId == tmpBossID)
                {
                    itemData.ClickLabel();
                }
            }
        } 
    }

    /// <summary>
    /// Receives the clicked row and moves the single selection sprite under it at (0, -9, 0) in the
    /// row's local space. It then builds a goto link from the first info set on the row, checked in
    /// the order secret, power, world, cross-server, supreme and self-common, falling back to the
    /// row's static positions. The link goes to XmlDataParse.ParseLinkText; a config lookup that
    /// returns null sends nothing.
    /// </summary>
    void OnClickLabel(object param)
    {
        SecretBossLeftPanelItemData item = param as SecretBossLeftPanelItemData;

        if (item != null)
        {
            GameObjectExpand.AFShow(selectEffect_spr.gameObject);
            selectEffect_spr.transform.parent = item.transform;
            selectEffect_spr.transform.localPosition = new Vector3(0f, -9f, 0f);
            if (!selectEffect_spr.gameObject.activeSelf)
            {
                GameObjectExpand.AFShow(selectEffect_spr.gameObject);
            }

            if (item.mSecretInfo != null)
            {
                SecretBossDB secretBossDB = JsonDB.Get_SecretBossDB(item.mSecretInfo.nSecretBossID);
                if (secretBossDB != null)
                {
                    // Link form: event:local_goto_, then the config position, the boss id and the
                    // KillSpeBoss fly type as an int, joined by '_'.
                    string goto_link = "event:local_goto_" + secretBossDB._pos + "_" + secretBossDB._bossname.ToString() + "_" + ((int)(FlyAnimControler.FlyType.KillSpeBoss)).ToString();

                    XmlDataParse.mInstance.ParseLinkText(goto_link);
                }
            }
            else if (item.mPowerInfo != null)
            {
                powerbossDB powerBossDB = JsonDB.Get_powerbossDB(item.mPowerInfo.nPowerBossID);
                if (powerBossDB != null)
                {
                    string goto_link = "event:local_goto_" + powerBossDB._pos + "_" + powerBossDB._boss_id.ToString() + "_" + ((int)(FlyAnimControler.FlyType.KillSpeBoss)).ToString();

                    XmlDataParse.mInstance.ParseLinkText(goto_link);
                }
            }
            else if (item.mWorldInfo != null)
            {
                WorldBossDB worldBossDB = JsonDB.Get_WorldBossDB(item.mWorldInfo.nWorldBossID);
                if (worldBossDB != null)
                {
                    string goto_link = "event:local_goto_" + worldBossDB._pos + "_" + worldBossDB._boss_id.ToString() + "_" + ((int)(FlyAnimControler.FlyType.KillSpeBoss)).ToString();

                    XmlDataParse.mInstance.ParseLinkText(goto_link);
                }
            }
            else if (item.mCrossBossInfo != null)
            {
                var flyType = item.mCrossBossInfo.bossDefId;
                var typeStr = flyType.ToString();
                // Cross-server rows go by coordinates instead: event:local_gotopos_x_y_ followed
                // by the boss def id.
                var gotoLink = StringHelper.BuildString("event:local_gotopos_", item.mCrossBossInfo.iX, "_", item.mCrossBossInfo.iY, "_", typeStr);
                XmlDataParse.mInstance.ParseLinkText(gotoLink);
            }
            else if (item.mSupremeInfo != null)
            {
                supreme_bossDB powerBossDB = JsonDB.Get_supreme_bossDB(item.mSupremeInfo.key);
                if (powerBossDB != null)
                {
                    string goto_link = "event:local_goto_" + powerBossDB._boss_pos + "_" + powerBossDB._boss_def_id.ToString() + "_" + ((int)(FlyAnimControler.FlyType.KillSpeBoss)).ToString();

                    XmlDataParse.mInstance.ParseLinkText(goto_link);
                }
            }
            else if (item.bossInfoStuInfo != null)
            {
                SelfCommonBossCfgDB bossDB = JsonDB.Get_SelfCommonBossCfgDB(item.bossInfoStuInfo.nBossID);
                if (bossDB != null)
                {
                    // Self-common links carry the map id and the position's key and value as
                    // separate parts, ahead of the boss id and the fly type.
                    string goto_link = "event:local_goto_" + bossDB._mapId + "_" + bossDB._postion._key.ToString() + "_" + bossDB._postion._value.ToString() + "_" + bossDB._bossId.ToString() + "_" + ((int)(FlyAnimControler.FlyType.KillSpeBoss)).ToString();

                    XmlDataParse.mInstance.ParseLinkText(goto_link);
                }
            }
            else
            {
                // Ordinary monster rows pick one of their stored x_y positions at random;
                // Random.Range with int bounds excludes the upper bound, so the index stays within
                // the list.
                int posIndex = UnityEngine.Random.Range(0, item.staticPosList.Count);
                string goto_link = StringHelper.BuildString("event:local_gotopos_", item.staticPosList[posIndex], "_" + item.staticID);

                XmlDataParse.mInstance.ParseLinkText(goto_link);
            }
        }
    }
}

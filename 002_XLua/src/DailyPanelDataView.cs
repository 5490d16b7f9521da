/*
 * Drives a daily-activity panel whose list shows either activity-window rows or big-deal rows,
 * depending on the UID passed to Init. Awake registers MsgDispatch handlers and sends two requests
 * on the "activitywindow" Lua channel. Init then builds the reward markers and the list items from
 * JsonDB tables and caches the item views by row id. Server replies arriving as messages re-sort
 * those cached views, update their labels and states, and fill the activity-point bar. Clicks on a
 * list item fill a detail panel, and the enter action routes to an NPC link, a panel, an activity
 * or a guild flight.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using AllaNor;

[Hotfix]
public class DailyPanelDataView : CustomBehavior
{

    #region 属性
    /// <summary>
    /// Holds one DailyItemDataView per listed row; InitItems and UpdatePanel call Reposition after
    /// adding children or changing sibling indices, so the on-screen order follows the sibling
    /// order.
    /// </summary>
    public UIGrid grid_leftParent_grid;

    public UIScrollBar leftScrollBar_sbar;

    public UILabel label_LimitActivity_lbl;

    public UILabel label_Explanation_lbl;

    public UILabel ownActiveValue;

    /// <summary>
    /// Serves as both the progress bar and the ruler for reward markers: InitRewards scales marker
    /// x positions by its width, and OnActivePointData sets its fillAmount.
    /// </summary>
    public UISprite sprite_Schedule_spr;

    public UIGrid grid_ActiveParent_grid;

    public UIGrid grid_ActivePoint;

    public GameObject Go_DailyItem;

    public GameObject Go_DailyActiveItem;

    public GameObject Go_DesPanel;

    public GameObject Go_RewardPanel;

    /// <summary>
    /// Prefab cloned once per Activity_rewardDBDict row into grid_ActiveParent_grid.
    /// </summary>
    public GameObject activeItem;

    public GameObject activePointItem;

    public UILabel NowactiveValue_label;

    /// <summary>
    /// Not read by any method of this class; ClickMiaoRenWu is the public entry that opens the
    /// queue panel.
    /// </summary>
    public UIButton MiaoRenWuBtn;
    public UILabel label_ActivityName_lbl;

    public UILabel label_ActivityTime_lbl;

    public UILabel label_ActivityDes_lbl;

    public UILabel label_ActivityType_lbl;

    public UILabel label_ActivityLevel_lbl;

    public UILabel label_ActivityHouYueDu_lbl;

    public UILabel label_RewardTitle_lbl;

    public Transform modelParent_tf;

    public UIGrid grid_RewardParent_grid;

    /// <summary>
    /// Read only in Awake, where ui3DModel is pooled, and in OnClickItem, so it has to be set
    /// before the component wakes. Toggling it later without a model leaves ShowModel doing
    /// nothing.
    /// </summary>
    [Tooltip("妖灵宝鉴项目去掉了日常的模型显示，防止以后以后项目又要模型，加个属性控制是否加载模型")]
    public bool ShowDetailModel = false;
    #endregion

    /// <summary>
    /// 当前选中ItemData
    /// </summary>
    private DailyItemDataView curSelectItemData;

    /// <summary>
    /// Filled by InitRewards in Activity_rewardDBDict enumeration order. OnActivePointData pairs
    /// entry i with nState[i], so both sides must use the same order and count.
    /// </summary>
    private List<DailyActiveItemDataView> listActiveItems = new List<DailyActiveItemDataView>();

    /// <summary>
    /// 缓存佣兵ItemData
    /// </summary>
    public Dictionary<int, DailyItemDataView> cacheDailyItems = new Dictionary<int, DailyItemDataView>();

    /// <summary>
    /// 缓存秒任务队列ItemData
    /// </summary>
    public Dictionary<int, DailyItemDataView> cacheDailyItems_Miao = new Dictionary<int, DailyItemDataView>();

    /// <summary>
    /// 3D模型渲染
    /// </summary>
    private UI3DModel ui3DModel;

    /// <summary>
    /// 活跃度的最大值
    /// </summary>
    private int activeMaxValue = int.MaxValue;

    /// <summary>
    /// UID 要打印的活动类型【1093 || 1095】
    /// </summary>
    private int UID = 1093;
    #region Mono
    /// <summary>
    /// The model is pooled only when ShowDetailModel is on, so ui3DModel stays null otherwise and
    /// ShowModel checks for that. Listeners are added before the two requests go out, so any reply
    /// dispatched afterwards finds its handler.
    /// </summary>
    private void Awake()
    {
        if (ShowDetailModel)
        {
            ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);

            ui3DModel.SetRotateStatus(false);
        }

        AddListeners();
        SendMsg(100, "200");
        SendMsg(100, "300");
    }

    /// <summary>
    /// Unregisters every handler added in AddListeners, so a destroyed panel no longer receives
    /// dispatches.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region 功能函数
    /// <summary>
    /// Empty; UI callbacks such as ClickGoIn, ClickHideDesPanel and ClickMiaoRenWu are public
    /// methods instead.
    /// </summary>
    private void AddUIListeners()
    {

    }

    /// <summary>
    /// 注册 MsgDispatch 消息
    /// </summary>
    private void AddListeners()
    {
        // DailyPanel_Data carries a Display_panel for UpdatePanel, ActivePoint_Data carries
        // HuoYueDu, and SomeActivity_Data carries a single DisplayInfo. The two string messages
        // come from list items.
        MsgDispatch.AddListener(LogicLibrary.DailyPanelLogic.DailyPanel_Data, OnDialyPanelData);

        MsgDispatch.AddListener(LogicLibrary.DailyPanelLogic.ActivePoint_Data, OnActivePointData);

        MsgDispatch.AddListener(LogicLibrary.DailyPanelLogic.SomeActivity_Data, OnSomeActivityData);

        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnRedPointFresh);

        MsgDispatch.AddListener("DailyItemData_ClickItem", OnClickItem);

        MsgDispatch.AddListener("DailyItemData_ClickGoIn", OnClickGoIn);
    }

    /// <summary>
    /// 销毁 MsgDispatch 消息
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LogicLibrary.DailyPanelLogic.DailyPanel_Data, OnDialyPanelData);

        MsgDispatch.RemoveListener(LogicLibrary.DailyPanelLogic.ActivePoint_Data, OnActivePointData);

        MsgDispatch.RemoveListener(LogicLibrary.DailyPanelLogic.SomeActivity_Data, OnSomeActivityData);

        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnRedPointFresh);

        MsgDispatch.RemoveListener("DailyItemData_ClickItem", OnClickItem);

        MsgDispatch.RemoveListener("DailyItemData_ClickGoIn", OnClickGoIn);
    }

    /// <summary>
    /// param is parsed with ToString then Int32.Parse, so it must be a number or its text, and a
    /// non-numeric value throws. With null, UID keeps its default. activeMaxValue is computed
    /// before InitRewards because marker positions divide by it.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            UID = Int32.Parse(param.ToString());
        }

        activeMaxValue = GetMaxPointNum();
        InitRewards();
        InitItems();
        // For the Tower list, a request is also sent through BangPaiActivityPanelLogic.
        if (UID == (int)EnumFunctionType.Tower)
        {
            ModelManager.Instance.Get<BangPaiActivityPanelLogic>().SendMsg(100, null, null);
        }
    }

    /// <summary>
    ///  获取活跃度最大值
    /// </summary>
    /// <returns></returns>
    private int GetMaxPointNum()
    {
        // Returns the largest _need_point across reward rows, for example 0 for rows 20, 60 and
        // 120 gives 120. With an empty table it returns 0, and that replaces the int.MaxValue
        // sentinel.
        int temp = 0;
        foreach (var db in JsonDB.Activity_rewardDBDict.Values)
        {
            if (temp < db._need_point)
            {
                temp = db._need_point;
            }
        }

        return temp;
    }

    /// <summary>
    ///  初始化每个项目
    /// </summary>
    /// 
    private void InitItems()
    {
        // The title stays empty when UID matches neither branch, and then no items are created.
        string scheduleTitle = "";

        // The Copy branch takes activity-window rows with id from 100 up to but not including 300.
        // Rows whose _view parses to 0 are recorded only in cacheDailyItems_Miao and their widget
        // is destroyed at once; other rows go into both caches. Dictionary.Add throws on a
        // repeated id, and Int32.Parse throws on a non-numeric _view.
        if (UID == (int)EnumFunctionType.Copy)
        {
            foreach (var db in JsonDB.ActivitywindowDBDict.Values)
            {
                if (db._id >= 100 && db._id < 300)
                {
                    DailyItemDataView item = Global.AddWidget<DailyItemDataView>(grid_leftParent_grid.transform, Go_DailyItem);

                    item.SetActivityWindowDB(db, 0);

                    if (Int32.Parse(db._view) != 0)
                    {
                        cacheDailyItems.Add(db._id, item);
                        cacheDailyItems_Miao.Add(db._id, item);
                    }
                    else
                    {
                        cacheDailyItems_Miao.Add(db._id, item);
                        GameObject.Destroy(item.gameObject);
                    }

                }

            }

            scheduleTitle = Global.GetTip("D_P_2");

            // Runs after the loop because it reads cacheDailyItems_Miao, which is complete only
            // now.
            MiaoRenWuList();
        }
        else if (UID == (int)EnumFunctionType.Tower)
        {

            // The Tower branch lists only big-deal rows whose _view is exactly "1". These rows are
            // keyed by their own _id in the same cacheDailyItems.
            foreach (var db in JsonDB.bigdealDBDict.Values)
            {
                if (db._view == "1")
                {
                    DailyItemDataView item = Global.AddWidget<DailyItemDataView>(grid_leftParent_grid.transform, Go_DailyItem);

                    item.SetBigDealDB(db, 1);

                    cacheDailyItems.Add(db._id, item);
                }
            }

            scheduleTitle = Global.GetTip("D_P_1");
        }

        grid_leftParent_grid.Reposition();
        // Scrolls the freshly built list back to its top after Reposition.
        leftScrollBar_sbar.value = 0;
        label_LimitActivity_lbl.text = scheduleTitle;
    }

    /// <summary>
    ///  初始化奖励
    /// </summary>
    private void InitRewards()
    {
        // index is counted but not read.
        int index = 0;
        foreach (var db in JsonDB.Activity_rewardDBDict.Values)
        {
            DailyActiveItemDataView dataView = Global.AddWidget<DailyActiveItemDataView>(grid_ActiveParent_grid.transform, activeItem);

            // Places each marker proportionally along the bar: need_point 60, max 120 and bar
            // width 400 give x = 200.
            TransformExpand.AFSetX(dataView.transform, (db._need_point / (float)activeMaxValue) * sprite_Schedule_spr.width);

            dataView.label_ActiveNum_lbl.text = db._need_point.ToString();
            // _reward_id is read as "type#count". The marker is initialized only when type is a
            // known item in mItemDesp2; it is still added to listActiveItems either way, so the
            // positions of nState stay aligned.
            string[] rewardStr = db._reward_id.Split('#');

            if (InterClient.mItemDesp2.ContainsKey(AFUtil.ParseInt(rewardStr[0])))
            {
                dataView.Init(Int32.Parse(rewardStr[0]), Int32.Parse(rewardStr[1]), this);

                dataView.mTypeId = AFUtil.ParseInt(rewardStr[0]);
                dataView.mID = db._id.ToString();
            }

            listActiveItems.Add(dataView);

            index++;
        }
    }

    /// <summary>
    ///  更新面板
    /// </summary>
    /// <param name="info"></param>
    private void UpdatePanel(Activitywindow.Display_panel info)
    {
        // Ignores replies without npageState. The Copy list reacts only to page state 0, and the
        // Tower list only to page state 1.
        if (info.npageStateSpecified)
        {
            if (UID == (int)EnumFunctionType.Copy)
            {
                if (info.npageState == 0)
                {
                    // Sorts the Copy list into sList, for entries still in progress, and eList,
                    // for entries that are finished or locked; eList is appended after sList.
                    // Matching is by nFbId == db _id.
                    List<Activitywindow.DisplayInfo> listDisplayInfo = info.listDisplayInfo;

                    List<ActivitywindowDB> sList = new List<ActivitywindowDB>();

                    List<ActivitywindowDB> eList = new List<ActivitywindowDB>();

                    int level = Global.mInterClient.mMainCharacter.mLevel;

                    foreach (DailyItemDataView item in cacheDailyItems.Values)
                    {
                        ActivitywindowDB db = item.mActivityWindowDB;

                        if (db != null)
                        {
                            foreach (Activitywindow.DisplayInfo dInfo in listDisplayInfo)
                            {
                                if (dInfo.nFbId == db._id)
                                {
                                    item.SetLimitLabel(dInfo);

                                    // strRightText is read as "done/total". When total − done is
                                    // 0, as with "3/3", the row counts as finished and goes to the
                                    // end; "1/3" stays in front. Text without exactly two parts
                                    // counts as in progress. Rows below the level requirement go
                                    // to the end without a break, so later infos are still
                                    // checked.
                                    if (level >= StringExpand.AFToInt(db._level))
                                    {
                                        string[] str = dInfo.strRightText.Split('/');

                                        if (str.Length == 2)
                                        {
                                            if (AFUtil.ParseInt(str[1]) - AFUtil.ParseInt(str[0]) == 0)
                                            {
                                                eList.Add(db);
                                                break;
                                            }
                                            else
                                            {
                                                sList.Add(db);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            sList.Add(db);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        eList.Add(db);
                                    }
                                }
                            }
                        }
                    }

                    sList.AddRange(eList);

                    int i = 0;

                    // Sibling index i follows the merged order. An id missing from the cache is
                    // logged only when its _view is not "0", because _view "0" rows are never
                    // cached here.
                    foreach (ActivitywindowDB sdb in sList)
                    {

                        DailyItemDataView item = null;

                        if (cacheDailyItems.TryGetValue(sdb._id, out item))
                        {
                            item.transform.SetSiblingIndex(i);
                        }
                        else if (!sdb._view.Equals("0"))
                        {
                            LoggerHelper.Error("cacheDailyItems字典没有key --->" + sdb._id);
                        }

                        i++;
                    }

                    grid_leftParent_grid.Reposition();

                    // Runs after the list is in its final order, so the guide scroll targets the
                    // right position.
                    InitGuide();
                }
            }

            else if (UID == (int)EnumFunctionType.Tower)
            {
                if (info.npageState == 1)
                {
                    // SetSortNum returns the infos grouped and time-sorted; each cached view takes
                    // the next sibling index and the info's state. Unknown ids are logged and
                    // skipped.
                    List<Activitywindow.DisplayInfo> listDisplayInfo = SetSortNum(info.listDisplayInfo);

                    for (int i = 0; i < listDisplayInfo.Count; i++)
                    {
                        DailyItemDataView item = null;

                        if (cacheDailyItems.TryGetValue(listDisplayInfo[i].nFbId, out item))
                        {
                            item.transform.SetSiblingIndex(i);

                            item.SetState(listDisplayInfo[i]);
                        }
                        else
                        {
                            LoggerHelper.Error("cacheLimitItems字典没有key ---->" + listDisplayInfo[i].nFbId);
                        }
                    }

                    grid_leftParent_grid.Reposition();
                }
            }
        }
    }

    /// <summary>
    /// Comparison for List.Sort: ascending by the next open time of each big-deal row, as seconds
    /// since midnight. If either row is missing, both are logged and 0 is returned, so they count
    /// as equal.
    /// </summary>
    private int Compared(Activitywindow.DisplayInfo left, Activitywindow.DisplayInfo right)
    {
        bigdealDB temp_left = JsonDB.Get_bigdealDB(left.nFbId);

        bigdealDB temp_right = JsonDB.Get_bigdealDB(right.nFbId);

        if (temp_left == null)
        {
            LoggerHelper.Error("日常数据==大事件空异常==Id==" + left.nFbId);
        }
        if (temp_right == null)
        {
            LoggerHelper.Error("日常数据==大事件空异常==Id==" + right.nFbId);
        }

        if (temp_left == null || temp_right == null)
        {
            return 0;
        }

        int left_tonum = 0;

        int right_tonum = 0;

      
        //点击胜战召集令不定时计算 自改Excel
        if (temp_left._open_time.Contains("#"))
        {
            string[] aimStr2 = null;
            string[] aim = temp_left._open_time.Split('#');
            if (aim.Length > 2)
            {
                if (temp_left._open_time.Contains("day:"))
                {
                    aimStr2 = aim[1].Split('|');
                }
                else if (temp_left._open_time.Contains("week:"))
                {
                    aimStr2 = aim[1].Split('|');
                }
            }
            // Picks the first time not yet reached today, otherwise the last one. With
            // "10:00|14:30|20:00" at 15:00, 10:00 and 14:30 are skipped and 20:00 gives 72000. The
            // last entry is never skipped, even when it has passed.
            if (aimStr2 != null && aimStr2.Length != 0)
            {
                for (int i = 0; i < aimStr2.Length; i++)
                {
                    int currTime_Hour = 0;
                    int currTime_Min = 0;

                    string[] timeStr = aimStr2[i].Split(':');

                    if (timeStr.Length != 0)
                    {
                        currTime_Hour = timeStr[0].AFToInt();
                    }

                    if (timeStr.Length > 1)
                    {
                        currTime_Min = timeStr[1].AFToInt();
                    }                   
                    if (i != aimStr2.Length - 1)
                    {
                        if (DateTime.Now.Hour >= currTime_Hour)
                        {
                            if (DateTime.Now.Hour == currTime_Hour)
                            {
                                if (DateTime.Now.Minute >= currTime_Min)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    left_tonum = currTime_Hour * 3600 + currTime_Min * 60;
                    break;
                }
            }
        }
        else
        {
            // Plain schedules must be "H:M". int.Parse throws on missing or non-numeric parts, for
            // example "08:30" gives 30600.
            left_tonum = int.Parse(temp_left._open_time.Split(':')[0]) * 3600 + int.Parse(temp_left._open_time.Split(':')[1]) * 60;
        }
        // Same rule as for the left row, applied to the right row.
        if (temp_right._open_time.Contains("#"))
        {
            string[] aimStr2 = null;
            string[] aim = temp_right._open_time.Split('#');
            if (aim.Length > 2)
            {
                if (temp_right._open_time.Contains("day:"))
                {
                    aimStr2 = aim[1].Split('|');
                }
                else if (temp_right._open_time.Contains("week:"))
                {
                    aimStr2 = aim[1].Split('|');
                }
            }
            if (aimStr2 != null && aimStr2.Length != 0)
            {
                for (int i = 0; i < aimStr2.Length; i++)
                {
                    int currTime_Hour = 0;
                    int currTime_Min = 0;

                    string[] timeStr = aimStr2[i].Split(':');

                    if (timeStr.Length != 0)
                    {
                        currTime_Hour = timeStr[0].AFToInt();
                    }

                    if (timeStr.Length > 1)
                    {
                        currTime_Min = timeStr[1].AFToInt();
                    }                
                    if (i != aimStr2.Length - 1)
                    {
                        if (DateTime.Now.Hour >= currTime_Hour)
                        {
                            if (DateTime.Now.Hour == currTime_Hour)
                            {
                                if (DateTime.Now.Minute >= currTime_Min)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    right_tonum = currTime_Hour * 3600 + currTime_Min * 60;
                    break;
                }
            }
        }
        else
        {
            right_tonum = int.Parse(temp_right._open_time.Split(':')[0]) * 3600 + int.Parse(temp_right._open_time.Split(':')[1]) * 60;
        }

        // Earlier time sorts first; equal times compare equal, and List.Sort gives no guarantee
        // about their relative order.
        if (left_tonum < right_tonum)
        {
            return -1;
        }
        else if (left_tonum > right_tonum)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Buckets the infos. A character below nLevel goes to bucket 5. strLeftText "a/b" with a ≥ b,
    /// such as "2/2", goes to bucket 6. Everything else goes to its nDisState. Each bucket is
    /// sorted by Compared and the buckets are joined in the order 2, 3, 1, 6, 4, 0, 5. Infos whose
    /// nDisState is none of these keys are not in the result.
    /// </summary>
    private List<Activitywindow.DisplayInfo> SetSortNum(List<Activitywindow.DisplayInfo> list)
    {
        Dictionary<int, List<Activitywindow.DisplayInfo>> tempData = new Dictionary<int, List<Activitywindow.DisplayInfo>>();

        for (int i = 0; i < list.Count; i++)
        {
            if (Global.mInterClient.mMainCharacter.mLevel >= list[i].nLevel)
            {
                string[] substringArray = list[i].strLeftText.Split('/');

                // Assumes strLeftText has two numeric parts split by '/'; int.Parse throws
                // otherwise, and a missing second part throws IndexOutOfRange.
                if (int.Parse(substringArray[0]) >= int.Parse(substringArray[1]))
                {
                    if (!tempData.ContainsKey(6))
                    {
                        tempData.Add(6, new List<Activitywindow.DisplayInfo>());
                    }

                    tempData[6].Add(list[i]);
                }
                else
                {
                    if (!tempData.ContainsKey(list[i].nDisState))
                    {
                        tempData.Add(list[i].nDisState, new List<Activitywindow.DisplayInfo>());
                    }

                    tempData[list[i].nDisState].Add(list[i]);
                }

            }
            else
            {
                if (!tempData.ContainsKey(5))
                {
                    tempData.Add(5, new List<Activitywindow.DisplayInfo>());
                }

                tempData[5].Add(list[i]);
            }
        }

        foreach (KeyValuePair<int, List<Activitywindow.DisplayInfo>> kv in tempData)
        {
            kv.Value.Sort(Compared);
        }

        List<Activitywindow.DisplayInfo> tempList = new List<Activitywindow.DisplayInfo>();

        int[] sortNums = new int[] { 2, 3, 1, 6, 4, 0, 5 };

        for (int i = 0; i < sortNums.Length; i++)
        {
            List<Activitywindow.DisplayInfo> tempList1;

            if (tempData.TryGetValue(sortNums[i], out tempList1))
            {
                if (tempList1.Count > 0)
                {
                    tempList.AddRange(tempList1);
                }
            }
        }

        return tempList;
    }

    /// <summary>
    /// Encodes a state and an open minute in one key: x 2 and minute 600 give 20840. For minutes
    /// from 0 to 1440, a larger x always outweighs the time, and an earlier time gives a larger
    /// key.
    /// </summary>
    private int SetSortStateNum(int x, int curActivityOpenTime)
    {
        return x * 10000 + 1440 - curActivityOpenTime;
    }

    /// <summary>
    /// "HH:MM" becomes minutes since midnight, for example "08:30" gives 510. Any text that is not
    /// two ':'-parts gives -1.
    /// </summary>
    private int SetCurActivityOpenTime(string timeStr)
    {
        string[] timerString = timeStr.Split(':');

        if(timerString.Length == 2)
        {
            int hour = AFUtil.ParseInt(timerString[0]);

            int min = AFUtil.ParseInt(timerString[1]);

            return hour * 60 + min;
        }

        return -1;
    }
    /// <summary>
    ///  显示模型
    /// </summary>
    /// <param name="modelID"></param>
    private void ShowModel(int modelID)
    {
        // Does nothing when ShowDetailModel was off at Awake. The model is requested with the Copy
        // function id whatever UID is.
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();

            param.instanceID = modelID;

            param.systemUId = (int)EnumFunctionType.Copy;

            param.centerSprite = modelParent_tf.GetComponent<UISprite>();

            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    ///  点击进入
    /// </summary>
    public void ClickGoIn()
    {
        ButtonSound();

        // The double negation uses UnityEngine.Object's bool conversion, which is false both for
        // null and for a destroyed view.
        if (!!curSelectItemData)
        {

            int pageType = curSelectItemData.GetPageType();

            int level = Global.mInterClient.mMainCharacter.mLevel;

            string npc = "";

            // Page type 0 reads mActivityWindowDB and type 1 reads mbigdealDB. npc,
            // relatedActivityID and currPage are declared in case 0 and reassigned in case 1,
            // since switch sections share one scope.
            switch (pageType)
            {
                case 0:

                    npc = curSelectItemData.mActivityWindowDB._npc;

                    int relatedActivityID = curSelectItemData.mActivityWindowDB._activityID;

                    int currPage = curSelectItemData.mActivityWindowDB._panelID;

                    if (level >= StringExpand.AFToInt(curSelectItemData.mActivityWindowDB._level))
                    {
                        // The order of priority is an NPC link, then a panel id, then an activity
                        // id. An NPC link with no activity is parsed as link text and the menu is
                        // closed; otherwise the activity is entered with that NPC.
                        if (npc != "")
                        {
                            if (relatedActivityID == 0)
                            {
                                XmlDataParse.mInstance.ParseLinkText(npc);

                                UIManager.GetInstance().Close("afmenu");
                            }
                            else
                            {
                                SystemOpenUtil.EnterActivity(relatedActivityID, npc);
                            }

                        }
                        else if (currPage != 0)
                        {
                            LoggerHelper.Debug("日常任务==按钮点击==事件==333==panelID==" + currPage);

                            // Only this panel id also receives UID.
                            if (currPage == 107207)
                            {
                                SystemOpenUtil.OpenPanel(currPage, UID);
                            }
                            else
                            {
                                SystemOpenUtil.OpenPanel(currPage);
                            }

                        }
                        else if (relatedActivityID != 0)
                        {
                            LoggerHelper.Debug("日常任务==按钮点击==事件==333==relatedActivityID==" + relatedActivityID);

                            SystemOpenUtil.EnterActivity(relatedActivityID, null);
                        }
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("TIP_DAILYPANEL_COPYNOOPEN"));
                    }

                    break;
                case 1:

                    // Too low a level alerts and returns before ClickHideDesPanel, so the detail
                    // panel stays open.
                    if(level < curSelectItemData.mbigdealDB._level)
                    {
                        Global.Alert(Global.GetTip("TIP_DAILYPANEL_LEVELTIP", Global.GetTotalLevelString(curSelectItemData.mbigdealDB._level, true)));

                        return;
                    }

                    // mState 0 alerts that the entry has expired. mState 2 routes with the same
                    // npc/panel/activity priority as case 0. mState 5 takes the guild branch. Any
                    // other state alerts, enters activity 38 when it is in state 1, or reports
                    // that it is not open.
                    if(curSelectItemData.mState == 0)
                    {
                        Global.Alert(Global.GetTip("TIP_DAILYPANEL_EXPIRED"));
                    }

                    else if(curSelectItemData.mState == 2)
                    {
                        currPage = curSelectItemData.mbigdealDB._panelID;

                        relatedActivityID = curSelectItemData.mbigdealDB._activityID;

                        npc = curSelectItemData.mbigdealDB._npc;

                        if (npc != "")
                        {
                            if (relatedActivityID == 0)
                            {
                                XmlDataParse.mInstance.ParseLinkText(npc);

                                UIManager.GetInstance().Close("afmenu");
                            }
                            else
                            {
                                SystemOpenUtil.EnterActivity(relatedActivityID, npc);
                            }

                        }
                        else if (currPage != 0)
                        {
                            SystemOpenUtil.OpenPanel(currPage);
                        }
                        else if (relatedActivityID != 0)
                        {                            
                            SystemOpenUtil.EnterActivity(relatedActivityID, null);
                        }

                    }

                    else if(curSelectItemData.mState == 5)
                    {
                        // Only guild titles 212 and 213 take the action path. Activity 29 selects
                        // guild config 6 and other activities select 3. The title must have
                        // _GuildRaisePig above 0, and the config must have an NPC string.
                        if (Global.mInterClient.mMainCharacter.mGuildTitle == 212
                            || Global.mInterClient.mMainCharacter.mGuildTitle == 213)
                        {
                            if (curSelectItemData.mbigdealDB._activityID != 0)
                            {
                                GuildActCfgDB activeData = JsonDB.Get_GuildActCfgDB(curSelectItemData.mbigdealDB._activityID==29?6:3);

                                GuildTitleDB titleData = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);

                                if (titleData != null && titleData._GuildRaisePig > 0 && !string.IsNullOrEmpty(activeData._npc))
                                {

                                    if (!ModelManager.Instance.Get<BangPaiActivityPanelLogic>().TargetMapIsGuildMap(activeData))
                                    {
                                        UIManager.GetInstance().Close("afmenu");

                                        XmlDataParse.mInstance.ParseLinkText(activeData._npc);
                                    }
                                    else
                                    {
                                        // The NPC string is split by DearWithNpcStr and expected
                                        // to hold the map at index 2, x at 3, y at 4 and an
                                        // optional id at 5. Any exception, such as too few parts,
                                        // is swallowed and nothing happens. Non-numeric
                                        // coordinates also skip the flight.
                                        try
                                        {
                                            string[] strs = DearWithNpcStr(activeData._npc);

                                            string map = strs[2];

                                            if (float.TryParse(strs[3], out float x) && float.TryParse(strs[4], out float y))
                                            {
                                                string id = "";

                                                if (strs.Length > 5)
                                                {
                                                    id = strs[5];
                                                }

                                                UIManager.GetInstance().Close("afmenu");

                                                ModelManager.Instance.Get<BangPaiActivityPanelLogic>().UseFlying(map, x, y, 1, id);
                                            }

                                        }
                                        catch
                                        {

                                        }
                                    }
                                }

                            }
                        }
                        else if (Global.mInterClient.mMainCharacter.mGuildName == ""
                            || Global.mInterClient.mMainCharacter.mGuildTitle < 200)
                        {
                            Global.Alert(Global.GetTip("P&G_T_P&3"));
                        }
                        else
                        {
                            if (curSelectItemData.mbigdealDB._activityID == 29
                                || curSelectItemData.mbigdealDB._activityID == 38)
                            {
                                Global.Alert(Global.GetTip("Union_Tips"));
                            }
                        }
                    }

                    else
                    {
                        if (Global.mInterClient.mMainCharacter.mGuildName == "")
                        {
                            Global.Alert(Global.GetTip("P&G_T_P&3"));
                        }
                        else if (curSelectItemData.mState == 1 && curSelectItemData.mbigdealDB._activityID == 38)
                        {
                            SystemOpenUtil.EnterActivity(curSelectItemData.mbigdealDB._activityID, null);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("TIP_DAILYPANEL_UNOPENED"));
                        }

                    }

                    break;
            }
            // Reached after every branch except the level return, so the detail panel closes even
            // when only an alert was shown.
            ClickHideDesPanel();
        }
        
    }

    /// <summary>
    /// Keeps the text after the first ':' and splits it on '_'. Without a ':', IndexOf returns -1,
    /// so the whole string is split; "a:b_c" gives ["b", "c"].
    /// </summary>
    private string[] DearWithNpcStr(string npcStr = "")
    {
        return npcStr.Substring(npcStr.IndexOf(":") + 1).Split('_'); ;
    }

    /// <summary>
    /// 隐藏当前选中条目的信息面板
    /// </summary>
    public void ClickHideDesPanel()
    {
        // Removes the layer before hiding, mirroring OnClickItem, which shows the panel and then
        // adds it with depth 1000.
        UIManager.GetInstance().RemoveInternalPanelLayer(Go_DesPanel);

        GameObjectExpand.AFHide(Go_DesPanel);
    }

    /// <summary>
    /// 设置右侧详细信息面板数据
    /// </summary>
    /// <param name="param"></param>
    private void OnClickItem(object param)
    {
        ButtonSound();

        // The panel is shown and layered only on first open, so repeated clicks while it is open
        // do not stack layers.
        if (!Go_DesPanel.activeSelf)
        {
            GameObjectExpand.AFShow(Go_DesPanel);

            UIManager.GetInstance().AddInternalPanelLayer(Go_DesPanel, false, 1000);
        }

        // param must be a Dictionary<string, object> holding all the "s_" keys read here; a
        // missing key throws KeyNotFoundException. Only i_npcModelId is optional.
        Dictionary<string, object> dict = (Dictionary<string, object>)param;

        label_ActivityName_lbl.text = (string)dict["s_activityName"];
        label_ActivityTime_lbl.text = (string)dict["s_activityTime"];
        label_ActivityDes_lbl.text = (string)dict["s_activityContent"];
        label_ActivityHouYueDu_lbl.text = (string)dict["s_activityHouYueDu"];
        label_ActivityLevel_lbl.text = (string)dict["s_activityLevel"];
        label_ActivityType_lbl.text = (string)dict["s_activityType"];

        // This is the selection ClickGoIn acts on; as casting gives null for a
        // non-DailyItemDataView value.
        curSelectItemData = dict["s_this"] as DailyItemDataView;

        if (dict.ContainsKey("i_npcModelId"))
        {
            int modelID = (int)dict["i_npcModelId"];

            if (ShowDetailModel == true)
            {
                ShowModel(modelID);
            }
        }

        // s_activityReward is '|'-separated, and each entry is either "type;x", of which only type
        // is used, or a bare type.
        string[] rewardStr = ((string)dict["s_activityReward"]).Split('|');

        for (int i = 0; i < rewardStr.Length; i++)
        {
            UtilItemParam temp = new UtilItemParam();

            temp.mParent = grid_RewardParent_grid.transform;
            temp.mLocalScale = Vector3.one;
            temp.mLocalPos = Vector3.zero;

            string[] strs = rewardStr[i].Split(';');
            if (strs.Length == 2)
            {
                temp.mTypeID = StringExpand.AFToInt(strs[0]);
            }
            else
            {
                temp.mTypeID = StringExpand.AFToInt(rewardStr[i]);
            }            

            // Reuses existing reward children by position and requests a new one through
            // BUILDPUBLICITEM only when none exists at that index.
            if (grid_RewardParent_grid.transform.childCount > i)
            {
                GameObject itemGo = grid_RewardParent_grid.transform.GetChild(i).gameObject;

                if (itemGo != null)
                {
                    itemGo.GetComponent<PubItemView>().Create(temp);

                    if (!itemGo.activeSelf)
                    {
                        GameObjectExpand.AFShow(itemGo);
                    }
                }
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, temp);
            }                       
        }

        // Hides surplus children from a longer earlier reward list: 2 rewards with 4 children
        // leave children 2 and 3 hidden.
        if (grid_RewardParent_grid.transform.childCount > rewardStr.Length)
        {
            for (int i = rewardStr.Length; i < grid_RewardParent_grid.transform.childCount; i++)
            {
                GameObject itemGo = grid_RewardParent_grid.transform.GetChild(i).gameObject;

                if (itemGo != null)
                {
                    GameObjectExpand.AFHide(itemGo);
                }
            }
        }

        grid_RewardParent_grid.Reposition();

        // Resets the scroll view after Reposition so the reward row starts at its beginning.
        RewardParentSv.ResetPosition();
    }

    /// <summary>
    /// 处理进入按钮数据
    /// </summary>
    /// <param name="param"></param>
    private void OnClickGoIn(object param)
    {
        // The sender passes the item view itself. Any other object leaves curSelectItemData null
        // and nothing happens.
        curSelectItemData = param as DailyItemDataView;

        if (curSelectItemData != null)
        {
            ClickGoIn();
        }
    }

    public UIScrollView RewardParentSv;
    #region 秒任务
    /// <summary>
    /// Rebuilds the shared static MiaoRenwuList from scratch. It holds cached activity-window views
    /// whose taskState is not 1, _miaotask is non-zero and level requirement is met. It also holds
    /// big-deal rows with _view "1" and _miaotask 1.
    /// </summary>
    public void MiaoRenWuList()
    {
        LogicLibrary.DailyPanelLogic.MiaoRenwuList.Clear();

        foreach (DailyItemDataView item in cacheDailyItems_Miao.Values)
        {
            if (item.taskState != 1)
            {
                // Also covers views from _view "0" rows, whose GameObjects InitItems already
                // destroyed; only their component data is read.
                if(item.mActivityWindowDB._miaotask != 0)
                {
                    if (Global.mInterClient.mMainCharacter.mLevel >= Int32.Parse(item.mActivityWindowDB._level))
                    {
                        LogicLibrary.DailyPanelLogic.MiaoRenwuList.Add(item);
                    }
                }
            }
        }

        foreach (var db in JsonDB.bigdealDBDict.Values)
        {
            if (db._view == "1" && db._miaotask == 1)
            {
                if (Global.mInterClient.mMainCharacter.mLevel >= db._level)
                {
                    // Each eligible big-deal row gets a temporary instance so SetBigDealDB can
                    // compute taskState. When the row qualifies, the component is kept in the list
                    // and its GameObject is destroyed.
                    DailyItemDataView item = UnityEngine.Object.Instantiate(Go_DailyItem).GetComponent<DailyItemDataView>();

                    item.SetBigDealDB(db, 1);

                    if (item.taskState != 1)
                    {
                        LogicLibrary.DailyPanelLogic.MiaoRenwuList.Add(item);

                        GameObject.Destroy(item.gameObject);
                    }

                }
            }
        }
    }
    #endregion
    /// <summary>
    /// 刷新日常数据
    /// </summary>
    /// <param name="param"></param>
    private void OnDialyPanelData(object param)
    {
        Activitywindow.Display_panel info = param as Activitywindow.Display_panel;        

        if (info != null)
        {
            UpdatePanel(info);
        }
    }

    /// <summary>
    /// 活跃度数据刷新
    /// </summary>
    /// <param name="param"></param>
    private void OnActivePointData(object param)
    {
        Activitywindow.HuoYueDu info = param as Activitywindow.HuoYueDu;

        if (info != null)
        {
            // int.MaxValue means Init has not yet computed the maximum; the bar is then left empty
            // and the label unchanged.
            if (activeMaxValue != System.Int32.MaxValue)
            {
                GetScheduleFillAmount(info.nPoint);
                NowactiveValue_label.text = info.nPoint.ToString();
            }
            else
            {
                sprite_Schedule_spr.fillAmount = 0;
            }

            ShowDayRefreshTime();

            for (int i = 0; i < listActiveItems.Count; i++)
            {
                // nState must have at least listActiveItems.Count entries; index i matches the
                // order InitRewards created the markers in.
                listActiveItems[i].SetState(info.nState[i]);
            }
        }
    }

    private void GetScheduleFillAmount(int point = 0)
    {
        // The fill is the fraction of the maximum reached: point 60 of max 120 gives 0.5.
        sprite_Schedule_spr.fillAmount = point / (float)activeMaxValue;
    }

    /// <summary>
    /// 显示每日刷新时间
    /// </summary>
    private void ShowDayRefreshTime()
    {
        label_Explanation_lbl.text =
            "[DECEB4FF]" + Global.GetTip("RiChang_ShuXingTime", "05:00");
    }


    /// <summary>
    /// 处理某活动数据更新
    /// </summary>
    /// <param name="param"></param>
    private void OnSomeActivityData(object param)
    {
        // Updates one cached item in place without re-sorting, then requests data 200 again, the
        // same request Awake sends.
        Activitywindow.DisplayInfo info = param as Activitywindow.DisplayInfo;

        if (info != null)
        {
            LoggerHelper.Debug("日常页面==更新日常页面数据==" + info.nFbId);

            DailyItemDataView item = null;

            if (cacheDailyItems.TryGetValue(info.nFbId, out item))
            {
                item.SetLimitLabel(info);
            }
            else
            {
                LoggerHelper.Info("cacheDailyItems字典没有key --->" + info.nFbId);
            }

            SendMsg(100, "200");
        }
    }

    private void OnRedPointFresh(object param)
    {
        // Red points are refreshed only for the non-Copy list.
        if (UID == (int)EnumFunctionType.Copy)
        {
            return;
        }
        foreach (DailyItemDataView item in cacheDailyItems.Values)
        {
            item.SetRedPoint();
        }
    }
    #endregion

    #region 工具函数
    /// <summary>
    /// All requests go through the "activitywindow" Lua channel with an id and a text payload.
    /// </summary>
    private void SendMsg(int id, string msg)
    {
        Global.mInterClient.LuaMsg("activitywindow", id, msg);
    }
    #endregion

    #region UI事件
    /// <summary>
    /// 按钮音效处理
    /// </summary>
    public void ButtonSound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 引导时，初始化进入按钮
    /// </summary>
    public void InitGuide()
    {
        GuideManagerLogic mGuideManager = ModelManager.Instance.Get<GuideManagerLogic>();

        if (!mGuideManager.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideCopyMaterial) && !mGuideManager.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideArena) && !mGuideManager.CheckLastStepIsOpenPanel(1072))
        {
            return;
        }

        // Takes the first cached item, in dictionary order, whose _t_ui_id matches an active
        // guide. It scrolls to that item, registers its enter label as guide button 100202 or
        // 101002 and advances the guide. If no item matches, the guide is ended.
        foreach (DailyItemDataView item in cacheDailyItems.Values)
        {
            if ((mGuideManager.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideCopyMaterial) || mGuideManager.CheckLastStepIsOpenPanel(1072)) && item.mActivityWindowDB._t_ui_id == 1002)
            {
                leftScrollBar_sbar.value = Global.GetScrollBarValue(grid_leftParent_grid,
                    grid_leftParent_grid.transform.parent.GetComponent<UIScrollView>(), item.transform);
                mGuideManager.AddGuideAllBtnDic(100202,
                    item.label_btnGoIn_lbl.transform, () => { item.ClickGoIn(); });
                mGuideManager.DoNextGuideStep();
                return;
            }
            else if ((mGuideManager.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideArena) || mGuideManager.CheckLastStepIsOpenPanel(1072)) && item.mActivityWindowDB._t_ui_id == 1010)
            {
                leftScrollBar_sbar.value = Global.GetScrollBarValue(grid_leftParent_grid,
                    grid_leftParent_grid.transform.parent.GetComponent<UIScrollView>(), item.transform);
                mGuideManager.AddGuideAllBtnDic(101002,
                    item.label_btnGoIn_lbl.transform, () => { item.ClickGoIn(); });
                mGuideManager.DoNextGuideStep();
                return;
            }
        }
        mGuideManager.EndGuide(1, 0, false);
    }

    #endregion

    #region 奖励接口
    /// <summary>
    /// Forwards the preview request to the RewardPvwPanelView on Go_RewardPanel; this is the public
    /// entry used with OpenRewardPanel and CloseRewardPanel.
    /// </summary>
    public void InitRewardPanel(int _id, int _num, int _state, string mid)
    {
        Go_RewardPanel.GetComponent<RewardPvwPanelView>().Init(_id, _num, _state, mid);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void OpenRewardPanel()
    {
        GameObjectExpand.AFShow(Go_RewardPanel);
    }

    public void CloseRewardPanel()
    {
        GameObjectExpand.AFHide(Go_RewardPanel);
    }

    #endregion

    #region 打开秒任务队列
    public void ClickMiaoRenWu()
    {
        // Opens a fixed panel id; the queue it shows is the MiaoRenwuList that MiaoRenWuList
        // filled.
        SystemOpenUtil.OpenPanel(1320);
    }
    #endregion
}

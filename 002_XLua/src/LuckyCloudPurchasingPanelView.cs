/// <summary>
/// Drives a Unity panel built from NGUI widgets that lists 30 betting rows, shows reward item slots
/// with cost labels, and runs two one-second countdowns. Awake hooks the click handlers. Start
/// selects the first left tab and fills every section once through RefreshPanelShowInfo. Update
/// then only advances the two timers. Item slots either reuse the PubItemView already under a slot
/// or send a BUILDPUBLICITEM message so the item is built under that slot. Most buttons only show
/// the Function_OpenTip alert, and the close button closes the panel through UIManager using
/// panelName.
/// </summary>
public class LuckyCloudPurchasingPanelView : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject buttonOne_go;
    public UnityEngine.GameObject buttonTwo_go;
    public UnityEngine.GameObject buttonThree_go;
    public UnityEngine.GameObject close_go;
    public UnityEngine.GameObject record_go;
    public UnityEngine.GameObject myBetting_go;
    public UIScrollView bettingInfoItem_sv;
    public UIGrid bettingInfoItem_grid;
    public UnityEngine.GameObject one_go;
    public UILabel oneTip1_lbl;
    public UnityEngine.GameObject two_go;
    public UnityEngine.Transform twoItem_tf;
    public UILabel twoTip1_lbl;
    public UILabel twoTip2_lbl;
    public UISprite twoMoneyIcon_spr;
    public UITexture twoMoneyIcon_tex;
    public UILabel twoMoney_lbl;
    public UILabel middleMoney_lbl;
    public UISprite middleMoney_spr;
    public UITexture middleCost_tex;
    public UnityEngine.GameObject bettingOne_go;
    public UISprite bettingOneCost_spr;
    public UITexture bettingOneCost_tex;
    public UILabel bettingOneCost_lbl;
    public UnityEngine.GameObject bettingTen_go;
    public UISprite bettingTenCost_spr;
    public UITexture bettingTenCost_tex;
    public UILabel bettingTenCost_lbl;
    public UILabel openWinTimer_lbl;
    public UILabel activityTimer_lbl;
    public UnityEngine.GameObject bettingInfoItemPre;
    public UIScrollBar leftScrollBar;
    /// <summary>
    /// Slots for the right-hand reward items: every slot except the last gets item type 2090, and
    /// the last gets 2092.
    /// </summary>
    public System.Collections.Generic.List<UnityEngine.Transform> middleItemTrans;
    /// <summary>
    /// Key that UIManager uses to close this panel.
    /// </summary>
    public const string panelName = "luckycloudpurchasingpanel";
    public const int helpId = 0;
    public string selectSprNameL;
    public UnityEngine.Color selectLabColor;
    public string unSelectSprNameL;
    public UnityEngine.Color unSelectLabColor;
    /// <summary>
    /// Selected left tab: 1 highlights myBetting_go and 2 highlights record_go; any other value
    /// leaves both buttons unchanged.
    /// </summary>
    private int curSlelectLeftPanelIndex;
    /// <summary>
    /// Whole seconds left on the open-win countdown; openWinTimer collects frame time until one
    /// second has passed.
    /// </summary>
    private int openWinTime;
    private float openWinTimer;
    /// <summary>
    /// Whole seconds left on the activity countdown, with activityTimer as its frame-time
    /// accumulator.
    /// </summary>
    private int activityTime;
    private float activityTimer;

    public LuckyCloudPurchasingPanelView()
    {
        middleItemTrans = new System.Collections.Generic.List<UnityEngine.Transform>();
        // 86400 seconds is 24 hours, so the first tick shows 23:59:59.
        openWinTime = 86400;
        activityTime = 86400;
    }

    private void RefreshPanelShowInfo()
    {
        RefreshLeftPanelShowInfo();
        RefreshLeftPanelMiddleInfo();
        RefreshLeftPanelDownInfo();
        RefreshRightPanelShowInfo();
    }

    private void RefreshLeftPanelShowInfo()
    {
        // One button takes the selected sprite and label colour and the other takes the unselected
        // pair, so the two tabs never look selected together.
        if (curSlelectLeftPanelIndex == 1)
        {
            myBetting_go.transform.GetComponent<UISprite>().spriteName = selectSprNameL;
            myBetting_go.transform.GetComponentInChildren<UILabel>().color = selectLabColor;

            record_go.transform.GetComponent<UISprite>().spriteName = unSelectSprNameL;
            record_go.transform.GetComponentInChildren<UILabel>().color = unSelectLabColor;
        }
        else if (curSlelectLeftPanelIndex == 2)
        {
            record_go.transform.GetComponent<UISprite>().spriteName = selectSprNameL;
            record_go.transform.GetComponentInChildren<UILabel>().color = selectLabColor;

            myBetting_go.transform.GetComponent<UISprite>().spriteName = unSelectSprNameL;
            myBetting_go.transform.GetComponentInChildren<UILabel>().color = unSelectLabColor;
        }
    }

    private void RefreshLeftPanelMiddleInfo()
    {
        System.Collections.Generic.List<UnityEngine.GameObject> tempObjList = new System.Collections.Generic.List<UnityEngine.GameObject>();
        // Every existing row is hidden first, so rows past index 29 left from earlier fills stay
        // hidden.
        int tempChildCount = bettingInfoItem_grid.transform.childCount;
        for (int i = 0; i < tempChildCount; i++)
        {
            var tempItemObj = bettingInfoItem_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(tempItemObj);
            tempObjList.Add(tempItemObj);
        }

        // Reuses the first 30 existing rows and instantiates prefab copies only for the rows still
        // missing, so refilling does not keep adding children.
        for (int i = 0; i < 30; i++)
        {
            UnityEngine.GameObject tempItemObj = null;
            if (i < tempObjList.Count)
            {
                tempItemObj = tempObjList[i];
                GameObjectExpand.AFShow(tempItemObj);
            }
            else
            {
                tempItemObj = UnityEngine.Object.Instantiate(bettingInfoItemPre);
                // Instantiate appends "(Clone)" to the name, so the prefab's name is copied back.
                tempItemObj.name = bettingInfoItemPre.name;
                // Passing false keeps the prefab's local position and scale under the grid rather
                // than its world placement.
                tempItemObj.transform.SetParent(bettingInfoItem_grid.transform, false);
            }

            var tempView = tempItemObj.transform.GetComponent<BettingInfoItemView>();
            // Rows are filled with numbered player text and a value of i * 100, so row 3 (i = 2)
            // gets 200.
            tempView.InitInfoShow("玩家" + (i + 1), i * 100);
        }

        // The grid lays out again once the rows change, and the scroll view is put back at its
        // start.
        bettingInfoItem_grid.repositionNow = true;
        bettingInfoItem_sv.ResetPosition();
    }

    private void RefreshLeftPanelDownInfo()
    {
        GameObjectExpand.AFHide(one_go);
        GameObjectExpand.AFShow(two_go);

        UtilItemParam tempParam = new UtilItemParam();
        tempParam.mTypeID = 2090;
        tempParam.mParent = twoItem_tf;

        // If the slot already holds a child, its PubItemView is rebuilt with the new parameters
        // and shown again if hidden; otherwise a message is sent asking for the item to be built
        // under twoItem_tf.
        if (twoItem_tf.childCount > 0)
        {
            var tempGO = twoItem_tf.GetChild(0).gameObject;
            if (tempGO != null)
            {
                tempGO.GetComponent<PubItemView>().Create(tempParam);
                if (!tempGO.activeSelf)
                {
                    GameObjectExpand.AFShow(tempGO);
                }
            }
        }
        else
        {
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, tempParam);
        }

        twoTip1_lbl.text = Global.GetTip("LuckyCloudBuy_Tip_3", 1, "666");
        twoTip2_lbl.text = Global.GetTip("LuckyCloudBuy_Tip_4", "暂无");
        twoMoneyIcon_spr.spriteName = "19008";
        twoMoney_lbl.text = "10000";
    }

    private void RefreshRightPanelShowInfo()
    {
        // The loop stops one slot before the end because the last slot gets a different type
        // below. The list must hold at least one slot, or indexing Count - 1 fails.
        for (int i = 0; i < middleItemTrans.Count - 1; i++)
        {
            UtilItemParam tempParam = new UtilItemParam();
            tempParam.mTypeID = 2090;
            tempParam.mParent = middleItemTrans[i];
            if (middleItemTrans[i].childCount > 0)
            {
                var tempGO = middleItemTrans[i].GetChild(0).gameObject;
                if (tempGO != null)
                {
                    tempGO.GetComponent<PubItemView>().Create(tempParam);
                    if (!tempGO.activeSelf)
                    {
                        GameObjectExpand.AFShow(tempGO);
                    }
                }
            }
            else
            {
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, tempParam);
            }
        }

        UtilItemParam tempParam1 = new UtilItemParam();
        tempParam1.mTypeID = 2092;
        tempParam1.mParent = middleItemTrans[middleItemTrans.Count - 1];
        // Same reuse-or-request step as in the loop, using tempParam1 for the last slot.
        if (middleItemTrans[middleItemTrans.Count - 1].childCount > 0)
        {
            var tempGO = middleItemTrans[middleItemTrans.Count - 1].GetChild(0).gameObject;
            if (tempGO != null)
            {
                tempGO.GetComponent<PubItemView>().Create(tempParam1);
                if (!tempGO.activeSelf)
                {
                    GameObjectExpand.AFShow(tempGO);
                }
            }
        }
        else
        {
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, tempParam1);
        }

        middleMoney_spr.spriteName = "19008";
        middleMoney_lbl.text = "10000";
    }

    /// <summary>
    /// Repaints the tab buttons only when the index changes; the default of 0 matches neither tab.
    /// </summary>
    private void RefreshLeftPanelTopBtnState(int index = 0)
    {
        if (curSlelectLeftPanelIndex != index)
        {
            curSlelectLeftPanelIndex = index;
            RefreshLeftPanelShowInfo();
        }
    }

    /// <summary>
    /// Both countdowns follow the same pattern: frame time builds up, and each time it reaches one
    /// second, the accumulator is set to 0, the count drops by one and the label is rewritten. Any
    /// time past one second is dropped, and the label keeps its old text until the first full
    /// second has passed.
    /// </summary>
    private void RefreshTimer()
    {
        if (activityTime > 0)
        {
            activityTimer += UnityEngine.Time.deltaTime;

            if (activityTimer >= 1)
            {
                activityTimer = 0;
                activityTime--;
                // Splits the seconds into parts: 3725 gives 3725 % 60 = 5 seconds, 3725 % 3600 /
                // 60 = 2 minutes and 3725 / 3600 = 1 hour.
                int second = activityTime % 60;
                int minute = activityTime % 3600 / 60;
                int hour = activityTime / 3600;
                var tempStr = TimeFormatHelper.TimeToDisplay(hour, minute, second, true);
                activityTimer_lbl.text = Global.GetTip("LuckyCloudBuy_Tip_6", tempStr);
            }
        }
        else
        {
            // After the count reaches 0, the accumulator is cleared, and no later frame changes
            // the label.
            if (activityTimer != 0)
            {
                activityTimer = 0;
            }
        }

        if (openWinTime > 0)
        {
            openWinTimer += UnityEngine.Time.deltaTime;

            if (openWinTimer >= 1)
            {
                openWinTimer = 0;
                openWinTime--;
                int second = openWinTime % 60;
                int minute = openWinTime % 3600 / 60;
                int hour = openWinTime / 3600;
                var tempStr = TimeFormatHelper.TimeToDisplay(hour, minute, second, true);
                openWinTimer_lbl.text = Global.GetTip("LuckyCloudBuy_Tip_5", tempStr);
            }
        }
        else
        {
            if (openWinTimer != 0)
            {
                openWinTimer = 0;
            }
        }
    }

    private void AddUIListeners()
    {
        // Each call sets onClick rather than adding to it, so wiring again replaces the handler
        // instead of stacking it.
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(record_go).onClick = RecordClick;
        UIEventListener.Get(myBetting_go).onClick = MyBettingClick;
        UIEventListener.Get(buttonOne_go).onClick = OneClick;
        UIEventListener.Get(buttonTwo_go).onClick = TwoClick;
        UIEventListener.Get(buttonThree_go).onClick = ThreeClick;
        UIEventListener.Get(bettingOne_go).onClick = BettingOneClick;
        UIEventListener.Get(bettingTen_go).onClick = BettingTenClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void Start()
    {
        // The index is set before the first refresh, so the myBetting tab starts highlighted.
        curSlelectLeftPanelIndex = 1;
        RefreshPanelShowInfo();
    }

    private void Update()
    {
        // Runs every frame so the countdowns follow real time.
        RefreshTimer();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }
    public void OneClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    public void TwoClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    public void ThreeClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    public void CloseClick(UnityEngine.GameObject go)
    {
        ClosePanel();
    }


    public void RecordClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    public void MyBettingClick(UnityEngine.GameObject go)
    {
        // Shows the same alert as the other handlers and then selects tab 1.
        Global.Alert(Global.GetTip("Function_OpenTip"));

        if (curSlelectLeftPanelIndex != 1)
        {
            curSlelectLeftPanelIndex = 1;
            RefreshLeftPanelTopBtnState(curSlelectLeftPanelIndex);
        }
    }

    public void BettingOneClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    public void BettingTenClick(UnityEngine.GameObject go)
    {
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

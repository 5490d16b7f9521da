/*
 * Drives the panel for choosing a red packet to send, with two lists: type 1 on the gang button
 * (index 0) and type 5 on the country button (index 1). Awake builds sendRedPacketDatas from the
 * panel logic's per-type records and registers message listeners. Init refreshes the currency
 * labels, reads the requested type from its argument and fills the list. The list reuses the child
 * items under list_grid, and each item's free-money state comes from sendRedPacketDatas, which
 * RefreshRedPacketFreeMoneyNums overwrites when the server data arrives. The left and right
 * buttons set a target scroll value that Update eases toward each frame.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

public class SendRedPacketSelectPanelView : CustomBehavior
{

    public GameObject help_go;
    public GameObject rank_go;
    public UILabel gangRedPacket_lbl;
    public UILabel countryRedPacket_lbl;
    public GameObject close_go;
    public GameObject leftBtn_go;
    public GameObject rightBtn_go;
    public UIScrollView redPacketList_sv;
    public UIGrid list_grid;
    public UILabel integral_lbl;
    public UISprite goldIcon_spr;
    public UILabel gold_lbl;
    public GameObject redPacketItemPrefab;
    public UIScrollBar listScrollBar;
    public List<UISprite> selectBtnSprs;
    public List<UISprite> unSelectBtnSprs;
    public List<UILabel> btnLables;
    public Color selectLabColor;
    public Color unSelectLabColor;

    /// <summary>
    /// 当前红包类型，-1为没Request
    /// </summary>
    private int curType = -1;
    /// <summary>
    /// Page index that the arrow handlers derive from the scroll bar; it is reset to 0 whenever the
    /// list is rebuilt.
    /// </summary>
    private int curShowIndex = 0;

    /// <summary>
    /// Target value for the scroll bar. ListScrollBarMoveAnim moves toward it only while
    /// startIsMove is true, and clears the flag on arrival.
    /// </summary>
    private float scrollBarTargetPos;
    private bool startIsMove = false;

    private SendRedPacketPanelLogic panelLogic;
    /// <summary>
    /// Maps red packet type (1 or 5) to packet id and then to its free-money node. InitData maps
    /// each id to null; RefreshRedPacketFreeMoneyNums replaces the inner dictionary so every id of
    /// a type maps to the same received node.
    /// </summary>
    private Dictionary<int, Dictionary<int, RedPacket.SendRedPacketPanelNode>> sendRedPacketDatas = new Dictionary<int, Dictionary<int, RedPacket.SendRedPacketPanelNode>>();

    public const string panelName = "sendredpacketselectpanel";

    /// <summary>
    /// Message name that the free-money data arrives on; the same string is used to add and to
    /// remove the listener.
    /// </summary>
    public const string refreshFreeMoneyNum = "RefreshFreeMoneyNum";

    /// <summary>
    /// Separator between type and packet id in the names of newly created list items, e.g. type 1
    /// and id 30 give "1_30".
    /// </summary>
    public const string nameStr = "_";
    public const int helpId = 70;
    /// <summary>
    /// Updates the currency labels at once, then sends message 107 through the panel logic.
    /// </summary>
    private void RefreshPanelShowInfo()
    {
        RefreshGoldShow(null);
        GetPanelLogic().SendMsg(107);
    }

    /// <summary>
    /// 刷新显示红包列表
    /// </summary>
    private void RefreshRedPacketListShow()
    {
        // Every existing child is hidden first, so items beyond the new record count stay hidden
        // and the rest are reused in child order.
        curShowIndex = 0;
        List<GameObject> goList = new List<GameObject>();
        for (int i = 0; i < list_grid.transform.childCount; i++)
        {
            var tmpGo = list_grid.transform.GetChild(i).gameObject;
            tmpGo.AFHide();
            goList.Add(tmpGo);
        }

        var tmpRedPacketDatas = GetPanelLogic().GetCurPlayerRedPacketDb(curType);

        for (int i = 0; i < tmpRedPacketDatas.Count; i++)
        {
            GameObject tmpGo = null;
            // A pooled item is reused while one is left; otherwise a new one is created. Only
            // newly created items get a name, so a reused item keeps the name from its first use.
            if (i < goList.Count)
            {
                tmpGo = goList[i];
                tmpGo.AFShow();
            }
            else
            {
                tmpGo = Instantiate(redPacketItemPrefab);
                tmpGo.name = curType.ToString() + nameStr + tmpRedPacketDatas[i]._id.ToString();
                tmpGo.transform.SetParent(list_grid.transform, false);
            }

            var tmpItemView = tmpGo.transform.GetComponent<RedPacketSelectItemView>();
            tmpItemView.InitShowInfo(redPacketList_sv, tmpRedPacketDatas[i]);

            Dictionary<int, RedPacket.SendRedPacketPanelNode> tmpTypeDict;
            RedPacket.SendRedPacketPanelNode tmpFreeNode;
            // Until the server's free-money data arrives the stored node is null, and the item's
            // free-money state is left as it is.
            if (sendRedPacketDatas.TryGetValue(curType, out tmpTypeDict) && tmpTypeDict.TryGetValue(tmpRedPacketDatas[i]._id, out tmpFreeNode) && tmpFreeNode != null)
            {
                tmpItemView.RefreshMianJinState(tmpFreeNode);
            }
        }

        // Lays out the shown children, then resets the scroll view to its start.
        list_grid.Reposition();
        redPacketList_sv.ResetPosition();

        //这段离谱的代码是为了戳中变量，让红包列表滚动条复位到默认值            
        Invoke("ResetListScrollBar", 0.02f);
    }

    /// <summary>
    /// 重置红包列表滚动条为默认
    /// </summary>
    private void ResetListScrollBar()
    {
        listScrollBar.value = 0;
        redPacketList_sv.ResetPosition();
    }

    /// <summary>
    /// Called every frame from Update. Each step closes the fraction deltaTime*15 of the remaining
    /// gap, e.g. about 25% per frame at 60 frames per second, so the motion slows near the target.
    /// Once within 0.005 it snaps to the target and stops.
    /// </summary>
    private void ListScrollBarMoveAnim()
    {
        if (startIsMove)
        {
            var tmpV = Mathf.Lerp(listScrollBar.value, scrollBarTargetPos, Time.deltaTime * 15.0f);
            listScrollBar.value = tmpV;
            if ((Mathf.Abs(listScrollBar.value - scrollBarTargetPos)) <= 0.005f)
            {
                listScrollBar.value = scrollBarTargetPos;
                startIsMove = false;
            }
        }
    }

    /// <summary>
    /// The param is ignored, so the method works both as a message listener and as a direct call
    /// with null. Each label prefers the value in CurrencyNumDic and uses a fallback when that
    /// currency is absent: the count of item 19008 for gold, and the main character's
    /// mRedPacketIntegral for the integral label.
    /// </summary>
    private void RefreshGoldShow(object param)
    {
        int tmpNum;
        if (Global.mInterClient.CurrencyNumDic.TryGetValue((int)MoneyType.MT_GOLD, out tmpNum))
        {
            gold_lbl.text = StringHelper.GetMoneyShortNum(tmpNum, 0);
        }
        else
        {
            gold_lbl.text = StringHelper.GetMoneyShortNum(ItemUtil.CountItemNumber(19008), 0);
        }

        if (Global.mInterClient.CurrencyNumDic.TryGetValue((int)MoneyType.MT_Red_Packet_Coins, out tmpNum))
        {
            integral_lbl.text = StringHelper.GetMoneyShortNum(tmpNum, 0);
        }
        else
        {
            integral_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mRedPacketIntegral, 0);
        }
    }

    //添加UI组件点鸡监听
    private void AddUIListeners()
    {
        // Handlers are assigned rather than added, so calling this again replaces them instead of
        // stacking them.
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(leftBtn_go).onClick = LeftBtnClick;
        UIEventListener.Get(rightBtn_go).onClick = RightBtnClick; 
        UIEventListener.Get(gangRedPacket_lbl.gameObject).onClick = GangRedPacketBtnClick;
        UIEventListener.Get(countryRedPacket_lbl.gameObject).onClick = CountryRedPacketBtnClick;
        UIEventListener.Get(rank_go).onClick = RankClick;
        UIEventListener.Get(help_go).onClick = HelpClick;


    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
        //Item点击领取后刷新货币
        AllaNor.MsgDispatch.AddListener(175, RefreshGoldShow);
        //礼券发生改变时，刷新货币
        AllaNor.MsgDispatch.AddListener(1000003, RefreshGoldShow);
        //服务器返回红包官府数据刷新
        AllaNor.MsgDispatch.AddListener(refreshFreeMoneyNum, RefreshRedPacketFreeMoneyNums);
    }

    /// <summary>
    /// Uses the same message keys and method groups as AddListeners, so each registration made
    /// there is removed when the view is destroyed.
    /// </summary>
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(175, RefreshGoldShow);
        AllaNor.MsgDispatch.RemoveListener(1000003, RefreshGoldShow);
        AllaNor.MsgDispatch.RemoveListener(refreshFreeMoneyNum, RefreshRedPacketFreeMoneyNums);
    }

    /// <summary>
    /// InitData runs before AddListeners, so sendRedPacketDatas already holds both types when a
    /// free-money message is handled.
    /// </summary>
    void Awake()
    {
        InitData();
        GetPanelLogic().RequestGuildNumberData();
        AddListeners();
    }

    void Start()
    {
        AddUIListeners();
    }

    void Update()
    {
        ListScrollBarMoveAnim();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    /// <summary>
    /// Refreshes the currency labels, then takes the type from param. A null param throws inside
    /// the try and the exception is swallowed, and a non-numeric one fails TryParse. In both cases
    /// curType is kept, and an unknown value such as the initial -1 falls through to the gang list.
    /// </summary>
    public override void Init(object param)
    {
        RefreshPanelShowInfo();

        int tmpType;

        try
        {
            if (int.TryParse(param.ToString(), out tmpType))
            {
                curType = tmpType;
            }
        }
        catch { }

        RefreshShowRedPacketType(curType);
    }

    /// <summary>
    /// 刷新显示红包类型
    /// </summary>
    /// <param name="showType"></param>
    private void RefreshShowRedPacketType(int showType = 0)
    {
        switch (showType)
        {
            case 1:
                ShowGuildRedPacket();
                break;
            case 5:
                ShowCountryRedPacket();
                break;
            default:
                ShowGuildRedPacket();
                break;
        }
    }

    /// <summary>
    /// Builds one entry for type 1 and one for type 5, with every packet id mapped to null. The
    /// ContainsKey checks let the method run again without Add throwing, and duplicate ids in the
    /// records collapse into one key.
    /// </summary>
    private void InitData()
    {
        GetPanelLogic().InitSaveExcelDb();

        if (!sendRedPacketDatas.ContainsKey(1))
        {
            var tmpGuildDict = new Dictionary<int, RedPacket.SendRedPacketPanelNode>();

            var tmpGuildDbs = GetPanelLogic().GetCurPlayerRedPacketDb(1);
            for (int i = 0; i < tmpGuildDbs.Count; i++)
            {
                var tmpRedPacketId = tmpGuildDbs[i]._id;
                if (!tmpGuildDict.ContainsKey(tmpRedPacketId))
                {
                    tmpGuildDict.Add(tmpRedPacketId, null);
                }
            }

            sendRedPacketDatas.Add(1, tmpGuildDict);
        }

        if (!sendRedPacketDatas.ContainsKey(5))
        {
            var tmpCountryDict = new Dictionary<int, RedPacket.SendRedPacketPanelNode>();

            var tmpCountryDbs = GetPanelLogic().GetCurPlayerRedPacketDb(5);
            for (int i = 0; i < tmpCountryDbs.Count; i++)
            {
                var tmpRedPacketId = tmpCountryDbs[i]._id;
                if (!tmpCountryDict.ContainsKey(tmpRedPacketId))
                {
                    tmpCountryDict.Add(tmpRedPacketId, null);
                }
            }

            sendRedPacketDatas.Add(5, tmpCountryDict);
        }
    }

    /// <summary>
    /// 显示仙府红包信息
    /// </summary>
    private void ShowGuildRedPacket()
    {
        // curType is set before the list refresh because RefreshRedPacketListShow reads it to pick
        // the records and to build item names.
        curType = 1;
        SettingBtnState(0);
        RefreshRedPacketListShow();
    }

    /// <summary>
    /// 显示国红包信息
    /// </summary>
    private void ShowCountryRedPacket()
    {
        curType = 5;
        SettingBtnState(1);
        RefreshRedPacketListShow();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// 帮派红包按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void GangRedPacketBtnClick(GameObject go)
    {
        PlaySound();

        // Clicking the tab that is already selected only plays the sound, so the list is not
        // rebuilt and its scroll is not reset.
        if (curType != 1)
        {
            RefreshShowRedPacketType(1);
        }
    }

    /// <summary>
    /// 国红包按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void CountryRedPacketBtnClick(GameObject go)
    {
        PlaySound();

        if (curType != 5)
        {
            RefreshShowRedPacketType(5);
        }
    }

    /// <summary>
    /// 刷新免金剩余次数
    /// </summary>
    /// <param name="param"></param>
    private void RefreshRedPacketFreeMoneyNums(object param)
    {
        var tmpMsg = param as RedPacket.Msg_S2C_RedPacket_SendPanel;
        for (int i = 0; i < tmpMsg.data.Count; i++)
        {
            var tmpNode = tmpMsg.data[i];

            GetPanelLogic().MyDebugLog("免金次数==原数据==" + tmpNode.nReduceTimes);

            var tmpTypeKey = tmpNode.nPacketType;
            Dictionary<int, RedPacket.SendRedPacketPanelNode> tmpDict;
            if (sendRedPacketDatas.TryGetValue(tmpTypeKey, out tmpDict))
            {
                var tmpKeys = new List<int>(tmpDict.Keys);
                var tmpNewDatas = new Dictionary<int, RedPacket.SendRedPacketPanelNode>();
                for (int j = 0; j < tmpKeys.Count; j++)
                {
                    if (!tmpNewDatas.ContainsKey(tmpKeys[j]))
                    {
                        tmpNewDatas.Add(tmpKeys[j], tmpNode);
                    }
                }

                sendRedPacketDatas[tmpTypeKey] = tmpNewDatas;
            }
        }

        Dictionary<int, RedPacket.SendRedPacketPanelNode> tmpCurTypeDict;
        if (sendRedPacketDatas.TryGetValue(curType, out tmpCurTypeDict))
        {
            for (int i = 0; i < list_grid.transform.childCount; i++)
            {
                var tmpGo = list_grid.transform.GetChild(i).gameObject;
                if (tmpGo.activeSelf)
                {
                    var tmpItemView = tmpGo.transform.GetComponent<RedPacketSelectItemView>();
                    if (tmpItemView != null)
                    {
                        var tmpItemKeyId = tmpItemView.redPacketNcfgId;

                        RedPacket.SendRedPacketPanelNode tmpFreeMoneyOnce;
                        if (tmpCurTypeDict.TryGetValue(tmpItemKeyId, out tmpFreeMoneyOnce))
                        {
                            tmpItemView.RefreshMianJinState(tmpFreeMoneyOnce);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置红包按钮选中状态
    /// </summary>
    /// <param name="index"></param>
    private void SettingBtnState(int index)
    {
        // selectBtnSprs, unSelectBtnSprs and btnLables are indexed together, so the other two
        // lists need at least as many entries as selectBtnSprs. Index 0 is the gang button and
        // index 1 the country button.
        for (int i = 0; i < selectBtnSprs.Count; i++)
        {
            if (i == index)
            {
                selectBtnSprs[i].gameObject.AFShow();
                unSelectBtnSprs[i].gameObject.AFHide();
                btnLables[i].color = selectLabColor;
            }
            else
            {
                selectBtnSprs[i].gameObject.AFHide();
                unSelectBtnSprs[i].gameObject.AFShow();
                btnLables[i].color = unSelectLabColor;
            }
        }
    }

    /// <summary>
    /// Fetches the logic from ModelManager on first use and keeps it in panelLogic, so later calls
    /// reuse the cached instance once one is returned.
    /// </summary>
    private SendRedPacketPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<SendRedPacketPanelLogic>();
        }
        return panelLogic;
    }
	public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }
    #region 按点事件
    public void RankClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel((int)FunctionSortId.HONOR, 113);
    }
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void LeftBtnClick(GameObject go)
    {
        PlaySound();

        var tmpCurValue = listScrollBar.value;
        // The scroll value is treated as pages of 0.15, and the page index is the percentage
        // divided by 15 with truncation. For example 0.47 gives 47 / 15 = 3, so the target becomes
        // page 2 at 0.30; page 0 is the lowest target.
        curShowIndex = (int)(tmpCurValue * 100) / 15;
        var tmpShowIndex = curShowIndex - 1;
        if (tmpShowIndex < 0) { tmpShowIndex = 0; }
        var tmpV = tmpShowIndex * 0.15f;
        scrollBarTargetPos = tmpV;

        // Pressing again while the bar is still moving only changes the target; the running
        // animation continues toward the new value.
        if (!startIsMove)
        {
            startIsMove = true;
        }
    }

    public void RightBtnClick(GameObject go)
    {
        PlaySound();

        var tmpCurValue = listScrollBar.value;
        // Uses the same page arithmetic stepping forward: 0.47 gives page 3 and a target of 0.60,
        // while 0.95 gives page 6 and 7 × 0.15 = 1.05, which is capped at 1.0.
        curShowIndex = (int)(tmpCurValue * 100) / 15;
        var tmpShowIndex = curShowIndex + 1;
        var tmpV = tmpShowIndex * 0.15f;
        if (tmpV >= 1.0f)
        {
            tmpV = 1.0f;
        }
        scrollBarTargetPos = tmpV;

        if (!startIsMove)
        {
            startIsMove = true;
        }
    }
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    
}

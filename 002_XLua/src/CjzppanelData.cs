/*
 * Runs a turntable lottery panel. Start asks the server for panel data, and CommonLuaMsg handles
 * the two replies. The panel reply fills in three draw tiers, the reward slots, the countdown and
 * both record lists. The result reply records the slots that were hit, adds log lines at the top,
 * and then either highlights the slots at once or runs the enumerator coroutine, which steps a
 * highlight sprite around GoList. The 1/10/50 buttons go through ClickButton, which checks the
 * balance, may ask for confirmation, and sends the draw request. GoList, SelectList and rwList
 * share slot positions, while server slot indexes are 1-based, so slot n maps to list index n-1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
public class CjzppanelData : CustomBehavior
{
    public UISprite effect_spr = null;
    public UIButton pubLog_btn = null;
    public UIButton myLog_btn = null;
    public UIButton btn1_btn = null;
    public UIButton btn10_btn = null;
    public UIButton btn50_btn = null;
    public UITexture mid_tex = null;
    public GameObject mobj_go = null;
    public UITexture top_title_tex = null;
    public UIButton close_btn_btn = null;
    public UISprite select_Light_spr = null; //选择框
    public UIGrid mygrid_grid = null;
    public UILabel mylabel_lbl = null;
    public UIGrid pubgrid_grid = null;    
    public List<GameObject> GoList= new List<GameObject>();
    public List<GameObject> SelectList = new List<GameObject>();
    public List<PubItemView> rwList = new List<PubItemView>();

    public UILabel mActivityTimeLab = null;     //活动时间
    public UILabel mXianyuLab = null;            //仙玉数量
    public UILabel desp_lbl = null;  //描述
   
    public UISprite uimodelspr = null; //3dui相关                        
    public UILabel Label_xianbi1 = null;
    public UILabel Label_xianbi2 = null;
    public UILabel Label_xianbi3 = null;
    public UISprite xianbi_spr1 = null;
    public UISprite xianbi_spr2 = null;
    public UISprite xianbi_spr3 = null;
    public UISprite allXianbi_spr = null;
    public UILabel CJ_times1 = null;
    public UILabel CJ_times2 = null;
    public UILabel CJ_times3 = null;
    public GameObject tickSpr = null;
    /// <summary>
    /// How many of the final highlight steps use the slower wait at the end of a roll.
    /// </summary>
    int lastCount = 5;
    /// <summary>
    /// 1-based slot where the current roll must stop. It stays -1 until the first result arrives.
    /// </summary>
    int finalIndex=-1;
    bool isStart=false;
    /// <summary>
    /// Cost of the tier last clicked. ClickButton overwrites it before comparing it with the
    /// balance, so the starting 100 is only used if an unknown times value arrives.
    /// </summary>
    int diamond=100;
    string helpDes;
    /// <summary>
    /// The fields from here to nLastNeedMoneyType hold the draw count, cost and currency item id
    /// for lotryCon entries 0, 1 and 2, matching the 1, 10 and 50 buttons.
    /// </summary>
    int nFristTimes;
    int nFristNeedMoney;
    int nMidNeedtimes;
    int nMidNeedMoney;
    int nLastNeedtimes;
    int nLastNeedMoney;
    int nFristNeedMoneyType;
    int nMidNeedMoneyType;
    int nLastNeedMoneyType;
    /// <summary>
    /// Positions stepped through at the fast pace. Each value is taken modulo GoList.Count, so a
    /// position may wrap around the ring several times.
    /// </summary>
    List<int> rollList = new List<int>();
    /// <summary>
    /// The last lastCount positions, stepped at the slow pace. Its final value lands on finalIndex.
    /// </summary>
    List<int> rollListLast = new List<int>();
    /// <summary>
    /// 1-based slots hit by the latest draw, with duplicates removed. ShowSelect uses it to light
    /// SelectList entries.
    /// </summary>
    List<int> indexs = new List<int>();
    /// <summary>
    /// Parallel to itemCount, in the same order. These are only filled when a result holds exactly
    /// one index.
    /// </summary>
    List<int> itemId = new List<int>();
    List<int> itemCount = new List<int>();
    List<GameActivity2.RecordInfo> recordList = new List<GameActivity2.RecordInfo>();
    List<UILabel> mLogItemList = new List<UILabel>();
    List<UILabel> pubLogItemList = new List<UILabel>();
    /// <summary>
    /// True while the public record tab is shown. The tab click handlers only swap grid visibility
    /// when this flag differs from the requested tab.
    /// </summary>
    bool IsPubLog = true;
    int iconId;
    int mCountDownTime;
    Coroutine mCountDownCoroutine;
    Coroutine mStartCJCoroutine;    
    UI3DModel ui3DModel2;
    
    /// <summary>
    /// When true, results are shown at once without the rolling highlight. It is mirrored on
    /// tickSpr.
    /// </summary>
    bool dontPlayAnim = false;
    public Transform recordBg_tf;
    public GameObject recordPanel;

    /// <summary>
    /// Subscribes to Lua replies and money changes. OnDestroy removes the same two handlers, so the
    /// panel stops receiving messages once it is destroyed.
    /// </summary>
    private void Awake()
    {
        MsgDispatch.AddListener((int)MsgID.EPID_LuaMsg, CommonLuaMsg);
        MsgDispatch.AddListener((int)MsgID.EPID_GameMoneyChange, Process_GameMoneyChange);
        ui3DModel2 = UI3DModelMgr.Pool(uimodelspr.gameObject);
        ui3DModel2.SetRotateStatus(false);
        tickSpr.SetActive(dontPlayAnim);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)MsgID.EPID_LuaMsg, CommonLuaMsg);
        MsgDispatch.RemoveListener((int)MsgID.EPID_GameMoneyChange, Process_GameMoneyChange);
    }
    void Process_GameMoneyChange(object param)
    {        
    }

    /// <summary>
    /// Takes an optional boxed int as the icon id. A non-null value of any other type throws on the
    /// cast.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            iconId = (int)param;
        }
    }

    /// <summary>
    /// Hides the highlight and sends the open request. The reply comes back later through
    /// CommonLuaMsg as Rsp_InfiniteTurnplatePanel.
    /// </summary>
    private void Start()
    {
        select_Light_spr.gameObject.AFHide();
        Global.mInterClient.LuaMsg("GameActivity", (int)GameActivity2.CommonMsgType.Req_InfiniteTurnplateByLua, "");//打开界面
    }

    void OnClickCloseRecordBtn()
    {
        recordPanel.AFHide();
    }

    /// <summary>
    /// Builds the record background only when recordBg_tf has no child with that name, so repeated
    /// clicks reuse the existing one before the panel is shown.
    /// </summary>
    public void OnClickRecordBtn()
    {
        if (recordBg_tf.transform.Find("PubBgPrefab(clone)") == null)
        {
            PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(
                Global.GetTip("T_A_P_1")
                , recordBg_tf
                , OnClickCloseRecordBtn
                , PubBgPrefabType.BgType2
                , 614
                , 354
                );
            MsgDispatch.SendMsg((int)MsgID.EPID_LoadPubBgPrefab, param);
        }
        recordPanel.AFShow();
    }

    /// <summary>
    /// Expects a dictionary with windowid, talkid and msg entries. Messages for any other window,
    /// or with a null stream, are ignored.
    /// </summary>
    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> param2 = (Dictionary<object, object>)param;
        int windowId = (int)param2["windowid"];
        int talkId = (int)param2["talkid"];
        if (windowId == (int)WinID.EPID_USERCENTER_GROUP)
        {
            System.IO.Stream stream = (System.IO.Stream)param2["msg"];
            if (stream == null)
            {
                return;
            }
            switch (talkId)
            {
                case (int)GameActivity2.CommonMsgType.Rsp_InfiniteTurnplatePanel:
                    {
                        GameActivity2.S_C_InfiniteTurnplatePanel mMsg = Global.ProtoDeserialize<GameActivity2.S_C_InfiniteTurnplatePanel>(stream);
                        // Entries past index 2 are ignored. If fewer than three arrive, the
                        // missing tiers keep their previous values, or zero.
                        for (int i = 0; i < mMsg.lotryCon.Count; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    nFristTimes = mMsg.lotryCon[i].nParam1;
                                    nFristNeedMoney = mMsg.lotryCon[i].nCount;
                                    nFristNeedMoneyType = mMsg.lotryCon[i].nItemID;
                                    break;
                                case 1:                                    
                                    nMidNeedtimes = mMsg.lotryCon[i].nParam1;
                                    nMidNeedMoney = mMsg.lotryCon[i].nCount;
                                    nMidNeedMoneyType = mMsg.lotryCon[i].nItemID;
                                    break;
                                case 2:
                                    nLastNeedtimes = mMsg.lotryCon[i].nParam1;
                                    nLastNeedMoney = mMsg.lotryCon[i].nCount;
                                    nLastNeedMoneyType = mMsg.lotryCon[i].nItemID;
                                    break;
                            }
                        }
                        CJ_times1.text = Global.GetTip("C_D_11385", nFristTimes);
                        CJ_times2.text = Global.GetTip("C_D_11385", nMidNeedtimes);
                        CJ_times3.text = Global.GetTip("C_D_11385", nLastNeedtimes);

                        Label_xianbi1.text = nFristNeedMoney.ToString();
                        Label_xianbi2.text = nMidNeedMoney.ToString();
                        Label_xianbi3.text = nLastNeedMoney.ToString();
                        DynamicIconAtlasManager._instance.SetSprite(nFristNeedMoneyType.ToString(), xianbi_spr1);
                        DynamicIconAtlasManager._instance.SetSprite(nMidNeedMoneyType.ToString(), xianbi_spr2);
                        DynamicIconAtlasManager._instance.SetSprite(nLastNeedMoneyType.ToString(), xianbi_spr3);
                        // The total-balance icon and mXianyuLab both use the third tier's
                        // currency. ClickButton also checks that same currency for every tier.
                        DynamicIconAtlasManager._instance.SetSprite(nLastNeedMoneyType.ToString(), allXianbi_spr);
                        mXianyuLab.text =InterMsg.InterItemDef.GetItemNum(nLastNeedMoneyType).ToString();
                        

                        helpDes = mMsg.sPlayDesc;
                        // Rebuilds the reward list. PondList entry i is parented under GoList[i],
                        // so the pool must not have more entries than GoList.
                        rwList.Clear();
                        for (int i = 0; i < mMsg.PondList.Count; i++)
                        {
                            CreateReward(mMsg.PondList[i].nItemID, mMsg.PondList[i].nCount, i);
                        }                        
                        //倒计时
                        mCountDownTime = mMsg.nCountDown;                        
                        // Stops any running countdown before starting a new one, so only one
                        // coroutine decrements mCountDownTime.
                        if (mCountDownCoroutine != null)
                        {
                            StopCoroutine(mCountDownCoroutine);
                        }
                        mCountDownCoroutine = StartCoroutine(ShowTime());

                        //记录列表
                        CreateMyLog(mMsg.plyRecord);
                        CreatePubLog(mMsg.svRecord);
                        break;
                    }
                case (int)GameActivity2.CommonMsgType.Rsp_InfiniteTurnplateLottryResult:
                    {
                        // Clears the previous highlight and selection frames before the new result
                        // is applied.
                        select_Light_spr.gameObject.AFHide();
                        HideFrame();
                        //抽奖结果
                        itemId.Clear();
                        itemCount.Clear();
                        indexs.Clear();
                        recordList.Clear();
                        mXianyuLab.text =InterMsg.InterItemDef.GetItemNum(nLastNeedMoneyType).ToString();                        
                        GameActivity2.S_C_InfiniteTurnplateLottryResult mMsg = Global.ProtoDeserialize<GameActivity2.S_C_InfiniteTurnplateLottryResult>(stream);                        
                        int frontIndex = 0;
                        // A single draw maps its 1-based slot to rwList. For example, nIndex [3]
                        // reads rwList[2], and 3 becomes both indexs and frontIndex, which gives
                        // one item preview later.
                        if (mMsg.nIndex.Count == 1)
                        {
                            itemId.Add(rwList[mMsg.nIndex[0]-1].itemParam.mTypeID);
                            itemCount.Add((int)rwList[mMsg.nIndex[0] - 1].itemParam.mZipNum);
                            frontIndex = mMsg.nIndex[0];
                            indexs.Add(frontIndex);
                        }
                        else
                        {
                            // For multiple draws, each distinct slot is kept once and the roll
                            // stops on the last index sent. itemId stays empty in this branch, so
                            // Client_get_item sends no previews.
                            for (int i = 0; i < mMsg.nIndex.Count; i++)
                            {
                                if (!indexs.Contains(mMsg.nIndex[i]))
                                {
                                    indexs.Add(mMsg.nIndex[i]);
                                }
                                if (i == mMsg.nIndex.Count - 1)
                                {
                                    frontIndex = mMsg.nIndex[mMsg.nIndex.Count - 1];
                                }
                            }
                            
                        }
                        finalIndex = frontIndex;
                        // type 1 places the new records at the top of each grid.
                        CreatePubLog(mMsg.svRecord, 1);
                        CreateMyLog(mMsg.plyRecord, 1);

                        // Instant mode stops any roll started by ClickButton, then lights the
                        // slots and sends previews straight away. isStart is not set on this path.
                        if (dontPlayAnim)
                        {
                            if (mStartCJCoroutine != null)
                            {
                                StopCoroutine(mStartCJCoroutine);
                                mStartCJCoroutine = null;
                            }
                            ShowSelect();
                            Client_get_item();
                        }
                        else
                        {
                            // The roll path builds the step lists for finalIndex and then restarts
                            // the coroutine. ClickButton's earlier run used the old lists and is
                            // replaced here.
                            SetRollList();
                            if (mStartCJCoroutine != null)
                            {
                                StopCoroutine(mStartCJCoroutine);
                            }
                            mStartCJCoroutine = StartCoroutine(enumerator());
                            isStart = true;
                        }
                        break;
                    }
            }
        }
    }
    //将要滚动的物品加到集合里去
    void SetRollList()
    {
        rollList.Clear();
        rollListLast.Clear();
        // With 12 slots, lastCount 5 and finalIndex 3: maxIndex = 31 and totalLength = 27. That
        // gives steps 0..21 fast and 22..26 slow, and 26 % 12 = 2 is slot 3.
        int maxIndex = GoList.Count * 3 - lastCount;
        int totalLength = GoList.Count * 2 + finalIndex;
        // Keeps rolls from exceeding three laps minus lastCount. With 12 slots and finalIndex 10,
        // 34 > 31 gives 22, and the final step 21 % 12 = 9 is slot 10.
        if (totalLength > maxIndex)
        {
            totalLength = GoList.Count + finalIndex;
        }
        for (int i = 0; i < totalLength - lastCount; i++)
        {
            rollList.Add(i);
        }
        for (int i = totalLength - lastCount; i < totalLength; i++)
        {
            rollListLast.Add(i);
        }
    }
    //便于下次再抽，同上
    void HideFrame()
    {
        // Hides every selection frame, so the previous draw's highlights don't stay on the next
        // one.
        for (int i = 0; i < SelectList.Count; i++)
        {
            SelectList[i].gameObject.AFHide();
        }
    }
    
    /// <summary>
    /// Waits one frame, then moves the highlight through both step lists: a shorter cached wait for
    /// rollList, a longer one for the final steps. At the end it clears isStart, lights the hit
    /// slots and sends previews.
    /// </summary>
    IEnumerator enumerator()
    {
        yield return 1;
        if (!dontPlayAnim)//如果没有恒定不动
        {
            select_Light_spr.gameObject.AFShow();//抽奖条显示
            for (int i = 0; i < rollList.Count; i++)
            {
                select_Light_spr.transform.position = GoList[rollList[i] % GoList.Count].transform.position;
                yield return WaitForSecondsCache.WaitForSeconds_01;
            }
            for (int i = 0; i < rollListLast.Count; i++)
            {
                select_Light_spr.transform.position = GoList[rollListLast[i] % GoList.Count].transform.position;
                yield return WaitForSecondsCache.WaitForSeconds_03;
            }        
            isStart = false;
            ShowSelect();
            Client_get_item();
        }
    }

    void ShowSelect()
    {
        // indexs holds 1-based slots, hence the -1 into SelectList.
        for (int i = 0; i < indexs.Count; i++)
        {
            SelectList[indexs[i] - 1].AFShow();
        }
    }

    //抛个客户端消息
    void Client_get_item()
    {
        // Sends one preview message per drawn item, pairing itemId[i] with itemCount[i].
        for (int i = 0; i < itemId.Count; i++)
        {
            Dictionary<string, int> param = new Dictionary<string, int>();
            param["typeId"] = itemId[i];
            param["num"] = itemCount[i];
            MsgDispatch.SendMsg((int)MsgID.EPID_PreviewGetItemModel, param);
        }
    }
    
    /// <summary>
    /// Ignored while a roll is running. times must be 1, 10 or 50 to pick a tier cost.
    /// </summary>
    void ClickButton(object param)
    {
        if (!isStart)
        {
            int times = (int)param;
            switch (times)
            {
                case 1:
                    diamond = nFristNeedMoney;
                    break;
                case 10:
                    diamond = nMidNeedMoney;
                    break;
                case 50:
                    diamond = nLastNeedMoney;
                    break;
            }
            // The balance is always read from the third tier's currency, whichever tier was
            // clicked. If it is short, that item's tips are shown instead of drawing.
            if (InterMsg.InterItemDef.GetItemNum(nLastNeedMoneyType) >= diamond)
            {
                // When the confirm flag is set, the draw only starts from the tip's right-button
                // callback. The check box feeds SetShowTipsFlag.
                if (UIMsgReceive.instance.mIfShowBigZhuanPanTips)
                {
                    TipParam param1 = new TipParam();
                    param1.Text = Global.GetTip("TIP_CJZP_BUYTIP", diamond);
                    param1.LButtonFont = Global.GetTip("C_cancel2");
                    param1.RButtonFont = Global.GetTip("Sure_tip2");
                    param1.GouFont = Global.GetTip("TIP_CJZP_TIP_4");
                    param1.RCallBack = delegate {
                        if (mStartCJCoroutine != null)
                        {
                            StopCoroutine(mStartCJCoroutine);
                        }
                        mStartCJCoroutine = StartCoroutine(enumerator());

                        GameActivity2.C_S_InfiniteTurnplateLottry mMsg = new GameActivity2.C_S_InfiniteTurnplateLottry();
                        mMsg.nTimes = times;
                        Global.SendLuaMsg<GameActivity2.C_S_InfiniteTurnplateLottry>("GameActivity", (int)GameActivity2.CommonMsgType.Req_InfiniteTurnplateLottry, mMsg);//抽奖
                    };
                    param1.GCallBack = SetShowTipsFlag;
                    MsgDispatch.SendMsg((int)MsgID.EPID_CommTipPanel, param1);
                }
                else
                {
                    // Without confirmation, the roll starts before the request is sent. The result
                    // handler restarts it with the real step lists.
                    if (mStartCJCoroutine != null)
                    {
                        StopCoroutine(mStartCJCoroutine);
                    }
                    mStartCJCoroutine = StartCoroutine(enumerator());

                    GameActivity2.C_S_InfiniteTurnplateLottry mMsg = new GameActivity2.C_S_InfiniteTurnplateLottry();
                    mMsg.nTimes = times;
                    Global.SendLuaMsg<GameActivity2.C_S_InfiniteTurnplateLottry>("GameActivity", (int)GameActivity2.CommonMsgType.Req_InfiniteTurnplateLottry, mMsg);//抽奖
                }
            }
            else
            {
                Global.ShowItemTips(nLastNeedMoneyType);
            }      
        }
        else
        {
            Global.Alert(Global.GetTip("TIP_CJZP_TIP_2"));//抽奖中，请等待
        }
    }

    /// <summary>
    /// Creates the reward view under GoList[index]. rwList order must match slot order for result
    /// lookups to work.
    /// </summary>
    void CreateReward(int itemId, int num, int index)
    {
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = itemId;
        param.mParent = GoList[index].transform;
        param.mZipNum = num;
        param.CanClick = true;
        rwList.Add(Global.uiMsgReceive.CreatPubItem(param));
    }
    //右侧全服记录方法
    void CreatePubLog(List<GameActivity2.InfiniteTurnplateRecordNode> lis, int type = 0)
    {
        // Each record becomes a cloned label. Unknown item ids show the fallback tip text instead
        // of a quality-coloured name.
        int logCount = lis.Count;
        for (int i = 0; i < logCount; i++)
        {
            string targetName = lis[i].name;
            int itemId = lis[i].nItemID;
            string itemName = "";
            InterMsg.InterItemDef itemContent = null;
            if (InterClient.mItemDesp2.TryGetValue(itemId, out itemContent))
            {
                itemName = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(itemContent._DB._quality), "【", itemContent._DB._name, "】[-]");
            }
            else
            {
                itemName = Global.GetTip("X_Y_Z_P_L_11140");//未知道具ID
            }
            int count = lis[i].nCount;
            UILabel mLab = GameObject.Instantiate<UILabel>(mylabel_lbl);
            mLab.gameObject.AFShow();
            mLab.transform.parent = pubgrid_grid.transform;
            mLab.transform.localScale = Vector3.one;
            mLab.transform.position = Vector3.zero;
            mLab.transform.AFSetZ(300);
            mLab.text = Global.GetTip("TIP_CJZP_TIP_3", targetName, itemName, count);
            pubLogItemList.Add(mLab);
            // Moves each new label to the first sibling. If records A then B arrive in one call, B
            // ends up first, followed by A and then the older entries.
            if (type == 1)
            {
                pubgrid_grid.GetChild(pubgrid_grid.transform.childCount - 1).SetSiblingIndex(0);
            }
        }
        pubgrid_grid.gameObject.AFShow();
        pubgrid_grid.Reposition();
    }

    //右侧个人记录方法
    void CreateMyLog(List<GameActivity2.InfiniteTurnplateRecordNode> lis, int type = 0)
    {
        // The grid is hidden while labels are added and shown again before Reposition lays them
        // out.
        mygrid_grid.gameObject.AFHide();
        int logCount = lis.Count;        
        for (int i = 0; i < logCount; i++)
        {
            string targetName = lis[i].name;
            int itemId = lis[i].nItemID;
            string itemName = "";
            InterMsg.InterItemDef itemContent = null;
            InterClient.mItemDesp2.TryGetValue(itemId, out itemContent);
            if (itemContent != null)
            {
                itemName = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(itemContent._DB._quality), "【", itemContent._DB._name, "】[-]");
            }
            else
            {
                itemName = Global.GetTip("X_Y_Z_P_L_11140");//未知道具ID
            }
            int count = lis[i].nCount;
            UILabel mLab = GameObject.Instantiate<UILabel>(mylabel_lbl);
            mLab.gameObject.AFShow();            
            mLab.transform.parent = mygrid_grid.transform;            
            mLab.transform.localScale = Vector3.one;
            mLab.transform.position = Vector3.zero;
            mLab.transform.AFSetZ(300);            
            mLogItemList.Add(mLab);
            mLab.text = Global.GetTip("TIP_CJZP_TIP_3", targetName, itemName, count);
            if (type == 1)
            {
                mygrid_grid.GetChild(mygrid_grid.transform.childCount - 1).SetSiblingIndex(0);
            }
        }
       
        mygrid_grid.gameObject.AFShow();
        mygrid_grid.Reposition();
        
    }

    void GotoCharge()
    {
        this.Close_Click();
        SystemOpenUtil.OpenPanel((int)WinID.EPID_PANEL_RECHARGE_TYPE, 2);
    }
    /// <summary>
    /// Ticking the box in the confirm tip turns future confirmations off.
    /// </summary>
    void SetShowTipsFlag(bool select)
    {
        UIMsgReceive.instance.mIfShowBigZhuanPanTips = !select;
    }

    public void HelpClick(GameObject go)
    {
    }

    /// <summary>
    /// Applies the selected look to the personal tab and the unselected look to the public tab. The
    /// grids are swapped only if the public tab was showing.
    /// </summary>
    public void MyLogClick()
    {
        UISprite sp1 = myLog_btn.GetComponent<UISprite>();
        sp1.spriteName = "btn_ltxmfgaj_1";
        sp1.flip = UIBasicSprite.Flip.Horizontally;
        sp1.transform.GetComponentInChildren<UILabel>().color = AFUtil.BuildColor(99, 58, 20, 255);
        UISprite sp2 = pubLog_btn.GetComponent<UISprite>();
        sp2.spriteName = "btn_ltxmfgaj_2";
        sp2.flip = UIBasicSprite.Flip.Horizontally;
        sp2.transform.GetComponentInChildren<UILabel>().color = AFUtil.BuildColor(212, 172, 180, 255);

        if (IsPubLog)
        {
            pubgrid_grid.transform.parent.gameObject.AFHide();
            mygrid_grid.transform.parent.gameObject.AFShow();
            IsPubLog = false;
        }
    }

    /// <summary>
    /// Mirror of MyLogClick, but with the sprites unflipped. The grids are swapped back only if the
    /// personal tab was showing.
    /// </summary>
    public void PubLogClick()
    {
        UISprite sp1 = pubLog_btn.GetComponent<UISprite>();
        sp1.spriteName = "btn_ltxmfgaj_1";
        sp1.flip = UIBasicSprite.Flip.Nothing;
        sp1.transform.GetComponentInChildren<UILabel>().color = AFUtil.BuildColor(99, 58, 20, 255);
        UISprite sp2 = myLog_btn.GetComponent<UISprite>();
        sp2.spriteName = "btn_ltxmfgaj_2";
        sp2.flip = UIBasicSprite.Flip.Nothing;
        sp2.transform.GetComponentInChildren<UILabel>().color = AFUtil.BuildColor(212, 172, 180, 255);
        if (!IsPubLog)
        {
            pubgrid_grid.transform.parent.gameObject.AFShow();
            mygrid_grid.transform.parent.gameObject.AFHide();
            IsPubLog = true;           
        }   
    }
    public void Btn1Click()
    {
        ClickButton(1);
    }
    public void Btn10Click()
    {
        ClickButton(10);
    }
    public void Btn50Click()
    {
        ClickButton(50);
    }

    /// <summary>
    /// Refused while a roll is running, so the mode can't change in the middle of an animation.
    /// </summary>
    public void OnClickDontPlayAnim()
    {
        if (!isStart)
        {
            dontPlayAnim = !dontPlayAnim;
            tickSpr.SetActive(dontPlayAnim);
        }
    }

    public void Close_Click()
    {
        UIManager.GetInstance().Close("cjzppanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickHelpBtn()
    {
        Global.ShowHelp(helpDes);
    }

    /// <summary>
    /// tick starts at 1, so the label updates on the first frame, and once per accumulated second
    /// after that. Starting from 3, it shows 3, 2 and 1, then stops once the counter reaches 0.
    /// </summary>
    IEnumerator ShowTime()
    {
        float tick = 1;
        while (true)
        {
            tick += Time.deltaTime;
            if (tick >= 1)
            {
                tick -= 1;
                mActivityTimeLab.text = "[F1F0D6]" + Global.GetTip("TIP_CJZP_TIP_5", StringHelper.BuildString("[-][2FE61F]", TimeFormatHelper.ConvertTime(mCountDownTime, true, false)));
                mCountDownTime--;
                if (mCountDownTime <= 0)
                {
                    yield break;
                }
            }
            yield return 1;
        }
    }
}

/*
 * Runs a timed fashion-purchase panel. It asks for its data in Awake and takes the server's
 * replies through the message dispatcher, then builds item widgets, a countdown label and the
 * diamond label. cResCommonLuaMsg keeps only replies for window 61 and routes them by talk id: 2
 * replaces the whole panel, 17 refreshes one cached item, and 148 goes to the free-award handler.
 * Widgets live in cacheItems, keyed by server item id, so single-item updates can find theirs. A
 * purchase first goes through a confirmation message, and its callback sends the buy request.
 */
using System.Collections;
using System.Collections.Generic;
using GameActivity;
using GameActivity2;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class FashionSnatchPanelData : CustomBehavior
{
    public GameObject freeGetAward_go;
    public UISprite freeGetRp_spr;
    public Transform itemParent_tf;
    public UILabel haveMoney_lbl;
    public UILabel tip_lbl;
    public UILabel countDown_lbl;
    public UIGrid itemsParent_grid;
    private int selfIconId = 0;
    /// <summary>
    /// Filled from the Init parameter and sent as nIconId by FreeGetAwardOnClickEvent. The setter
    /// logs every change.
    /// </summary>
    public int GetSelfIconId
    {
        get { return selfIconId; }
        set
        {
            selfIconId = value;
            LoggerHelper.Debug("时装抢购==selfIconId-->" + selfIconId);
        }
    }
    public GameObject Go_Item;
    private NotifyPanelInfo mPanelInfo;
    /// <summary>
    /// Maps each good's nID to its widget. MakeItems rebuilds it and UpdateSingleItemInfo reads it.
    /// Two goods with the same nID would make Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, FashionSnatchItemData> cacheItems = new Dictionary<int, FashionSnatchItemData>();
    /// <summary>
    /// Handle to the running countdown, kept so that new panel info can stop the old coroutine
    /// before starting another.
    /// </summary>
    private Coroutine timeCount = null;

    public void FreeGetAwardClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    void Awake()
    {
        AddListeners();
        // Listeners are registered just before the request is sent, so a reply that comes through
        // the dispatcher finds cResCommonLuaMsg in place.
        Global.mInterClient.LuaMsg("GameActivity",200,"20065");
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        // The parameter goes through ToString before parsing, so a null parameter throws here.
        GetSelfIconId = AFUtil.ParseInt(param.ToString());
        InitFreeGetAwardRpState();
    }
    void AddListeners()
    {
        MsgDispatch.AddListener(219, cResCommonLuaMsg);
        MsgDispatch.AddListener("FashionSnatchItemData_ClickItemBuy", OnClickItemBuy);
        MsgDispatch.AddListener(175, GameMoneyChange);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(219, cResCommonLuaMsg);
        MsgDispatch.RemoveListener("FashionSnatchItemData_ClickItemBuy", OnClickItemBuy);
        MsgDispatch.RemoveListener(175, GameMoneyChange);
    }
    //-------------------------服务器消息处理----------------------------------
    private void cResCommonLuaMsg(object param)
    {
        // The payload is a dictionary with the keys windowid, talkid and msg. The unboxing casts
        // need the ids to be stored as int.
        System.Collections.Generic.Dictionary<object, object> DicParam = (System.Collections.Generic.Dictionary<object, object>)param;
        int windowId = (int)DicParam["windowid"];
        int nTalkID = (int)DicParam["talkid"];
        System.IO.Stream stream = (System.IO.Stream)DicParam["msg"];
        // Replies for other windows return with the stream left unread.
        if (windowId != 61)
            return;
        switch (nTalkID)
        {
            case 2: //活动面板详情
                GameActivity.NotifyPanelInfo item = Global.ProtoDeserialize<GameActivity.NotifyPanelInfo>(stream);
                UpdatePanelInfo(item);
                break;
            case 17:
                GameActivity.Msg_S2C_Activity_Update_Buy_Info itemInfo = Global.ProtoDeserialize<GameActivity.Msg_S2C_Activity_Update_Buy_Info>(stream);
                UpdateSingleItemInfo(itemInfo);
                break;
            case 148: //免费领取
                GameActivity2.S_C_GetActivityFreeAwardsSucc _luck = Global.ProtoDeserialize<GameActivity2.S_C_GetActivityFreeAwardsSucc>(stream);
                SetFreeGetAwardRpInfo(_luck);
                break;
            default:
                break;
        }
    }

    void GameMoneyChange(object param)
    {
        haveMoney_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond).ToString();
    }


    void UpdatePanelInfo(NotifyPanelInfo info)
    {
        if (info == null)
            return;
        mPanelInfo = info;
        // Only type 13 shows anything, but mPanelInfo is replaced for any type, and a running
        // ShowTime reads that shared field.
        if (mPanelInfo.nInfo.nType == 13)
        {
            //倒计时
            if (mPanelInfo.nInfo.nLeftTime > 0)
            {
                if (timeCount != null)
                {
                    StopCoroutine(timeCount);
                }
                // Unity cannot start a coroutine on an inactive object, so when the panel is
                // hidden no countdown starts. OnEnable only refreshes the money label.
                if (gameObject.activeInHierarchy)
                    timeCount = StartCoroutine(ShowTime());
            }
            //description 
            tip_lbl.text = mPanelInfo.nInfo.nDesp;
            //items
            MakeItems(mPanelInfo.goodInfo);
        }
    }

    protected void OnEnable()
    {
        GameMoneyChange(null);
    }


    /// <summary>
    /// Destroy takes effect at the end of the frame. Detaching each old widget first keeps it out
    /// of the Reposition call at the end. SetInfo gets a one-based position, so the first good gets
    /// 1.
    /// </summary>
    private void MakeItems(NotifyGoodInfo itemsInfo)
    {
        if (itemsInfo == null)
            return;
        foreach (FashionSnatchItemData oldItem in cacheItems.Values)
        {
            oldItem.transform.parent = null;
            Destroy(oldItem.gameObject);
        }
        cacheItems.Clear();
        for (int i = 0; i < itemsInfo.goodList.Count; i++)
        {
            FashionSnatchItemData itemWiget = Global.AddWidget<FashionSnatchItemData>(itemsParent_grid.transform, Go_Item);
            itemWiget.SetInfo(i + 1, itemsInfo.goodList[i]);
            cacheItems.Add(itemsInfo.goodList[i].nID, itemWiget);
        }
        itemsParent_grid.Reposition();
    }

    /// <summary>
    /// 更新单个物品信息
    /// </summary>
    /// <param name="info"></param>
    private void UpdateSingleItemInfo(GameActivity.Msg_S2C_Activity_Update_Buy_Info info)
    {
        if (info == null)
            return;
        FashionSnatchItemData item = null;
        if (cacheItems.TryGetValue(info.nID, out item))
        {
            item.FreshInfo(info);
        }
    }


    /// <summary>
    /// mTime starts at 1, so the first tick runs on the first frame. After that, each accumulated
    /// second of scaled time shows the value and then subtracts one from nLeftTime. For example,
    /// 90061 gives 1 day, 1 hour, 1 minute and 1 second. Any zero day, hour or minute part is left
    /// out, but seconds are always passed to the format. The loop ends with the label still showing
    /// the last shown value.
    /// </summary>
    private IEnumerator ShowTime()
    {
        if (mPanelInfo == null || mPanelInfo.nInfo == null || mPanelInfo.nInfo.nLeftTime <= 0)
        {
            countDown_lbl.text = "";
            yield break;
        }
        string day = "";
        string hour = "";
        string minute = "";
        float mTime = 1;
        while (true)
        {
            mTime = mTime + Time.deltaTime;
            if (mTime >= 1f)
            {
                mTime = mTime - 1f;
                int iDay = (int)(mPanelInfo.nInfo.nLeftTime / 86400);
                int iHour = (int)((mPanelInfo.nInfo.nLeftTime - iDay * 86400) / 3600);
                int iMinute = (int)((mPanelInfo.nInfo.nLeftTime - iDay * 86400 - iHour * 3600) / 60);
                int iSecond = (int)((mPanelInfo.nInfo.nLeftTime - iDay * 86400 - iHour * 3600) % 60);

                day = "";
                hour = "";
                minute = "";
                if (iDay > 0)
                {
                    day = iDay + Global.GetTip("p_10161");
                }
                if (iHour > 0)
                {
                    hour = iHour + Global.GetTip("T_F_H_10534");
                }
                if (iMinute > 0)
                {
                    minute = iMinute + Global.GetTip("P_S_10284");
                }
                countDown_lbl.text = Global.GetTip("F_S_P_D_11360", day, hour, minute, iSecond);
                --mPanelInfo.nInfo.nLeftTime;
                if (mPanelInfo.nInfo.nLeftTime <= 0)
                    break;
            }
            // Yielding a plain value resumes the coroutine on the next frame.
            yield return 1;
        }
    }

    /// <summary>
    /// 点击物品进行购买
    /// </summary>
    /// <param name="param"></param>
    void OnClickItemBuy(object param)
    {
        // Other kinds of parameters are ignored. The lambda captures the widget, so the buy
        // request uses its index at the moment the callback runs.
        FashionSnatchItemData buyItem = param as FashionSnatchItemData;
        if (buyItem != null)
        {
            TipParam item = new TipParam();
            item.Text = Global.GetTip("TIP_FASHIONSNATCH_BUYTIP", buyItem.mInfo.nPrice);
            item.RCallBack =() =>{ SendBuyItem(buyItem.index, 1);//确认购买
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, item);
        }
    }
    void SendBuyItem(int index, int num)
    {
        GameActivity.Msg_C2S_Activity_Fashion_Buy_Item info = new GameActivity.Msg_C2S_Activity_Fashion_Buy_Item();
        // This is the one-based position given by MakeItems, not the nID key used in cacheItems.
        info.nID = index;//服务器那边的id
        info.nBuyNum = num;
        Global.SendLuaMsg<GameActivity.Msg_C2S_Activity_Fashion_Buy_Item>("GameActivity", 520, info);
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    public void OnClickCloseBtn()
    {
        UIManager.GetInstance().Close("fashionsnatchpanel");
    }

    /// <summary>
    /// 免费领取点击事件
    /// </summary>
    public void FreeGetAwardOnClickEvent()
    {
        GameActivity2.C_S_GetActivityFreeAwards info = new GameActivity2.C_S_GetActivityFreeAwards();
        // Before Init runs this sends 0, which is the field's starting value.
        info.nIconId = GetSelfIconId;
        Global.SendLuaMsg<GameActivity2.C_S_GetActivityFreeAwards>("GameActivity", 1040, info);
    }

    public void SetFreeGetAwardRpInfo(GameActivity2.S_C_GetActivityFreeAwardsSucc info)
    {

    }

    /// <summary>
    /// A visible red dot means the button is not greyed. The default false hides the dot and greys
    /// the whole button tree.
    /// </summary>
    public void SetFreeGetAwardRpState(bool rpState = false)
    {
        freeGetRp_spr.gameObject.SetActive(rpState);
        bool grey = !rpState;
        Global.SetGreyRecursively(freeGetAward_go, grey);
    }

    public void InitFreeGetAwardRpState()
    {

    }
}

/// <summary>
/// Drives an investment activity panel. Start looks up the activity's icon data and asks the server
/// for panel data. The reward widgets are rebuilt when the reply arrives through message 219 with
/// window 61 and talk 2. Later talk-4 notices are routed by sub ID through itemDic to the matching
/// widget. The reward entry with sub ID 0 gets no widget; its state decides whether the buy button
/// shows, and BuyClick prices a confirmation dialog from the first reward entry that can start an
/// SDK payment. The listener added in Awake is removed in OnDestroy.
/// </summary>
public class SevenDayInvestPanelData : CustomBehavior
{
    public UISprite effect_spr;

    public UnityEngine.GameObject close_go;

    public UITexture tip_tex;

    public UnityEngine.GameObject buy_go;

    public UILabel buyBtn_lbl;

    public UnityEngine.Transform itemParent_tf;

    public UnityEngine.GameObject InvestItem_pref;
    private GameActivity.NotifyPanelInfo panelInfo;
    private GameActivity.IconPic iconPic;
    /// <summary>
    /// Maps each reward's nSubID to its widget; only CreatItem fills it, so duplicate sub IDs
    /// within one notice make Dictionary.Add throw.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, InvestItemData> itemDic = new System.Collections.Generic.Dictionary<int, InvestItemData>();

    public void CloseClick(UnityEngine.GameObject go)
    {
        UIManager.GetInstance().Close("sevendayinvestpanel");
    }

    public void BuyClick(UnityEngine.GameObject go)
    {
        // Both the shown price and the payment id come from the first reward entry, so nothing
        // opens until a talk-2 notice has arrived and Start has found the icon data.
        if (panelInfo == null || panelInfo.rewardInfo.Count == 0 || iconPic == null)
        {
            return;
        }
        TipParam param = new TipParam();
        param.Title = Global.GetTip("A_U_G_P_L_10119");
        param.Text = Global.GetTip("TIP_MARRY_BUY_RING_ITEM", GameSdkManager._instance.GetAmountShow(StringExpand.AFToInt(panelInfo.rewardInfo[0].coinNum, 0)), iconPic.sActName);
        // Runs only when the player confirms; the list is checked again because a later notice may
        // have replaced panelInfo by then.
        param.RCallBack = delegate ()
        {
            if (panelInfo.rewardInfo.Count > 0)
            {
                int id = StringExpand.AFToInt(panelInfo.rewardInfo[0].coinType, 0);
                // A coinType that converts to zero or less starts no payment.
                if (id > 0)
                {
                    GameSdkManager._instance.SDK_Pay(id, "");
                }
            }
        };
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        AllaNor.MsgDispatch.AddListener(219, new System.Action<object>(CommonLuaMsg));
        this.AddUIListeners();
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(219, new System.Action<object>(CommonLuaMsg));
    }

    private void Start()
    {
        // The icon data supplies the activity type for the request, the activity name for the buy
        // dialog and the picture for ShowPanel; without it no request is sent and no widgets are
        // ever built.
        this.iconPic = UtilGameHelper.GetActIconPic(10075);
        if (this.iconPic != null)
        {
            Global.mInterClient.LuaMsg("GameActivity", 200, this.iconPic.nActType.ToString());
        }
        Global.LoadEffect("gaoftz_effect", this.effect_spr, null, true);
    }

    public override void Init(object param)
    {
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.buy_go).onClick = new UIEventListener.VoidDelegate(this.BuyClick);
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
    }

    private void CommonLuaMsg(object param)
    {
        System.Collections.Generic.Dictionary<object, object> dictionary = (System.Collections.Generic.Dictionary<object, object>)param;
        // Only window 61 is handled; talk 2 carries the whole panel and talk 4 a change to one sub
        // ID.
        if ((int)dictionary["windowid"] == 61)
        {
            int paraId = (int)dictionary["talkid"];
            System.IO.Stream paramStream = (System.IO.Stream)dictionary["msg"];
            switch (paraId)
            {
                case 2:
                    // Each talk-2 notice replaces the item widgets, so those from an earlier
                    // notice are removed before new ones are created.
                    this.panelInfo = Global.ProtoDeserialize<GameActivity.NotifyPanelInfo>(paramStream);
                    if (this.panelInfo != null)
                    {
                        foreach (InvestItemData oldItem in this.itemDic.Values)
                        {
                            if (oldItem != null)
                            {
                                oldItem.transform.SetParent(null);
                                UnityEngine.Object.Destroy(oldItem.gameObject);
                            }
                        }
                        this.itemDic.Clear();
                        this.CreatItem(this.panelInfo.rewardInfo);
                    }
                    break;
                case 4:
                    {
                        GameActivity.NotifyActivityChange nAC = Global.ProtoDeserialize<GameActivity.NotifyActivityChange>(paramStream);
                        // Notices for sub IDs without a widget, such as 0 or any arriving before
                        // the first talk-2 notice, are ignored.
                        if (this.itemDic != null && this.itemDic.ContainsKey(nAC.nSubID))
                        {
                            this.itemDic[nAC.nSubID].RefreshState(nAC);
                        }
                    }
                    break;
            }
        }
    }

    private void CreatItem(System.Collections.Generic.List<GameActivity.NotifyRewardInfo> list)
    {
        UnityEngine.Transform parent = this.itemParent_tf;
        UIGrid component = null;
        // With fewer than five entries the parent is moved and a centred UIGrid with 181-unit
        // cells lays the widgets out; otherwise the positions are set by hand below.
        if (list.Count < 5)
        {
            TransformExpand.AFSetXY(this.itemParent_tf, 176f, 20f);
            component = parent.GetComponent<UIGrid>();
            if (component == null)
            {
                component = parent.gameObject.AddComponent<UIGrid>();
            }
            component.cellWidth = 181f;
            component.pivot = UIWidget.Pivot.Center;
        }
        for (int i = 0; i < list.Count; i++)
        {
            // The sub-ID-0 entry drives the buy button instead of getting a widget: it is shown
            // with the coin text while the state is activityStateMoney, and hidden otherwise.
            if (this.panelInfo.rewardInfo[i].changeInfo.nSubID == 0)
            {
                if (this.panelInfo.rewardInfo[i].changeInfo.nState == GameActivity.ActivityState.activityStateMoney)
                {
                    GameObjectExpand.AFShow(this.buy_go);
                    this.buyBtn_lbl.text = this.panelInfo.nInfo.coinString;
                }
                else
                {
                    GameObjectExpand.AFHide(this.buy_go);
                }
            }
            else
            {
                InvestItemData investItemData = Global.AddWidget<InvestItemData>(parent, this.InvestItem_pref);
                investItemData.SetData(list[i], i);
                if (list.Count < 5)
                {
                    if (component != null)
                    {
                        component.Reposition();
                    }
                }
                else if (i < 4)
                {
                    TransformExpand.AFSetXY(investItemData.transform, (float)(i * 181), 0f);
                }
                else
                {
                    int num = i % 4;
                    TransformExpand.AFSetXY(investItemData.transform, (float)(-117 + (num + 1) * 181), -180f);
                }
                this.itemDic.Add(list[i].changeInfo.nSubID, investItemData);
            }
        }
    }

    public void ShowPanel()
    {
        if (this.iconPic != null)
        {
            string nPic = this.iconPic.nPic;
            if (string.IsNullOrEmpty(nPic))
            {
                // An empty picture name clears the texture instead of leaving an earlier one.
                UITextureManager.Instance.ClearTexture(this.tip_tex);
                return;
            }
            UITextureParam param = new UITextureParam(this.tip_tex.gameObject);
            param.texturePath = AssetsManager.data_CommonTexPath + nPic;
            param.texture = this.tip_tex;
            param.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(param, true);
        }
    }

    private void OnClickGetBtn(UnityEngine.GameObject go)
    {
        if (this.iconPic == null)
        {
            return;
        }
        GameActivity.C2S_ButtonClick msg = new GameActivity.C2S_ButtonClick ();
        msg.nActType = this.iconPic.nActType;
        // The button object's name must be the numeric sub ID, or int.Parse throws.
        msg.nSubID = int.Parse(go.name);
        Global.SendLuaMsg<GameActivity.C2S_ButtonClick>("GameActivity", 300, msg);
    }
}

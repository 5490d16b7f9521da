/*
 * Drives a panel with three tabs, login rewards, gifts and shop, whose tab buttons are the
 * children of btn_tf, each named with a numeric id. Awake indexes those buttons into btnDic, wires
 * click and message listeners, and builds the shop buttons; Init then opens a tab by id. Opening a
 * tab shows its panel and asks viewData for data. The server replies come back through MsgDispatch
 * into the Result_ handlers, which rebuild pooled item views. RemoveListeners in OnDestroy mirrors
 * AddListeners one for one, so no handler stays registered after the object is gone.
 */
using System;
using UnityEngine;
using AllaNor;
using System.Collections.Generic;
using ElreFen;
using DataLibrary;

public class CustomBuiltWelfarePanelView : CustomBehavior
{
    public UISprite effect_spr;
    public GameObject shopMoney_go;
    public UISprite rightGoldIcon_spr;
    public UILabel rightCostGold_lbl;

    public UILabel tip_lbl;
    public GameObject input_go;
    public UILabel input_lbl;
    public GameObject close_go;

    public GameObject shopPanel_go;
    public UIScrollView shop_sv;
    public Transform shop_tf;
    public UIScrollView shopBtn_sv;
    public Transform shopBtn_tf;

    public GameObject giftsPanel_go;
    public GameObject sure_go;
    public UILabel sure_lbl;
    public UILabel time_lbl;

    public GameObject loginPanel_go;
    public UIScrollView loginItem_sv;
    public Transform loginItem_tf;

    public Transform btn_tf;

    public GameObject welfareLoginItem_pref;
    public GameObject welfareShopItem_pref;
    public GameObject welfareVipBtnItem_pref;


    /// <summary>
    /// Background sprite names that ClickBtnItem swaps between the active tab and all the others.
    /// </summary>
    string selectBgStr = "btn_dzfl_aj1";
    string unSelectBgStr = "btn_dzfl_aj2";
    /// <summary>
    /// Filled in btn_tf child order in Awake, so it holds one entry per tab button.
    /// </summary>
    List<UISprite> bgSprList = new List<UISprite>();
    /// <summary>
    /// Keyed by the id parsed from each tab's name; Dictionary.Add throws in Awake if two tabs
    /// share a name.
    /// </summary>
    Dictionary<int, GameObject> btnDic = new Dictionary<int, GameObject>();

    CustomBuiltWelfareData viewData;

    /// <summary>
    /// Null until the shop tab is first opened; it guards against re-requesting the shop that is
    /// already shown.
    /// </summary>
    welfareVipBtnItemView selectShopVipBtn;

    /// <summary>
    /// Kept so Result_GetLoginAward can patch one day's state and redraw without a new request.
    /// </summary>
    S_C_LogInAwardPanel loginOpenInfo;
    /// <summary>
    /// Pooled views reused by index on each redraw.
    /// </summary>
    List<welfareLoginItemView> loginItemList = new List<welfareLoginItemView>();

    List<welfareShopItemView> shopItemList = new List<welfareShopItemView>();

    /// <summary>
    /// Handle of the running countdown; it is stopped before a new one starts, so only one
    /// coroutine writes time_lbl.
    /// </summary>
    Coroutine mCountTimeCor;

    UIInput mInput;
    int moneyId = 19041;
    /// <summary>
    /// Must run after Awake has filled btnDic. A null param leaves the panels as they are, and an
    /// id missing from btnDic falls back to 222201.
    /// </summary>
    public override void Init(System.Object param)
    {
        if (param == null)
        {
            return;
        }
        int btnPanelId = Convert.ToInt32(param);
        if(!btnDic.ContainsKey(btnPanelId))
        {
            btnPanelId = 222201;
        }
        ClickBtnItem(btnDic[btnPanelId]);
    }

    #region 处理事件
    void FRESH_RED_POINT(System.Object param = null)
    {
        // Shows or hides each tab's "redPoint" child according to RedPointTipsData for that tab's
        // id.
        foreach (KeyValuePair<int, GameObject> item in btnDic)
        {
            item.Value.transform.Find("redPoint").gameObject.SetActive(RedPointTipsData.HasRedPoint(item.Key));
        }
    }

    void GameMoneyChange(System.Object param = null)
    {
        //设置商通用钻石数
        rightCostGold_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mElreFen, 1000000L).ToString();
    }

    /// <summary>
    /// 点击VIP商店项目
    /// </summary>
    void OnClickShopVipBtn(object param)
    {
        welfareVipBtnItemView btn = null;
        if (param != null)
        {
            btn = param as welfareVipBtnItemView;
        }

        // Picking the button whose shopId is already selected returns early, so no duplicate
        // request is sent. Otherwise the old button is unselected, the new one is selected, and
        // its shop data is requested; the reply arrives in Result_ShopOpenInfo.
        if (selectShopVipBtn != null)
        {
            if (btn.shopId == selectShopVipBtn.shopId)
            {
                return;
            }
            selectShopVipBtn.SetUnSelectUI();
        }

        selectShopVipBtn = btn;
        viewData.Send_ShopOpenInfo(selectShopVipBtn.shopId);
        selectShopVipBtn.SetSelectUI();
    }

    /// <summary>
    /// Updates the label once per second and clears it after the last tick. With time 3 it shows 3,
    /// 2 and 1, then clears when time reaches 0. With time 0 or below, the label is left unchanged.
    /// </summary>
    System.Collections.IEnumerator CountTime(int time)
    {
        while (time > 0)
        {
            time_lbl.text = Global.GetTip("P&C_B_W_P&8", TimeFormatHelper.ConvertTime(time));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
            if (time <= 0)
            {
                time_lbl.text = "";
            }
        }
        yield return null;
    }
    #endregion

    #region 响应服务器

    /// <summary>
    /// Reuses the pooled views by index and creates more when the list is longer. Views beyond
    /// nodeList.Count are not hidden.
    /// </summary>
    void CreateLoginItem(int mDays, List<LogInAwardNode> nodeList)
    {
        // Sorts in place. When called with loginOpenInfo.awardState, the stored order changes too.
        nodeList.Sort(SortLoginItem);
        for (int i = 0; i < nodeList.Count; i++)
        {
            welfareLoginItemView item;
            if (i < loginItemList.Count)
            {
                item = loginItemList[i];
            }
            else
            {
                item = Global.AddWidget<welfareLoginItemView>(loginItem_tf, welfareLoginItem_pref);
                loginItemList.Add(item);
            }
            item.SetInfo(mDays, nodeList[i]);
        }
        loginItem_tf.GetComponent<UIGrid>().Reposition();
        loginItem_sv.ResetPosition();
    }

    void Result_LoginOpenInfo(System.Object param)
    {
        // Stored because Result_GetLoginAward updates this object later.
        loginOpenInfo = param as S_C_LogInAwardPanel;
        CreateLoginItem(loginOpenInfo.nDays, loginOpenInfo.awardState);
    }

    void Result_GiftOpenInfo(System.Object param)
    {
        S_C_GiftPanel gift = param as S_C_GiftPanel;
        if (mCountTimeCor != null)
        {
            StopCoroutine(mCountTimeCor);
        }
        // Restarts the countdown from the gift reply's nCountdown.
        mCountTimeCor = StartCoroutine(CountTime(gift.nCountdown));
    }

    void Result_ShopOpenInfo(System.Object param)
    {
        shopInfo = param as S_C_GetShopPanel;
        CreateShopItem(shopInfo.goodsList);
    }

    void Result_GetLoginAward(System.Object param)
    {
        S_C_GetLogInAwardSucc succ = param as S_C_GetLogInAwardSucc;
        // Finds the entry with the claimed day by nDays and copies its new state. The redraw then
        // re-sorts, so the entry can move to the other state group.
        for (int i = 0; i < loginOpenInfo.awardState.Count; i++)
        {
            if (loginOpenInfo.awardState[i].nDays == succ.awardState.nDays)
            {
                loginOpenInfo.awardState[i].nState = succ.awardState.nState;
            }
        }
        CreateLoginItem(loginOpenInfo.nDays, loginOpenInfo.awardState);
    }

    void Result_GetBuyItemSucc(System.Object param)
    {
        S_C_BuyGoodsSucc buy = param as S_C_BuyGoodsSucc;
        // Goods and views share an index because CreateShopItem built the views from this same
        // list in order.
        for (int i = 0; i < shopInfo.goodsList.Count; i++)
        {
            if (shopInfo.goodsList[i].nGoodsId == buy.goodsData.nGoodsId)
            {
                shopInfo.goodsList[i].nCanBuyTimes = buy.goodsData.nCanBuyTimes;
            }
            if (shopItemList[i].GetGoodsId() == buy.goodsData.nGoodsId)
            {
                shopItemList[i].SetInfo(buy.goodsData);
            }
        }
    }

    #endregion

    S_C_GetShopPanel shopInfo;
    /// <summary>
    /// Reuses the pooled views, creating new ones past the pool size, and then hides the leftovers.
    /// With 5 pooled views and 3 goods, views 0 to 2 are filled and shown, and views 3 and 4 are
    /// hidden.
    /// </summary>
    void CreateShopItem(List<ShopGoodsNode> nodeList)
    {
        for (int i = 0; i < nodeList.Count; i++)
        {
            welfareShopItemView item;
            if (i < shopItemList.Count)
            {
                item = shopItemList[i];
                item.gameObject.AFShow();
            }
            else
            {
                item = Global.AddWidget<welfareShopItemView>(shop_tf, welfareShopItem_pref);
                shopItemList.Add(item);
            }
            item.SetInfo(nodeList[i]);
        }
        shop_tf.GetComponent<UIGrid>().Reposition();

        // Hiding happens after Reposition, and the grid is not repositioned again.
        for (int i = nodeList.Count; i < shopItemList.Count; i++)
        {
            shopItemList[i].gameObject.AFHide();
        }
        shop_sv.ResetPosition();
    }

    /// <summary>
    /// 检查输入框
    /// </summary>
    public void ChangeInput()
    {
        // Keeps only the leading run of digits, as char.IsNumber judges them: "12a3" becomes "12"
        // and "a12" becomes "". An empty value is left alone.
        string re = "";
        if (!mInput.value.Equals(""))
        {
            string tempStr = mInput.value;
            for (int i = 0; i < tempStr.Length; i++)
            {
                char ch = tempStr[i];
                if (char.IsNumber(ch))
                {
                    re = (StringHelper.BuildString(re, ch));
                }
                else
                {
                    break;
                }
            }
            // Writes the filtered text back to both the input and the label that SureClick later
            // reads.
            input_lbl.text = mInput.value = tempStr = re;
        }
    }

    #region 私有方法
    /// <summary>
    /// 排序登陆领取
    /// </summary>
    private int SortLoginItem(ElreFen.LogInAwardNode left, ElreFen.LogInAwardNode right)
    {
        // Orders states below 2 before all others, then ascending by day. For days 1, 2 and 3 with
        // states 2, 1 and 0, the order becomes day 2, day 3, day 1.
        int posLeft = 0;
        int statePos = getState(left.nState);
        posLeft = (statePos.CompareTo(getState(right.nState)));
        if (posLeft == 0)
        {
            int dayPos = left.nDays;
            posLeft = dayPos.CompareTo(right.nDays);
        }
        return posLeft;
    }

    /// <summary>
    /// Collapses a state into two groups: below 2 gives 1, and anything else gives 2.
    /// </summary>
    private int getState(int state)
    {
        if (state < 2)
        {
            return 1;
        }
        return 2;
    }

    /// <summary>
    /// Called once from Awake and creates one button per table entry. OnClickShop later selects the
    /// first child of shopBtn_tf.
    /// </summary>
    void CreateShopBtn()
    {
        foreach (ElreFenShopDB db in JsonDB.ElreFenShopDBDict.Values)
        {
            Global.AddWidget<welfareVipBtnItemView>(shopBtn_tf, welfareVipBtnItem_pref).SetBtn(db);
        }
    }
    #endregion

    #region 点击按钮触发
    void OnClickLogin()
    {
        // Each tab method shows its own panel and hides the other two before sending its request.
        loginPanel_go.AFShow();
        giftsPanel_go.AFHide();
        shopPanel_go.AFHide();

        viewData.Send_LoginOpenInfo();
        loginItem_sv.ResetPosition();
    }

    void OnClickGift()
    {
        loginPanel_go.AFHide();
        giftsPanel_go.AFShow();
        shopPanel_go.AFHide();
        viewData.Send_GiftOpenInfo();
    }

    void OnClickShop()
    {
        loginPanel_go.AFHide();
        giftsPanel_go.AFHide();
        shopPanel_go.AFShow();
        // Only the first shop opening auto-selects the first button. Later openings keep the
        // earlier choice and send no request.
        if (selectShopVipBtn == null&&shopBtn_tf.childCount>0)
        {
            OnClickShopVipBtn(shopBtn_tf.GetChild(0).GetComponent<welfareVipBtnItemView>());
        }
        shop_sv.ResetPosition();
        shopBtn_sv.ResetPosition();
    }
    #endregion

    #region 设置监听
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(sure_go).onClick = SureClick;
    }
    void AddListeners()
    {
        // Every listener added here has a matching removal in RemoveListeners; keep the two lists
        // in step.
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.AddListener("Blue_ClickShopVipBtn", OnClickShopVipBtn);

        MsgDispatch.AddListener("Blue_LoginOpenInfo", Result_LoginOpenInfo);
        MsgDispatch.AddListener("Blue_GiftOpenInfo", Result_GiftOpenInfo);
        MsgDispatch.AddListener("Blue_ShopOpenInfo", Result_ShopOpenInfo);

        MsgDispatch.AddListener("Blue_LoginGetAward", Result_GetLoginAward);

        MsgDispatch.AddListener("Blue_ShopBuySucc", Result_GetBuyItemSucc);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.RemoveListener("Blue_ClickShopVipBtn", OnClickShopVipBtn);

        MsgDispatch.RemoveListener("Blue_LoginOpenInfo", Result_LoginOpenInfo);
        MsgDispatch.RemoveListener("Blue_GiftOpenInfo", Result_GiftOpenInfo);
        MsgDispatch.RemoveListener("Blue_ShopOpenInfo", Result_ShopOpenInfo);

        MsgDispatch.RemoveListener("Blue_LoginGetAward", Result_GetLoginAward);

        MsgDispatch.RemoveListener("Blue_ShopBuySucc", Result_GetBuyItemSucc);
    }
    #endregion

    #region 初始化
    void Awake()
    {
        // Fills the currency label before any money-change message can arrive.
        GameMoneyChange();

        mInput = input_go.GetComponent<UIInput>();

        AddUIListeners();
        AddListeners();

        viewData = ModelManager.Instance.Get<CustomBuiltWelfareData>();

        // btnDic and bgSprList must be filled before Init or FRESH_RED_POINT reads them.
        for (int i = 0; i < btn_tf.childCount; i++)
        {
            GameObject go = btn_tf.GetChild(i).gameObject;
            // int.Parse throws if a child's name is not an integer.
            int id = int.Parse(go.name);
            btnDic.Add(id, go);
            UISprite spr = go.GetComponent<UISprite>();
            bgSprList.Add(spr);
            UIEventListener.Get(go).onClick = ClickBtnItem;

            // Tabs that fail CheckUIDOpen are hidden but stay in btnDic, so Init can still open
            // their panel.
            go.SetActive(SystemOpenUtil.CheckUIDOpen(go.name));

        }
        CreateShopBtn();
        FRESH_RED_POINT();
    }

    void Start()
    {
        Global.LoadEffect("dzfl_effect", effect_spr, null);
        DynamicIconAtlasManager._instance.SetSprite(19041.ToString(), rightGoldIcon_spr);


    }
    #endregion



    void OnDestroy()
    {
        RemoveListeners();
    }

    #region 点击事件
    void ClickBtnItem(GameObject go)
    {
        string name = go.name;
        // "222201" opens the login panel, "222202" the gift panel, and any other name the shop.
        // The matching background is then highlighted by name.
        if (name.Equals("222201"))
        {
            OnClickLogin();
        }
        else if (name.Equals("222202"))
        {
            OnClickGift();
        }
        else
        {
            OnClickShop();
        }

        for (int i = 0; i < bgSprList.Count; i++)
        {
            if (bgSprList[i].gameObject.name.Equals(name))
            {
                bgSprList[i].spriteName = selectBgStr;
            }
            else
            {
                bgSprList[i].spriteName = unSelectBgStr;
            }
        }
        PlaySound();
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close("custombuiltwelfarepanel");
    }

    public void SureClick(GameObject go)
    {
        PlaySound();
        // Sends the label text, which ChangeInput has limited to digits, then clears both the
        // input and the label.
        viewData.Send_GetGiftAward(input_lbl.text);
        mInput.value = input_lbl.text = "";
    }
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

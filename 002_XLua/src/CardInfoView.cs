/*
 * Shows one card's detail panel: its fate lists, its biography, its decompose and fusion prices,
 * shortcut buttons, and entry points to resolve or compound the card. Init stores the item id,
 * builds the shortcut buttons and asks CardSystemViewData for the card's tips. The reply arrives
 * as the "CardBag_OpenItemInfo" message, which fills info and DB and then draws everything else.
 * Resolve and compound clicks fill the shared dic and open or reuse a child panel. Result messages
 * refresh prices and the item, and child panels are hidden by moving them to Y 5000 rather than
 * closing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CardSystem;
using UnityEngine;
using DataLibrary;
using AllaNor;

public class CardInfoView : CustomBehavior
{
    /// <summary>
    /// Pool of fate labels, reused by index across refreshes; surplus entries are hidden, never
    /// destroyed.
    /// </summary>
    private List<UILabel> fadeList = new List<UILabel>();
    private List<UILabel> jhFadeList = new List<UILabel>();

    private List<ItemTipsGotoBtnView> gotoBtnList = new List<ItemTipsGotoBtnView>();

    private SolvePanelView solveView;
    /// <summary>
    /// Parameter bag shared by resolve and compound; each click overwrites the same five keys
    /// before passing it to the solve panel.
    /// </summary>
    private Dictionary<string, object> dic = new Dictionary<string, object>();
    private GetTheCardPanelView getCardView;

    public GameObject CardBagItem_pref;
    public GameObject ItemTipsGotoBtn_pref;

    private CardBagItemView itemView;
    /// <summary>
    /// Card item id received by Init; used as the key into the fate dictionaries and for the
    /// shortcut button lookup.
    /// </summary>
    private int itemID;
    public UISprite eff_spr;
    /// <summary>
    /// Effect name loaded under eff_spr the first time a decompose result arrives.
    /// </summary>
    private string effName = "kapaitanchuang_effect";

    public Transform getBtn_tf;
    public Transform panel_tf;
    public UILabel fadeNone_lbl;
    public UILabel jhFadeNone_lbl;
    
    public GameObject fashion_go;
    public GameObject fashionRp_go;
    public GameObject achievement_go;
    public GameObject achievementRp_go;
    public GameObject title_go;
    public GameObject titleRp_go;

    public Transform item_tf;
    public UILabel biography_lbl;
    public UILabel lblItem_lbl;
    public UILabel fadeNum_lbl;
    public UIScrollView fade_sv;
    public Transform fade_tf;
    public UIScrollView river_sv;
    public UILabel riverNum_lbl;
    public Transform river_tf;

    public UITexture havePrice_tex;
    public UISprite havePrice_spr;
    public UILabel havePrice_lbl;
    public UILabel compoundPrice_lbl;
    public UITexture compoundPrice_tex;
    public UISprite compoundPrice_spr;
    public UILabel resolvePrice_lbl;
    public UITexture resolvePrice_tex;
    public UISprite resolvePrice_spr;
    public GameObject resolve_go;
    public GameObject compound_go;
    public GameObject close_go;

    /// <summary>
    /// Card tips from the server; null until ResultCardItemInfo runs, and every later handler reads
    /// it.
    /// </summary>
    private s_c_card_tips_info info;
    private card_itemDB DB;

    /// <summary>
    /// Fills the biography and the three price rows, then re-evaluates whether resolve is allowed;
    /// runs each time CreatItem does, so it reflects the latest bag and currency.
    /// </summary>
    private void SetUI()
    {
        biography_lbl.text = DB._biography;

        SetPrice(DB._decompose, resolvePrice_spr, resolvePrice_tex, resolvePrice_lbl);
        SetPrice(DB._fusion_cost_item, compoundPrice_spr, compoundPrice_tex, compoundPrice_lbl, true);
        // This local shadows the itemID field, so the fixed 19030 only selects the icon for the
        // held-amount row and the card id is left untouched.
        int itemID = 19030;
        Global.SetPrice(itemID.ToString(), StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mSpiritValue).ToString(),
            havePrice_spr, havePrice_tex, havePrice_lbl);
        SetResolveBtn();
    }

    /// <summary>
    /// Builds one goto button per '|'-separated entry of the item's _button_name, reusing pooled
    /// buttons first and hiding leftovers; e.g. two entries with three pooled buttons reinitialise
    /// the first two and hide the third. If the item row or the name is missing, existing buttons
    /// are left as they were.
    /// </summary>
    private void SetGetBtn()
    {
        itemdefDB itemDB = JsonDB.Get_itemdefDB(itemID);
        if (itemDB != null && !string.IsNullOrEmpty(itemDB._button_name))
        {
            string[] strSpr = itemDB._button_name.Split('|');
            for (int i = 0; i < strSpr.Length; i++)
            {
                ItemTipsGotoBtnView ButtonItem;
                if (i < gotoBtnList.Count)
                {
                    ButtonItem = gotoBtnList[i];
                    GameObjectExpand.AFShow(ButtonItem.gameObject);
                }
                else
                {
                    ButtonItem = Global.AddWidget<ItemTipsGotoBtnView>(getBtn_tf, ItemTipsGotoBtn_pref);
                    gotoBtnList.Add(ButtonItem);
                }
                ButtonItem.InitData(strSpr[i], itemDB._item_id);
                // The grid is repositioned on every pass, so the layout is correct even if later
                // entries are added.
                getBtn_tf.GetComponent<UIGrid>().Reposition();
            }

            for (int i = strSpr.Length; i < gotoBtnList.Count; i++)
            {
                GameObjectExpand.AFHide(gotoBtnList[i].gameObject);
            }
        }
    }

    /// <summary>
    /// Expects str in the form "icon;amount": strs[0] is tried as an atlas sprite first, and only
    /// if the atlas lacks it is the icon loaded as a texture from the goods icon path. With
    /// comColor, strs[1] must parse as an integer; the label turns orange when the spirit value
    /// covers it and red otherwise.
    /// </summary>
    private void SetPrice(string str, UISprite spr, UITexture tex, UILabel lbl, bool comColor = false)
    {
        string[] strs = str.Split(';');
        spr.spriteName = strs[0];
        if (spr.GetAtlasSprite() != null)
        {
            GameObjectExpand.AFHide(tex.gameObject);
            GameObjectExpand.AFShow(spr.gameObject);
        }
        else
        {
            // The old texture is cleared before loading so a previous card's icon is not left
            // showing while the new one loads.
            UITextureManager.Instance.ClearTexture(tex);
            UITextureParam param = new UITextureParam(tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + strs[0];
            param.texture = tex;
            UITextureManager.Instance.LoadTexture(param, true);
            GameObjectExpand.AFHide(spr.gameObject);
            GameObjectExpand.AFShow(tex.gameObject);
        }
        lbl.text = strs[1];
        if (comColor)
        {
            if (Global.mInterClient.mMainCharacter.mSpiritValue >= System.Convert.ToInt32(strs[1]))
            {
                lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Orange);
            }
            else
            {
                lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
            }
        }
    }

    /// <summary>
    /// Greys out the resolve button, including its children, when the bag holds none of this card,
    /// and ungreys it when at least one is held.
    /// </summary>
    private void SetResolveBtn()
    {
        int num = InterMsg.InterItemDef.GetItemNumInBag(DB._id);

        if (num <= 0)
        {
            Global.SetGreyRecursively(resolve_go, true);
        }
        else
        {
            Global.SetGreyRecursively(resolve_go, false);
        }
    }

    /// <summary>
    /// Creates the card item widget only once and afterwards just refreshes it with the current DB.
    /// </summary>
    private void CreatItem()
    {
        if (itemView == null)
        {
            itemView = Global.AddWidget<CardBagItemView>(item_tf, CardBagItem_pref);
        }
        itemView.SetInfo(DB, false);
        // The quality background's collider is turned off so taps on the embedded item don't
        // trigger its own click handling.
        itemView.quailtyBg_spr.GetComponent<BoxCollider>().enabled = false;
        SetUI();
    }

    private void SetDepth(UIPanel panel)
    {
        // Places the given panel 10 depth levels above this view's panel so the scroll view
        // contents render on top of it.
        panel.depth = base.transform.GetComponent<UIPanel>().depth + 10;
    }

    /// <summary>
    /// Closes this panel and any child panel this view opened; children never opened here are not
    /// touched.
    /// </summary>
    private void OnClickClose()
    {
        UIManager.GetInstance().Close("cardinfo");
        if (getCardView != null)
        {
            UIManager.GetInstance().Close("getthecardpanel");
        }
        if (solveView != null)
        {
            UIManager.GetInstance().Close("solvepanel");
        }
    }

    /// <summary>
    /// Fills fadeList in two passes sharing index i: first the card's active fates in green, then
    /// every other fate listed for itemID in brown. E.g. listed [1,2,3] with active [2] gives
    /// labels 2 (green), 1, 3 (brown), cnt = 3 and a "C_T1" text with counts 1 and 3.
    /// </summary>
    private void CreateFateLbl()
    {
        var cardSysData = ModelManager.Instance.Get<DataLibrary.CardSystemViewData>();
        int cnt = 0;
        int i = 0;

        for (int j = 0; j < info.fateKeyList.Count; j++)
        {
            card_fateDB temCardFate = JsonDB.Get_card_fateDB(info.fateKeyList[j]);
            if (i >= fadeList.Count)
            {
                var lblFadeItem = Global.AddWidget<UILabel>(fade_tf, lblItem_lbl.gameObject);
                lblFadeItem.text = temCardFate._name;
                // The label's GameObject name is set to the fate key, so each label can be traced
                // back to its fate row.
                lblFadeItem.name = info.fateKeyList[j].ToString();

                fadeList.Add(lblFadeItem);
            }
            else
            {
                fadeList[i].text = temCardFate._name;
                fadeList[i].name = info.fateKeyList[j].ToString();

                GameObjectExpand.AFShow(fadeList[i].gameObject);
            }
            fadeList[i].color = ColorFormatHelper.GetUIColor(UtilUIColor.Green);
            i++;
        }

        if (cardSysData.GetCardFateDbDic().ContainsKey(itemID))
        {
            cnt = cardSysData.cardFateDbDic[itemID].Count;

            foreach (int key in cardSysData.cardFateDbDic[itemID])
            {
                bool flag = false;
                // Linear scan to skip fates already drawn in the active pass, so no key appears
                // twice.
                for (int j = 0; j < info.fateKeyList.Count; j++)
                {
                    if (key == info.fateKeyList[j])
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    card_fateDB temCardFate = JsonDB.Get_card_fateDB(key);
                    if (i >= fadeList.Count)
                    {
                        var lblFadeItem = Global.AddWidget<UILabel>(fade_tf, lblItem_lbl.gameObject);
                        lblFadeItem.text = temCardFate._name;
                        lblFadeItem.name = key.ToString();
                        fadeList.Add(lblFadeItem);
                    }
                    else
                    {
                        fadeList[i].text = temCardFate._name;
                        fadeList[i].name = key.ToString();

                        GameObjectExpand.AFShow(fadeList[i].gameObject);
                    }
                    fadeList[i].color = ColorFormatHelper.GetUIColor(UtilUIColor.Brown_Light);
                    i++;
                }
            }
        }
        else
        {
            // When the card has no fate entry, cnt stays 0, so every pooled label is hidden below
            // and the "none" text is shown.
            LoggerHelper.Info("FMC  ---> CardSystemViewData.cardFateDbDic不存在key  :" + itemID, null, true);
        }

        fade_tf.GetComponent<UIGrid>().Reposition();

        {
            // Labels from index cnt onward are hidden; this trims leftovers from a previous card
            // that had more fates.
            if (cnt < fadeList.Count)
            {
                for (int j = cnt; j < fadeList.Count; j++)
                {
                    GameObjectExpand.AFHide(fadeList[j].gameObject);
                }
            }
            fadeNum_lbl.text = Global.GetTip("C_T1", info.fateKeyList.Count, cnt);
            if (cnt == 0)
            {
                fadeNone_lbl.text = Global.GetTip("FADE_NONE");
            }
            else
            {
                fadeNone_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// Checks the bag count again at click time, because the greyed state may be stale, then opens
    /// the solve panel in decompose mode (nType 1) with a quantity range of 1 to the number held.
    /// </summary>
    private void OnClickResolveBtn()
    {
        int num = InterMsg.InterItemDef.GetItemNumInBag(info.cardItemId);
        if (num < 1)
        {
            Global.Alert(Global.GetTip("NONE_CARD"));
            return;
        }
        dic["nType"] = 1;
        dic["itemId"] = info.cardItemId;
        dic["nStr"] = DB._decompose;
        dic["nNum"] = 1;
        dic["nMax"] = num;
        if (solveView == null)
        {
            // The view reference is only captured in the open callback; once set, later clicks
            // reuse the panel by moving it back to Y 0 and passing the refreshed dic.
            UIManager.GetInstance().Open("solvepanel", dic, 0, panel_tf, (go, param) =>
            {
                solveView = go.GetComponent<SolvePanelView>();
            });
        }
        else
        {
            solveView.transform.AFSetY(0);
            solveView.SetInfo(dic);
        }
    }

    /// <summary>
    /// Works out how many fusions the spirit value can pay for by integer division, e.g. 250 spirit
    /// at cost 100 gives 2. The VIP permission is checked before affordability, so a player lacking
    /// both sees the VIP tip.
    /// </summary>
    private void OnClickCompound()
    {
        string[] costStrs = DB._fusion_cost_item.Split(';');
        int num = Global.mInterClient.mMainCharacter.mSpiritValue / int.Parse(costStrs[1]);

        if (!CardIsCanSynthesis())
        {
            TipParam tipParam = new TipParam();
            tipParam.isSystemTip = true;
            tipParam.Width = 614;
            tipParam.Height = 354;
            tipParam.Text = Global.GetTip("CardInfoVip_Tips");
            tipParam.TextPivot = UIWidget.Pivot.Center;
            // The tip's right-hand button sends the player to the VIP gift page.
            tipParam.RCallBack = () =>
            {
                SystemOpenUtil.OpenPanel(SystemOpenID.VIPGiftPageList);
            };
            MsgDispatch.SendMsg(MsgID.OpenTipPanel, tipParam);
            return;
        }

        if (num < 1)
        {
            Global.Alert(Global.GetTip("P&I_C_P&4"));
            return;
        }
        // Compound mode (nType 2) uses the fusion cost string and caps the quantity at the number
        // of affordable fusions.
        dic["nType"] = 2;
        dic["itemId"] = info.cardItemId;
        dic["nStr"] = DB._fusion_cost_item;
        dic["nNum"] = 1;
        dic["nMax"] = num;

        if (solveView == null)
        {
            UIManager.GetInstance().Open("solvepanel", dic, 0, panel_tf, (go, param) =>
             {
                 solveView = go.GetComponent<SolvePanelView>();
             });
        }
        else
        {
            solveView.transform.AFSetY(0);
            solveView.SetInfo(dic);
        }
    }

    /// <summary>
    /// Blocks synthesis only when a VIP row exists for the current level and its flag is zero or
    /// less; a missing row allows it.
    /// </summary>
    private bool CardIsCanSynthesis()
    {
        bool result = true;
        var vipFunc = JsonDB.Get_vipfuncDB(Global.mInterClient.mMainCharacter.mVipLevel);
        if (vipFunc != null && vipFunc._CardIsCanSynthesis <= 0)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Hides the solve panel by moving it off screen, which keeps solveView valid for reuse.
    /// </summary>
    private void OnCloseRolve(object param)
    {
        solveView.transform.AFSetY(5000);
    }

    /// <summary>
    /// Same two-pass fill as CreateFateLbl, but for the other fate set: it uses Beauty_FateDB rows,
    /// jhFadeList, river_tf, the cardJhFateDbDic lookup and the "C_T2" count text.
    /// </summary>
    private void CreateJhFateLbl()
    {
        var cardSysData = ModelManager.Instance.Get<DataLibrary.CardSystemViewData>();
        int cnt = 0;
        int i = 0;

        for (int j = 0; j < info.jhFateKeyList.Count; j++)
        {
            Beauty_FateDB temCardFate = JsonDB.Get_Beauty_FateDB(info.jhFateKeyList[j]);
            if (i >= jhFadeList.Count)
            {
                var lblFadeItem = Global.AddWidget<UILabel>(river_tf, lblItem_lbl.gameObject);
                lblFadeItem.text = temCardFate._name;
                lblFadeItem.name = info.jhFateKeyList[j].ToString();
                jhFadeList.Add(lblFadeItem);
            }
            else
            {
                jhFadeList[i].text = temCardFate._name;
                jhFadeList[i].name = info.jhFateKeyList[j].ToString();

                GameObjectExpand.AFShow(jhFadeList[i].gameObject);
            }
            jhFadeList[i].color = ColorFormatHelper.GetUIColor(UtilUIColor.Green);
            i++;
        }

        if (cardSysData.GetJhFateDbDic().ContainsKey(itemID))
        {
            cnt = cardSysData.cardJhFateDbDic[itemID].Count;

            foreach (int key in cardSysData.cardJhFateDbDic[itemID])
            {
                bool flag = false;
                for (int j = 0; j < info.jhFateKeyList.Count; j++)
                {
                    if (key == info.jhFateKeyList[j])
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    Beauty_FateDB temCardFate = JsonDB.Get_Beauty_FateDB(key);
                    if (i >= jhFadeList.Count)
                    {
                        var lblFadeItem = Global.AddWidget<UILabel>(river_tf, lblItem_lbl.gameObject);
                        lblFadeItem.text = temCardFate._name;
                        lblFadeItem.name = key.ToString();
                        jhFadeList.Add(lblFadeItem);
                    }
                    else
                    {
                        jhFadeList[i].text = temCardFate._name;
                        jhFadeList[i].name = key.ToString();

                        GameObjectExpand.AFShow(jhFadeList[i].gameObject);
                    }
                    jhFadeList[i].color = ColorFormatHelper.GetUIColor(UtilUIColor.Brown_Light);
                    i++;
                }
            }
        }
        else
        {
            LoggerHelper.Info("FMC  ---> CardSystemViewData.cardJhFateDbDic不存在key  :" + itemID, null, true);
        }

        river_tf.GetComponent<UIGrid>().Reposition();

        {
            if (cnt < jhFadeList.Count)
            {
                for (int j = cnt; j < jhFadeList.Count; j++)
                {
                    GameObjectExpand.AFHide(jhFadeList[j].gameObject);
                }
            }
            // Shows active count against the total listed for this card.
            riverNum_lbl.text = Global.GetTip("C_T2", info.jhFateKeyList.Count, cnt);

            if (cnt == 0)
            {
                jhFadeNone_lbl.text = Global.GetTip("FADE_NONE");
            }
            else
            {
                jhFadeNone_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// Shows each red dot when its linked system reports one; the parameter is unused so this can
    /// serve as both a direct call and a message handler.
    /// </summary>
    private void RefreshRedPoint(object param = null)
    {
        titleRp_go.SetActive(RedPointTipsData.HasRedPoint(SystemOpenID.CardTitle));
        achievementRp_go.SetActive(RedPointTipsData.HasRedPoint(SystemOpenID.CardManual));
        fashionRp_go.SetActive(RedPointTipsData.HasRedPoint(SystemOpenID.MyBeauty));
    }

    /*********************************** 回调 **************************/

    private void ResultCardItemInfo(object param)
    {
        // All later steps read info and DB, so both must be set before the fate lists and the item
        // are built.
        info = param as s_c_card_tips_info;
        DB = JsonDB.Get_card_itemDB(info.cardItemId);
        CreateFateLbl();
        CreateJhFateLbl();
        CreatItem();
    }

    /// <summary>
    /// Runs when the spirit value changes: it updates the held amount and recolours the fusion
    /// price green when affordable and red otherwise.
    /// </summary>
    private void GameMoneyChange(object param)
    {
        //解析钻石数量，判断是否足够进行合成
        havePrice_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mSpiritValue).ToString();

        // Reads the price back from the label text, which relies on SetPrice having written a
        // plain integer there.
        if (Global.mInterClient.mMainCharacter.mSpiritValue >= System.Convert.ToInt32(compoundPrice_lbl.text))
        {
            compoundPrice_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Green);
        }
        else
        {
            compoundPrice_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
        }
    }

    /// <summary>
    /// After a decompose result it refreshes the held amount and the fusion price colour the same
    /// way, plays the effect, and rebuilds the item so the bag count and the resolve button update.
    /// </summary>
    private void ResultCardReolve(object param)
    {
        //解析钻石数量，判断是否足够进行合成
        havePrice_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mSpiritValue).ToString();

        if (Global.mInterClient.mMainCharacter.mSpiritValue >= System.Convert.ToInt32(compoundPrice_lbl.text))
        {
            compoundPrice_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Green);
        }
        else
        {
            compoundPrice_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
        }
        // The effect is loaded once; later results reuse the already loaded child through
        // AFHideShow instead of loading it again.
        if (eff_spr.transform.childCount > 0)
        {
            GameObjectExpand.AFHideShow(eff_spr.gameObject);
        }
        else
        {
            Global.LoadEffect(effName, eff_spr);
        }
        CreatItem();
    }

    /// <summary>
    /// After a fusion result it shows the obtained card in the get panel, opening it the first time
    /// and reusing it later, and then refreshes this view.
    /// </summary>
    private void ResultCardCompound(object param)
    {
        s_c_card_fusion result = param as s_c_card_fusion;
        if (getCardView == null)
        {
            // The result is captured by the callback and passed to the panel once it exists, since
            // the view is only available after opening.
            UIManager.GetInstance().Open("getthecardpanel", "", 0, panel_tf, (go, tempParam) =>
            {
                getCardView = go.GetComponent<GetTheCardPanelView>();
                getCardView.SetInfo(result);
            });
        }
        else
        {
            getCardView.transform.AFSetY(0);
            getCardView.SetInfo(result);
        }
        CreatItem();
    }


    private void OnClickCloseGet(object param)
    {
        // Hides the get panel by moving it off screen so the reference stays reusable.
        getCardView.transform.AFSetY(5000);
    }

    /*********************************** 回调 end************************/

    //*********************Mono**************

    void Awake()
    {
        // Message handlers must be in place before the tips request from Init is answered, or the
        // "CardBag_OpenItemInfo" reply would have no receiver.
        AddUIListeners();
        AddListeners();
        RefreshRedPoint();
    }

    void Start()
    {
        // Raises both scroll panels above this panel so the fate lists draw on top.
        SetDepth(fade_sv.GetComponent<UIPanel>());
        SetDepth(river_sv.GetComponent<UIPanel>());
    }

    void OnDestroy()
    {
        // Every handler added in AddListeners must be removed here, or a destroyed view would keep
        // receiving messages.
        RemoveListeners();
    }

    //********************添加事件*************
    private void AddUIListeners()
    {
        UIEventListener.Get(fashion_go).onClick = FashionClick;
        UIEventListener.Get(achievement_go).onClick = AchievementClick;
        UIEventListener.Get(title_go).onClick = TitleClick;
        UIEventListener.Get(resolve_go).onClick = ResolveClick;
        UIEventListener.Get(compound_go).onClick = CompoundClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
        // Card messages are keyed by string, while the spirit change uses an integer callback id.
        MsgDispatch.AddListener("CardBag_OpenItemInfo", ResultCardItemInfo);
        MsgDispatch.AddListener(MsgID.ReloadRedPoint, RefreshRedPoint);
        MsgDispatch.AddListener("CardResolveCloseBtn", OnCloseRolve);
        MsgDispatch.AddListener("Card_DecompositionInfo", ResultCardReolve);
        MsgDispatch.AddListener("Card_CompoundInfo", ResultCardCompound);
        MsgDispatch.AddListener("CardGetCardCloseBtn", OnClickCloseGet);
        MsgDispatch.AddListener((int)CB_ID.CB_Spirit, GameMoneyChange);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("CardBag_OpenItemInfo", ResultCardItemInfo);
        MsgDispatch.RemoveListener(MsgID.ReloadRedPoint, RefreshRedPoint);
        MsgDispatch.RemoveListener("CardResolveCloseBtn", OnCloseRolve);
        MsgDispatch.RemoveListener("Card_DecompositionInfo", ResultCardReolve);
        MsgDispatch.RemoveListener("Card_CompoundInfo", ResultCardCompound);
        MsgDispatch.RemoveListener("CardGetCardCloseBtn", OnClickCloseGet);
        MsgDispatch.RemoveListener((int)CB_ID.CB_Spirit, GameMoneyChange);
    }

    /// <summary>
    /// The parameter must convert to the card's item id. Buttons are built right away, and the rest
    /// of the UI waits for the server reply.
    /// </summary>
    public override void Init(object param)
    {
        itemID = System.Convert.ToInt32(param);
        SetGetBtn();
        ModelManager.Instance.Get<CardSystemViewData>().
            Send_BagItemOpenPanel(itemID);
    }

    //*********************点击事件**************
    public void FashionClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(SystemOpenID.MyBeauty);
    }

    public void AchievementClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(SystemOpenID.CardManual);
    }

    public void TitleClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(SystemOpenID.CardTitle);
    }

    public void ResolveClick(GameObject go)
    {
        PlaySound();
        OnClickResolveBtn();
    }

    public void CompoundClick(GameObject go)
    {
        PlaySound();
        OnClickCompound();
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        OnClickClose();
    }

    /// <summary>
    /// Each button handler plays this click sound before doing its action.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

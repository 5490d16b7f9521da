/*
 * Runs a shop panel with one tab per shop type, server-supplied data for the selected shop and a
 * refresh countdown. Init resets the default type, builds tabs from the personal_shop_baseDB
 * table, clicks the first tab matching that type and requests panel data. Tab clicks come back as
 * a MsgDispatch message to ClickTagItem, which marks the selection and asks the server for that
 * shop's data. Replies reach CommonLuaMsg, which stores panelData and redraws through
 * RefreshPanel, or updates a single item after a purchase. panelData and curSelectTagView are
 * shared by every handler, and RefreshPanel draws only when the two agree on shop type.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;
using AllaNor;

public class SuiShenShopPanelView : CustomBehavior {
    public GameObject leftMoney_go;
    public GameObject rightMoney_go;
    public GameObject refreshPanel_go;
    public GameObject close_go;
    public GameObject cardMarket_go;
    public UIScrollView tag_sv;
    public UIGrid tag_grid;
    public UIScrollView shopItem_sv;
    public UIGrid shopItem_grid;
    public UITexture hasConsumeMoney_tex;
    public UISprite hasConsumeMoney_spr;
    public UILabel hasConsumeMoney_lbl;
    public UISprite hasRefreshMoney_spr;
    public UILabel hasRefreshMoney_lbl;
    public UISprite refreshNeedMoney_spr;
    public UILabel refreshTime_lbl;
    public UILabel refreshNeedMoney_lbl;
    public GameObject refresh_go;
    public GameObject SuiShenShopTag_pref;
    public GameObject SuiShenShopItem_pref;
    public const string panelName = "suishenshoppanel";
    /// <summary>
    /// Tab currently selected; RefreshPanel and the currency-change handlers read its
    /// PersonalShopDB.
    /// </summary>
    private SuiShenShopTagView curSelectTagView;
    /// <summary>
    /// Latest base-data reply; CountTime decrements its nextRefreshTm in place every second.
    /// </summary>
    private shopsystem.s_c_pShop_base_data panelData;
    /// <summary>
    /// Pool of item views that only grows; views beyond the current item count are hidden rather
    /// than destroyed.
    /// </summary>
    private List<SuiShenShopItemView> shopItemViewList = new List<SuiShenShopItemView>();
    /// <summary>
    /// Handle of the running countdown, so a redraw can stop it before starting another.
    /// </summary>
    private Coroutine countTimeCor;
    private int defaultShopType;
    /// <summary>
    /// Set only in RefreshPanel, from the cost item's _icon_id; it stays 0 until the first redraw
    /// succeeds.
    /// </summary>
    private int leftMoneyId;
    /// <summary>
    /// Set only when the refresh cost is shown, from _refresh_cost_id.
    /// </summary>
    private int rightMoneyId;
    #region UI About
    /// UI监听相关
    private void AddUIListeners() {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(cardMarket_go).onClick = CardMarketClick;
        UIEventListener.Get(refresh_go).onClick = RefreshClick;
        UIEventListener.Get(leftMoney_go).onClick = LeftMoneyClick;
        UIEventListener.Get(rightMoney_go).onClick = RightMoneyClick;
    }
    #endregion
    #region 消息相关
    private void AddListeners() {
        MsgDispatch.AddListener(219, CommonLuaMsg);//通知消息
        MsgDispatch.AddListener("SuiShenShopPanelViewData_ClickTagItem", ClickTagItem);//tag点击
        MsgDispatch.AddListener(175, MoneyChange);//钱变化通知
        MsgDispatch.AddListener(1000003, ItemChange);//道具变化
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);//通知消息
        MsgDispatch.RemoveListener("SuiShenShopPanelViewData_ClickTagItem", ClickTagItem);//tag点击
        MsgDispatch.RemoveListener(175, MoneyChange);//钱变化通知
        MsgDispatch.RemoveListener(1000003, ItemChange);//道具变化
    }
    #endregion
    #region 生命周期
    void Awake() {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy() {
        RemoveListeners();
        MsgDispatch.SendMsg("ArenaPanel_SettingModeShow", (int)1, false);
    }
    /// <summary>
    /// 初始化 param-默认商店类型
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param) {
        // Reset on every Init so a null or uncastable param falls back to 1 instead of keeping an
        // earlier value.
        defaultShopType = 1;
        SettingDefaultShopType(param);
        // Tabs must exist and be selected first, because RefreshPanel discards replies while no
        // tab is selected.
        CreateTag();
        ReqPanelData();
    }

    #endregion
    /// <summary>
    /// 设置默认的选项
    /// </summary>
    /// <param name="param"></param>
    private void SettingDefaultShopType(object param = null) {
        
        if(param == null) {
            return;
        }
        try {
            // Unboxing throws when the boxed value is not of the expected type; the empty catch
            // then leaves the default of 1.
            defaultShopType = (int)(SuiShenShopType)param;
        } catch {
            
        }
    }
    private void CreateTag() {
        // Dictionary keys are sorted so tabs appear in ascending key order.
        List<int> ls = JsonDB.personal_shop_baseDBDict.Keys.ToList();
        ls.Sort();
        SuiShenShopTagView firstSelectView = null;
        for(int i = 0; i < ls.Count; i++) {
            var db = JsonDB.Get_personal_shop_baseDB(ls[i]);
            if(db != null && db._show_tag == 1) {
                SuiShenShopTagView view = Global.AddWidget<SuiShenShopTagView>(tag_grid.transform, SuiShenShopTag_pref);
                view.InitData(db);
                // Only the first visible tab with a matching _shop_type is chosen; with no match
                // nothing is selected until the user clicks a tab.
                if(firstSelectView == null && view.PersonalShopDB._shop_type == defaultShopType) {
                    firstSelectView = view;
                }
                tag_grid.Reposition();
            }
        }
        tag_sv.ResetPosition();
        if(firstSelectView != null) {
            // Routes through MsgDispatch to ClickTagItem, so it depends on the listener added in
            // Awake.
            firstSelectView.ItemClick(null);
        }
    }

    private void CommonLuaMsg(object param) {
        // Expects keys windowid, talkid and msg; a missing key or a wrong type throws here.
        Dictionary<object, object> paramDica = (Dictionary<object, object>)param;
        int windowId = (int)paramDica["windowid"];
        int msgId = (int)paramDica["talkid"];
        System.IO.Stream msg = (System.IO.Stream)paramDica["msg"];
        if(windowId == 101) {
            switch(msgId) {
                case 21:
                    // panelData is replaced before RefreshPanel checks the type, so it holds the
                    // newest reply even for a shop that is not selected.
                    panelData = Global.ProtoDeserialize<shopsystem.s_c_pShop_base_data>(msg);
                    RefreshPanel();
                    break;
                case 22: {
                        shopsystem.s_c_pShop_buy buy = Global.ProtoDeserialize<shopsystem.s_c_pShop_buy>(msg);
                        // A purchase reply updates only the first visible view with the same
                        // itemIndex; hidden pooled views hold stale nodes and are skipped.
                        if(panelData != null && panelData.shopType == buy.shopType) {
                            for(int i = 0; i < shopItemViewList.Count; i++) {
                                if(shopItemViewList[i].gameObject.activeSelf && shopItemViewList[i].ShopNode.itemIndex == buy.item.itemIndex) {
                                    shopItemViewList[i].InitData(buy.item);
                                    break;
                                }
                            }
                        }
                    }
                    break;
            }
        }
    }

    private void RefreshPanel() {
        if(curSelectTagView == null || curSelectTagView.PersonalShopDB == null || panelData == null || panelData.shopType != curSelectTagView.PersonalShopDB._shop_type) {
            return;
        }
        // Stopping the old coroutine prevents two loops from decrementing the same counter twice
        // per second.
        if(countTimeCor != null) {
            StopCoroutine(countTimeCor);
        }
        if(panelData.nextRefreshTm > 0) {
            countTimeCor = StartCoroutine(CountTime());
        } else {
            refreshTime_lbl.text = "";
        }
        itemdefDB item = JsonDB.Get_itemdefDB(curSelectTagView.PersonalShopDB._show_cost_id);
        // A missing item definition returns early, leaving the previous currency, refresh cost and
        // item list on screen.
        if(item == null) {
            return;
        }

        hasConsumeMoney_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curSelectTagView.PersonalShopDB._show_cost_id).ToString();

        // The icon is drawn as an atlas sprite when one exists under the icon id; otherwise a
        // texture is loaded from the goods icon path.
        if(hasConsumeMoney_spr.atlas.GetSprite(item._icon_id.ToString()) != null) {          
            hasConsumeMoney_tex.gameObject.AFHide();
            hasConsumeMoney_spr.gameObject.AFShow();
            hasConsumeMoney_spr.spriteName = item._icon_id.ToString();
            leftMoneyId = item._icon_id;
        } else {
            hasConsumeMoney_spr.gameObject.AFHide();
            hasConsumeMoney_tex.gameObject.AFShow();
            UITextureParam texParam = new UITextureParam(hasConsumeMoney_tex.gameObject);
            texParam.texture = hasConsumeMoney_tex;
            texParam.texturePath = AssetsManager.data_GoodIconPath + item._icon_id.ToString();
            UITextureManager.Instance.LoadTexture(texParam, true);
            leftMoneyId = item._icon_id;
        }

        // A cost of -1 hides the refresh area and leaves rightMoneyId at its previous value.
        if(panelData.refreshCostNum == -1) {
            refreshPanel_go.AFHide();
        } else {
            refreshPanel_go.AFShow();
            refreshNeedMoney_lbl.text = panelData.refreshCostNum.ToString();
            refreshNeedMoney_spr.spriteName = curSelectTagView.PersonalShopDB._refresh_cost_id.ToString();
            hasRefreshMoney_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curSelectTagView.PersonalShopDB._refresh_cost_id).ToString();
            hasRefreshMoney_spr.spriteName = curSelectTagView.PersonalShopDB._refresh_cost_id.ToString();
            rightMoneyId = curSelectTagView.PersonalShopDB._refresh_cost_id;
        }


        // Example: with 6 pooled views and 4 items, views 0–3 are shown and filled and views 4–5
        // are hidden; with 8 items, 2 new views are created.
        for(int i = 0; i < panelData.itemList.Count; i++) {            
            if(i >= shopItemViewList.Count) {
                SuiShenShopItemView view = Global.AddWidget<SuiShenShopItemView>(shopItem_grid.transform, SuiShenShopItem_pref);
                shopItemViewList.Add(view);
            } else {
                shopItemViewList[i].gameObject.AFShow();
            }
            shopItem_grid.Reposition();
            shopItemViewList[i].InitData(panelData.itemList[i]);
        }
        for(int i = panelData.itemList.Count; i < shopItemViewList.Count; i++) {
            shopItemViewList[i].gameObject.AFHide();
        }
        shopItem_sv.ResetPosition();
    }

    private void ClickTagItem(object param) {
        SuiShenShopTagView view = (SuiShenShopTagView)param;
        // Clicking the already selected tab neither reselects it nor sends a new request.
        if(curSelectTagView == view) {
            return;
        }
        if(curSelectTagView != null) {
            curSelectTagView.SetSelect(false);
        }
        curSelectTagView = view;
        view.SetSelect(true);
        if(view.PersonalShopDB != null) {
            // The reply arrives later in CommonLuaMsg under talk id 21.
            shopsystem.c_s_pShop_get_base_data    msg = new shopsystem.c_s_pShop_get_base_data();
            msg.shopType = view.PersonalShopDB._shop_type;
            Global.SendLuaMsg<shopsystem.c_s_pShop_get_base_data>("shop", 201, msg);
        }
    }

    private void MoneyChange(object param) {
        if(curSelectTagView != null) {
            // Only the consume-currency label is refreshed; the refresh-currency count stays as
            // drawn by RefreshPanel.
            hasConsumeMoney_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curSelectTagView.PersonalShopDB._show_cost_id).ToString();
        }
    }

    private void ItemChange(object param) {
        if(curSelectTagView != null) {
            hasConsumeMoney_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curSelectTagView.PersonalShopDB._show_cost_id).ToString();
        }
    }

    IEnumerator CountTime() {

        // Waits one frame before the first label update.
        yield return null;
        // The loop runs while the counter is at least 0, so a value of 2 shows 2, 1 and 0 over
        // three seconds; the counter then becomes -1 and fresh data is requested.
        while(panelData != null && panelData.nextRefreshTm >= 0) {
            refreshTime_lbl.text = Global.GetTip("P&S_S_S_P&1", TimeFormatHelper.ConvertTime(panelData.nextRefreshTm, false, false));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            panelData.nextRefreshTm--;
        }
        ReqPanelData();
        yield break;
    }

    private void ReqPanelData() {
        // Sends an empty payload, unlike ClickTagItem, which names the shop type.
        Global.mInterClient.LuaMsg("shop", 201, "");
    }

    #region ui click
    public void LeftMoneyClick(GameObject go) {
        Global.ShowItemTips(leftMoneyId);
    }
    public void RightMoneyClick(GameObject go) {
        Global.ShowItemTips(rightMoneyId);
    }
    public void CloseClick(GameObject go) {
        UIManager.GetInstance().Close(panelName);
    }
    public void CardMarketClick(GameObject go) {
        SystemOpenUtil.OpenPanel(221606);
    }
    public void RefreshClick(GameObject go) {
        if(panelData == null) {
            return;
        }
        shopsystem.c_s_pShop_refresh refresh = new shopsystem.c_s_pShop_refresh();
        // Uses the type of the stored reply, which can differ from the selected tab, as explained
        // for panelData.
        refresh.shopType = panelData.shopType;
        Global.SendLuaMsg<shopsystem.c_s_pShop_refresh>("shop", 203, refresh);
    }
    public void PlaySound() {
        Global.OpenCloseSound();
    }
    #endregion
}

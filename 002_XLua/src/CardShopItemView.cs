/*
 * Shows one card-shop entry and sends its buy request. SetInfo stores the server node and looks up
 * its config row by itemIndex, then sets the bought or buy state, builds or reuses the item icon,
 * and fills in the name, price and red-point marker. Clicking the buy button plays a sound and
 * asks CardSystemViewData to buy this node's itemIndex in shop type 6. Clicking the icon
 * broadcasts "CardSelectCardItem" with the item's type id. Every method first checks its static
 * XLua delegate, and when that delegate is set it runs in place of the C# body.
 */
using AllaNor;

public class CardShopItemView : UnityEngine.MonoBehaviour {
  [UnityEngine.HideInInspector]
  public shopsystem.pShopItemNode Node;
  /// <summary>
  /// Config row for the current node, set in SetInfo. When it is null, the icon, name, price and
  /// red point keep whatever an earlier SetInfo call put there.
  /// </summary>
  private personal_shop_itemDB DB;
  public UnityEngine.GameObject buyEnd_go;
  public UnityEngine.Transform item_tf;
  public UILabel name_lbl;
  public UnityEngine.GameObject buy_go;
  public UILabel price_lbl;
  public UITexture priceIcon_tex;
  public UISprite priceIcon_spr;
  public UnityEngine.GameObject state_go;

  /// <summary>
  /// Each delegate stays null unless XLua assigns it. A non-null delegate replaces the body of the
  /// method with the matching name.
  /// </summary>
  private static XLua.__XLua_Gen_Delegate4 __Hotfix0_CreateItem;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetRp;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetState;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetName;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetInfo;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_BuyClick;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
  private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

  public CardShopItemView() {
    if (null != _c__Hotfix0_ctor) {
      _c__Hotfix0_ctor.Invoke(this);
    }
  }

  private void CreateItem(int itemId) {
    if (null != __Hotfix0_CreateItem) {
      __Hotfix0_CreateItem.Invoke(this, itemId);
      return;
    } else {
      {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mTypeID = itemId;
        // The lambda captures itemParam, so mTypeID is read when the click happens. The panel's
        // OnClickCardItem listens for this message.
        itemParam.BgClick = (view) => {
          MsgDispatch.SendMsg("CardSelectCardItem", itemParam.mTypeID);
          PlaySound();
        };
        itemParam.ShowQualityBg = true;
        itemParam.mZipNum = 1;
        itemParam.freshNum = true;
        // A recycled entry already holds a PubItemView as its first child, so that view is rebuilt
        // in place and no second icon is created.
        if (item_tf.childCount > 0)
          item_tf.GetChild(0).GetComponent<PubItemView>().Create(itemParam);
        else
          Global.uiMsgReceive.CreatPubItem(itemParam);
      }
    }
  }
  
  private void SetRp() {
    if (null != __Hotfix0_SetRp) {
      __Hotfix0_SetRp.Invoke(this);
      return;
    } else {
      // The marker shows only when extState equals 1.
      state_go.SetActive(Node.extState == 1);
    }
  }
  
  private void SetState() {
    if (null != __Hotfix0_SetState) {
      __Hotfix0_SetState.Invoke(this);
      return;
    } else {
      // Only buyEnd_go's current flag is compared. State 1 shows buyEnd_go and hides buy_go, and
      // any other state does the reverse.
      if (buyEnd_go.activeSelf != (Node.state == 1)){
        buyEnd_go.SetActive(Node.state == 1);
        buy_go.SetActive(!(Node.state == 1));
      }
    }
  }
  
  private void SetName() {
    if (null != __Hotfix0_SetName) {
      __Hotfix0_SetName.Invoke(this);
      return;
    } else {
      // If the item table has no row for the id, the label keeps its previous text and an info
      // line is logged.
      itemdefDB _itemDB = JsonDB.Get_itemdefDB(DB._item_id);
      
      if (_itemDB != null) {
        name_lbl.text = _itemDB._name;
      } else {
        LoggerHelper.Info("物品表不存在key  " + DB._item_id,null,true);
      }
    }
  }
  
  private void Awake() {
    if (null != __Hotfix0_Awake) {
      __Hotfix0_Awake.Invoke(this);
      return;
    } else {
      AddUIListeners();
    }
  }
  
  private void AddUIListeners() {
    if (null != __Hotfix0_AddUIListeners) {
      __Hotfix0_AddUIListeners.Invoke(this);
      return;
    } else {
      UIEventListener.Get(buy_go).onClick = BuyClick;
    }
  }
  
  private void AddListeners() {
    if (null != __Hotfix0_AddListeners) {
      __Hotfix0_AddListeners.Invoke(this);
      return;
    } else {
    }
  }
  
  private void RemoveListeners() {
    if (null != __Hotfix0_RemoveListeners) {
      __Hotfix0_RemoveListeners.Invoke(this);
      return;
    } else {
    }
  }
  
  public void SetInfo(shopsystem.pShopItemNode node) {
    if (null != __Hotfix0_SetInfo) {
      __Hotfix0_SetInfo.Invoke(this, node);
      return;
    } else {
      Node = node;
      // Node is set before the lookup, and the panel's Result_BuyInfo later matches entries by
      // Node.itemIndex.
      DB = JsonDB.Get_personal_shop_itemDB(Node.itemIndex);
      // SetState runs before the DB null check, so the buy state updates even when the config row
      // is missing.
      SetState();
      if (DB != null) {
        CreateItem(DB._item_id);
        SetName();
        Global.SetPrice(DB._buy_cost_item_id.ToString(), DB._buy_cost_item_num.ToString(), priceIcon_spr, priceIcon_tex, price_lbl);
        SetRp();
      }
    }
  }
  
  public void BuyClick(UnityEngine.GameObject go) {
    if (null != __Hotfix0_BuyClick) {
      __Hotfix0_BuyClick.Invoke(this, go);
      return;
    } else {
      PlaySound();
      // Shop type 6 is the same value that CardShopPanelView keeps in shopType.
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Send_CardShopBuy(6, Node.itemIndex);
    }
  }
  
  public void PlaySound() {
    if (null != __Hotfix0_PlaySound) {
      __Hotfix0_PlaySound.Invoke(this);
      return;
    } else {
      Global.OpenCloseSound();
    }
  }
  
}

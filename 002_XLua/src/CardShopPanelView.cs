/*
 * Runs the card shop panel for shop type 6. Awake registers the message listeners, requests the
 * shop data and starts a refresh countdown from the config's refresh time. The "CardShop_OpenInfo"
 * reply is stored in Info, and from it CreatItem fills or reuses CardShopItemView entries and
 * SetMyPrice draws the currency and refresh-cost widgets. "CardShop_BuyInfo" updates the one entry
 * whose itemIndex matches, and message 175 redraws the currency once Info exists. OnDestroy
 * removes the same four listeners, and each method defers to its XLua delegate when one is set.
 */
using System.Collections;
using System.Collections.Generic;
using AllaNor;

public class CardShopPanelView : UnityEngine.MonoBehaviour {
  /// <summary>
  /// Compared against Info.shopType and sent with the open and refresh requests.
  /// </summary>
  private int shopType = 6;
  public UnityEngine.GameObject CardShopItem_pref;
  /// <summary>
  /// Entries line up by index with Info.itemList. Entries are only added here, so when a later
  /// reply has fewer items, the entries past its count keep their earlier contents.
  /// </summary>
  private List<CardShopItemView> itemList = new List<CardShopItemView>();
  private shopsystem.s_c_pShop_base_data Info;
  private personal_shop_baseDB db;
  private UnityEngine.Coroutine co;
  /// <summary>
  /// Seconds left until the refresh, lowered by one each second in CountDownRoutine.
  /// </summary>
  private int timer;
  public UnityEngine.Transform panel_tf;
  public UITexture priceIcon_tex;
  public UISprite priceIcon_spr;
  public UILabel price_lbl;
  public UILabel countDown_lbl;
  public UITexture refreshIcon_tex;
  public UISprite refreshIcon_spr;
  public UILabel refreshPrice_lbl;
  public UnityEngine.GameObject refresh_go;
  public UILabel refresh_lbl;
  public UnityEngine.GameObject refreshRp_go;
  public UIScrollView item_sv;
  public UnityEngine.Transform item_tf;
  public UILabel tip_lbl;

  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetMyPrice;
  private static XLua.__XLua_Gen_Delegate438 __Hotfix0_SetPrice;
  private static XLua.__XLua_Gen_Delegate11 __Hotfix0_CountDown;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_CreatItem;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnClickCardItem;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Update_OpenInfo;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_BuyInfo;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnClickRefresh;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GameMoneyChange;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RefreshClick;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
  private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

  public CardShopPanelView() {
    if (null != _c__Hotfix0_ctor) {
      _c__Hotfix0_ctor.Invoke(this);
    }
  }

  private void SetMyPrice() {
    if (null != __Hotfix0_SetMyPrice) {
      __Hotfix0_SetMyPrice.Invoke(this);
      return;
    } else {
      price_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
      int id = 19030;
      // SetPrice writes the spirit value into price_lbl, along with the icon for the given id.
      SetPrice(id.ToString(), StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mSpiritValue), priceIcon_spr, priceIcon_tex, price_lbl);
      id = 19009;
      SetPrice(id.ToString(), Info.refreshCostNum.ToString(), refreshIcon_spr, refreshIcon_tex, refreshPrice_lbl);
      // A cost of -1 hides the refresh button. The cost label is still written just before this.
      if (Info.refreshCostNum == -1)
      {
        refresh_go.AFHide();
      }
    }
  }
  
  /// <summary>
  /// Shows the atlas sprite when the atlas has one named str. Otherwise it loads a texture from
  /// data_GoodIconPath + str, for example data_GoodIconPath + "19009", and shows that instead. In
  /// both cases the label gets num.
  /// </summary>
  private void SetPrice(string str, string num, UISprite spr, UITexture tex, UILabel lbl) {
    if (null != __Hotfix0_SetPrice) {
      __Hotfix0_SetPrice.Invoke(this, str, num, spr, tex, lbl);
      return;
    } else {
      spr.spriteName = str;
      if (spr.GetAtlasSprite() != null)
      {
        tex.gameObject.AFHide();
        spr.gameObject.AFShow();
      }
      else
      {
        // Releases the widget's current texture before the new one is requested by path.
        UITextureManager.Instance.ClearTexture(tex);
        UITextureParam param = new UITextureParam(tex.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath +str;
        param.texture = tex;
        UITextureManager.Instance.LoadTexture(param,true);
        spr.gameObject.AFHide();
        tex.gameObject.AFShow();
      }
      lbl.text = num;
    }
  }
  
  /// <summary>
  /// The hotfix check sits outside the iterator because iterator bodies run lazily. Splitting it
  /// out makes the check happen at call time and not on the first MoveNext.
  /// </summary>
  private IEnumerator CountDown() {
    if (null != __Hotfix0_CountDown) {
      return __Hotfix0_CountDown.Invoke(this);
    } else {
      return CountDownRoutine();
    }
  }

  private IEnumerator CountDownRoutine() {
    // Trace with timer 3: it shows 3, 2 and 1 for one second each. At 0 it clears the label and
    // waits one frame, the decrement makes it -1, and the loop ends.
    for (; timer >= 0; --timer) {
      if (timer <= 0) {
        countDown_lbl.text = "";
        yield return null;
        continue;
      }
      string s_Tip = TimeFormatHelper.Second2Display(timer);
      
      countDown_lbl.text = Global.GetTip("C_S_CD",s_Tip);

      yield return WaitForSecondsCache.WaitForSeconds_1;
    }
  }
  
  private void CreatItem() {
    if (null != __Hotfix0_CreatItem) {
      __Hotfix0_CreatItem.Invoke(this);
      return;
    } else {
      // Replies for any other shop type are ignored.
      if (Info.shopType != shopType) {
        return;
      }
      // Existing entries are reused by index, and new ones are instantiated from the prefab under
      // item_tf only for the extra items.
      for (int i = 0; i < Info.itemList.Count; i++) {
        if (i < itemList.Count) {
          itemList[i].SetInfo(Info.itemList[i]);
        } else {
          CardShopItemView listItem = Global.AddWidget<CardShopItemView>(item_tf,CardShopItem_pref);
          listItem.SetInfo(Info.itemList[i]);
          itemList.Add(listItem);
        }
      }
      // The grid is laid out again after entries are added or changed.
      item_tf.GetComponent<UIGrid>().Reposition();
    }
  }
  
  private void OnClickCardItem(object param) {
    if (null != __Hotfix0_OnClickCardItem) {
      __Hotfix0_OnClickCardItem.Invoke(this, param);
      return;
    } else {
      // param is the item type id sent by CardShopItemView's icon click.
      UIManager.GetInstance().Open("cardinfo", param);
    }
  }
  
  private void Update_OpenInfo(object param) {
    if (null != __Hotfix0_Update_OpenInfo) {
      __Hotfix0_Update_OpenInfo.Invoke(this, param);
      return;
    } else {
      // Info is stored before CreatItem and SetMyPrice, which both read it. GameMoneyChange checks
      // it for null.
      Info = param as shopsystem.s_c_pShop_base_data;
      CreatItem();
      SetMyPrice();
    }
  }
  
  private void Result_BuyInfo(object param) {
    if (null != __Hotfix0_Result_BuyInfo) {
      __Hotfix0_Result_BuyInfo.Invoke(this, param);
      return;
    } else {
      shopsystem.s_c_pShop_buy resultInfo = param as shopsystem.s_c_pShop_buy;
      for (int i = 0; i < itemList.Count; i++) {
        // Only the first entry with the bought node's itemIndex is refreshed.
        if (itemList[i].Node.itemIndex == resultInfo.item.itemIndex) {
          itemList[i].SetInfo(resultInfo.item);
          break;
        }
      }
    }
  }
  
  private void OnClickRefresh() {
    if (null != __Hotfix0_OnClickRefresh) {
      __Hotfix0_OnClickRefresh.Invoke(this);
      return;
    } else {
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Send_CardShopRefresh(shopType);
    }
  }
  
  private void GameMoneyChange(object param) {
    if (null != __Hotfix0_GameMoneyChange) {
      __Hotfix0_GameMoneyChange.Invoke(this, param);
      return;
    } else {
      // Money events that come before the first shop reply are skipped, because SetMyPrice reads
      // Info.refreshCostNum.
      if (Info != null)
        SetMyPrice();
    }
  }
  
  private void Awake() {
    if (null != __Hotfix0_Awake) {
      __Hotfix0_Awake.Invoke(this);
      return;
    } else {
      // The currency widgets stay blank until the shop reply arrives.
      price_lbl.text = "";
      priceIcon_spr.spriteName = "";
      AddUIListeners();
      AddListeners();
      // AddListeners runs before the request, so the CardShop_OpenInfo handler is already
      // registered when the reply is dispatched.
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Send_CardShopOpenPanel(shopType);
      // The seconds come from the config's refresh time through TimeFormatHelper.SetTimer. If the
      // result is not positive, no countdown starts and the label keeps its prefab text.
      timer = (int)TimeFormatHelper.SetTimer(JsonDB.Get_personal_shop_baseDB(shopType)._refresh_time);
      if (timer > 0) {
        if (co != null)
          StopCoroutine(co);
        StartCoroutine(CountDown());
      }
    }
  }
  
  private void OnDestroy() {
    if (null != __Hotfix0_OnDestroy) {
      __Hotfix0_OnDestroy.Invoke(this);
      return;
    } else {
      RemoveListeners();
    }
  }
  
  private void AddUIListeners() {
    if (null != __Hotfix0_AddUIListeners) {
      __Hotfix0_AddUIListeners.Invoke(this);
      return;
    } else {
      UIEventListener.Get(refresh_go).onClick = RefreshClick;
    }
  }
  
  private void AddListeners() {
    if (null != __Hotfix0_AddListeners) {
      __Hotfix0_AddListeners.Invoke(this);
      return;
    } else {
      MsgDispatch.AddListener("CardShop_OpenInfo", Update_OpenInfo);
      MsgDispatch.AddListener("CardShop_BuyInfo", Result_BuyInfo);
      MsgDispatch.AddListener("CardSelectCardItem", OnClickCardItem);
      // This message is registered by number rather than by name, and RemoveListeners removes the
      // same id.
      MsgDispatch.AddListener(175, GameMoneyChange);
    }
  }
  
  private void RemoveListeners() {
    if (null != __Hotfix0_RemoveListeners) {
      __Hotfix0_RemoveListeners.Invoke(this);
      return;
    } else {
      // Each removal must use the same name and method that AddListeners registered.
      MsgDispatch.RemoveListener("CardShop_OpenInfo", Update_OpenInfo);
      MsgDispatch.RemoveListener("CardShop_BuyInfo", Result_BuyInfo);
      MsgDispatch.RemoveListener("CardSelectCardItem", OnClickCardItem);
      MsgDispatch.RemoveListener(175,GameMoneyChange);
    }
  }
  
  public void RefreshClick(UnityEngine.GameObject go) {
    if (null != __Hotfix0_RefreshClick) {
      __Hotfix0_RefreshClick.Invoke(this, go);
      return;
    } else {
      PlaySound();
      // The sound plays first, and then the refresh request for this shop type is sent.
      OnClickRefresh();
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

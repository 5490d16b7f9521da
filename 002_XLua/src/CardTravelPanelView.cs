/*
 * Shows the card travel panel. Awake wires the gou_go button and four messages, then requests the
 * panel data. "CardTravel_OpenInfo" puts one cardPlayItemView into each child slot of item_tf.
 * "CardTravel_PlayInfo" updates the entry with the matching tp and shows the result in a
 * get-the-card panel, which opens once and is then reused by moving it on and off screen along Y.
 * gou_go flips a flag on CardSystemViewData, and gouIcon_spr shows that flag whenever
 * RefreshGouAnimState runs. Methods defer to their XLua delegates when those are set.
 */
using System.Collections.Generic;
using AllaNor;

public class CardTravelPanelView : CustomBehavior {
  private CardSystem.s_c_card_jhTrain_data info;
  /// <summary>
  /// Filled in Update_OpenInfo. Entries are added and not cleared, so a second OpenInfo message
  /// adds more entries to the list.
  /// </summary>
  private List<cardPlayItemView> itemList = new List<cardPlayItemView>();
  public UnityEngine.GameObject cardPlayItem_pref;
  private GetTheCardPanelView getCardView;
  public UnityEngine.GameObject gou_go;
  public UISprite gouIcon_spr;
  public UISprite title_spr;
  public UnityEngine.Transform item_tf;
  public UILabel desc1_lbl;
  public UILabel desc2_lbl;
  public UILabel desc3_lbl;
  public UILabel desc4_lbl;
  public UISprite rightRed_spr;
  public UISprite leftRed_spr;
  public List<UITexture> bgTexs_list = new List<UITexture>();
  /// <summary>
  /// Holds 1 or 2, switched by ClickLeft and ClickRight.
  /// </summary>
  public int panelType = 1;

  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_PlayInfo;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnClickCloseGet;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Update_OpenInfo;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RefreshGouAnimState;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
  private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GouClick;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickRight;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickLeft;
  private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
  private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

  public CardTravelPanelView() {
    if (null != _c__Hotfix0_ctor) {
      _c__Hotfix0_ctor.Invoke(this);
    }
  }

  private void Result_PlayInfo(object param) {
    if (null != __Hotfix0_Result_PlayInfo) {
      __Hotfix0_Result_PlayInfo.Invoke(this, param);
      return;
    } else {
      CardSystem.s_c_card_jhTrain_lottery resultInfo = param as CardSystem.s_c_card_jhTrain_lottery;
      for (int i = 0; i < itemList.Count; i++) {
        // Only the first entry whose tp matches the result is updated.
        if (itemList[i].Info.tp == resultInfo.newInfo.tp) {
          itemList[i].SetInfo(resultInfo.newInfo);
          break;
        }
      }
      // The first result opens the panel as a child of this transform, and the callback stores the
      // view and fills it. Later results move the stored view back to Y 0 and fill it again.
      if (getCardView == null)
      {
        UIManager.GetInstance().Open("getthecardpanel", "", 0, base.transform, (go, temParam) => {
          getCardView = go.GetComponent<GetTheCardPanelView>();
          getCardView.SetInfo(resultInfo, null);
        }, false,UIManager.UILayerType.Default);
      }
      else
      {
        getCardView.transform.AFSetY(0);
        getCardView.SetInfo(resultInfo,null);
      }
      
    }
  }
  
  private void OnClickCloseGet(object param) {
    if (null != __Hotfix0_OnClickCloseGet) {
      __Hotfix0_OnClickCloseGet.Invoke(this, param);
      return;
    } else {
      // The view is moved to Y 5000 and not closed. Result_PlayInfo brings the same instance back
      // by resetting Y to 0.
      getCardView.transform.AFSetY(5000);
    }
  }
  
  private void Update_OpenInfo(object param) {
    if (null != __Hotfix0_Update_OpenInfo) {
      __Hotfix0_Update_OpenInfo.Invoke(this, param);
      return;
    } else {
      info = param as CardSystem.s_c_card_jhTrain_data;
      for (int i = 0; i < info.list.Count; i++) {
        // The i-th child of item_tf is the parent for entry i, so item_tf needs at least
        // info.list.Count children. Unity's GetChild throws when the index is out of range.
        cardPlayItemView listItem = Global.AddWidget<cardPlayItemView>(item_tf.GetChild(i), cardPlayItem_pref);
        listItem.SetInfo(info.list[i]);
        itemList.Add(listItem);
      }
    }
  }
  
  /// <summary>
  /// The default null lets this method act as a message callback and also be called directly from
  /// Init.
  /// </summary>
  private void RefreshGouAnimState(object param = null) {
    if (null != __Hotfix0_RefreshGouAnimState) {
      __Hotfix0_RefreshGouAnimState.Invoke(this, param);
      return;
    } else {
      gouIcon_spr.gameObject.SetActive(ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().GetGouAnimState);
    }
  }
  
  private void Awake() {
    if (null != __Hotfix0_Awake) {
      __Hotfix0_Awake.Invoke(this);
      return;
    } else {
      AddUIListeners();
      AddListeners();
      // The listeners are registered before the request, so the CardTravel_OpenInfo reply finds
      // its handler.
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Send_CardTravelOpenPanel();
    }
  }
  
  public override void Init(object param) {
    if (null != __Hotfix0_Init) {
      __Hotfix0_Init.Invoke(this, param);
      return;
    } else {
      // Opening the panel resets the flag to false, and the redraw then hides gouIcon_spr.
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().GetGouAnimState = false;
      RefreshGouAnimState();
    }
  }
  
  private void OnDestroy() {
    if (null != __Hotfix0_OnDestroy) {
      __Hotfix0_OnDestroy.Invoke(this);
      return;
    } else {
      RemoveListeners();
      // The get-the-card panel is closed only if it was opened.
      if (getCardView != null)
      {
        UIManager.GetInstance().Close("getthecardpanel");
      }
    }
  }
  
  private void AddUIListeners() {
    if (null != __Hotfix0_AddUIListeners) {
      __Hotfix0_AddUIListeners.Invoke(this);
      return;
    } else {
      UIEventListener.Get(gou_go).onClick = GouClick;
    }
  }
  
  private void AddListeners() {
    if (null != __Hotfix0_AddListeners) {
      __Hotfix0_AddListeners.Invoke(this);
      return;
    } else {
      MsgDispatch.AddListener("CardTravel_OpenInfo", Update_OpenInfo);
      MsgDispatch.AddListener("CardTravel_PlayInfo", Result_PlayInfo);
      MsgDispatch.AddListener("CardGetCardCloseBtn", OnClickCloseGet);
      MsgDispatch.AddListener("Card_RefreshGouAnimState", RefreshGouAnimState);
    }
  }
  
  private void RemoveListeners() {
    if (null != __Hotfix0_RemoveListeners) {
      __Hotfix0_RemoveListeners.Invoke(this);
      return;
    } else {
      MsgDispatch.RemoveListener("CardTravel_OpenInfo", Update_OpenInfo);
      MsgDispatch.RemoveListener("CardTravel_PlayInfo", Result_PlayInfo);
      MsgDispatch.RemoveListener("CardGetCardCloseBtn", OnClickCloseGet);
      MsgDispatch.RemoveListener("Card_RefreshGouAnimState", RefreshGouAnimState);
    }
  }
  
  public void GouClick(UnityEngine.GameObject go) {
    if (null != __Hotfix0_GouClick) {
      __Hotfix0_GouClick.Invoke(this, go);
      return;
    } else {
      PlaySound();
      // Only the flag is flipped here. gouIcon_spr is redrawn later by RefreshGouAnimState, on
      // Init or on the Card_RefreshGouAnimState message.
      ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().GetGouAnimState = !ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().GetGouAnimState;
    }
  }
  
  /// <summary>
  /// 1 becomes 2, and any other value becomes 1.
  /// </summary>
  public void ClickRight() {
    if (null != __Hotfix0_ClickRight) {
      __Hotfix0_ClickRight.Invoke(this);
      return;
    } else {
      if (panelType == 1)
      {
        panelType = 2;
      }
      else
      {
        panelType = 1;
      }
    }
  }
  
  /// <summary>
  /// 2 becomes 1, and any other value becomes 2, so both buttons just switch between the two
  /// values.
  /// </summary>
  public void ClickLeft() {
    if (null != __Hotfix0_ClickLeft) {
      __Hotfix0_ClickLeft.Invoke(this);
      return;
    } else {
      if (panelType == 2)
      {
        panelType = 1;
      }
      else
      {
        panelType = 2;
      }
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

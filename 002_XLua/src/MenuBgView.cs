/*
 * Builds a pop-up menu panel: a column of buttons made from an AfMenuItem array, a title sprite,
 * an optional money bar and a close action routed through the shared menu controller. SetInfo
 * stores the panel type and the type value, then CreateBtn copies them into each button. Clicks
 * come back through ClickHandler, and ClickItem selects a button by name. BtnList is the state
 * shared by selection, scrolling and the refresh of the UID 123302 button, which listens on
 * MsgDispatch from Awake until OnDestroy. Subclasses change layout through SetCreateBtnEnd and
 * SetDragSize, or react to scroll position.
 */
using UnityEngine;

using System.Collections.Generic;
using AllaNor;
using DataLibrary;
using XLua;
using System;

/// <summary>
/// 界面菜单 pop界面样式 
/// </summary>
[Hotfix]
public class MenuBgView : MonoBehaviour
{
    public GameObject MoneyInfo_pref;
    public GameObject btnItemGo;
    /// <summary>
    /// Holds buttons in creation order; only items that pass CheckUIDOpen are added, and buttons
    /// hidden later stay in the list.
    /// </summary>
    private List<menuBtnView> BtnList = new List<menuBtnView>();
    /// <summary>
    /// Set from the selected item's UID in SetTitle; Close compares it with a fixed set of UIDs to
    /// decide whether the saved scroll value is reset.
    /// </summary>
    public string panelUID;
    /// <summary>
    /// Assigned in Start from the controller singleton; Close and ClickHandler dereference it, so
    /// they rely on Start having run.
    /// </summary>
    private AfMenuControllerView afMenuControl;
    private int panelType;
    private int type;


    /// <summary>
    /// Message name that ListenerClosePanel is registered under, so other code can close this menu
    /// through MsgDispatch.
    /// </summary>
    public const string listenerClose = "ListenerClose";

    public GameObject btnBg_go;
    public GameObject close_go;
    public UISprite title_spr;
    public Transform moneyParent_tf;                                        //货币容器
    public GameObject panel_go;
    public Transform itemParent_tf;
    public GameObject moveDirIcon_go;
    public UIScrollBar scrollBar;

    public void ShowHuoBi(AfMenuItem afMenuItem)
    {//显示货币栏
        // Without a client or main character the money bar is hidden whatever the item's
        // ShowCoinBar flag says.
        if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
        {
            moneyParent_tf.gameObject.SetActive(false);
            return;
        }

        if (afMenuItem.ShowCoinBar)
        {
            // The money widget is created on the first show only; later calls reuse that child and
            // just toggle visibility.
            if (moneyParent_tf.childCount == 0)
            {
                Global.AddWidget<MoneyInfoView>(moneyParent_tf, MoneyInfo_pref);
            }

            moneyParent_tf.gameObject.SetActive(true);
        }
        else
        {
            moneyParent_tf.gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        Global.CloseButtonSound();
        afMenuControl.gameObject.AFHide();
        afMenuControl.afFullShield.Close(true);

        // For these panel UIDs the stored scroll value is reset to 0, so the next opening does not
        // reuse the position ClickHandler saved.
        if (panelUID == "1302" || panelUID == "123801" || panelUID == "1104" || panelUID == "1336"
            || panelUID == "1107" || panelUID == "123601" || panelUID == "123602" || panelUID == "123603" || panelUID == "123604")
        {
            Global.menuBtn_barValue = 0;
        }
        AfWindowCacheMgr.GetInstance().ClearCache();
        MsgDispatch.SendMsg(LocalMsgType.AFMENU_CLOSE, afMenuControl.afFullShield);

        if (Global.mInterClient != null)
        {
            Global.mInterClient.mReqAuctionDataPanelState.Clear();
        }
        // The effect node is nulled after destruction so a later Close does not destroy it a
        // second time.
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }
    }

    //设置界面数据
    public void SetInfo(AfMenuControllerView control, Menu menu, int _type)
    {
        panelType = menu.panelType;
        type = _type;
        // panelType and type must be stored before CreateBtn, because it copies both into every
        // button it creates.
        CreateBtn(menu.menus);
    }

    public void ClickItem(AfMenuItem menuSelected)
    {
        SetTitle(menuSelected);
        for (int i = 0; i < BtnList.Count; i++)
        {
            // Buttons are matched by Name and only the first match is selected; if none match, the
            // title still changes but no button is touched.
            if (BtnList[i].Item.Name == menuSelected.Name)
            {
                ChangeButtonSelect(BtnList[i].gameObject);
                break;
            }
        }
    }






    public void ClickHandler(AfMenuItem item, GameObject go)
    {
        // Clicking the item that is already current does nothing.
        if (item == afMenuControl.afFullShield.curMenuItem)
        {
            return;
        }
        // Items with OpenOther open another panel by its numeric id and return before the current
        // item or the selection changes.
        if (!string.IsNullOrEmpty(item.OpenOther))
        {
            SystemOpenUtil.OpenPanel(item.OpenOther.AFToInt(), null);
            return;
        }
        afMenuControl.afFullShield.curMenuItem = item;
        Global.OpenCloseSound();
        // The scroll value is saved first; ChangeButtonSelect later writes Global.menuBtn_barValue
        // back into the scroll bar after Global.GetScrollBarValue.
        Global.menuBtn_barValue = scrollBar.value;
        ChangeButtonSelect(go);
        afMenuControl.afFullShield.ClickMenuItem(item.Name, item.UID);
    }
    /// <summary>
    /// 设置标题
    /// </summary>
    /// <param name="title"></param>
    public void SetTitle(string title)
    {
        if (title_spr != null)
        {
            title_spr.spriteName = title;
            title_spr.MakePixelPerfect();
        }
    }

    public void SetTitle(AfMenuItem item)
    {
        // The first non-empty field wins, in the order UID, titleDisplayName, title, DisplayName,
        // then Name; for example, an empty UID with titleDisplayName "abc" gives "abc".
        string temp = "";
        if (!string.IsNullOrEmpty(item.UID))
            temp = item.UID;
        else if (!string.IsNullOrEmpty(item.titleDisplayName))
            temp = item.titleDisplayName;
        else if (!string.IsNullOrEmpty(item.title))
            temp = item.title;
        else if (!string.IsNullOrEmpty(item.DisplayName))
            temp = item.DisplayName;
        else
        {
            temp = item.Name;
        }

        if (title_spr != null)
        {
            // The chosen name is tried on the sprite to see whether the atlas holds it; if not,
            // titleDisplayName is used instead.
            title_spr.spriteName = temp;
            if (title_spr.GetAtlasSprite() == null)
            {
                temp = item.titleDisplayName;
            }
        }
        SetTitle(temp);
        // panelUID comes from item.UID even when the title came from another field.
        panelUID = item.UID;
    }


    /// <summary>
    /// 改变按钮的选择状态
    /// </summary>
    /// <param name="go"></param>
    private void ChangeButtonSelect(GameObject go)
    {
        menuBtnView item = null; ;
        // The button whose GameObject is go gets selected and every other one is unselected; if go
        // matches none, all are unselected and scrolling is left alone.
        foreach (menuBtnView itembtn in BtnList)
        {
            if (go != itembtn.gameObject)
            {
                itembtn.ButtonUnselect();
            }
            else
            {
                item = itembtn;
                itembtn.ButtonSelect();
            }
        }

        if (item != null)
        {
            var uiScrollView = panel_go.transform.GetComponent<UIScrollView>();
            if (uiScrollView != null)
            {
                var uiGrid = itemParent_tf.GetComponent<UIGrid>();
                if (uiGrid != null)
                {
                    Global.GetScrollBarValue(uiGrid, uiScrollView, item.transform);

                    if (scrollBar != null)
                    {
                        scrollBar.value = Global.menuBtn_barValue;
                    }
                }

                // The scroll panel's alpha is set to 1 once the selected button has been
                // positioned.
                uiScrollView.transform.GetComponent<UIPanel>().alpha = 1;
            }
        }
    }
    /// <summary>
    /// 生成菜单按钮
    /// </summary>
    /// <param name="BtnArr"></param>
    public void CreateBtn(AfMenuItem[] BtnArr)
    {
        btnBg_go.AFShow();

        foreach (var item in BtnArr)
        {
            // Items whose UID is not open are skipped entirely rather than created hidden.
            if (!SystemOpenUtil.CheckUIDOpen(item.UID))
                continue;

            menuBtnView tempBtnView = Global.AddWidget<menuBtnView>(itemParent_tf, btnItemGo);
            tempBtnView._MenuBg = this;
            tempBtnView.panelType = panelType;
            tempBtnView.Item = item;
            tempBtnView.type = type;


            tempBtnView.gameObject.name = tempBtnView.Item.UID;

            tempBtnView.SetHDButton(item);

            BtnList.Add(tempBtnView);


            // The UID 123302 button is created but hidden when the god-power logic has no
            // other-player data or its nOpenSystem is empty; OtherPlayerGodPower re-checks this
            // when its message arrives.
            if (item.UID.Equals("123302"))
            {
                if (ModelManager.Instance.Get<GodPowerEquipPanelLogic>().otherPlayerData == null ||
                    ModelManager.Instance.Get<GodPowerEquipPanelLogic>().otherPlayerData.nOpenSystem.Count == 0)
                {
                    tempBtnView.gameObject.AFHide();
                }
            }
        }

        itemParent_tf.GetComponent<UIGrid>().Reposition();

        // Scrolling starts above 5 buttons by default, 4 for panelType 7 and 6 for panelType 6;
        // for example, panelType 6 with 7 buttons scrolls, but with 6 buttons it does not. The
        // count includes hidden buttons.
        var nCount = type == 1 ? 5 : 5;
        if (panelType == 7)
            nCount = 4;

        if (panelType == 6)
            nCount = 6;

        if (BtnList.Count > nCount)
        {
            UIPanel panel = panel_go.GetComponent<UIPanel>();
            panel.depth = 91;

            var uiScrollView = panel_go.transform.GetComponent<UIScrollView>();
            // Clipping and the scroll view are added only when panel_go has none; otherwise only
            // movement and scroll-bar settings are applied.
            if (uiScrollView == null)
            {
                panel.clipping = UIDrawCall.Clipping.SoftClip;
                SetDragSize(panel);
                panel.clipSoftness = Vector2.one;
                uiScrollView = panel_go.AddComponent<UIScrollView>();
            }

            uiScrollView.movement = UIScrollView.Movement.Vertical;
            uiScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
            uiScrollView.verticalScrollBar = scrollBar;
            foreach (var item in BtnList)
            {
                // Each button sprite gets a drag forwarder so that dragging over a button scrolls
                // the list.
                item.btn_spr.gameObject.AddComponent<UIDragScrollView>();
            }

            if (moveDirIcon_go != null)
            {
                moveDirIcon_go.SetActive(true);
                // The direction icon is drawn one depth above the scroll panel so that it stays
                // visible over the clipped list.
                moveDirIcon_go.transform.GetComponent<UISprite>().depth =
                    uiScrollView.transform.GetComponent<UIPanel>().depth + 1;
            }
        }

        // Hook for subclasses that runs after all buttons exist and the grid has been laid out.
        SetCreateBtnEnd();
    }

    public virtual void SetCreateBtnEnd()
    {

    }

    public virtual void SetDragSize(UIPanel dragpanel)
    {
        // Default clip offset and region for a scrolling list; subclasses can override them for
        // their own layout.
        dragpanel.clipOffset = new Vector2(596, 0);
        dragpanel.baseClipRegion = new Vector4(0, -24, 145, 672);
    }

    #region Monobehaviour

    protected void Awake()
    {
        // The button background stays hidden until CreateBtn shows it.
        btnBg_go.AFHide();
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        afMenuControl = AfMenuControllerView.Instance;
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region UI事件注册

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    #endregion

    #region 事件注册

    private void AddListeners()
    {
        MsgDispatch.AddListener(listenerClose, ListenerClosePanel);
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateOtherPlayerGodPowerData",
            UpdateOtherPlayerGodPower);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(listenerClose, ListenerClosePanel);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateOtherPlayerGodPowerData",
            UpdateOtherPlayerGodPower);
    }




    void ListenerClosePanel(object param = null)
    {
        Close();
    }

    private void UpdateOtherPlayerGodPower(object param = null)
    {
        RefreshOtherPlayerGodPower();
    }

    private void RefreshOtherPlayerGodPower()
    {
        OtherPlayerGodPower();
    }

    private void OtherPlayerGodPower()
    {
        for (var i = 0; i < BtnList.Count; i++)
        {
            // Matches on itemUID; only the first such button is updated before the loop breaks.
            if (BtnList[i].itemUID == "123302")
            {
                if (ModelManager.Instance.Get<GodPowerEquipPanelLogic>().otherPlayerData == null
                   || ModelManager.Instance.Get<GodPowerEquipPanelLogic>().otherPlayerData.nOpenSystem.Count == 0)
                {
                    BtnList[i].gameObject.AFHide();
                }
                else
                {
                    BtnList[i].gameObject.AFShow();
                }

                // The grid is repositioned so that showing or hiding the button updates the
                // layout.
                itemParent_tf.GetComponent<UIGrid>().Reposition();
                break;
            }
        }
    }
    #endregion

    #region 非监听函数方法

    /// <summary>
    /// 关闭按钮  
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        Close();
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
/// <summary>
/// 界面菜单 pop界面1
/// </summary> 
public class MenuBg_1View : MenuBgView { }

/// <summary>
/// 界面菜单 pop界面2
/// </summary>
public class MenuBg_2View : MenuBgView { }

/// <summary>
/// 界面菜单 pop界面3
/// </summary>
public class MenuBg_3View : MenuBgView { }


/// <summary>
/// 界面菜单 pop界面5
/// </summary>
public class MenuBg_5View : MenuBgView
{
    public UISprite btnBgSpr;

    public override void SetCreateBtnEnd()
    {
        // Height is child count times cell height; for example, 6 children with cellHeight 80 give
        // 480. Hidden children are counted too.
        var hight = (int)(itemParent_tf.childCount * itemParent_tf.GetComponent<UIGrid>().cellHeight);
        if (btnBgSpr != null)
        {
            btnBgSpr.SetDimensions(btnBgSpr.width, hight);
        }
    }
}


/// <summary>
/// 界面菜单 pop界面9
/// </summary>
public class MenuBg_9View : MenuBgView
{

    public GameObject upDirIcon_go;

    /// <summary>
    /// Hides the base Awake; it calls base.Awake to keep the setup and listeners, then binds
    /// StartRolling by name to the scroll bar's change event.
    /// </summary>
    private new void Awake()
    {
        base.Awake();
        EventDelegate item = new EventDelegate(this, "StartRolling");
        scrollBar.onChange.Add(item);
    }


    public void StartRolling()
    {
        // The icon shows at scale 1 once the scroll value reaches 0.95 and is hidden at scale 0
        // below that; for example, 0.96 shows it and 0.9 hides it.
        if (scrollBar.value >= 0.95f)
        {
            upDirIcon_go.transform.AFSetScaleAll(1);
        }
        else
        {
            upDirIcon_go.transform.AFSetScaleAll(0);
        }
    }
}

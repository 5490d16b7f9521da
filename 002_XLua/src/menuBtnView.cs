/*
 * Drives one lobby menu button. Assigning Item derives the icon names, writes the label and tip
 * badge, re-registers per-item message listeners and refreshes the red point. Every subscribed
 * message goes to OnUpdateRedPointTip, which maps the item UID to a red-point id and toggles
 * redPoint_go. A click on btn_spr goes through OnClickBtn to ShowSub, which notifies listeners,
 * hands the item to the MenuBgView set in _MenuBg and swaps the one shared UI effect. ButtonSelect
 * and ButtonUnselect are virtual, so variants can add their own styling on top of the base colour
 * and sprite switch.
 */
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.UI;
using AllaNor;

/// <summary>
/// Lobby menu button. Awake subscribes to messages 100121 and 100151 and OnDestroy removes them,
/// together with the listeners added in SetQuality.
/// </summary>
public class menuBtnView : MonoBehaviour
{
    public Color selectBtnLblColor = Color.white;
    public Color unSelectBtnLblColor = Color.white;

    /// <summary>
    /// Copied from item.UID on each red-point refresh, so it holds the item's UID only after
    /// OnUpdateRedPointTip has run. ButtonSelect and ButtonUnselect compare it.
    /// </summary>
    public string itemUID;
    private string selectIconName;          //选择状态下icon_spr的spriteName
    private string unSelectIconName;        //未选择状态下icon_spr的spriteName
    private string selectBtnName;
    private string unSelectBtnName;
    private AfMenuItem item;                // 按钮对应的菜单项
    [HideInInspector]
    public int type;
    [HideInInspector]
    public int panelType;
    private MenuBgView _menuBg;
    public UISprite btn_spr;
    public GameObject selectGo_go;
    public GameObject pullDown_go;
    public UILabel tipCount_lbl;
    public GameObject redPoint_go;
    public UILabel btn_lbl;
    public UISprite icon_spr;
    private UIScrollView panelScrollView;


    /// <summary>
    /// 对应的菜单信息
    /// </summary>
    public AfMenuItem Item
    {
        get
        {
            return item;
        }
        set
        {
            // The field is stored before SetIcon and SetQuality run because both read it. Every
            // assignment repeats the whole setup.
            item = value;
            SetIcon();
            SetQuality();
        }
    }

    public MenuBgView _MenuBg
    {
        // Only the setter is public. It must be assigned before a click reaches ShowSub, which
        // calls ClickHandler through it.
        private get
        {
            return _menuBg;
        }
        set
        {
            _menuBg = value;
        }
    }



    /// <summary>
    /// 设置按钮显示
    /// </summary>
	private void SetQuality()
    {
        btn_lbl.text = item.Name;

        // Listeners of an earlier assignment of Item are removed first, so the handler is
        // registered once; OnDestroy removes them too.
        MsgDispatch.RemoveListener(1000003, OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(LocalMsgType.PLAYERSYSTEM_CHANGE, OnUpdateRedPointTip);
        // Items with these UIDs also refresh on message 1000003. All of them except 1051 also
        // refresh on PLAYERSYSTEM_CHANGE.
        if(item.UID == "1234" || item.UID == "1235" || item.UID == "1040" || item.UID == "1039" || item.UID == "1146" || item.UID == "1051")
        {
            MsgDispatch.AddListener(1000003, OnUpdateRedPointTip);
            if (item.UID == "1234" || item.UID == "1235" || item.UID == "1040" || item.UID == "1039" || item.UID == "1146")
            {
                MsgDispatch.AddListener(LocalMsgType.PLAYERSYSTEM_CHANGE, OnUpdateRedPointTip);
            }
        }
   
        //显示菜单按钮上的提示
        if (item.TipCount > 0)
        {
            tipCount_lbl.text = item.TipCount.ToString();
            tipCount_lbl.gameObject.AFShow();
            pullDown_go.AFShow();
        }
        else
        {
            tipCount_lbl.gameObject.AFHide();
            pullDown_go.AFHide();
        }
        // Run once now so the red point matches current data without waiting for the next message.
        OnUpdateRedPointTip();
    }

    /// <summary>
    /// 显示对应的下级菜单
    /// </summary>
	public void ShowSub()
    {
		
        MsgDispatch.SendMsg("SubMenuClick", item.Name, true);

        _MenuBg.ClickHandler(item, gameObject);

        // mUIEffectNode lives on the shared UIMsgReceive instance, so across all buttons one such
        // effect is tracked at a time. The previous one is destroyed before a new one may be
        // shown.
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }

        // The UID is parsed as an int, falling back to 0 when it isn't numeric.
        system_openDB system_DB = JsonDB.Get_system_openDB(StringExpand.AFToInt(item.UID, 0));
        if (system_DB != null && !string.IsNullOrEmpty(system_DB._effect_t_uiid))
        {
            // The field is expected to hold at least three '|'-separated parts, an effect id and
            // two numbers. For example, "eff|1.5|-2" gives eff, 1.5 and -2.
            string[] iconArr = system_DB._effect_t_uiid.Split('|');
            UIMsgReceive.instance.mUIEffectNode = Global.ShowUIEffectPanel(iconArr[0], StringExpand.AFToFloat(iconArr[1]), StringExpand.AFToFloat(iconArr[2]));
        }
    }

    /// <summary>
    /// 点击菜单按钮,显示对应的菜单
    /// </summary>
	void OnClickBtn(GameObject go)
    {
        ShowSub();
    }

    /// <summary>
    /// 显示拉升特效
    /// </summary>
    public void ShowPullDown()
    {
        pullDown_go.AFShow();
    }

    /// <summary>
    /// 隐藏拉升特效
    /// </summary>
    public void HidePullDown()
    {
        pullDown_go.AFHide();
    }
    /// <summary>
    /// 设置活动功能开启显示
    /// </summary>
    public virtual void SetHDButton(AfMenuItem menu)
    {

    }

    /// <summary>
    /// Resizes the button's collider to fit its widgets after a texture load.
    /// </summary>
    void LoadDone(Texture tex, UITextureParam texParam)
    {
        NGUITools.UpdateWidgetCollider(gameObject);
    }
    /// <summary>
    /// 刷新按钮上的数量提示
    /// </summary>
    public virtual void RefreshCount()
    {
        int count = 0;

        // Only the item whose name equals the localized tip S_O_U_11162 gets a count: the mail
        // list size, or 0 when the list is null. Any other item hides the badge.
        if (item.Name.Equals(Global.GetTip("S_O_U_11162")))
        {
            count = (EmailControllerData.mEmail == null ? 0 : EmailControllerData.mEmail.Count);
        }
        if (count > 0)
        {
            tipCount_lbl.text = count.ToString();
            pullDown_go.AFShow();
            tipCount_lbl.gameObject.AFShow();
        }
        else
        {
            pullDown_go.AFHide();
            tipCount_lbl.gameObject.AFHide();
        }
    }
    public virtual void SetBtnName()
    {
        // A non-empty selectBtnName is what lets ButtonSelect and ButtonUnselect get past their
        // early return.
        selectBtnName = "img_yeqianxz";
        unSelectBtnName = "img_yeqian";
    }

    public virtual void ButtonSelect()
    {
        selectGo_go.SetActive(true);

        btn_lbl.color = selectBtnLblColor;

        if (string.IsNullOrEmpty(selectBtnName))
        {
            return;
        }

        // Only these three UIDs swap btn_spr and icon_spr to the selected icon name from SetIcon,
        // then resize both to the sprite's native size.
        if(itemUID == "107218" || itemUID == "107219" || itemUID == "1010")
        {
            btn_spr.spriteName = selectIconName;
            btn_spr.MakePixelPerfect();

            icon_spr.spriteName = selectIconName;
            icon_spr.MakePixelPerfect();
        }
    }

    public virtual void ButtonUnselect()
    {
        selectGo_go.SetActive(false);

        btn_lbl.color = unSelectBtnLblColor;

        if (string.IsNullOrEmpty(selectBtnName))
        {
            return;
        }
        if(itemUID == "107218" || itemUID == "107219" || itemUID == "1010")
        {
            btn_spr.spriteName = unSelectIconName;
            btn_spr.MakePixelPerfect();

            icon_spr.spriteName = unSelectIconName;
            icon_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 设置按钮的Icon
    /// </summary>
    private void SetIcon()
    {
        if (item != null)
        {
            try
            {
                // The digit is appended as text. For example, a DisplayName of "mail" gives
                // "mail2" for selected and "mail1" for unselected.
                selectIconName = item.DisplayName + 2;
                unSelectIconName = item.DisplayName + 1;                
            }
            catch (Exception e)
            {
                LoggerHelper.Error("客户端功能参数表标数据错误:" + item.Name + "--errorMsg:" + e.StackTrace);
            }    

        }

    }

    /// <summary>
    /// The message payload is ignored and the state is read again from RedPointTipsData. A null
    /// item makes this a no-op, which matters because the Awake listeners can fire before Item is
    /// set.
    /// </summary>
    private void OnUpdateRedPointTip(System.Object param = null)
    {
        if(item != null)
        {
            itemUID = item.UID;
            bool redPointState = false;
            // Four UIDs map to a different red-point id, so 1075 checks 1048. Any other UID is
            // parsed as the id itself: "1200" checks 1200, and a non-numeric UID checks 0.
            if (item.UID == "1075")
            {
                redPointState = RedPointTipsData.HasRedPoint(1048);
            }
            else if(item.UID ==  "1054")
            {
                redPointState = RedPointTipsData.HasRedPoint(1286);
            }
            else if(item.UID == "1110")
            {
                redPointState = RedPointTipsData.HasRedPoint(1013);
            }else if(item.UID == "1109")
            {
                redPointState = RedPointTipsData.HasRedPoint(1011);
            }
            else
            {
                redPointState = RedPointTipsData.HasRedPoint(StringExpand.AFToInt(item.UID, 0));
            }
            if (redPoint_go.activeSelf != redPointState)
            {
                redPoint_go.SetActive(redPointState);
            }


            OnUpdateRedPointTip_Other();
        }
    }

    private void OnUpdateRedPointTip_Other()
    {
      
    }
    
    private void Awake()
    {
        AddListeners();
        // SetBtnName is virtual, so a subclass override runs here and decides whether the
        // select/unselect sprite swap can happen.
        SetBtnName();
        if (Global.IsVietnam())
        {
            btn_lbl.width = 33;
        }
        AddUIListeners();

    }

    private void OnDestroy()
    {
        // Removes the two Awake listeners and the two that SetQuality may have added.
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(btn_spr.gameObject).onClick = OnClickBtn;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
        MsgDispatch.AddListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPointTip);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(LocalMsgType.BAGSLOTCHANGE, OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(1000003, OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(LocalMsgType.PLAYERSYSTEM_CHANGE, OnUpdateRedPointTip);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

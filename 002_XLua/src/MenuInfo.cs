/*
 * Drives one NGUI menu tab. Assigning Item sets its label, its two icon sprite names, a tip count
 * badge and a red-point marker, and ButtonSelect and ButtonUnselect swap between the selected and
 * unselected sprites and label colours. The red point is recomputed from RedPointTipsData whenever
 * MsgDispatch delivers a subscribed message, and some item UIDs add extra subscriptions. ShowSub
 * reports a click to the menu background, clears the shared UI effect and may start a new one.
 */
using System;
using UnityEngine;
using XLua;
using AllaNor;

public class MenuInfo : MonoBehaviour
{
    public UISprite iconSpr;
    public UISprite btnSpr;
    public UILabel nameLbl;
    public GameObject selectGo;
    public GameObject RedPointGo;
    public GameObject pullDown;
    public UILabel tipCount;

    public Color selectBtnLblColor = Color.white;
    public Color unSelectBtnLblColor = Color.white;

    private string selectIconName;
    private string unSelectIconName;
    private string selectBtnName;
    private string unSelectBtnName;
    [HideInInspector]
    public int type;
    [HideInInspector]
    public int panelType;

    private AfMenuItem item;
    /// <summary>
    /// These flags record whether the item-specific subscriptions are active, so
    /// RemoveItemListeners removes only what was actually added.
    /// </summary>
    private bool listening1000003;
    private bool listening100226;

    public AfMenuItem Item
    {
        get { return item; }
        set
        {
            // The field is stored first because SetIcon and SetQuality both read it. SetQuality
            // reads item.Name and item.UID, so the value is expected to be non-null.
            item = value;
            SetIcon();
            SetQuality();
        }
    }
    private MenuBgView _menuBg;
    /// <summary>
    /// It can be set from outside but read only here. ShowSub calls through it, so it must be
    /// assigned before the first ShowSub.
    /// </summary>
    public MenuBgView _MenuBg {private get { return _menuBg; } set { _menuBg = value; } }

    void Awake()
    {
        // Both messages use the same handler. OnDestroy removes them with new Action instances
        // over the same method and instance, and these compare equal under delegate equality.
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(OnUpdateRedPointTip));
        MsgDispatch.AddListener(LocalMsgType.BAGSLOTCHANGE, new Action<object>(OnUpdateRedPointTip));

        SetBtnName();

        // The width is forced to 33 for this locale only; other locales keep the prefab width.
        if (Global.IsVietnam())
        {
            nameLbl.width = 33;
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(OnUpdateRedPointTip));
        MsgDispatch.RemoveListener(LocalMsgType.BAGSLOTCHANGE, new Action<object>(OnUpdateRedPointTip));
        RemoveItemListeners();
    }

    private void RemoveItemListeners()
    {
        if (listening1000003)
        {
            MsgDispatch.RemoveListener(1000003, new Action<object>(OnUpdateRedPointTip));
            listening1000003 = false;
        }
        if (listening100226)
        {
            MsgDispatch.RemoveListener(LocalMsgType.PLAYERSYSTEM_CHANGE, new Action<object>(OnUpdateRedPointTip));
            listening100226 = false;
        }
    }

    /// <summary>
    /// This is virtual so subclasses can use other button sprites. It runs from Awake, before any
    /// ButtonSelect or ButtonUnselect.
    /// </summary>
    public virtual void SetBtnName()
    {
        selectBtnName = "img_yeqianxz";
        unSelectBtnName = "img_yeqian";
    }

    public virtual void ButtonSelect()
    {
        btnSpr.spriteName = selectBtnName;
        iconSpr.spriteName = selectIconName;
        nameLbl.color = selectBtnLblColor;
        selectGo.SetActive(true);
        // MakePixelPerfect runs after the sprite names change so each sprite resizes to its new
        // image.
        btnSpr.MakePixelPerfect();
        iconSpr.MakePixelPerfect();
    }

    public virtual void ButtonUnselect()
    {
        btnSpr.spriteName = unSelectBtnName;
        iconSpr.spriteName = unSelectIconName;
        nameLbl.color = unSelectBtnLblColor;
        btnSpr.MakePixelPerfect();
        iconSpr.MakePixelPerfect();
        selectGo.SetActive(false);
    }

    void SetIcon()
    {
        // With a null Item the previous icon names are kept. BuildString gets 2 for the selected
        // name and 1 for the unselected one.
        if (Item != null)
        {
            selectIconName = StringHelper.BuildString(Item.DisplayName, 2);
            unSelectIconName = StringHelper.BuildString(Item.DisplayName, 1);
        }
    }
    /// <summary>
    /// The default parameter lets SetQuality call this directly as well as through MsgDispatch. A
    /// null item leaves the marker untouched.
    /// </summary>
    void OnUpdateRedPointTip(object param = null)
    {
        if (item != null)
        {
            bool find = false;
            // Four UIDs check a different red-point id; for example, UID "1075" checks 1048. Any
            // other UID is converted with AFToInt and checked as its own id.
            if (item.UID == "1075")
            {
                find = RedPointTipsData.HasRedPoint(1048);
            }
            else if (item.UID == "1054")
            {
                find = RedPointTipsData.HasRedPoint(1286);
            }
            else if (item.UID == "1110")
            {
                find = RedPointTipsData.HasRedPoint(1013);
            }
            else if (item.UID == "1109")
            {
                find = RedPointTipsData.HasRedPoint(1011);
            }
            else
            {
                find = RedPointTipsData.HasRedPoint(StringExpand.AFToInt(item.UID, 0));
            }

            // SetActive is only called when the state actually changes.
            if (RedPointGo.activeSelf != find)
            {
                RedPointGo.SetActive(find);
            }
        }
    }

    public virtual void RefreshCount()
    {
        int count = 0;
        // Only the item whose name matches that tip text counts mail. Every other item gets 0,
        // which hides both the badge and the pull-down.
        if (item.Name.Equals(Global.GetTip("S_O_U_11162")))
        {
            count = null == EmailControllerData.mEmail ? 0 : EmailControllerData.mEmail.Count;
        }

        if (count > 0)
        {
            tipCount.text = count.ToString();
            pullDown.AFShow();
            tipCount.gameObject.AFShow();
        }
        else
        {
            pullDown.AFHide();
            tipCount.gameObject.AFHide();
        }
    }

    void SetQuality()
    {
        nameLbl.text = item.Name;
        // Extra red-dot messages are subscribed only for these UIDs, and 100226 for all but 1051.
        // They are removed in OnDestroy and before each new assignment of Item.
        RemoveItemListeners();
        if (item.UID == "1234" || item.UID == "1235" || item.UID == "1039" || item.UID == "1040" || item.UID == "1146" || item.UID == "1051")
        {
            MsgDispatch.AddListener(1000003, new Action<object>(OnUpdateRedPointTip));
            listening1000003 = true;
            if (item.UID == "1234" || item.UID == "1235" || item.UID == "1039" || item.UID == "1040" || item.UID == "1146")
            {
                MsgDispatch.AddListener(LocalMsgType.PLAYERSYSTEM_CHANGE, new Action<object>(OnUpdateRedPointTip));
                listening100226 = true;
            }

        }
        // For example, a TipCount of 3 shows "3", while 0 hides both the badge and the pull-down.
        if (item.TipCount > 0)
        {
            tipCount.text = item.TipCount.ToString();
            tipCount.gameObject.AFShow();
            pullDown.AFShow();
        }
        else
        {
            tipCount.gameObject.AFHide();
            pullDown.AFHide();
        }
        // This runs at once so the marker is correct without waiting for a message.
        OnUpdateRedPointTip();
    }

    public void ShowSub()
    {
        // Both notifications go out before the effect handling, so they happen even when no effect
        // is configured.
        MsgDispatch.SendMsg("SubMenuClick", item.Name, true);
        _MenuBg.ClickHandler(item, gameObject);

        // UIMsgReceive.instance holds one effect node shared by all menus. The old node is
        // destroyed before any new one is stored there.
        if(UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }

        ///播放粒子光效
        system_openDB dbOpen = JsonDB.Get_system_openDB(StringExpand.AFToInt(item.UID, 0));
        if (dbOpen != null)
        {
            if (!string.IsNullOrEmpty(dbOpen._effect_t_uiid))
            {
                // The field is split on '|' into an effect name and two numbers, and it must have
                // at least three parts. For example, "fx|0.5|1" calls ShowUIEffectPanel("fx", 0.5,
                // 1).
                string[] eff = dbOpen._effect_t_uiid.Split('|');

                LoggerHelper.Debug("显示页面==" + eff[0] + "=" + StringExpand.AFToFloat(eff[1]) + "=" + StringExpand.AFToFloat(eff[2]));

                UIMsgReceive.instance.mUIEffectNode = Global.ShowUIEffectPanel(eff[0], StringExpand.AFToFloat(eff[1]), StringExpand.AFToFloat(eff[2]));
            }
        }

    }

    public void ShowPullDown()
    {
        pullDown.AFShow();
    }

    public void HidePullDown()
    {
        pullDown.AFHide();
    }

    /// <summary>
    /// This is an empty hook for subclasses.
    /// </summary>
    public virtual void SetHDButton(AfMenuItem menu)
    {

    }

    /// <summary>
    /// The parameters are not used; it only refits this object's collider to its widgets.
    /// </summary>
    void LoadDone(Texture tex, UITextureParam texParam)
    {
        NGUITools.UpdateWidgetCollider(gameObject);
    }
}

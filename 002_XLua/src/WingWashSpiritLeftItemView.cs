/*
 * Drives one of the left-side wash-spirit entries, each bound to a node. InitShowInfo links
 * dragging to the scroll view, stores the node and calls SetUI. SetUI sets the icon, greys it and
 * shows the unlock condition when the entry is locked, or shows the record's name when it is
 * unlocked, and then updates the red point. Clicking an unlocked entry that is not selected
 * refreshes the node from the panel logic, highlights this entry and broadcasts "ClickLeftItem".
 * Clicking a locked entry shows an alert instead. UpdateItemData replaces the node when the ids
 * match.
 */
using System;
using LogicLibrary;
using UnityEngine;
using AllaNor;
using InterMsg;
//翅膀洗神界面的，左边3个图标
public class WingWashSpiritLeftItemView : MonoBehaviour
{

    #region 变量

    public UISprite spiritBg_spr;
    public UISprite spiritIcon_spr;
    public UISprite select_spr;

    public UISprite unLockTipBg_spr;
    public UILabel unLockTip_lbl;

    public GameObject redPoint_go;

    /// <summary>
    /// A node reference that is replaced with the panel logic's current node on click and in
    /// UpdateItemData.
    /// </summary>
    private WingWashSpirit.singWashleSpiritNode selfData;
    public WingWashSpirit.singWashleSpiritNode GetSelfData

    {
        get
        {
            return selfData;
        }
        set
        {
            selfData = value;
        }
    }


    private WingWashSpiritPanelLogic panelLogic;
    public WingWashSpiritPanelLogic GetPanelLogic

    {
        get
        {
            if (panelLogic == null) panelLogic = ModelManager.Instance.Get<WingWashSpiritPanelLogic>();
            return panelLogic;
        }

    }

    #endregion

    #region 方法

    #region 监听

    private void AddUIListeners()
    {
        UIEventListener.Get(spiritBg_spr.gameObject).onClick = ClickBg;

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    #endregion
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShowInfo(UIScrollView uIScroll, WingWashSpirit.singWashleSpiritNode data = null, WingWashSpirit.singWashleSpiritNode curSelectData = null)
    {
        // The background sprite must carry a UIDragScrollView. data must not be null, because
        // SetUI reads its nId.
        spiritBg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        GetSelfData = data;
        SetUI();
    }

    /// <summary>
    /// 设置样式
    /// </summary>
    public void SetUI()
    {
        // Without a record, the icon keeps its previous sprite and the name label stays empty.
        var wDb = GetPanelLogic.GetWashSpiritDB(GetSelfData.nId);
        if (wDb != null)
        {
            spiritIcon_spr.spriteName = wDb._iconName;
        }
        if (GetPanelLogic.GetIsUnlock((GetSelfData.nId)))
        {
            Global.SetGreyRecursively(spiritIcon_spr.gameObject, false);
            // The tip background is shown in both branches; only the text and the grey state
            // differ.
            unLockTipBg_spr.gameObject.SetActive(true);
            unLockTip_lbl.text = "";
            if(wDb!=null)
            unLockTip_lbl.text = wDb._name;
        }
        else
        {
            Global.SetGreyRecursively(spiritIcon_spr.gameObject, true);
            unLockTip_lbl.text = Global.GetTip("WingWashSpiritPanel_Tip_10", GetPanelLogic.GetOpenLimit(GetSelfData.nId));
            unLockTipBg_spr.gameObject.SetActive(true);
        }

        SetRpShowState();
    }

    //洗炼属性未满且已解锁时显示红点
    public void SetRpShowState()
    {
        // The red point shows only when the node is unlocked and has fewer than 5 attributes. For
        // example, an unlocked node with 3 attributes shows it, and one with 5 does not.
        redPoint_go.SetActive(GetSelfData.attributeList.Count < 5 && GetPanelLogic.GetIsUnlock(GetSelfData.nId));
    }

    public void SetSelectState(object param = null)
    {
        // param must be a singWashleSpiritNode; otherwise data is null and reading nId throws.
        var data = param as WingWashSpirit.singWashleSpiritNode;
        GetPanelLogic.MyDebug(GetSelfData.nId.ToString() + "  " + data.nId.ToString());
        IsSelect(data.nId);
        // Broadcasts the node looked up again by id in the panel logic, not the passed object.
        MsgDispatch.SendMsg("ClickLeftItem", GetPanelLogic.GetSingWashleSpiritNode(data.nId));
    }

    /// <summary>
    /// 当前item是否选中
    /// </summary>
    public void IsSelect(int id = 0)
    {
        // Only the entry whose node id equals id shows the highlight. The default 0 matches only a
        // node whose id is 0.
        select_spr.gameObject.SetActive(GetSelfData.nId == id);
    }

    public void UpdateItemData(WingWashSpirit.singWashleSpiritNode data)
    {
        // The node is replaced only when the ids match and the panel logic still has that node.
        // The red point is recomputed either way.
        if (GetSelfData.nId == data.nId && GetPanelLogic.GetSingWashleSpiritNode(GetSelfData.nId) != null)
        {
            GetSelfData = GetPanelLogic.GetSingWashleSpiritNode(GetSelfData.nId);
        }
        SetRpShowState();

    }

    #region 点击事件处理

    public void ClickBg(GameObject go)
    {
        // An unlocked entry that is already selected ignores the click, so the selection is not
        // broadcast again.
        if (GetPanelLogic.IsUnlock(GetSelfData.nId) && !select_spr.gameObject.activeSelf)
        {
            GetPanelLogic.MyDebug("点击切换");
            //切换左边三个item监听的灵气数据
            if (GetPanelLogic.GetSingWashleSpiritNode(GetSelfData.nId) != null)
            {
                GetSelfData = GetPanelLogic.GetSingWashleSpiritNode(GetSelfData.nId);
            }
            SetSelectState(GetSelfData);
        }
        else if (!GetPanelLogic.IsUnlock(GetSelfData.nId))
        {
            // Tells the player the open condition for this locked node.
            Global.Alert(Global.GetTip("WingWashSpiritPanel_Tip_24", GetPanelLogic.GetOpenLimit(GetSelfData.nId)));
        }

    }
    #endregion
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}

/*
 * Shows a reward preview in three sections: the current rank, the next rank and the other ranks.
 * Each section is filled by its own method from values fixed in the code, not from a message. Init
 * ignores its argument and calls ShowPanelInfo, which runs the three sections in order. Each
 * section hides its grid's children, reuses them by index, requests missing items with a
 * BUILDPUBLICITEM message, then calls Reposition. Clicking maskClose_go closes the panel.
 */
using DG.Tweening;
using PeakednessFight;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ZhanJiangPreviewWinPanelView : CustomBehavior
{
    public UILabel curRank_lbl;
    public UIGrid curWinItem_grid;
    public UILabel nextRank_lbl;
    public UIGrid nextWinItem_grid;
    public UILabel otherWinTip_lbl;
    public UIGrid otherWinItem_grid;
    public UnityEngine.GameObject maskClose_go;

    /// <summary>
    /// Name that ClosePanel passes to UIManager.Close.
    /// </summary>
    public const string panelName = "zhanjiangpreviewwinpanel";

    /// <summary>
    /// One static delegate per method. When a delegate is non-null, it runs in place of that
    /// method's body.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowPanelInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowCurRankInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowNextRankInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowOtherRankInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClosePanel;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_MaskCloseClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    #region mono
    private void ShowPanelInfo()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ShowPanelInfo;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        ShowCurRankInfo();
        ShowNextRankInfo();
        ShowOtherRankInfo();
    }

    /// <summary>
    /// Assignment replaces any earlier onClick on maskClose_go, so MaskCloseClick is its only click
    /// handler.
    /// </summary>
    void AddUIListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddUIListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    /// <summary>
    /// Holds nothing besides the delegate check. Awake calls the add hooks, and OnDestroy calls
    /// RemoveListeners.
    /// </summary>
    void AddListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }

    void RemoveListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_RemoveListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }
    #endregion

    #region Mono
    void Awake()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_Awake;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_OnDestroy;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        RemoveListeners();
    }

    #endregion

    /// <summary>
    /// param is never read, so the panel shows the same content on every open.
    /// </summary>
    public override void Init(object param)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_Init;
        if (fn != null) {
            fn(this, param);
            return; /// if contains hotfix method, call it and return
        }
        ShowPanelInfo();
    }

    /// <summary>
    /// The header tip is formatted with 10, and the grid gets three items, each with type id 2090
    /// and count 3. Example: with one pooled child, index 0 rebuilds that child in place. Indices 1
    /// and 2 go out as build messages, and any other pooled children stay hidden.
    /// </summary>
    private void ShowCurRankInfo()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ShowCurRankInfo;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        curRank_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_5", 10);

        int childCount = curWinItem_grid.transform.childCount;
        List<GameObject> winItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = curWinItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            winItemList.Add(childGo);
        }

        for (int i = 0; i < 3; i++)
        {
            int typeId = 2090;
            int countNum = 3;

            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = curWinItem_grid.transform;
            itemParam.mTypeID = typeId;
            itemParam.mZipNum = countNum;

            if (i < winItemList.Count)
            {
                winItemList[i].transform.GetComponent<PubItemView>().Create(itemParam);
                winItemList[i].AFShow();
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
            }
        }

        // Reposition lays the grid out at once. repositionNow, used by the over panel, waits for
        // the grid's next update.
        curWinItem_grid.Reposition();
    }

    /// <summary>
    /// Same steps as ShowCurRankInfo, but on nextWinItem_grid, with header value 5. It again builds
    /// three items of type 2090, count 3.
    /// </summary>
    private void ShowNextRankInfo()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ShowNextRankInfo;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        nextRank_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_5", 5);

        int childCount = nextWinItem_grid.transform.childCount;
        List<GameObject> winItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = nextWinItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            winItemList.Add(childGo);
        }

        for (int i = 0; i < 3; i++)
        {
            int typeId = 2090;
            int countNum = 3;

            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = nextWinItem_grid.transform;
            itemParam.mTypeID = typeId;
            itemParam.mZipNum = countNum;

            if (i < winItemList.Count)
            {
                winItemList[i].transform.GetComponent<PubItemView>().Create(itemParam);
                winItemList[i].AFShow();
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
            }
        }

        nextWinItem_grid.Reposition();
    }

    /// <summary>
    /// The header tip takes two values, 100 and 3. The grid gets four items of type 2092 with count
    /// 3, one more than the other sections. It therefore needs four pooled children before it sends
    /// no build messages.
    /// </summary>
    private void ShowOtherRankInfo()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ShowOtherRankInfo;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        otherWinTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_4", 100, 3);

        int childCount= otherWinItem_grid.transform.childCount;
        List<GameObject> winItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = otherWinItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            winItemList.Add(childGo);
        }

        for (int i = 0; i < 4; i++)
        {
            int typeId= 2092;
            int countNum = 3;

            UtilItemParam itemParam=new UtilItemParam();
            itemParam.mParent = otherWinItem_grid.transform;
            itemParam.mTypeID = typeId;
            itemParam.mZipNum = countNum;

            if (i < winItemList.Count)
            {              
                winItemList[i].transform.GetComponent<PubItemView>().Create(itemParam);
                winItemList[i].AFShow();
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
            }
        }

        otherWinItem_grid.Reposition();
    }

    /// <summary>
    /// Only closes the panel by name. Unlike the over panel, it sends no request.
    /// </summary>
    private void ClosePanel()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ClosePanel;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Bound to maskClose_go in AddUIListeners. It closes without calling PlaySound.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_MaskCloseClick;
        if (fn != null) {
            fn(this, go);
            return; /// if contains hotfix method, call it and return
        }
        ClosePanel();
    }

    public void PlaySound()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_PlaySound;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        Global.OpenCloseSound();
    }

    public ZhanJiangPreviewWinPanelView() {
        XLua.__XLua_Gen_Delegate0 fn = _c__Hotfix0_ctor;
        fn?.Invoke(this);
    }

    /// <summary>
    /// Calls CustomBehavior's Init, which the override above never calls.
    /// </summary>
    private void bcm(object P0)
    {
        base.Init(P0);
    }
}

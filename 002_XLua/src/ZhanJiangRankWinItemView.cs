/*
 * Draws one row of a rank reward list. InitInfoShow links the row's background to the caller's
 * scroll view and shows a medal sprite for small ranks or a number otherwise. It then parses
 * awardId with Global.ParseAwardMsg and passes the list to ShowWinItem. ShowWinItem fills
 * winItem_grid with pooled or newly requested PubItemView items and lays the grid out. Every
 * method except the constructor first passes control to its own static delegate when one is set.
 */
using DG.Tweening;
using PeakednessFight;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ZhanJiangRankWinItemView: MonoBehaviour
{
    public UISprite bg_spr;
    public UILabel rank_lbl;
    public UISprite rank_spr;
    public UIGrid winItem_grid;

    /// <summary>
    /// Sprite names for ranks 1, 2 and 3 in that order. InitInfoShow picks one by rank.
    /// </summary>
    public const string rankIconName_1 = "img_phb_dymicon"; 
    public const string rankIconName_2 = "img_phb_demicon"; 
    public const string rankIconName_3 = "img_phb_dsmicon"; 

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate375 __Hotfix0_InitInfoShow;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowWinItem;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    #region mono
    /// <summary>
    /// The listener hooks have no body besides the delegate check. Awake calls the add hooks, and
    /// OnDestroy calls RemoveListeners.
    /// </summary>
    void AddUIListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddUIListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }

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
    /// Passing uIScroll to the UIDragScrollView on bg_spr lets a drag that starts on this row
    /// scroll the list holding it. So bg_spr must carry that component. The label is cleared and
    /// the sprite hidden first, so a reused row shows only one of them.
    /// </summary>
    public void InitInfoShow(UIScrollView uIScroll, int rank = 0, int awardId = 0)
    {
        XLua.__XLua_Gen_Delegate375 fn = __Hotfix0_InitInfoShow;
        if (fn != null) {
            fn(this, uIScroll, rank, awardId);
            return; /// if contains hotfix method, call it and return
        }
        bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;

        rank_lbl.text = "";
        rank_spr.gameObject.AFHide();

        // Any rank of 3 or less takes the sprite path, and the label stays empty. Example: rank 2
        // shows rankIconName_2 with no text. Rank 7 hides the sprite and shows the text 7.
        if (rank <= 3)
        {
            if (rank == 1)
            {                
                rank_spr.spriteName=rankIconName_1;                
            }
            else if (rank == 2)
            {                
                rank_spr.spriteName = rankIconName_2;
            }
            else if (rank == 3)
            {
                rank_spr.spriteName = rankIconName_3;
            }
       
            rank_spr.gameObject.AFShow();
        }
        else
        {
            rank_lbl.text = rank.ToString();
        }

        ShowWinItem(Global.ParseAwardMsg(awardId));
    }

    /// <summary>
    /// Hides all pooled children and rebuilds the first ones, one per award, from each award's type
    /// id and count. Awards beyond the pool are requested through BUILDPUBLICITEM with the grid as
    /// parent. Pooled children past the list length stay hidden, so a shorter list shows fewer
    /// items.
    /// </summary>
    private void ShowWinItem(List<CommonAwardInfo> awardList = null)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_ShowWinItem;
        if (fn != null) {
            fn(this, awardList);
            return; /// if contains hotfix method, call it and return
        }
        int childCount = winItem_grid.transform.childCount;
        List<GameObject> winItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = winItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            winItemList.Add(childGo);
        }

        for (int i = 0; i < awardList.Count; i++)
        {
            int typeId = awardList[i].typeId;
            int countNum = awardList[i].num;

            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = winItem_grid.transform;
            itemParam.mTypeID = typeId;
            itemParam.mZipNum = countNum;
            // The scale travels in itemParam, so reused and newly requested items are both drawn
            // at 0.92 of full size.
            itemParam.mLocalScale = Vector3.one * 0.92f;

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

        // Lays out the visible children at once rather than on the grid's next update.
        winItem_grid.Reposition();
    }

    #region UI Respond
    public void PlaySound()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_PlaySound;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        Global.OpenCloseSound();
    }


    #endregion

    public ZhanJiangRankWinItemView() {
        XLua.__XLua_Gen_Delegate0 fn = _c__Hotfix0_ctor;
        fn?.Invoke(this);
    }
}

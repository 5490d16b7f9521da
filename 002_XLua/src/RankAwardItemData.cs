/*
 * Fills one row of a rank reward list. Ranks "1", "2" and "3" are shown as a sprite and any other
 * rank as label text. The row's grid is then filled with item icons parsed from an award id. Item
 * views already under the grid are reused by position, missing ones are created and surplus ones
 * are hidden, so Init can run again on the same row. Awake hooks the grid's reposition callback so
 * that the row's own scroll view resets after each layout.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

[Hotfix]
public class RankAwardItemData : MonoBehaviour
{
    public UIGrid item_grid;
    public UIScrollView itemScrollView_sv;
    public UISprite rank_spr;
    public UILabel rank_lbl;
    public UIScrollBar itemSvBar;

    public const string str1 = "img_xhb_hg";

    #region 初始化

    #region Mono私有方法
    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    private void Awake()
    {
        // After every grid relayout the scroll view snaps back to its start, so a reused row does
        // not keep an old scroll offset.
        item_grid.onReposition = () =>
        {
            itemScrollView_sv.ResetPosition();
        };
    }

    #endregion

    public void Init(string rankName, int awardId, UIScrollView sv = null)
    {
        if (rankName == "1" || rankName == "2" || rankName == "3")
        {
            // The sprite name is str1 plus the rank, so rank "2" gives "img_xhb_hg2".
            // MakePixelPerfect then sizes the sprite to match that image.
            rank_spr.spriteName = str1 + rankName;
            rank_spr.gameObject.AFShow();
            rank_lbl.text = "";
            rank_spr.MakePixelPerfect();
        }
        else
        {
            rank_spr.gameObject.AFHide();
            rank_lbl.text = rankName;
        }
        SetAwards(Global.ParseAwardMsg(awardId), sv);
    }

    private void SetAwards(List<CommonAwardInfo> awardList, UIScrollView sv = null)
    {
        int childCount = item_grid.transform.childCount;
        for (int index = 0; index < awardList.Count; ++index)
        {
            PubItemView pubitem = null;
            UtilItemParam iip = new UtilItemParam();
            iip.mTypeID = awardList[index].typeId;
            // Only counts above 1 are written to mZipNum; all other counts keep the parameter's
            // default.
            if (awardList[index].num > 1)
            {
                iip.mZipNum = awardList[index].num;
            }
            iip.mParent = item_grid.transform;
            // Children are reused by index. For example, with 3 existing children and 5 awards,
            // children 0 to 2 are recreated in place and awards 3 and 4 get new items.
            if (index < childCount)
            {
                pubitem = item_grid.transform.GetChild(index).GetComponent<PubItemView>();
                pubitem.Create(iip);
                pubitem.gameObject.AFShow();
            }
            else
            {
                pubitem = Global.uiMsgReceive.CreatPubItem(iip);
                if (sv != null)
                {
                    // Only newly created items get a drag handler pointing at sv, so reused items
                    // keep whatever they were given when created.
                    pubitem.quaBg_spr.gameObject.AddComponent<UIDragScrollView>().scrollView = sv;
                }
            }
        }
        // childCount is read again here, so it includes any items just created. With 5 children
        // and 2 awards, children 2 to 4 are hidden.
        for (int index = awardList.Count; index < item_grid.transform.childCount; ++index)
        {
            item_grid.transform.GetChild(index).gameObject.AFHide();
        }
        itemSvBar.value = 0;
        item_grid.repositionNow = true;
    }
    #endregion

    #region 按钮事件
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}

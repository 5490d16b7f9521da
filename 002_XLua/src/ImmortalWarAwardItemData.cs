/*
 * Fills one row of the reward preview with its rank badge and its list of rewards. The reward id
 * is expanded into a list by Global.ParseAwardMsg. Existing item views under the grid are reused
 * in order, and new ones are created only for extra entries. Any children left over from an
 * earlier, longer list are hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImmortalWarAwardItemData : MonoBehaviour
{
    public UIScrollView award_sv;
    public UISprite honor_spr;
    public UILabel rank_lbl;
    public UIGrid awardGrid_grid;

    public void Init(int rank, int awardId)
    {
        // Ranks 1 to 3 use the "img_ph" badge sprite and an empty label. Any other rank clears the
        // sprite and prints the number.
        if (rank <= 3)
        {
            this.honor_spr.spriteName = "img_ph" + rank.ToString();
            this.honor_spr.MakePixelPerfect();
            this.rank_lbl.text = "";
        }
        else
        {
            this.honor_spr.spriteName = "";
            this.rank_lbl.text = rank.ToString();
        }
        this.SetAwards(Global.ParseAwardMsg(awardId));
    }

    private void SetAwards(List<CommonAwardInfo> awardList)
    {
        // The child count is read once before the loop. Views that CreatPubItem adds during the
        // loop do not count as reusable slots.
        int childCount = this.awardGrid_grid.transform.childCount;
        for (int index = 0; index < awardList.Count; ++index)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mTypeID = awardList[index].typeId;
            // The stack count is set only when more than one of the item is given, so single items
            // show no number.
            if (awardList[index].num > 1)
                itemParam.mZipNum = awardList[index].num;
            itemParam.mParent = this.awardGrid_grid.transform;
            itemParam.mLocalScale = new Vector3(0.9f, 0.9f, 0.9f);
            if (index < childCount)
            {
                PubItemView component = this.awardGrid_grid.transform.GetChild(index).GetComponent<PubItemView>();
                component.Create(itemParam);
                component.gameObject.AFShow();
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(itemParam);
            }
        }
        // This loop reads the live child count, so it covers views created above. It hides every
        // child past the list length. For example, 2 awards with 5 children hides children 2 to 4.
        for (int index = awardList.Count; index < this.awardGrid_grid.transform.childCount; ++index)
            this.awardGrid_grid.transform.GetChild(index).gameObject.AFHide();
        this.awardGrid_grid.repositionNow = true;
        // The grid is repositioned and the scroll view reset so the changed row starts from its
        // origin.
        this.award_sv.ResetPosition();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

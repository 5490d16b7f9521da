/*
 * Shows the result text and reward items for one top-panel entry. When the first reward entry is
 * unusable, the label gets an extra localized tip and the reward panel is hidden. Otherwise the
 * item views are reused from a list kept by this component, new views are created only for extra
 * entries, and any extras from an earlier, longer list are hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ImmortalWarTopItemData : MonoBehaviour
{
    public UILabel downlabel_lbl;
    public GameObject awardPanel_go;
    public UIGrid awardGrid_grid;
    private List<PubItemView> itemList;

    public ImmortalWarTopItemData()
    {
        this.itemList = new List<PubItemView>();
    }

    public void Init(FuBenDisplayInfo.DisAwardPanel award)
    {
        string tipContent = Global.GetTip("F_Z_S_P_3");
        // Without a specified label, the text starts empty, so the tip below may be its only
        // content.
        if (award.strDisLableSpecified)
            this.downlabel_lbl.text = award.strDisLable;
        else
            this.downlabel_lbl.text = "";
        if (this.CheckAwardIsEmpty(award.listAwardItem))
        {
            this.downlabel_lbl.text = this.downlabel_lbl.text + tipContent;
            this.awardPanel_go.AFHide();
        }
        else
        {
            for (int index = 0; index < award.listAwardItem.Count; ++index)
            {
                UtilItemParam itemParam = new UtilItemParam();
                itemParam.mTypeID = award.listAwardItem[index].nItemId;
                // Unlike the award preview row, the count is always passed here, even when it is
                // 1.
                itemParam.mZipNum = award.listAwardItem[index].nCount;
                itemParam.mParent = this.awardGrid_grid.transform;
                itemParam.mLocalScale = new Vector3(0.8f, 0.8f, 0.8f);
                if (index < this.itemList.Count)
                {
                    this.itemList[index].Create(itemParam);
                    this.itemList[index].gameObject.AFShow();
                }
                else
                {
                    // Created views are stored in itemList, so later calls reuse them by index.
                    // Hidden views are shown again when needed.
                    PubItemView pubItem = Global.uiMsgReceive.CreatPubItem(itemParam);
                    this.itemList.Add(pubItem);
                }
            }
            for (int index = award.listAwardItem.Count; index < this.itemList.Count; ++index)
                this.itemList[index].gameObject.AFHide();
            this.awardPanel_go.AFShow();
            this.awardGrid_grid.repositionNow = true;
        }
    }

    private bool CheckAwardIsEmpty(List<FuBenDisplayInfo.DisAward> awardList)
    {
        // Only the first entry is checked. The list counts as empty if it has no entries, or if
        // the first entry lacks an id or count, or has a zero or negative id or count. For
        // example, a first entry with id 0 hides every reward, even if later entries are valid.
        return awardList.Count <= 0 || !awardList[0].nItemIdSpecified || (!awardList[0].nCountSpecified || awardList[0].nItemId <= 0) || awardList[0].nCount <= 0;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

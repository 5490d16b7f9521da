/*
 * Fills one reward row with a description and a single item icon built from an ItemNode's id and
 * count.
 */
using UnityEngine;
using CommonSpace;

public class schlRewardItemData : MonoBehaviour {
    public UILabel desp_lbl = null;
    public Transform itemParent_tf = null;

    PubItemView pubItemData;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(ItemNode node, string desp)
    {
        desp_lbl.text = desp;

        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = itemParent_tf;
        itemParam.mTypeID = node.nItemID;
        itemParam.mZipNum = node.nCount;
        itemParam.ShowQualityBg = true;
        // An existing icon is rebuilt with the new parameters instead of a second icon being
        // created.
        if (pubItemData != null)
        {
            pubItemData.Create(itemParam);
            return;
        }
        pubItemData = Global.uiMsgReceive.CreatPubItem(itemParam);
    }
}

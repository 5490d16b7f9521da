/*
 * Shows one treasure award slot. InitData parses a ';'-separated award string, builds or reuses a
 * single item view under itemParent_tf and toggles jp_go. SetSelectShow toggles the selection
 * marker.
 */
using UnityEngine;
public class BossTargetTreasureAwardItemData : MonoBehaviour
{
    public GameObject select_go;
    public GameObject jp_go;
    public Transform itemParent_tf;

    private PubItemView pubItemData;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(string award)
    {
        string[] awards = award.Split(';');

        // At least five fields are needed; for "1001;2;a;b;1", the item is type 1001 with count 2,
        // and jp_go is shown because the fifth field is "1". Shorter strings change nothing.
        if (awards.Length > 4)
        {
            UtilItemParam mItemParam = new UtilItemParam();
            mItemParam.mParent = itemParent_tf;
            mItemParam.mTypeID = awards[0].AFToInt();
            mItemParam.mZipNum = awards[1].AFToInt();
            if (pubItemData == null)
            {
                pubItemData = Global.uiMsgReceive.CreatPubItem(mItemParam);
            }
            else
            {
                pubItemData.Create(mItemParam);
            }

            jp_go.SetActive(awards[4].Equals("1"));
        }
    }

    public void SetSelectShow(bool show)
    {
        select_go.SetActive(show);
    }
}

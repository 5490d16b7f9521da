/*
 * Fills one reward row of a ranking list from a packed string. SetInfo parses the hit count and
 * kill rank to choose either a medal sprite or a tip text, while SetLastKill uses a fixed tip.
 * Both pass the reward part to CreateItem, which reuses the item views already under item_tf,
 * creates more when needed, and lays them out with the UIGrid.
 */
using UnityEngine;

using System;
using AllaNor;
using XLua;

public class tumoItemView : MonoBehaviour
{
    #region Delegate
    #endregion

    public Transform item_tf;
    public UILabel tip_lbl;
    public UISprite rank_spr;

    public void SetInfo(string str)
    {
        // Expected form is "hit;rank*items". For example, "2;5*1001;3|1002;1" gives hitCount 2,
        // killRank 5 and the item part "1001;3|1002;1".
        string[] tempArr = str.Split('*');
        string[] numList = tempArr[0].Split(';');
        int hitCount = int.Parse(numList[0]);
        int killRank = int.Parse(numList[1]);

        // Equal values use the single-rank display: ranks 1 to 3 get a medal sprite and empty
        // text, and higher ranks get a tip showing the rank. Unequal values, such as 2 and 5, get
        // a tip showing both numbers.
        if (hitCount == killRank)
        {
            if (killRank <= 3)
            {
                GameObjectExpand.AFShow(rank_spr.gameObject);
                tip_lbl.text = "";
                if (killRank == 1)
                {
                    rank_spr.spriteName = "img_phb_dymicon";
                }
                else if (killRank == 2)
                {
                    rank_spr.spriteName = "img_phb_demicon";
                }
                else if (killRank == 3)
                {
                    rank_spr.spriteName = "img_phb_dsmicon";
                }
            }
            else
            {
                GameObjectExpand.AFHide(rank_spr.gameObject);
                tip_lbl.text = Global.GetTip("R_C_R_P_R_I_L_1", killRank);
            }
        }
        else
        {
            GameObjectExpand.AFHide(rank_spr.gameObject);
            tip_lbl.text = Global.GetTip("R_C_R_P_R_I_L_2", hitCount, killRank);
        }
        CreateItem(tempArr[1]);
    }

    public void SetLastKill(string str)
    {
        GameObjectExpand.AFHide(rank_spr.gameObject);
        tip_lbl.text = Global.GetTip("P&T_I&1");
        CreateItem(str);
    }

    void CreateItem(string str)
    {
        // Each "|"-separated entry has the form "typeId;count" and is shown at 0.7 scale.
        string[] tempArr = str.Split('|');

        for (int i = 0; i < tempArr.Length; i++)
        {
            string[] tempChildArr = tempArr[i].Split(';');

            UtilItemParam param = new UtilItemParam();
            param.mTypeID = int.Parse(tempChildArr[0]);
            param.mZipNum = int.Parse(tempChildArr[1]);
            param.mLocalScale = new Vector3(.7f, .7f, .7f);
            param.mParent = item_tf;

            // Children already under item_tf are reused by index and shown again; only entries
            // beyond the existing child count create new items.
            if (i < item_tf.childCount)
            {
                PubItemView tempView = item_tf.GetChild(i).GetComponent<PubItemView>();
                GameObjectExpand.AFShow(tempView.gameObject);
                tempView.Create(param);
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(param);
            }
            // Runs after each item so that the grid layout includes it.
            item_tf.GetComponent<UIGrid>().Reposition();
        }
    }

    void AddUIListeners()
    {
    }

    #region Sys

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}

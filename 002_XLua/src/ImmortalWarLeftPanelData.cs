/*
 * Runs the left-side battle panel. InitLeftItem must run first: it creates the four objective rows
 * for keys 5 to 8 and the three ranking rows. Init then sends each left-tips entry to a row
 * according to its key. The panel also fills the score text, asks the server for the ranking when
 * the rank button is pressed, and opens the reward preview.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ImmortalWarLeftPanelData : MonoBehaviour
{
    public UIGrid itemtrans_grid;
    public UIGrid itemGrid_grid;
    public UIButton rank_btn;
    public UIButton awardpreview_btn;
    public GameObject score_go;
    public UIButton close_btn;
    public UILabel downtip_lbl;
    public GameObject immortalWarLeftItem_pref;
    public GameObject immortalScoreItem_pref;
    /// <summary>
    /// The objective rows, keyed by left-tips key 5 to 8.
    /// </summary>
    private Dictionary<int, ImmortalWarLeftItemData> immortalWarLeftItemDic;
    /// <summary>
    /// The ranking rows, where index 0 is rank 1. Keys 9 to 11 map to indexes 0 to 2.
    /// </summary>
    private List<ImmortalScoreItemData> immortalWarScoreList;
    private FuBenDisplayInfo.VecLeftTipsInfo mInfo;

    public ImmortalWarLeftPanelData()
    {
        this.immortalWarLeftItemDic = new Dictionary<int, ImmortalWarLeftItemData>();
        this.immortalWarScoreList = new List<ImmortalScoreItemData>();
    }

    /// <summary>
    /// Keys of type 1 update their row only when InitLeftItem has created it. Keys of type 2 index
    /// the score list directly, so the list must already hold three rows. For example, key 11
    /// updates index 2. Keys of type 0 are ignored.
    /// </summary>
    public void Init(FuBenDisplayInfo.VecLeftTipsInfo info)
    {
        this.mInfo = info;
        for (int index = 0; index < this.mInfo.VecInfo.Count; ++index)
        {
            if (ImmortalWarLeftPanelData.CheckFreshType(this.mInfo.VecInfo[index].nKey) == 1)
            {
                if (this.immortalWarLeftItemDic.ContainsKey(this.mInfo.VecInfo[index].nKey))
                    this.immortalWarLeftItemDic[this.mInfo.VecInfo[index].nKey].Init(this.mInfo.VecInfo[index]);
            }
            else
            {
                if (ImmortalWarLeftPanelData.CheckFreshType(this.mInfo.VecInfo[index].nKey) == 2)
                    this.immortalWarScoreList[this.mInfo.VecInfo[index].nKey - 9].Init(this.mInfo.VecInfo[index]);
            }
        }
        this.itemGrid_grid.repositionNow = true;
        this.itemtrans_grid.repositionNow = true;
    }

    //显示积分
    public void SetScoreText(FuBenDisplayInfo.GuildScoreDisPanel scoreText)
    {
        // Each non-empty description is appended in order, with a newline added unless its index
        // is the last one in the list.
        this.downtip_lbl.text = "";
        for (int index = 0; index < scoreText.listText.Count; ++index)
        {
            if (!string.IsNullOrEmpty(scoreText.listText[index].strDes))
            {
                this.downtip_lbl.text = this.downtip_lbl.text + scoreText.listText[index].strDes;
                if (index < scoreText.listText.Count - 1)
                    this.downtip_lbl.text = this.downtip_lbl.text + "\n";
            }
        }
    }

    public void InitLeftItem()
    {
        // Only missing keys are created, so repeated calls add no duplicate rows.
        for (int index = 0; index < 4; ++index)
        {
            if (!this.immortalWarLeftItemDic.ContainsKey(index + 5))
            {
                ImmortalWarLeftItemData immortalWarLeftItemData = Global.AddWidget<ImmortalWarLeftItemData>(this.itemGrid_grid.transform, this.immortalWarLeftItem_pref);
                immortalWarLeftItemData.id = index + 5;
                this.immortalWarLeftItemDic[immortalWarLeftItemData.id] = immortalWarLeftItemData;
            }
        }
        this.itemGrid_grid.repositionNow = true;
        // Existing ranking rows are given ranks 1 to count again. The list is then topped up to
        // exactly three rows. For example, with 1 row, rows for ranks 2 and 3 are added.
        int count = this.immortalWarScoreList.Count;
        for (int index = 0; index < count; ++index)
            this.immortalWarScoreList[index].InitBase(index + 1);
        for (int index = count; index < 3; ++index)
        {
            ImmortalScoreItemData scoreItemData = Global.AddWidget<ImmortalScoreItemData>(this.itemtrans_grid.transform, this.immortalScoreItem_pref);
            scoreItemData.InitBase(index + 1);
            this.immortalWarScoreList.Add(scoreItemData);
        }
    }

    /// <summary>
    /// Keys 5 to 8 return 1, keys 9 to 11 return 2, and every other key returns 0. For example, key
    /// 7 gives 1, key 10 gives 2 and key 12 gives 0.
    /// </summary>
    public static int CheckFreshType(int key)
    {
        if (key >= 5 && key <= 8)
            return 1;
        return key >= 9 && key <= 11 ? 2 : 0;
    }

    public void RankClick()
    {
        // Sends a "crossfightwar" Lua message with code 200 and an empty argument, then shows the
        // score panel right away.
        Global.mInterClient.LuaMsg("crossfightwar",200,"");
        this.score_go.AFShow();
    }

    public void AwardpreviewClick()
    {
        UIManager.GetInstance().Open("immortalwarawardpreviewpanel", null, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void CloseClick()
    {
        this.score_go.AFHide();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Shows the entry panel for an activity. Start sends a "calbevo" Lua request and sets the red dot
 * from RedPointTipsData for id 107219. It then reads row 1 of lieximoku_configDB, which gives the
 * required level and the displayed rewards, and fills the time label from bigdealDB. The red dot
 * is refreshed whenever FRESH_RED_POINT is dispatched. The listener for that message is added in
 * Awake and removed in OnDestroy. DoGotoMap compares the player's level with the stored
 * requirement before entering activity 1023.
 */
using System.Collections.Generic;
using UnityEngine;

public class FractureCaveData : MonoBehaviour
{
    public UIButton rankAward_btn;
    public UILabel time_lbl;
    public UISprite redPiont_spr;
    public UIGrid m_rewardParentGrid;
    private List<string> rankNameList = new List<string>();
    private List<int> rankAwardList = new List<int>();
    /// <summary>
    /// Set in Start from the config row. It stays 0 when row 1 is missing, so DoGotoMap then lets
    /// every level through.
    /// </summary>
    private int m_needLevel;

    private void Awake()
    {
        AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, UpDateMonthRed);
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, UpDateMonthRed);
    }

    private void Start()
    {
        Global.mInterClient.LuaMsg("calbevo", 500, "");
        // Sets the initial state here, because the listener only reacts to later FRESH_RED_POINT
        // messages.
        redPiont_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(107219));
        lieximoku_configDB _monthSignDB = JsonDB.Get_lieximoku_configDB(1);
        if (_monthSignDB != null)
        {
            this.m_needLevel = _monthSignDB._need_level;

            // Each parsed award becomes one public item under the grid, scaled to 0.9 of normal
            // size.
            List<CommonAwardInfo> outAward = Global.ParseAwardMsg(_monthSignDB._dis_award);
            for (int i = 0; i < outAward.Count; i++)
            {
                UtilItemParam uPram = new UtilItemParam();
                uPram.mParent = m_rewardParentGrid.transform;
                uPram.mTypeID = outAward[i].typeId;
                uPram.mZipNum = outAward[i].num;
                uPram.mLocalScale = Vector3.one * 0.9f;
                Global.uiMsgReceive.CreatPubItem(uPram);
            }


        }
        // Flagged once after all items are created, so the grid lays them out together on its next
        // update.
        m_rewardParentGrid.repositionNow = true;
        SetTime();
    }

    public void UpDateMonthRed(object param)
    {
        redPiont_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(107219));
    }

    void SetTime()
    {
        // Cleared first, so the label stays empty when no entry matches. Only the first entry with
        // activity 31 found in dictionary order is used.
        time_lbl.text = "";
        foreach(bigdealDB value in JsonDB.bigdealDBDict.Values)
        {
            if(value._activityID == 31)
            {
                time_lbl.text = value._time;
                return ;
            }
        }
    }

    void DoShowRule()
    {
        Global.ShowHelp(1002);
    }

    void DoGotoMap()
    {
        if( Global.mInterClient.mMainCharacter.mLevel < m_needLevel)
        {
            Global.Alert(Global.GetTip("F_C_D_11380",Global.GetTotalLevelString(this.m_needLevel)), false);
            return;
        }
        SystemOpenUtil.EnterActivity(1023);
    }

    /// <summary>
    /// Formats a rank range. For example, (3,3) gives "3", (4,10) gives tip F_C_D_11381 with both
    /// bounds, and (11,9999) gives tip F_C_D_11382 with only the lower bound.
    /// </summary>
    string GetRank(int min, int max)
    {
        if (min >= max)
        {
            return min.ToString();
        }
        if (max < 9999)
        {
            return Global.GetTip("F_C_D_11381", min, max);
        }
        return Global.GetTip("F_C_D_11382", min);
    }

    public void RankAwardClick()
    {
        SystemOpenUtil.OpenPanel(1083, 148);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

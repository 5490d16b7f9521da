/*
 * Reads bigdeal config entry 8 at Start to show an activity time text and reward icons. The reward
 * string is split on '|' into entries of the form "itemId;count". Entries without exactly two
 * parts are skipped, and unparsable numbers become 0. The goto and help clicks open a fixed system
 * panel and a fixed help page.
 */
using XLua;
using UnityEngine;

[Hotfix]
public class StakingClaimPanelData : CustomBehavior
{
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public UIButton goto_btn;
    public UIButton help_btn;
    public UILabel activityTime_lbl;

    private bigdealDB db;

    private void Start()
    {
        db = JsonDB.Get_bigdealDB(8);
        SetTime();
        CreateReward(db._reward);
    }

    private void SetTime()
    {
        activityTime_lbl.text = db._time;
    }

    private void CreateReward(string rewarddata)
    {
        string[] allRewardData = StringHelper.SplitString(rewarddata,'|');
        foreach (string itemData in allRewardData)
        {
            string[] pair = itemData.Split(';');
            // For example, "1001;5|1002;2" creates two icons, while a lone "1003" entry is
            // skipped.
            if (pair.Length == 2)
            {
                string itemid = pair[0];
                string num = pair[1];

                UtilItemParam iip = new UtilItemParam();
                iip.mParent = reward_grid.transform;
                iip.mLocalScale = Vector3.one;
                iip.mTypeID = AFUtil.ParseInt(itemid,0);
                iip.mZipNum = AFUtil.ParseInt(num,0);
                Global.uiMsgReceive.CreatPubItem(iip);
            }
        }
        // Lays out the grid once, after all icons have been created.
        reward_grid.Reposition();
    }

    public void GotoClick()
    {
        SystemOpenUtil.OpenPanel(1018,null,false);
    }

    public void HelpClick()
    {
        Global.ShowHelp(55);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}

using calbevo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanguAccountPanelData : CustomBehavior
{
    public UISprite effect_spr;

    public UILabel countTime_lbl;

    public Transform my_tf;

    public UIGrid itemGrid_grid;

    public UIGrid awardGrid_grid;

    public UIButton exit_btn;

    public UILabel exit_lbl;

    private AwardPanel award;

    public GameObject panguAccountItem_pref;

    public override void Init(object param)
    {
        this.award = (AwardPanel)param;
    }

    private void Start()
    {
        this.SetPanguRankList();
        this.SetAward();
        this.SetLeave(this.award.nCountDown);
        Global.LoadEffect("tongyong_effect", this.effect_spr, null, true);
    }

    private void SetPanguRankList()
    {
        // strName sets the row count, and nScore is read at the same index, so nScore needs at
        // least as many entries or indexing throws.
        for (int i = 0; i < this.award.strName.Count; i++)
        {
            // The name is shortened here and again inside Init. Ranks are list position plus one.
            Global.AddWidget<PanguAccountItemData>(this.itemGrid_grid.transform, this.panguAccountItem_pref).Init(i + 1, StringHelper.GetShortName(this.award.strName[i]), this.award.nScore[i], i);
        }
        this.itemGrid_grid.repositionNow = true;
        // An index of -1 gives the own row its outline style. An nSelfRank of 0 or below shows the
        // tip text instead of a number.
        Global.AddWidget<PanguAccountItemData>(this.my_tf, this.panguAccountItem_pref).Init(this.award.nSelfRank, StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName), this.award.nSelfScore, -1);
    }

    private void SetAward()
    {
        // The first entry, in dictionary enumeration order, whose inclusive range holds the rank
        // wins; rank 5 matches a range of 4 to 10. If no range matches, no awards appear and the
        // grid is not repositioned.
        foreach (lieximoku_award_configDB current in JsonDB.lieximoku_award_configDBDict.Values)
        {
            if (this.award.nSelfRank >= current._min_rank && this.award.nSelfRank <= current._max_rank)
            {
                List<CommonAwardInfo> list = Global.ParseAwardMsg(current._awards_front);
                for (int i = 0; i < list.Count; i++)
                {
                    UtilItemParam utilItemParam = new UtilItemParam();
                    utilItemParam.mParent = this.awardGrid_grid.transform;
                    utilItemParam.mTypeID = list[i].typeId;
                    if (list[i].num > 0)
                    {
                        utilItemParam.mZipNum = list[i].num;
                    }
                    Global.uiMsgReceive.CreatPubItem(utilItemParam);
                }
                this.awardGrid_grid.repositionNow = true;
                return;
            }
        }
    }

    private void SetLeave(int leaveTime)
    {
        base.StartCoroutine(this.LeaveCountDown(leaveTime));
    }

    private IEnumerator LeaveCountDown(int time)
    {
        while (time >= 0)
        {
            this.countTime_lbl.text = Global.GetTip("U_L_P_D_11774", new object[]
            {
                time
            });
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
        this.Close();
        yield break;
    }

    private void Close()
    {
        UIManager.GetInstance().Close("matchaccountpanel");
        Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
    }

    public void ExitClick()
    {
        this.Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

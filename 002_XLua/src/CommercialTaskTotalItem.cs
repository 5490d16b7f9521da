/*
 * Renders one ring-milestone reward row: its title, a claim button and a small scroll list of
 * reward icons. The panel calls SetInfo with a server award entry. ChangeState then maps the
 * entry's state to button text, grey-out and red point, and FreshAwardItems fills the icon grid
 * from the extra-award config for that ring, reusing existing child icons. Clicking the button
 * sends the ring number to the Lua module as command 104.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class CommercialTaskTotalItem : MonoBehaviour
{
    private UISprite btn_getRewards;
    private UILabel btnName_label; //按钮上文字
    private UILabel roundName_label; //文本上文字
    private UIScrollView reward_scorllView;
    private GameObject redPoint_spr; //红点
    private UIGrid rewards_grid; //创建奖品列表
    private TaskRunBusiness.ExtraAwardInfo extraAwardInfo;

    #region Mono
    private void Awake()
    {
        Transform td = transform.Find("Content");
        btn_getRewards = td.Find("btn_getRewards").GetComponent<UISprite>();
        btnName_label = btn_getRewards.transform.GetComponentInChildren<UILabel>();
        roundName_label = td.Find("roundName_label").GetComponent<UILabel>();
        reward_scorllView = td.Find("reward_scorllView").GetComponent<UIScrollView>();
        redPoint_spr = btn_getRewards.transform.Find("redPoint_spr").gameObject;
        rewards_grid = reward_scorllView.transform.GetComponentInChildren<UIGrid>();
        Init();
    }

    private void Init()
    {
        // Snaps the reward icons back to the start of their list after each grid relayout.
        rewards_grid.onReposition = () => { reward_scorllView.ResetPosition(); };
    }

    /// <summary>
    /// 销毁时
    /// </summary>
    private void OnDestroy()
    {
        Dispose();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    private void Dispose()
    {
    }
    #endregion

    /// <summary>
    /// 声效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 设置环数奖励信息
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(TaskRunBusiness.ExtraAwardInfo info, UIScrollView scrollView)
    {
        // Stored even when null, so a later click with null info sends nothing.
        extraAwardInfo = info;
        if (info != null)
        {
            roundName_label.text = Global.GetTip("TIP_TASKRUNBUSINESS_AWARDITEM_TITLE", info.nRing);
            ChangeState(info.nState);
            FreshAwardItems(scrollView);
        }
    }

    /// <summary>
    /// 改变按钮标签状态
    /// </summary>
    /// <param name="state"></param>
    private void ChangeState(int state)
    {
        //未完成
        string btnLab = Global.GetTip("C_get_take");
        bool greyBtn = false; //是否需要灰显
        // State 2 greys the button and shows the claimed label; state 1 shows the claim label and
        // lights the red point; state 0 shows the not-done label. Any other value keeps the
        // default claim label, ungreyed and without a red point.
        switch (state)
        {
            //已领取
            case 2:
                btnLab = Global.GetTip("B_X_I_1");
                greyBtn = true;
                break;
            //可领取
            case 1:
                btnLab = Global.GetTip("C_get_take");
                greyBtn = false;
                break;
            //未达成
            case 0:
                btnLab = Global.GetTip("CommercialTaskTotalItem_btn_state_notDone");
                greyBtn = false;
                break;
        }
        Global.SetGreyRecursively(btn_getRewards.gameObject, greyBtn);

        //设置标签.
        btnName_label.text = btnLab;

        //设置按钮上的红点
        redPoint_spr.SetActive(state == 1);
    }

    /// <summary>
    /// 设置环数奖励物品列表
    /// </summary>
    private void FreshAwardItems(UIScrollView scrollView)
    {
        // A missing config row for this ring leaves the existing icons untouched.
        taskRunBusinessExtraAwardDB extraInfo = JsonDB.Get_taskRunBusinessExtraAwardDB(extraAwardInfo.nRing);
        if (extraInfo != null)
        {
            List<CommonAwardInfo> awardsForFront = Global.ParseAwardMsg(extraInfo._awards_front);
            // With more child icons than awards, the first ones are refilled and the rest hidden:
            // 4 children and 2 awards leave children 2 and 3 inactive. Otherwise, equal counts
            // included, existing children are refilled and missing ones created: 2 children and 3
            // awards create one new icon.
            if (rewards_grid.transform.childCount > awardsForFront.Count)//创建的grid如果大于奖励数量的话
            {
                //提示框不管有无都要隐藏
                PubItemView noTipsItemView;
                for (int i = 0; i < rewards_grid.transform.childCount; i++)
                {
                    // Every child of the grid must carry a PubItemView, or the calls on it throw.
                    noTipsItemView = rewards_grid.transform.GetChild(i).GetComponent<PubItemView>();
                    if (i < awardsForFront.Count)
                    {
                        UtilItemParam param = new UtilItemParam();
                        param.mParent = rewards_grid.transform;
                        param.mTypeID = awardsForFront[i].typeId;
                        param.mZipNum = awardsForFront[i].num;
                        param.secondScrollView = scrollView;
                        noTipsItemView.Create(param);
                        noTipsItemView.gameObject.SetActive(true);
                    }
                    else
                    {
                        noTipsItemView.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                //提示框不管有无都要隐藏
                for (int i = 0; i < awardsForFront.Count; i++)
                {
                    if (i < rewards_grid.transform.childCount)
                    {
                        PubItemView noTipsItemView = rewards_grid.transform.GetChild(i).GetComponent<PubItemView>();
                        UtilItemParam param = new UtilItemParam();
                        param.mParent = rewards_grid.transform;
                        param.mTypeID = awardsForFront[i].typeId;
                        param.mZipNum = awardsForFront[i].num;
                        noTipsItemView.Create(param);
                        noTipsItemView.gameObject.SetActive(true);
                    }
                    else
                    {
                        UtilItemParam param = new UtilItemParam();
                        param.mParent = rewards_grid.transform;
                        param.mTypeID = awardsForFront[i].typeId;
                        param.mZipNum = awardsForFront[i].num;
                        // The new icon is placed under rewards_grid through mParent and is picked
                        // up by the next Reposition.
                        Global.uiMsgReceive.CreatPubItem(param);
                    }
                }
            }
            rewards_grid.Reposition();
        }
    }

    public void UpdateDepth()
    {
        // Walks from this item up to the grid and then to the outer scroll view, placing the inner
        // reward list one depth above that panel. The item must sit under a grid whose parent has
        // a UIPanel.
        reward_scorllView.panel.depth = transform.parent.parent.GetComponent<UIPanel>().depth + 1;
    }

    public void GetRewardOnClick()
    {
        Global.PlayTabSound();
        // Only missing info blocks the request, so the message is sent whatever the ring's state.
        if (extraAwardInfo == null)
        {
            return;
        }
        var msg = new TaskRunBusiness.C_S_GetExtraAward();
        msg.nRing = extraAwardInfo.nRing;
        Global.SendLuaMsg("TaskRunBusiness", 104, msg);
    }
}

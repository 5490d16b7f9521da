/*
 * Fills one row of a task list for two kinds of data: type 0 uses GuildManNode, and any other type
 * uses TeamManNode. SetData writes the progress title, rebuilds the reward icons, and stores the
 * link, id and state. SetBtnState then sets the button text, grey look and red dot from that
 * state. GoClick acts on the same state: 0 opens the linked system, 1 sends an award request with
 * the row id, and 2 does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using GameActivity2;
/// <summary>
/// 活跃值界面物品数据
/// </summary>
public class GuildExpertItemData : MonoBehaviour
{
    #region 数据与控件定义与声明
    /// <summary>
    /// 红点go
    /// </summary>
    public GameObject redPoint_go;
    /// <summary>
    /// 达成go
    /// </summary>
    public GameObject finish_go;
    /// <summary>
    /// 灰色背景
    /// </summary>
    public GameObject dragBg_go;

    /// <summary>
    /// 标题
    /// </summary>
    public UILabel title_lbl;
    /// <summary>
    /// 奖励展示区
    /// </summary>
    public UIScrollView reward_sv;
    public UIGrid reward_grid;

    /// <summary>
    /// 按钮状态文字
    /// </summary>
    public UILabel btnName_lbl;
    /// <summary>
    /// 前往按钮
    /// </summary>
    public UIButton go_btn;

    /// <summary>
    /// 当前状态
    /// </summary>
    int mState;
    int mId;
    int mType;
    int LinkId;


    #endregion

    #region 界面响应事件
    public void GoClick()
    {
        switch (mState)
        {
            case 0:
                print("LinkID" + LinkId);
                // A positive link first sends "ExperPanel_Close". Links below 1000 open the chat
                // panel with "way" set to the link, so 12 becomes "12". Other links go to
                // SystemOpenUtil.
                if (LinkId > 0)
                {//序列
                    AllaNor.MsgDispatch.SendMsg("ExperPanel_Close", 1, false);
                    if (LinkId < 1000)
                    {//小于1000针对聊天
                        Dictionary<object, object> param14 = new Dictionary<object, object>();
                        param14.Add("way", LinkId.ToString());
                        UIManager.GetInstance().Open("chatpanel", param14);
                    }
                    else
                        SystemOpenUtil.OpenPanel(LinkId);
                }
                break;
            case 1:
                // Type 0 sends award request 950, and any other type sends 948. Both use this
                // row's id.
                if (mType == 0)
                {
                    c_s_guildMan_get_award info = new c_s_guildMan_get_award();
                    info.id = mId;
                    Global.SendLuaMsg<c_s_guildMan_get_award>("GameActivity", 950, info);
                }
                else
                {
                    c_s_teamMan_get_award info = new c_s_teamMan_get_award();
                    info.id = mId;
                    Global.SendLuaMsg<c_s_teamMan_get_award>("GameActivity", 948, info);
                }
                break;
            case 2:
                break;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="type">类型  0仙盟定员  1组队指南</param>
    /// <param name="param">参数</param>
    public void SetData(int type, object param)
    {
        mType = type;
        if (mType == 0)
        {
            GuildManNode judgeItem = param as GuildManNode;
            mState = judgeItem.state;
            // An unfinished task shows its finished count in red. A finished one shows totalNum in
            // place of finishNum, in orange. For example, 7 of 5 is shown as 5/5.
            if (judgeItem.finishNum < judgeItem.totalNum)
            {
                title_lbl.text = Global.GetTip("EXPER_COUNT", new object[]{judgeItem.desc, ColorFormatHelper.GetUIColorStr(UtilUIColor.Red) +
                    judgeItem.finishNum, judgeItem.totalNum});
            }
            else
            {
                title_lbl.text = Global.GetTip("EXPER_COUNT", new object[]{judgeItem.desc, ColorFormatHelper.GetUIColorStr(UtilUIColor.Orange) +
                    judgeItem.totalNum, judgeItem.totalNum});
            }

            SetAward(Global.ParseAwardMsg(judgeItem.awards));
            LinkId = judgeItem.link;
            mId = judgeItem.id;
        }
        else
        {
            TeamManNode judgeItem = param as TeamManNode;
            mState = judgeItem.state;
            if (judgeItem.finishNum < judgeItem.totalNum)
            {
                // The team version uses a literal color tag for unfinished counts, and finished
                // counts get no color.
                title_lbl.text = Global.GetTip("EXPER_COUNT", new object[]{judgeItem.desc, "[-][cb0a05]" +
                    judgeItem.finishNum, judgeItem.totalNum});
            }
            else
            {
                title_lbl.text = Global.GetTip("EXPER_COUNT", new object[]{judgeItem.desc, judgeItem.totalNum, judgeItem.totalNum});
            }
            SetAward(Global.ParseAwardMsg(judgeItem.awards));
            LinkId = judgeItem.link;
            mId = judgeItem.id;
        }
        SetBtnState();
    }
    /// <summary>
    /// 设置按钮状态
    /// </summary>
    void SetBtnState()
    {
        string btnState = "";
        switch (mState)
        {
            case 0:
                // The label for state 0 depends on the row type.
                if (mType == 0)
                {
                    btnState = Global.GetTip("BTN_TYPE_3");
                }
                else
                {
                    btnState = Global.GetTip("BTN_TYPE_0");
                }

                break;
            case 1:
                {
                    btnState = Global.GetTip("BTN_TYPE_1");
                }
                break;
            case 2:
                {
                    btnState = Global.GetTip("BTN_TYPE_2");
                    // State 2 turns off the button's collider so it ignores clicks. The other
                    // states never turn it back on.
                    go_btn.GetComponent<BoxCollider>().enabled = false;
                }
                break;
        }
        // The button is greyed only for state 2, and the red dot shows only for state 1.
        Global.SetGrey(go_btn.GetComponent<UISprite>(), btnName_lbl, mState == 2);
        redPoint_go.SetActive(mState == 1);
        btnName_lbl.text = btnState;
    }

    /// <summary>
    /// 设置奖励展示
    /// </summary>
    /// <param name="awardList"></param>
    void SetAward(List<CommonAwardInfo> awardList)
    {
        // Old reward icons are destroyed first, so repeated SetData calls do not pile up icons.
        NGUITools.DestroyChildren(reward_grid.transform);
        for (int i = 0; i < awardList.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = reward_grid.transform;//容器
            param.mTypeID = awardList[i].typeId;//模板ID
            // A count of zero or below leaves mZipNum at its default.
            if (awardList[i].num > 0)
                param.mZipNum = awardList[i].num;//显示数字
            Global.uiMsgReceive.CreatPubItem(param);
        }
        // Setting repositionNow lets the grid lay out the new icons on its next update.
        reward_grid.repositionNow = true;
    }
    #endregion



    #region 具体实现
    #endregion
}

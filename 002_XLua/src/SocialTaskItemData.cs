/*
 * Shows one task row of a social task list and acts on its button. SetData takes a
 * SocialTalentSingleTask and fills the title, progress count, fill bar and score label. It also
 * stores the task and its jump id, then calls SetBtnState to set the button text, clickability,
 * grey look and red point from nState. GoClick reads the stored task: in state 0 it jumps to chat
 * or to a feature panel and closes the social panel, and in state 1 it sends a finish request.
 * SetData must run before GoClick, because both depend on the task it stores.
 */
using UnityEngine;
using GameActivity2;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

//社交达人玩法子项
public class SocialTaskItemData : MonoBehaviour
{
    public GameObject redPoint_go;
    public UILabel title_lbl;
    public UILabel num_lbl;
    public UISprite bar_spr;
    public UILabel addScroe_lbl;
    public UILabel goBtn_lbl;
    public UIButton go_btn;

    /// <summary>
    /// Parsed from data.sJump in SetData; a value of zero or less means the row has nowhere to
    /// jump.
    /// </summary>
    private int LinkId;
    SocialTalentSingleTask data;
    public void GoClick()
    {
        Debug.Log("LinkID----------------->" + LinkId);
        switch (data.nState)
        {
            case 0:// 前往
                {
                    // With no positive jump id, state 0 does nothing and the social panel stays
                    // open.
                    if (LinkId > 0)
                    {
                        // Ids 1 to 999 open chatpanel with "way" set to the id, so LinkId 5 sends
                        // way "5". Ids from 1000 up go to SystemOpenUtil.OpenPanel, so 1200 opens
                        // that feature.
                        if (LinkId < 1000)
                        {//跳转聊天
                            Dictionary<object, object> param = new Dictionary<object, object>();
                            param.Add("way", LinkId.ToString());
                            if (!string.IsNullOrEmpty(data.sJumpSendDaufInfo))
                            {
                                param.Add("text", data.sJumpSendDaufInfo);
                            }
                            UIManager.GetInstance().Open("chatpanel", param);
                        }
                        else//跳转功能
                        {
                            SystemOpenUtil.OpenPanel(LinkId);
                        }
                        // Reached only after one of the two jumps, so the social panel closes only
                        // when something else was opened.
                        UIManager.GetInstance().Close("socialexpertpanel");
                    }
                }
                break;
            case 1: // 领取
                {
                    // State 1 claims the reward by sending the task's nId as message 952. State 2
                    // and any other value fall through and do nothing.
                    C_S_SocialTalentFinishTask data2 = new C_S_SocialTalentFinishTask();
                    data2.nId = data.nId;
                    Global.SendLuaMsg<C_S_SocialTalentFinishTask>("GameActivity", 952, data2);
                }
                break;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param)
    {
        data = param as SocialTalentSingleTask;
        string s = "";
        // The description's "%d/%d" placeholder becomes {0}, so the progress text built below is
        // formatted into that spot.
        s = data.sDesc.Replace("%d/%d","{0}");
        string ss = "";
        // Unfinished progress gets a colour tag before the current count. Finished progress shows
        // total over total, so schedule 7 with total 5 reads 5/5 instead of 7/5.
        if (data.nSchedule < data.nTotalNum)
        {
            ss = Global.GetTip("TASK_EXPER", "[-][cb0a05]" + data.nSchedule, data.nTotalNum);
        }
        else
        {
            ss = Global.GetTip("TASK_EXPER", data.nTotalNum, data.nTotalNum);
        }
        title_lbl.text = "[5F3506]" + StringHelper.BuildStringFormat(s, ss);
        num_lbl.text = Global.GetTip("TIP_CONVERTACTIVITY_PERSIONTIPS", data.nSchedule, data.nTotalNum);
        // Convert.ToInt32 gives 0 for a null string and throws FormatException for text that is
        // not a number.
        LinkId = System.Convert.ToInt32(data.sJump);
        // The float cast avoids integer division: 3 of 10 gives 0.3 rather than 0.
        bar_spr.fillAmount = (float)data.nSchedule / data.nTotalNum;
        addScroe_lbl.text = Global.GetTip("ADD_SCROE", data.nGetPoint);
        SetBtnState();
    }

    private void SetBtnState()
    {
        string s = "";
        // Re-enabled first, so a row last set to state 2 becomes clickable again when it gets a
        // different state.
        go_btn.GetComponent<BoxCollider>().enabled = true;
        switch (data.nState)
        {
            case 0:// 前往
                s = Global.GetTip("BTN_TYPE_3");
                break;
            case 1: // 领取
                s = Global.GetTip("BTN_TYPE_1");
                break;
            // State 2 disables clicks and greys the button. Values outside 0 to 2 leave the text
            // empty and the button active.
            case 2:
                s = Global.GetTip("BTN_TYPE_2");
                go_btn.GetComponent<BoxCollider>().enabled = false;
                break;
            default:
                break;
        }
        Global.SetGrey(go_btn.GetComponent<UISprite>(), goBtn_lbl, data.nState == 2);
        // The red point shows only in the claimable state 1.
        redPoint_go.SetActive(data.nState == 1 ? true : false);
        goBtn_lbl.text = s;
    }
}

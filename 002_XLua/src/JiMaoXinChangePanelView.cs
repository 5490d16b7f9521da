/*
 * Runs a six-slot draw panel. Init reads the refresh cost and sends a Lua request; each message
 * 177 reaching OnTaskChange either builds the slots (the first time) or animates toward the slot
 * named by the task's mParam_2. A change click sends a TaskCtjq request and locks the button. Once
 * slots exist, later task messages run StartDrawAni, which steps a highlight across the slots and
 * ends in ChangeYunShiTxt, which opens the result tip and unlocks the button. The chosen slot
 * number is stored on the main character's jimaoxin and broadcast as UPDATE_JIMAOXIN_DATA, also on
 * close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JiMaoXinChangePanelView : CustomBehavior
{
    /// <summary>
    /// Message name used to broadcast the chosen slot number, both after an animation and on close.
    /// </summary>
    public static string UPDATE_JIMAOXIN_DATA = "JiMaoXinChangePanel_Data";
    public GameObject guanBi_go;
    public GameObject changeBtn_go;
    public GameObject comTask_go;
    public UISprite duiHao_spr;
    public GameObject duiHaoBtn_go;
    public UILabel xiaoHaoNum_lbl;
    public UILabel yongYouNum_lbl;
    public UIScrollView wupItem_sv;
    public UIGrid itemGrids_grid;
    public UILabel label;
    public List<JiMaoXinItemView> JiMaoItems_list = new List<JiMaoXinItemView>();
    public GameObject JiMaoItem_pre;
    public JiMaoXinItemView curSelectItem;
    public int LingPaiNum;
    public bool mShowPanel_JiMaoXin;
    public InterMsg.InterTask interTask;
    /// <summary>
    /// Stays false until the first CTJQ task message has built the slots; after that, task messages
    /// animate instead of rebuilding.
    /// </summary>
    private bool isClickChangeBtn;
    /// <summary>
    /// Locks the change button from sending a request until ChangeYunShiTxt runs at the end of an
    /// animation.
    /// </summary>
    private bool isCanClickChangBtn = true;

    /// <summary>
    /// Set in OnEnable and cleared in OnDestroy, so it points at the last enabled panel or is null.
    /// </summary>
    public static JiMaoXinChangePanelView JiMaoXin;

    private int lingpaiID;
    private int xiaoHaoNum;
    /// <summary>
    /// Animation time left; StartDrawAni counts it down by 0.1 or 0.3 per step.
    /// </summary>
    private float rewardTime;
    /// <summary>
    /// 1-based slot number of the result, taken from the task's mParam_2.
    /// </summary>
    private int rewardIndex = 1;
    private int rangeNum;
    /// <summary>
    /// Once rewardTime falls to this value, the highlight switches from 0.1 s steps to 0.3 s steps.
    /// </summary>
    private float speedTime;

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnEnable()
    {
        // OnEnable runs again each time the panel is re-enabled, so the static always tracks the
        // active panel.
        JiMaoXin = this;
    }

    private void OnDestroy()
    {
        RemoveListeners();
        JiMaoXin = null;
    }

    public override void Init(object param)
    {
        // Must run before any task message, because OnTaskChange counts tokens using lingpaiID.
        GetLingPaiId();
        Global.SendLuaMsg("TaskCtjq", 200, "");
    }

    #region 监听逻辑

    private void AddUIListeners()
    {
        UIEventListener.Get(guanBi_go).onClick = GuanBiClick;
        UIEventListener.Get(changeBtn_go).onClick = ChangeBtnClick;
        UIEventListener.Get(comTask_go).onClick = ComTaskClick;
        UIEventListener.Get(duiHaoBtn_go).onClick = DuiHaoBtnClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(177, OnTaskChange);
    }


    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(177, OnTaskChange);
    }


    void GetLingPaiId()
    {
        // The config holds "itemID;count". With fewer than two parts, both fields stay at 0, and a
        // non-numeric part makes int.Parse throw.
        string[] s_Spls = JsonDB.Get_taskpublicdefDB(1)._taskCtjqRefreshCost.Split(';');
        if (s_Spls.Length >= 2)
        {
            lingpaiID = int.Parse(s_Spls[0]);
            xiaoHaoNum = int.Parse(s_Spls[1]);
        }
    }

    /// <summary>
    /// 任务进度发生变化
    /// </summary>
    /// <param name="param"></param>
    public void OnTaskChange(object param)
        {
            // The cast throws if param is not an InterTask; a null task returns with the label
            // left unchanged.
            interTask = (InterMsg.InterTask)param;
            if (interTask == null)
            {
                return;
            }
            if (InterMsg.InterTask.IsCTJQ(interTask.mTaskID))
            {
                // The first CTJQ message only builds the slots; CreatItem decides whether to
                // animate.
                if (isClickChangeBtn)
                {
                    rewardIndex = interTask.mParam_2;
                    SetTime(rewardIndex);
                }
                else
                {
                    rewardIndex = interTask.mParam_2;
                    CreatItem();
                    isClickChangeBtn = true;
                }

                // This is written after CreatItem, so inside CreatItem jimaoxin still holds the
                // value from before this message.
                Global.mInterClient.mMainCharacter.jimaoxin = rewardIndex;

                LingPaiNum = InterMsg.InterItemDef.GetItemNumInBag(lingpaiID);
            }

            // The label refreshes for every non-null task message, not only CTJQ ones. Example:
            // holding 3 with a required 5 shows "3" in red ([FF0909]) followed by "/5"; holding 5
            // or more shows the count in green.
            var num = InterMsg.InterItemDef.GetItemNumInBag(int.Parse(Global.GetGlobalConfig("CTJQ_JIMAOLING_TYPE")));
            var _str = "";
            if (num >= int.Parse(Global.GetGlobalConfig("CTJQ_JIMAOLING_NUM")))
            {
                _str = StringHelper.BuildString("[00FF00]", num,"[-]");
            }
            else
            {
                _str = StringHelper.BuildString("[FF0909]", num,"[-]");
            }
            
            label.text = StringHelper.BuildString(Global.GetTip("P&J_M_X_C_P&5"), _str,"/",Global.GetGlobalConfig("CTJQ_JIMAOLING_NUM"));

        }

        

    public void CreatItem()
    {
        int itemCount = JiMaoItems_list.Count;
        // Always keeps exactly six slot views, reusing pooled ones and instantiating the rest.
        // Slot numbers are 1-based, so list position i holds number i+1.
        for (int i = 0; i < 6; i++)
        {
            if (i < itemCount)
            {
                JiMaoItems_list[i].Init(i + 1);
            }
            else
            {
                JiMaoXinItemView itemView = Global.AddWidget<JiMaoXinItemView>(itemGrids_grid.transform, JiMaoItem_pre);
                itemView.Init(i + 1);
                JiMaoItems_list.Add(itemView);
            }
        }

        itemGrids_grid.repositionNow = true;
        itemGrids_grid.Reposition();
        // A nonzero stored value means a result already exists, so it is highlighted directly.
        // Zero starts an animation from slot 1 and locks the button until it ends.
        if (Global.mInterClient.mMainCharacter.jimaoxin != 0)
        {
            // This assumes mParam_2 is between 1 and 6; any other value goes out of range.
            curSelectItem = JiMaoItems_list[interTask.mParam_2 - 1];
            ShowSelect(curSelectItem.itemNum - 1);
        }
        else
        {
            SetTime(rewardIndex);
            isCanClickChangBtn = false;
        }

        mShowPanel_JiMaoXin = true;
    }

    public void SetTime(int _index)
    {
        float rolTime = 0;
        if (curSelectItem == null)
        {
            curSelectItem = JiMaoItems_list[0];
        }
        // With d = slots - current number + 1 (six slots, current 1, target 4): d = 6, the fast
        // part is 6×0.3 − 0.1 = 1.7, and since d > 3, speedTime = 1.8 + 3×0.3 = 2.7, so rewardTime
        // = 4.4. With current 5 and target 6, d = 2 takes the doubled branch: 0.5 + (1.2 + 0.3) =
        // 2.0.
        rolTime = (JiMaoItems_list.Count - curSelectItem.itemNum + 1) * 0.1f * 3;
        rolTime -= 0.1f;
        if (JiMaoItems_list.Count - curSelectItem.itemNum + 1 > 3)
        {
            speedTime = (JiMaoItems_list.Count - curSelectItem.itemNum + 1) * 0.3f + ((_index - curSelectItem.itemNum) * 0.3f) ;
            rolTime += speedTime;
        }
        else
        {
            speedTime = (JiMaoItems_list.Count - curSelectItem.itemNum + 1) * 0.3f * 2 + ((_index - curSelectItem.itemNum) * 0.3f) ;
            rolTime += speedTime;
        }

        rewardTime = rolTime;
        // The coroutine is started by name so HidePanel_JiMaoXin can stop it with
        // StopCoroutine("StartDrawAni").
        StartCoroutine("StartDrawAni");
    }

    IEnumerator StartDrawAni()
    {
        int next = curSelectItem.itemNum - 1;
        while (rewardTime > 0)
        {
            // Fast steps run while more than speedTime remains, then slow steps consume the rest.
            // For 4.4 and 2.7, that is about 17 steps of 0.1 s, then 9 steps of 0.3 s, with float
            // rounding able to shift one step.
            if (rewardTime > speedTime + 0.001f)
            {
                rewardTime -= 0.1f;
                next++;
                // Past the last slot, the highlight wraps to the current slot, not to slot 1, so
                // it only cycles over slots from the current one upward.
                if (next >= 6)
                {
                    next = curSelectItem.itemNum - 1;
                }
                ShowSelect(next);
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                rewardTime -= 0.3f;
                next++;
                if (next >= 6)
                {
                    next = curSelectItem.itemNum - 1;
                }
                ShowSelect(next);
                yield return new WaitForSeconds(0.3f);
            }
        }
        // The end always snaps to rewardIndex, wherever the stepping stopped.
        ShowSelect(rewardIndex - 1);
        curSelectItem = JiMaoItems_list[rewardIndex - 1];
        AllaNor.MsgDispatch.SendMsg(UPDATE_JIMAOXIN_DATA, curSelectItem.itemNum);
        Global.mInterClient.mMainCharacter.jimaoxin = curSelectItem.itemNum;
        ChangeYunShiTxt(rewardIndex);
    }

    public void HidePanel_JiMaoXin()
    {
        mShowPanel_JiMaoXin = false;
        // Stops any running draw so its ending cannot broadcast or open a tip after the panel
        // closes.
        StopCoroutine("StartDrawAni");
        GuanBiClick(null);
    }

    public void ShowSelect(int _count)
    {
        // Needs at least six list entries; exactly one slot is highlighted, or none when _count is
        // outside 0–5.
        for (int i = 0; i < 6; i++)
        {
            JiMaoItems_list[i].IsShowSelect(i == _count);
        }
    }


    /// <summary>
    /// 刷新移动结果
    /// </summary>
    public int GetRewardIndex()
    {
        // The 1–100 roll is compared with cumulative bounds, each being row n's _rate divided by
        // 100. The checks run in order, so a roll equal to a shared bound lands in the lower band,
        // and a roll matching no band leaves result at 0.
        rangeNum = UnityEngine.Random.Range(1, 101);
        var result = 0;
        if (rangeNum >= 1 && rangeNum <= JsonDB.Get_ctjqRewarddefDB(1)._rate / 100 )
        {
            result = 1;
        }
        else if (rangeNum > JsonDB.Get_ctjqRewarddefDB(1)._rate / 100 && rangeNum <= JsonDB.Get_ctjqRewarddefDB(2)._rate / 100 )
        {
            result = 2;
        }
        else if (rangeNum >= JsonDB.Get_ctjqRewarddefDB(2)._rate / 100 && rangeNum <= JsonDB.Get_ctjqRewarddefDB(3)._rate / 100 )
        {
            result = 3;
        }
        else if (rangeNum >= JsonDB.Get_ctjqRewarddefDB(3)._rate / 100 && rangeNum <= JsonDB.Get_ctjqRewarddefDB(4)._rate / 100 )
        {
            result = 4;
        }
        else if (rangeNum >= JsonDB.Get_ctjqRewarddefDB(4)._rate / 100 && rangeNum <= JsonDB.Get_ctjqRewarddefDB(5)._rate / 100  )
        {
            result = 5;
        }
        else if (rangeNum >= JsonDB.Get_ctjqRewarddefDB(5)._rate / 100 && rangeNum <= 100 )
        {
            result = 6;
        }

        // The result is raised to the current slot number when it is not higher. Example: current
        // 4 with a roll giving 2 returns 4.
        if (curSelectItem != null)
        {
             if (result <= curSelectItem.itemNum)
             {
                 result = curSelectItem.itemNum;
             }
        }
        
       
        return result;
    }

    /// <summary>
    /// 改变運勢的文字
    /// </summary>
    public void ChangeYunShiTxt(int _index)
    {
        var curYunShiTxt = Global.GetTip("S_DH_29");
        // Slot 1 and any number outside 1–6 keep the uncoloured S_DH_29 text. Slots 2–6 wrap their
        // tip in an NGUI colour tag.
        switch (_index)
        {
            case 1:
                curYunShiTxt = Global.GetTip("S_DH_29");
                break;
            case 2:
                curYunShiTxt = StringHelper.BuildString("[45bc55]", Global.GetTip("S_DH_25"));
                break;
            case 3:
                curYunShiTxt = StringHelper.BuildString("[448cbd]", Global.GetTip("S_DH_26"));
                break;
            case 4:
                curYunShiTxt = StringHelper.BuildString("[6c44bd]", Global.GetTip("S_DH_14"));
                break;
            case 5:
                curYunShiTxt = StringHelper.BuildString("[bd7e44]", Global.GetTip("S_DH_22"));
                break;
            case 6:
                curYunShiTxt = StringHelper.BuildString("[bd4458]", Global.GetTip("S_DH_28"));
                break;
        }

        //开启对话框
        UIManager.GetInstance().Open("getjimaoorqiyuntips", Global.GetTip("H_Q_Q_B", curYunShiTxt));


        // Unlocks the change button only here, once the animation has finished.
        isCanClickChangBtn = true;
    }
    #endregion

    #region 按钮点击

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    public void GuanBiClick(GameObject go)
    {
        UIManager.GetInstance().Close("jimaoxinchangepanel");
        // Broadcasts the stored slot even when no draw happened, so listeners get the current
        // value on close.
        AllaNor.MsgDispatch.SendMsg(UPDATE_JIMAOXIN_DATA,Global.mInterClient.mMainCharacter.jimaoxin);
        AllaNor.MsgDispatch.SendMsg("NOTIFY_NEARBY_NPC_STATUS_CLOSE", 1);
    }

    /// <summary>
    /// 刷新点击
    /// </summary>
    /// <param name="go"></param>
    public void ChangeBtnClick(GameObject go)
    {
        // This needs curSelectItem set, which CreatItem or SetTime does. The last slot (number 6)
        // cannot be improved, so no request is sent.
        if (curSelectItem.itemNum >= JiMaoItems_list.Count) //已经是最大
        {
            Global.Alert(Global.GetTip("H_Q_Q_B_1"));
            return;
        }
        if (isCanClickChangBtn)
        {
            // With enough tokens, nType is 2 when the checkmark is shown and 1 otherwise.
            if (LingPaiNum >= xiaoHaoNum)
            {
                TaskCtjq.C_S_ClickSwitchInfo temp = new TaskCtjq.C_S_ClickSwitchInfo();
                if (duiHao_spr.gameObject.activeSelf)
                {
                    temp.nType = 2;
                }
                else
                {
                    temp.nType = 1;
                }

                Global.SendLuaMsg("TaskCtjq", 100, temp);
                isCanClickChangBtn = false;
            }
            else
            {
                if(LingPaiNum < 0) LingPaiNum = 0;
                // When tokens are short, a request is still sent when the checkmark is shown (so
                // nType is 2). Otherwise the token's item tips open instead.
                if (duiHao_spr.gameObject.activeSelf)
                {
                    TaskCtjq.C_S_ClickSwitchInfo temp = new TaskCtjq.C_S_ClickSwitchInfo();
                    if (duiHao_spr.gameObject.activeSelf)
                    {
                        temp.nType = 2;
                    }
                    else
                    {
                        temp.nType = 1;
                    }

                    Global.SendLuaMsg("TaskCtjq", 100, temp);
                    isCanClickChangBtn = false;
                }
                else
                {
                    Global.ShowItemTips(lingpaiID);
                }
            }
        }
        else
        {
            Global.Alert(Global.GetTip("ChangeQiYunOrJiMao"));
        }
    }
        
        
        

    /// <summary>
    /// 完成任务
    /// </summary>
    /// <param name="go"></param>
    public void ComTaskClick(GameObject go)
    {
        // Acts only when the task state is 3; any other state ignores the click.
        if (interTask.mState == 3)
        {
            Global.mInterClient.TaskClick(interTask.mTaskID, "");
        }
    }

    /// <summary>
    /// 自动完成
    /// </summary>
    /// <param name="go"></param>
    public void DuiHaoBtnClick(GameObject go)
    {
        // The checkmark's visibility is the only state ChangeBtnClick reads to choose nType.
        duiHao_spr.gameObject.SetActive(!duiHao_spr.gameObject.activeSelf);
    }
    #endregion
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

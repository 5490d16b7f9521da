/*
 * Shows one task row: its description, a level requirement colored by whether the main character
 * meets it, reward items, and a button whose label, grey state and red dot follow a state of 0, 1
 * or 2. SetData is the entry point. A new key loads the task definition and rebuilds the whole
 * row, while a repeat of the stored key only refreshes the button. GoClick dispatches on the state
 * last stored by SetBtn: state 0 starts a task, state 1 sends a request to the Lua side, and state
 * 2 shows a notice.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

[Hotfix]
public class debrisItemData : MonoBehaviour
{
    public UISprite icon_spr;
    public UILabel desp_lbl;
    public UILabel finishNum_lbl;
    public Transform awardItem_tf;
    public UIButton gobtn_btn;
    public UILabel btnName_lbl;
    public GameObject redPoint_go;

    int mKey;
    /// <summary>
    /// Holds the state from the last SetBtn call; GoClick does nothing for values other than 0, 1
    /// and 2.
    /// </summary>
    int nState;
    int taskId;
    storyline_debris_taskDB DB;
    bool isSatisfy;//主线等级是否满足
    public UISprite effParent_spr;

    public void GoClick()
    {
        switch (nState)
        {
            case 0:
                OnClickState0Btn();
                break;
            case 1:
                OnClickState1Btn();
                break;
            case 2:
                OnClickState2Btn();
                break;
        }
    }
    //打开音效接口
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param, int index = 0)
    {
        // The key and state carried by this object drive the whole row.
        var stateDB = param as TaskInfo.SystemOpenTaskState;

        if (mKey != stateDB.key)
        {
            mKey = stateDB.key;
            DB = JsonDB.Get_storyline_debris_taskDB(stateDB.key);
            if (DB != null)
            {
                task150defDB task150DB = JsonDB.Get_task150defDB(DB._need_mainTask_id);
                if (task150DB != null)
                {
                    // isSatisfy is stored for SetBtn, which reads it to grey the state 0 button.
                    isSatisfy = Global.mInterClient.mMainCharacter.mLevel >= task150DB._t_needlevel;
                    string color = isSatisfy ? "[078707]" : "[DB3B3B]";
                    // The text starts in a fixed color. The tip receives the closing tag followed
                    // by the met or unmet color, so the part after it switches color.
                    finishNum_lbl.text = "[381414]" + Global.GetTip("W_B_P_D_11599", "[-]" + color, task150DB._t_needlevel);
                }
                SetDesp(DB._t_stars);
                // SetBtn reads DB and isSatisfy, so it must run after both are set above.
                SetBtn(stateDB.state);
                SetAward(DB._award_show_id);
                // The icon changes only for a positive index; for example, index 3 gives sprite
                // img_jhbaoyu3.
                if (index > 0) SetIcon(index);
                // The effect appears only on the first row, and only while its state is 0 and the
                // level is met. Every other row hides it.
                if (index == 1 && stateDB.state == 0 && isSatisfy)
                {
                    CreatEff();
                }
                else
                {
                    effParent_spr.gameObject.AFHide();
                }
            }
        }
        else
        {
            SetBtn(stateDB.state);
        }
    }

    void CreatEff()
    {
        // The effect is loaded once as a child; later calls reshow the existing instance.
        if (effParent_spr.transform.childCount == 0)
        {
            Global.LoadEffect("shengzhuangqianghua_effect", effParent_spr);
        }
        else
        {
            effParent_spr.gameObject.AFShow();
        }
    }

    void SetIcon(int index)
    {
        icon_spr.spriteName = StringHelper.BuildString("img_jhbaoyu", index);
    }

    void OnClickState0Btn()
    {
        DisplayMap.IsAutoTask = true;
        XmlDataParse.mInstance.StartToDoTask(150);
    }

    public void OnClickState1Btn()
    {
        TaskInfo.msg_c_s_task_systemOpen_inlay stateInfo = new TaskInfo.msg_c_s_task_systemOpen_inlay();
        stateInfo.systemType = DB._system_type;
        stateInfo.key = mKey;
        // Sends the loaded DB's system type and the stored key as message 112 of the task group,
        // so SetData must have loaded DB.
        Global.SendLuaMsg("task", 112, stateInfo);
    }

    void OnClickState2Btn()
    {
        Global.Alert(Global.GetTip("DEBRIS_SET_END"));
    }

    void SetBtn(int type)
    {
        nState = type;
        // This greys the button only for state 2. For state 0, the call below may grey it again.
        Global.SetGrey(gobtn_btn.GetComponent<UISprite>(), btnName_lbl, nState == 2);//灰化
        redPoint_go.SetActive(nState == 1);//红点显示
        if (nState == 0)
        {
            btnName_lbl.text = Global.GetTip("BTN_TYPE_3");
            task150defDB task150DB = JsonDB.Get_task150defDB(DB._need_mainTask_id);
            if (task150DB != null)
            {
                // For state 0, this second call overrides the first and greys the button when the
                // main character's level is below the requirement.
                Global.SetGrey(gobtn_btn.GetComponent<UISprite>(), btnName_lbl, !isSatisfy);//灰化
            }
        }
        else if (nState == 1)
        {
            btnName_lbl.text = Global.GetTip("I_G_L_10637");
        }
        else
        {
            btnName_lbl.text = Global.GetTip("DEBRIS_SET_END_BTN");
        }

    }

    void SetNum(int num, int finishNum)
    {
        // For finishNum 3 and num 5, the label reads "3/5".
        finishNum_lbl.text = StringHelper.BuildString((finishNum), "/" + num);
    }

    void SetDesp(string text)
    {
        desp_lbl.text = text;
    }

    /// <summary>
    /// Earlier reward items under awardItem_tf are removed before new ones are created. The key
    /// guard in SetData means this runs once per key.
    /// </summary>
    void SetAward(int typeId)
    {
        NGUITools.DestroyChildren(awardItem_tf);
        List<CommonAwardInfo> data = Global.ParseAwardMsg(typeId);
        for (int i = 0; i < data.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = awardItem_tf;
            param.mTypeID = data[i].typeId;
            param.mZipNum = data[i].num;
            UIMsgReceive.instance.CreatPubItem(param);
        }
        // Lays out the reward items just created so they sit in grid positions.
        awardItem_tf.GetComponent<UIGrid>().Reposition();
    }
}

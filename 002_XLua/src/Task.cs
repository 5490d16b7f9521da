/*
 * Holds one task's data and shows whether its list entry is selected. SetTaskData copies the text,
 * id, state and four parameters into public fields. TaskClick reads toggle.value and sets the
 * background sprite to "zuoan_hong" when it is on or "zuoan_hei" when it is off, while SelectThis
 * turns the toggle on.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class Task:MonoBehaviour
{
    public UILabel mNameLabel;

    public UISprite bg;

    public string mName;

    public string mDesp;

    //任务的唯一id
    public int mTaskID;

    //任务的状态
    public int mState;

      //任务参数
    public int mParam_1;
    public int mParam_2;
    public int mParam_3;
    public int mParam_4;

    public UIToggle toggle;

    public void SetTaskData(string desp, string name, int id, int state, int param_1, int param_2, int param_3, int param_4) 
    {
        mDesp = desp;
        mName = name;
        mTaskID = id;
        mState = state;
        mParam_1 = param_1;
        mParam_2 = param_2;
        mParam_3 = param_3;
        mParam_4 = param_4;
    }  

    public void BgChangeToSelect ()
    {
        bg.spriteName = "zuoan_hong";
    }

    public void TaskClick()
    {
        // The sprite follows whatever value the toggle holds when this runs; it keeps no selection
        // state of its own.
        if (toggle.value)
        {
            BgChangeToSelect();
        }else
        {
            UnSelect();
        }
    }

    public void SelectThis() 
    {
        toggle.Set(true);
    }

    void UnSelect()
    {
        bg.spriteName = "zuoan_hei";
    }

    // Talk ids of the task system's server messages (InterClient.TranslateMsg). Nothing gives the
    // numbers, so they keep the order they are first met in.
    public const int Msg_S_C_Reward_Task_Gather = 0;
    public const int Msg_S_C_Guild_Task = 1;
    public const int Msg_S_C_Story_Task_Update = 2;
    public const int Msg_Active_Task = 3;
}

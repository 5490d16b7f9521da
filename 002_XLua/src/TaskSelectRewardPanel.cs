/*
 * Shows a two-choice reward panel for a manual task. Init takes a task ID, reads that task's
 * selectable awards, and fills a left and a right slot with a name plus either a rotating 3D model
 * or an item icon. Awake prepares the button callbacks and both model holders before Init fills
 * them. If any award has a price the money buttons are shown; otherwise the free buttons are shown
 * and a countdown picks one at random. Every choice sends index 1 or 2 to the server and closes
 * the panel.
 */
using System;
using System.Collections;
using Misc;
using UnityEngine;

public class TaskSelectRewardPanel : CustomBehavior
{
    [AutoInit]
    public UILabel mLeftGoodNameLable;

    [AutoInit]
    public UILabel mRightGoodNameLable;

    [AutoInit]
    public UISprite mLeftGoodModelTf;

    [AutoInit]
    public UISprite mRightGoodModelTf;

    [AutoInit]
    public Transform mLeftGoodIconTf;

    [AutoInit]
    public Transform mRightGoodIconTf;

    [AutoInit]
    public UISprite mCloseBtn;

    [AutoInit]
    public UISprite mMaskBgBtn;

    private UI3DModel ui3DModelLeft;

    private UI3DModel ui3DModelRight;

    [AutoInit]
    public GameObject mFreeModel;

    [AutoInit]
    public UISprite mFreeBtn1;

    [AutoInit]
    public UISprite mFreeBtn2;

    [AutoInit]
    public UILabel mCountDownLable;

    /// <summary>
    /// int.MaxValue marks that no wait was set, and AutoSelect then counts down from 10 seconds.
    /// </summary>
    private int mWaitTime = int.MaxValue;


    [AutoInit]
    public GameObject mMoneyModel;

    [AutoInit]
    public UISprite mMoneyBtn1;

    [AutoInit]
    public UISprite mMoneyBtn2;

    [AutoInit]
    public UILabel mNeedMoneyCountLable;

    private int mTaskID;
    /// <summary>
    /// Set when any award entry has a price above zero. It decides which button group UpdateInfo
    /// shows.
    /// </summary>
    public bool mMoneyMode = false;


    

    public override void Init(object param)
    {
        // A null parameter leaves the panel unfilled. Otherwise the parameter is converted to the
        // task ID that UpdateInfo reads.
        if (param == null)
        {
            return;
        }
        mTaskID = Convert.ToInt32(param);
        UpdateInfo();
    }

    void Awake()
    {
        AddListener();

        // Each side gets its own pooled model holder so the two models rotate independently. The
        // null checks keep a holder that already exists.
        if (ui3DModelLeft == null)
        {
            ui3DModelLeft = UI3DModelMgr.Pool(mLeftGoodModelTf.gameObject);
            ui3DModelLeft.SetRotateStatus(true);
        }

        if (ui3DModelRight == null)
        {
            ui3DModelRight = UI3DModelMgr.Pool(mRightGoodModelTf.gameObject);
            ui3DModelRight.SetRotateStatus(true);
        }
    }

    void OnDestroy()
    {
        RemoveListener();
    }

    void AddListener()
    {
        // Assigning onClick replaces any earlier handler on the same object rather than adding
        // another one.
        UIEventListener.Get(mCloseBtn.gameObject).onClick = mCloseBtnClickItem;
        UIEventListener.Get(mMaskBgBtn.gameObject).onClick = mMaskBgBtnClickItem;
        UIEventListener.Get(mFreeBtn1.gameObject).onClick = mFreeBtn1ClickItem;
        UIEventListener.Get(mFreeBtn2.gameObject).onClick = mFreeBtn2ClickItem;
        UIEventListener.Get(mMoneyBtn1.gameObject).onClick = mMoneyBtn1ClickItem;
        UIEventListener.Get(mMoneyBtn2.gameObject).onClick = mMoneyBtn2ClickItem;
    }

    void RemoveListener()
    {

    }

    void mCloseBtnClickItem(object param)
    {
        Close();
    }

    void mMaskBgBtnClickItem(object param)
    {
    }

    void mFreeBtn1ClickItem(object param)
    {
        SendMsg(1);
        Close();
    }
    
    void mFreeBtn2ClickItem(object param)
    {
        SendMsg(2);
        Close();
    }

    /// <summary>
    /// Paid and free buttons send the same index; the price only changes which group is visible.
    /// </summary>
    void mMoneyBtn1ClickItem(object param)
    {
        SendMsg(1);
        Close();
    }

    void mMoneyBtn2ClickItem(object param)
    {
        SendMsg(2);
        Close();
    }

    public void LoadLeftModel(int id)
    {
        if (ui3DModelLeft != null)
        {
            PlayerSculptParam sculptParam = new PlayerSculptParam();
            sculptParam.instanceID = id;
            sculptParam.systemUId = 9527021;
            sculptParam.centerSprite = mLeftGoodModelTf;
            ui3DModelLeft.LoadOtherModel(sculptParam);
        }
    }

    public void LoadRightModel(int id)
    {
        if (ui3DModelRight != null)
        {
            PlayerSculptParam sculptParam = new PlayerSculptParam();
            sculptParam.instanceID = id;
            sculptParam.systemUId = 9527021;
            sculptParam.centerSprite = mRightGoodModelTf;
            ui3DModelRight.LoadOtherModel(sculptParam);
        }
    }

    public void LoadLeftIcon(int id, int num)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = mLeftGoodIconTf;
        param.mTypeID = id;
        param.mZipNum = num;
        Global.uiMsgReceive.CreatPubItem(param);
    }

    public void LoadRightIcon(int id, int num)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = mRightGoodIconTf;
        param.mTypeID = id;
        param.mZipNum = num;
        Global.uiMsgReceive.CreatPubItem(param);
    }

    private void UpdateInfo()
    {
        // Awards are '|'-separated entries of five ';'-separated numbers: type, ID, count, append
        // value and price. Entry 0 fills the left slot, and every later entry fills the right one.
        string[] awards = JsonDB.Get_task150defDB(mTaskID)._t_manual_select_award.Split('|');
        mMoneyMode = false;
        for (int i = 0; i < awards.Length; i++)
        {
            string[] str = awards[i].Split(';');
            int[] results =
            {
                StringExpand.AFToInt(str[0], 0),
                StringExpand.AFToInt(str[1], 0),
                StringExpand.AFToInt(str[2], 0),
                StringExpand.AFToInt(str[3], 0),
                StringExpand.AFToInt(str[4], 0)
            };
            int type = results[0];
            int mId = results[1];
            int mNum = results[2];
            int mAppend = results[3];
            int needMoney = results[4];
            if (needMoney > 0)
            {
                mMoneyMode = true;
            }

            if (i == 0)
            {
                // The displayed price comes from the first entry only.
                mNeedMoneyCountLable.text = needMoney.ToString();
            }


            // Type 2 is looked up in the fashion table and shown as a 3D avatar. Any other type is
            // treated as an item and shown as an icon with its count.
            if (type == 2)
            {
                fashionsystemDB fDB = JsonDB.Get_fashionsystemDB(mId);
                if (fDB != null)
                {
                    if (i == 0)
                    {
                        mLeftGoodNameLable.text = fDB._name;
                        LoadLeftModel(fDB._avata);
                    }
                    else
                    {
                        mRightGoodNameLable.text = fDB._name;
                        LoadRightModel(fDB._avata);
                    }
                }
                else
                {
                    LoggerHelper.Error("找不到改时装id=" + mId);
                }
            }
            else
            {
                // 道具
                InterMsg.InterItemDef iDB = Global.mInterClient.TryGetItemDesp(mId);
                if (iDB != null)
                {
                    if (i == 0)
                    {
                        mLeftGoodNameLable.text = iDB._DB._name;
                        LoadLeftIcon(mId, mNum);
                    }
                    else
                    {
                        mRightGoodNameLable.text = iDB._DB._name;
                        LoadRightIcon(mId, mNum);
                    }
                }
                else
                {
                    LoggerHelper.Error("找不到改时装id=" + mId);
                }
            }
        }

        // The auto-select countdown runs only in free mode; paid mode waits for a click.
        if (mMoneyMode)
        {
            GameObjectExpand.AFHide(mFreeModel);
            GameObjectExpand.AFShow(mMoneyModel);
        }
        else
        {
            GameObjectExpand.AFShow(mFreeModel);
            GameObjectExpand.AFHide(mMoneyModel);

            StartCoroutine(AutoSelect());
        }
    }

    private IEnumerator AutoSelect()
    {
        // The label shows 10, then 9 after one second, and so on. After the tenth second waitTime
        // reaches 0. Random.Range(0, 2) then returns 0 or 1, choosing option 1 or 2, which sends
        // the choice and closes the panel.
        int waitTime = mWaitTime == int.MaxValue ? 10 : mWaitTime;

        while (true)
        {
            mCountDownLable.text = Global.GetTip("taskselectreward_tip3", waitTime);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            waitTime--;
            if (waitTime <= 0)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    mFreeBtn1ClickItem(null);
                }
                else
                {
                    mFreeBtn2ClickItem(null);
                }
                break;
            }
        }
    }

    private void Close()
    {
        UIManager.GetInstance().Close("taskselectrewardpanel");
    }

    /// <summary>
    /// 发送手工任务二选一
    /// </summary>
    private void SendMsg(int id)
    {
        TaskInfo.Msg_C_S_MainTask_Select_Award info = new TaskInfo.Msg_C_S_MainTask_Select_Award();
        // Index 1 means the left award and 2 the right. The message goes to the "task" module with
        // ID 109.
        info.index = id;
        Global.SendLuaMsg<TaskInfo.Msg_C_S_MainTask_Select_Award>("task",
            109, info);
    }
}

/*
 * Fills the main-task panel for the task stored under key 150 in the main character's task table:
 * name, description, rewards, level hint, chapter progress bar and a 3D model. Awake gets the
 * panel logic and a pooled 3D model holder before Start runs. Start either blanks the panel
 * through InitDefault or calls Show, which fills the widgets and sets isLevelEnough and mTask.
 * ClickGoTo later reads those two fields and the description label to start the task.
 */
using System.Runtime.CompilerServices;
using LogicLibrary;
using UnityEngine;
using AllaNor;

[Accessor]
public class MainTaskPanelData : MonoBehaviour
{
    [HideInInspector]
    public UILabel label_schedule_lbl = null;

    [HideInInspector]
    public Transform modelParent_tf = null;

    [HideInInspector]
    public UILabel label_taskName_lbl = null;

    [HideInInspector]
    public UILabel label_taskContent_lbl = null;

    [HideInInspector]
    public UILabel label_levelTip_lbl = null;

    [HideInInspector]
    public UILabel label_UpSectionSchedule_lbl = null;

    [HideInInspector]
    public UIGrid grid_ItemGrid_grid = null;

    [HideInInspector]
    public UISprite sprite_schedule_spr = null;
    private UI3DModel ui3DModel;

    private bool mainTaskIsBlueBG;
    private bool isLevelEnough;

    private InterMsg.InterTask mTask;
    
    private MainTaskPanelLogic mLogic;

    private float mainTaskEffectTime = 0;

    private void Awake()
    {
        mLogic = ModelManager.Instance.Get<MainTaskPanelLogic>();
        // The model holder is taken in Awake so that ShowModel, reached from Start through Show,
        // finds it ready.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        
        // The show-effect flag is consumed here. Clearing it means only this opening gets the 0.3
        // second effect time, and later openings see false unless the flag is set again.
        if (mLogic != null && mLogic.mainTaskPanelShowEffect)
        {
            mLogic.mainTaskPanelShowEffect = false;
            mainTaskEffectTime = 0.3f;
        }
    }

    private void Start()
    {
        // Both the character's task table and the XML task map must hold key 150. If either lacks
        // it, the player gets a tip and every text and the progress bar are blanked.
        if (!Global.mInterClient.mMainCharacter.mTasks.ContainsKey(150))
        {
            Global.Alert(Global.GetTip("TIP_MAIN_TASK_NOTASKTIP"),false);
            InitDefault();
            return;
        }
        if (!XmlDataParse.mInstance.mTaskMap.ContainsKey(150))
        {
            // 当做没有接主线任务
            Global.Alert(Global.GetTip("TIP_MAIN_TASK_NONEWTIP"), false);
            InitDefault();
            return;
        }
        Show();
    }

    /// <summary>
    /// 如果没有接主线任务，就清空显示。
    /// </summary>
    private void InitDefault()
    {
        label_taskContent_lbl.text = string.Empty;
        label_taskName_lbl.text = string.Empty;
        label_levelTip_lbl.text = string.Empty;
        label_UpSectionSchedule_lbl.text = string.Empty;
        sprite_schedule_spr.fillAmount = 0;
        label_schedule_lbl.text = string.Empty;
    }

    private void Show()
    {
        // Show relies on Start having confirmed that key 150 exists. The definition row is chosen
        // by both the task ID and its current state.
        mTask = Global.mInterClient.mMainCharacter.mTasks[150] as InterMsg.InterTask;
        var DB = Global.uiMsgReceive._DisplayGround.GetTaskXDef(mTask.mTaskID, mTask.mState);
        label_taskName_lbl.text = DB.t_name;
        label_taskContent_lbl.text = XmlDataParse.mInstance.mTaskMap[mTask.mTaskID].GetDespFromSecondLine();
        ShowReward(DB.t_award, DB.dynamic_show);

        // Below the required level, the hint shows the level needed and the description is
        // cleared. ClickGoTo then does nothing, because isLevelEnough stays false.
        if (Global.mInterClient.mMainCharacter.mLevel < DB.t_needlevel)
        {
            isLevelEnough = false;
            label_levelTip_lbl.text = Global.GetTip("TIP_MAIN_TASK_NEEDLEVELTIP", Global.GetTotalLevelString(DB.t_needlevel));
            label_taskContent_lbl.text = "";
        }
        else
        {
            isLevelEnough = true;
        }
        
        // t_huax holds chapter text and current progress, separated by '|'. For example, "name|3"
        // with _total_schedule 10 gives a fill of 0.3 and the label "3/10". The total comes from
        // the chapter reward row, found through the task150 row for mTask.mState.
        var huachiList = DB.t_huax.Split('|');
        if (huachiList.Length >= 2)
        {
            task150defDB taskDB = JsonDB.Get_task150defDB(mTask.mState);
            if (taskDB != null)
            {
                task150RewardDB rewardDB = JsonDB.Get_task150RewardDB(taskDB._t_chapter_id);
                if (rewardDB != null)
                {
                    label_UpSectionSchedule_lbl.text = "[FFFFFFFF]" + huachiList[0];
                    sprite_schedule_spr.fillAmount = huachiList[1].AFToFloat() / rewardDB._total_schedule;
                    label_schedule_lbl.text = huachiList[1] + "/" + rewardDB._total_schedule;
                }
            }
        }
        else
        {
            label_UpSectionSchedule_lbl.text = string.Empty;
            sprite_schedule_spr.fillAmount = 0;
            label_schedule_lbl.text = string.Empty;
        }
        ShowModel(DB.t_kjia);
    }

    private void ShowModel(int modelID)
    {
        if (null != ui3DModel)
        {
            PlayerSculptParam sculptParam = new PlayerSculptParam();
            sculptParam.instanceID = modelID;
            sculptParam.systemUId = 3010;
            sculptParam.centerSprite = modelParent_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(sculptParam);
        }
    }

    /// <summary>
    /// Only entries that TaskUtil.IsMyJobReward accepts are shown, each split as "typeID;count". An
    /// empty reward string returns early, so no dynamic items are added and the grid is not
    /// repositioned.
    /// </summary>
    private void ShowReward(string rewardItem, string dynamicReward)
    {
        if (string.IsNullOrEmpty(rewardItem))
            return;
        var rewardArray = StringHelper.SplitString(rewardItem, '|');
        foreach (var reward in rewardArray)
        {
            if (TaskUtil.IsMyJobReward(reward))
            {
                var temp = StringHelper.SplitString(reward, ';');
                int typeID = temp[0].AFToInt(); ;
                int num = temp[1].AFToInt();
                CreateRewardItem(typeID, num);
            }
        }

        var dynamicGoldMoney = 0;
        var dynamicBindGoldMoney = 0;
        // Both amounts start at 0 and are filled by reference, so a zero result adds no item.
        // Nonzero amounts appear as items 19001 and 19011.
        TaskUtil.GetRynamicReward(dynamicReward, ref dynamicGoldMoney, ref dynamicBindGoldMoney);
        if (dynamicGoldMoney != 0)
        {
            CreateRewardItem(19001, dynamicGoldMoney);
        }
        if (dynamicBindGoldMoney != 0)
        {
            CreateRewardItem(19011, dynamicBindGoldMoney);
        }
        // Reposition lays out the items just requested under the grid.
        grid_ItemGrid_grid.Reposition();
    }

    /// <summary>
    /// Building the item is requested through a BUILDPUBLICITEM message rather than done here. Each
    /// item is parented to the grid at the local origin with its tag hidden.
    /// </summary>
    private void CreateRewardItem(int typeID, int number)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = grid_ItemGrid_grid.transform;
        param.mLocalPos = Vector3.zero;
        param.mTypeID = typeID;
        param.mZipNum = number;
        param.ShowTag = false;
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
    }


    public void ClickGoTo()
    {
        // 这里不一定能跳转成功,以后可能会打开界面失败
        UIManager.GetInstance().Close("afmenu");
        // The menu is closed first in every case. The task is started only when Show ran and the
        // level was enough, and it receives the description text currently in the label.
        if (isLevelEnough && mTask != null)
        {
            XmlDataParse.mInstance.StartToGetTask(label_taskContent_lbl.text, mTask.mTaskID);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

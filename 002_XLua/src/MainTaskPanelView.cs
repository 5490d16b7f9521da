/*
 * A Unity panel that shows the character's task stored under key 150, split into chapters that
 * each have plot text, attribute bonuses and a progress bar. Awake wires the goto and arrow
 * clicks. Start chooses between a no-task tip and the task data, then shows the current task
 * through Show or, with no task, the highest chapter. Show fills the name, description, target and
 * reward labels, then hands the task's chapter to ShowChapter. The arrows page through chapters by
 * id plus or minus one, using curShowChapterId, while mTask decides how much progress each chapter
 * shows.
 */
using DG.Tweening;
using InterMsg;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class MainTaskPanelView : MonoBehaviour
{
    public UILabel taskProgress1_lbl;

    public UILabel taskProgress2_lbl;

    public GameObject noTaskTips_go;

    public UILabel noTaskTips_lbl;

    public GameObject taskDataPanel_go;

    public UILabel attrDesp_lbl;

    public UILabel plotDesp_lbl;

    public UILabel plotTitle_lbl;

    public UILabel taskName_lbl;

    public UIScrollView reward_sv;

    public UIGrid reward_grid;

    public UILabel taskTarget_lbl;

    public UILabel taskDesp_lbl;

    public GameObject goto_go;

    public GameObject leftClick_go;

    public GameObject rightClick_go;

    public GameObject finishFlag_go;

    public UILabel taskProgress_lbl;

    public UISprite taskProgress_spr;

    /// <summary>
    /// Set only by Show. GotoClick checks it, so the goto button starts nothing until Show finds
    /// the character's level high enough.
    /// </summary>
    private bool isLevelEnough;

    /// <summary>
    /// Stays null when the character has no task under key 150. ShowChapter then treats every
    /// chapter as fully complete.
    /// </summary>
    private InterTask mTask;

    /// <summary>
    /// Pool of reward item views kept across ShowReward calls. Views are reused by index, and any
    /// left over are hidden instead of destroyed.
    /// </summary>
    private List<PubItemView> rewardItemList = new List<PubItemView>();

    /// <summary>
    /// The chapter now on screen. LeftClick and RightClick step from it.
    /// </summary>
    private int curShowChapterId;

    private void AddUIListeners()
    {
        // Assigning onClick replaces any delegate already set on that object rather than adding to
        // it.
        UIEventListener.Get(this.goto_go).onClick = new UIEventListener.VoidDelegate(this.GotoClick);
        UIEventListener.Get(this.leftClick_go).onClick = new UIEventListener.VoidDelegate(this.LeftClick);
        UIEventListener.Get(this.rightClick_go).onClick = new UIEventListener.VoidDelegate(this.RightClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Start()
    {
        // With no task, mTask stays null and the panel opens on the largest chapter id in the
        // reward table. If the table is empty, the largest id stays 0.
        if (!Global.mInterClient.mMainCharacter.mTasks.ContainsKey(150))
        {
            GameObjectExpand.AFHide(this.taskDataPanel_go);
            GameObjectExpand.AFShow(this.noTaskTips_go);
            this.noTaskTips_lbl.text = Global.GetTip("TIP_MAIN_TASK_NOTASKTIP");
            int maxChapterId = 0;
            foreach (task150RewardDB current in JsonDB.task150RewardDBDict.Values)
            {
                if (current._chapter_id > maxChapterId)
                {
                    maxChapterId = current._chapter_id;
                }
            }
            this.ShowChapter(maxChapterId);
        }
        else
        {
            this.mTask = (Global.mInterClient.mMainCharacter.mTasks[150] as InterTask);
            // The task exists but has no entry in the task map, so the "no new" tip is shown. Show
            // still runs and fills the hidden data panel.
            if (!XmlDataParse.mInstance.mTaskMap.ContainsKey(150))
            {
                GameObjectExpand.AFHide(this.taskDataPanel_go);
                GameObjectExpand.AFShow(this.noTaskTips_go);
                this.noTaskTips_lbl.text = Global.GetTip("TIP_MAIN_TASK_NONEWTIP");
            }
            else
            {
                GameObjectExpand.AFShow(this.taskDataPanel_go);
                GameObjectExpand.AFHide(this.noTaskTips_go);
            }
            this.Show();
        }
    }

    private void Show()
    {
        // The definition is looked up by task id and state. A null result leaves every label as it
        // was, and no chapter is shown.
        TaskXDef taskXDef = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.mTask.mTaskID, this.mTask.mState);
        if (taskXDef != null)
        {
            // A task in state 0 skips all updates, including the chapter display.
            if ((int)this.mTask.mState != 0)
            {
                // The bracketed hex values are NGUI colour tags, and "[-]" ends the colour.
                this.taskName_lbl.text = StringHelper.BuildString(new object[]
                {
                    "[583E2C]",
                    taskXDef.t_name,
                    taskXDef.t_status_desp,
                    "[-]"
                });
                this.taskDesp_lbl.text = StringHelper.BuildString(new object[]
                {
                    "[826E5C]",
                    taskXDef.t_longdesp
                });
                this.ShowReward(taskXDef.t_award, taskXDef.dynamic_show);
                // Below the needed level, the target line shows the level requirement, and
                // isLevelEnough stays false so GotoClick does nothing.
                if (Global.mInterClient.mMainCharacter.mLevel < taskXDef.t_needlevel)
                {
                    this.isLevelEnough = false;
                    this.taskTarget_lbl.text = StringHelper.BuildString(new object[]
                    {
                        "[826E5C]",
                        Global.GetTip("TIP_MAIN_TASK_NEEDLEVELTIP", new object[]
                        {
                            Global.GetTotalLevelString(taskXDef.t_needlevel, false, false, false)
                        })
                    });
                }
                else
                {
                    this.isLevelEnough = true;
                    // GetDespFromSecondLine is only reached when mTaskMap holds the id; Start
                    // hides the panel otherwise but still calls Show.
                    this.taskTarget_lbl.text = StringHelper.BuildString(new object[]
                    {
                        "[826E5C]",
                        XmlDataParse.mInstance.mTaskMap.ContainsKey(this.mTask.mTaskID) ? XmlDataParse.mInstance.mTaskMap[this.mTask.mTaskID].GetDespFromSecondLine() : ""
                    });
                }
                // The chapter shown is the task's own chapter, which also sets curShowChapterId
                // for the arrows.
                this.ShowChapter(taskXDef.t_chapter_id);
            }
        }
    }

    private void ShowChapter(int chapte_id)
    {
        this.curShowChapterId = chapte_id;
        // If the record is missing, the text and progress are left unchanged, but the arrow
        // buttons are still refreshed below.
        task150RewardDB task150RewardDB = JsonDB.Get_task150RewardDB(chapte_id);
        if (task150RewardDB != null)
        {
            this.attrDesp_lbl.text = "";
            // The description holds a title and a body separated by '|'. With fewer than two
            // parts, both labels keep their previous text.
            string[] despParts = task150RewardDB._task_desp.Split(new char[]
            {
                '|'
            });
            if (despParts.Length > 1)
            {
                this.plotTitle_lbl.text = despParts[0];
                this.plotDesp_lbl.text = StringHelper.BuildString(new object[]
                {
                    "[826E5C]",
                    despParts[1]
                });
            }
            string attrTypeColorHex = ColorFormatHelper.GetAttrTypeColorHex();
            string attrValueColorHex = ColorFormatHelper.GetAttrValueColorHex();
            // Attributes are laid out two per row. Even indexes end with spaces and odd indexes
            // end with a newline. The padding counts only the value's digits: a value of 1200 has
            // 4 characters, so 11 spaces follow it. A value of 15 or more characters gets a full
            // 15 spaces.
            int padWidth = 15;
            for (int i = 0; i < task150RewardDB._attribute.Length; i++)
            {
                int key = task150RewardDB._attribute[i]._key;
                long value = task150RewardDB._attribute[i]._value;
                string padding = "";
                int padCount = padWidth - value.ToString().Length;
                if (padCount <= 0)
                {
                    padCount = padWidth;
                }
                for (int j = 0; j < padCount; j++)
                {
                    padding += " ";
                }
                // The label text is rebuilt by appending to its current text, which is why it is
                // cleared to empty first.
                this.attrDesp_lbl.text = StringHelper.BuildString(new object[]
                {
                    this.attrDesp_lbl.text,
                    attrTypeColorHex,
                    Global.GetAttributeName(key, true, 0, false, true),
                    ":  [-]",
                    attrValueColorHex,
                    Global.GetAttributeNum(key, value, true, 2),
                    (i % 2 != 0 && i > 0) ? "\n" : padding
                });
            }
            // Progress comes from one of four cases. For the task's own chapter it is the second
            // '|' field of t_huax, so "a|37" gives 37. An earlier chapter counts as complete, and
            // a later one as 0. With no task, every chapter counts as complete.
            int progress = 0;
            if (this.mTask != null)
            {
                TaskXDef taskXDef = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.mTask.mTaskID, this.mTask.mState);
                if (chapte_id == taskXDef.t_chapter_id)
                {
                    string[] huaxParts = taskXDef.t_huax.Split(new char[]
                    {
                        '|'
                    });
                    if (huaxParts.Length >= 2)
                    {
                        progress = StringExpand.AFToInt(huaxParts[1], 0);
                    }
                }
                else
                {
                    if (chapte_id < taskXDef.t_chapter_id)
                    {
                        progress = task150RewardDB._total_schedule;
                    }
                }
            }
            else
            {
                progress = task150RewardDB._total_schedule;
            }
            // The bar fill is progress divided by the chapter total, so 37 of 100 gives 0.37.
            this.taskProgress_spr.fillAmount = (float)progress / (float)task150RewardDB._total_schedule;
            this.taskProgress1_lbl.text = progress.ToString();
            this.taskProgress2_lbl.text = StringHelper.BuildString(new object[]
            {
                "/",
                task150RewardDB._total_schedule
            });
            // The finished flag appears only when progress equals the total exactly.
            this.finishFlag_go.SetActive(progress == task150RewardDB._total_schedule);
        }
        // Each arrow shows only when the chapter id next to it has a record, so chapter ids are
        // expected to be consecutive.
        task150RewardDB prevChapter = JsonDB.Get_task150RewardDB(chapte_id - 1);
        this.leftClick_go.SetActive(prevChapter != null);
        task150RewardDB nextChapter = JsonDB.Get_task150RewardDB(chapte_id + 1);
        this.rightClick_go.SetActive(nextChapter != null);
    }

    /// <summary>
    /// rewardItem holds '|' separated entries of the form "typeId;count". Only entries that
    /// TaskUtil.IsMyJobReward accepts are shown. An empty string returns at once, leaving earlier
    /// reward views visible.
    /// </summary>
    private void ShowReward(string rewardItem, string dynamicReward)
    {
        int count = 0;
        int typeId = 0;
        int zipNum = 0;
        if (string.IsNullOrEmpty(rewardItem))
        {
            return;
        }
        string[] rewards = StringHelper.SplitString(rewardItem, '|');
        for (int i = 0; i < rewards.Length; i++)
        {
            string reward = rewards[i];
            if (TaskUtil.IsMyJobReward(reward))
            {
                string[] parts = StringHelper.SplitString(reward, ';');
                typeId = StringExpand.AFToInt(parts[0], 0);
                zipNum = StringExpand.AFToInt(parts[1], 0);
                UtilItemParam utilItemParam = new UtilItemParam();
                utilItemParam.mParent = this.reward_grid.transform;
                utilItemParam.mTypeID = typeId;
                utilItemParam.mZipNum = zipNum;
                // A new view is created only when the pool has run out. Otherwise the pooled view
                // at this index is shown again and rebuilt with the new values.
                if (count >= this.rewardItemList.Count)
                {
                    this.rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(utilItemParam));
                }
                else
                {
                    GameObjectExpand.AFShow(this.rewardItemList[count].gameObject);
                    this.rewardItemList[count].Create(utilItemParam);
                }
                count++;
                // The grid is repositioned after each item, so the layout is correct however many
                // rewards follow.
                this.reward_grid.Reposition();
            }
        }
        int firstDynamicNum = 0;
        int secondDynamicNum = 0;
        // Two dynamic amounts are read from dynamicReward. Each nonzero amount is added as an item
        // with a fixed type id, 19001 for the first and 19011 for the second.
        TaskUtil.GetRynamicReward(dynamicReward, ref firstDynamicNum, ref secondDynamicNum);
        if (firstDynamicNum != 0)
        {
            UtilItemParam firstDynamicParam = new UtilItemParam();
            firstDynamicParam.mParent = this.reward_grid.transform;
            firstDynamicParam.mTypeID = 19001;
            firstDynamicParam.mZipNum = firstDynamicNum;
            if (count >= this.rewardItemList.Count)
            {
                this.rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(firstDynamicParam));
            }
            else
            {
                GameObjectExpand.AFShow(this.rewardItemList[count].gameObject);
                this.rewardItemList[count].Create(firstDynamicParam);
            }
            count++;
            this.reward_grid.Reposition();
        }
        if (secondDynamicNum != 0)
        {
            UtilItemParam secondDynamicParam = new UtilItemParam();
            secondDynamicParam.mParent = this.reward_grid.transform;
            secondDynamicParam.mTypeID = 19011;
            secondDynamicParam.mZipNum = secondDynamicNum;
            if (count >= this.rewardItemList.Count)
            {
                this.rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(secondDynamicParam));
            }
            else
            {
                GameObjectExpand.AFShow(this.rewardItemList[count].gameObject);
                this.rewardItemList[count].Create(secondDynamicParam);
            }
            count++;
            this.reward_grid.Reposition();
        }
        // Pooled views beyond the number used this time are hidden, so rewards from a previous
        // task do not stay on screen.
        for (int j = count; j < this.rewardItemList.Count; j++)
        {
            GameObjectExpand.AFHide(this.rewardItemList[j].gameObject);
        }
    }

    public void GotoClick(GameObject go)
    {
        // The "afmenu" UI is closed before the level check, so it closes even when no task is
        // started.
        UIManager.GetInstance().Close("afmenu");
        if (this.isLevelEnough)
        {
            if (this.mTask != null)
            {
                // The target label's text is passed as it stands, including its colour tag,
                // together with the task id.
                XmlDataParse.mInstance.StartToGetTask(this.taskTarget_lbl.text, this.mTask.mTaskID);
            }
        }
    }

    public void LeftClick(GameObject go)
    {
        // There is no bounds check here. The hidden arrow at a missing chapter keeps this from
        // being clicked past the ends. A missing id would leave the content unchanged and refresh
        // only the arrows.
        this.ShowChapter(this.curShowChapterId - 1);
    }

    public void RightClick(GameObject go)
    {
        this.ShowChapter(this.curShowChapterId + 1);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

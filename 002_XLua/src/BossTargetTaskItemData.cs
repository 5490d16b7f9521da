/*
 * Shows one boss target task row and lets the player act on it. InitTaskData stores the task node
 * and privilege id, then looks up the task's config by task id. It fills the icon, description and
 * progress, rebuilds the award row and sets the button look. GetClick reads the stored node's
 * state: an underway task opens the panel named in the config, and a claimable task sends an award
 * request. GetClick does nothing until InitTaskData has set a node. SetBtnState writes the new
 * state back into that node, so later clicks follow it.
 */
using BossTarget;
using System.Collections.Generic;
using UnityEngine;

public class BossTargetTaskItemData : MonoBehaviour
{
    public UILabel getBtn_lbl;
    public GameObject redPoint_go;

    public UISprite icon_spr;
    public UILabel desc_lbl;
    public UILabel progress_lbl;
    public UISprite progress_spr;
    public UILabel exp_lbl;
    public UIGrid item_grid;
    public UIButton getClick_btn;
    public UISprite btnBg_spr;

    /// <summary>
    /// Returns 0 until InitTaskData has stored a node.
    /// </summary>
    public int TaskID { get { return curNode == null ? 0 : curNode.nTaskId; } }
    private BossTargetNode curNode;
    private int privilegeId;
    /// <summary>
    /// Pool of award item views, reused across InitTaskData calls so views are not recreated for
    /// each task.
    /// </summary>
    private List<PubItemView> awardItemList = new List<PubItemView>();

    public void GetClick()
    {
        if (curNode == null)
            return;

        BossTargetTaskDB db = JsonDB.Get_BossTargetTaskDB(curNode.nTaskId);
        if (db == null)
            return;

        if (curNode.nState == (int)TaskState.Underway)
        {
            // The config string is split on ';', and its first two parts are parsed as ints for
            // OpenPanel; for example "12;3" becomes OpenPanel(12, 3, ...). With fewer than two
            // parts the click does nothing.
            string[] open_panel = db._open_panel_uid.Split(';');
            if (open_panel.Length >= 2)
            {
                UIManager.GetInstance().Close("thisserverbosspanel");
                UIManager.GetInstance().Close("crossserverpagebosspanel");
                SystemOpenUtil.OpenPanel(open_panel[0].AFToInt(), open_panel[1].AFToInt(), false, null, 0);
                UIManager.GetInstance().Close("bosstargetpanel");
                UIManager.GetInstance().Close("bossprivilegetargetpanel");
            }
        }
        else if (curNode.nState == (int)TaskState.CanGet)
        {
            C_S_GetBossTargetAward proto = new C_S_GetBossTargetAward();
            proto.nPrivilegeId = privilegeId;
            proto.nTaskId = curNode.nTaskId;
            // The request carries the privilege id given to InitTaskData. The node's state is not
            // changed here, so the row keeps its claimable look until SetBtnState is called.
            Global.SendLuaMsg("BossTarget", 103, proto);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitTaskData(BossTargetNode node, int privi_id)
    {
        curNode = node;
        privilegeId = privi_id;
        // If the config is missing, the error is logged and the widgets keep their previous
        // content, but curNode and privilegeId are already replaced.
        BossTargetTaskDB db = JsonDB.Get_BossTargetTaskDB(node.nTaskId);
        if (db == null)
        {
            LoggerHelper.Error("获取boss目标任务失败，id:" + node.nTaskId, null, false);
            return;
        }

        icon_spr.spriteName = db._task_icon;
        desc_lbl.text = db._task_desc;
        // The float cast avoids integer division: a schedule of 3 with a target of 5 gives 0.6,
        // not 0.
        progress_spr.fillAmount = (float)node.nSchedule / db._targetNum;
        progress_lbl.text = StringHelper.BuildString(node.nSchedule, "/", db._targetNum);

        ShowAward(db);

        SetBtnState(curNode.nState);
    }

    private void ShowAward(BossTargetTaskDB db)
    {
        // Entries are separated by '|' and each holds "type;count". For "19031;500|1001;2",
        // exp_lbl shows 500 and one grid item shows type 1001 with count 2.
        string[] oldAwardSplit = db._awards.Split('|');

        int itemIndex = 0;
        for (int oldIndex = 0; oldIndex < oldAwardSplit.Length; oldIndex++)
        {
            string[] oldAward = oldAwardSplit[oldIndex].Split(';');
            int itemTypeId = oldAward[0].AFToInt();
            int itemNum = oldAward[1].AFToInt();

            if (itemTypeId == 19031)
            {
                exp_lbl.text = itemNum.ToString();
            }
            else
            {
                UtilItemParam pItemTip = new UtilItemParam();
                pItemTip.mParent = item_grid.transform;
                pItemTip.mTypeID = itemTypeId;
                pItemTip.mZipNum = itemNum;

                // itemIndex counts only grid items, so pooled views are filled in order. A view is
                // created only when the pool is too short; otherwise an existing one is shown
                // again and rebuilt.
                if (itemIndex >= awardItemList.Count)
                {
                    awardItemList.Add(Global.uiMsgReceive.CreatPubItem(pItemTip));
                }
                else
                {
                    awardItemList[itemIndex].gameObject.AFShow();
                    awardItemList[itemIndex].Create(pItemTip);
                }
                item_grid.Reposition();

                itemIndex++;
            }
        }

        //隐藏多余的
        for (int i = itemIndex; i < awardItemList.Count; i++)
        {
            // Hides pooled views left over from an earlier task that had more awards.
            awardItemList[i].gameObject.AFHide();
        }
    }

    public void SetBtnState(int state)
    {
        // Stores the state on the node so the next GetClick uses it.
        if (curNode != null)
            curNode.nState = state;

        switch (state)
        {
            case (int)TaskState.Underway:
                getBtn_lbl.text = Global.GetTip("P&B_T_T_I&2");
                btnBg_spr.spriteName = "btn_anniu1";
                redPoint_go.AFHide();
                break;
            // Finish changes nothing, so the label, background and red point keep their previous
            // look.
            case (int)TaskState.Finish:
                break;
            case (int)TaskState.CanGet:
                getBtn_lbl.text = Global.GetTip("P&B_T_T_I&3");
                btnBg_spr.spriteName = "btn_anniu3";
                redPoint_go.AFShow();
                break;
        }
    }
}

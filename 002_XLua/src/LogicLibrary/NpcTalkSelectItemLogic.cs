using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic half of one option row of the NPC dialogue (NpcTalkSelectItem). NpcTalkPanelLogic
    /// fills a row either from a server button (Init) or with a guild pet option (InitShow), and
    /// a click hands the choice back: a server button goes to NpcTalkPanelLogic.Resquest, a pet
    /// option sends its task id and ghost id as a task click and closes the dialogue.
    /// </summary>
    public class NpcTalkSelectItemLogic
    {
        public NpcTalkSelectItem data;
        private NpcTalkPanelLogic panelLogic;
        // The server button this row shows; null for a pet option row.
        private Npc.Button button;
        private int taskId;
        private string uiid = "";

        public NpcTalkSelectItemLogic()
        {
            MsgDispatch.AddListener("NpcTalkSelectItem_Awake", Awake);
        }

        /// <summary>
        /// Every row's logic hears every row's Awake; only the logic without a view takes it, the
        /// one LoadLogic has just made for that row.
        /// </summary>
        private void Awake(object param)
        {
            if (data != null)
            {
                return;
            }
            data = (NpcTalkSelectItem)param;
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicOnItemClick = LogicOnItemClick;
        }

        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("NpcTalkSelectItem_Awake", Awake);
        }

        public void Init(Npc.Button bt, NpcTalkPanelLogic panelLogic)
        {
            this.panelLogic = panelLogic;
            this.button = bt;
            this.taskId = bt.iFunTaskId;
            this.uiid = "";
            data.labelName.text = bt.strName;
        }

        public void InitShow(NpcTalkPanelLogic panelLogic, string text, int taskId, string uiid)
        {
            this.panelLogic = panelLogic;
            this.button = null;
            this.taskId = taskId;
            this.uiid = uiid;
            data.labelName.text = text;
        }

        /// <summary>
        /// Callers pass the last clicked and the running task id even when one of them is 0, so
        /// an id of 0 or less never matches.
        /// </summary>
        public bool IsTaskID(int id)
        {
            return id > 0 && id == taskId;
        }

        public void LogicOnItemClick(object param)
        {
            if (panelLogic == null)
            {
                return;
            }
            if (button != null)
            {
                panelLogic.Resquest(button);
                return;
            }
            Global.mInterClient.TaskClick(taskId, uiid);
            panelLogic.CloseNpcTalk();
        }
    }
}

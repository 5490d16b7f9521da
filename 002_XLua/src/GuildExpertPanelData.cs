/*
 * Drives a panel that, on wake, subscribes to dispatched Lua messages and sends request 949 to the
 * game client with an empty payload. Replies come back as message 219, and those with window 61
 * and talk 60 are deserialized into a task list. The first such reply starts a one-second
 * countdown coroutine that rewrites the time label. Each such reply sorts the tasks by mapped
 * state, then id, before a second coroutine builds or refreshes one row per task. A dispatched
 * close message shuts the panel the same way as the close button, and OnDestroy removes both
 * listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using GameActivity2;
using ProtoBuf;
using UnityEngine;
using AllaNor;

public class GuildExpertPanelData : CustomBehavior
{
        public UIButton close_btn;
        public UILabel time_lbl;
        public UIScrollView item_sv;
        public UIGrid item_grid;
        public UIButton help_btn;
        public GameObject item_pref;

        private int time;
        private Coroutine co;

        /// <summary>
        /// Rows are created on the first data reply in sorted task order. Later replies reuse them
        /// by index instead of adding new ones.
        /// </summary>
        private List<GuildExpertItemData> itemList=new List<GuildExpertItemData>();
        
        public void CloseClick()
        {
                UIManager.GetInstance().Close("guildexpertpanel");
        }

        public void HelpClick()
        {
                Global.ShowHelp(194);
        }

        public void PlaySound()
        {
                Global.OpenCloseSound();
        }
        /// <summary>
        /// Each listener added here is removed again in OnDestroy.
        /// </summary>
        void Awake()
        {
                MsgDispatch.AddListener(219, CommonLuaMsg);
                MsgDispatch.AddListener("ExperPanel_Close", Close);

                Global.mInterClient.LuaMsg("GameActivity", 949, "");
        }
        void Start()
        {
        }

        void OnDestroy()
        {
                MsgDispatch.RemoveListener("ExperPanel_Close", Close);
                MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        private void CommonLuaMsg(object param)
        {
                // Expects a dictionary with int windowid and talkid entries. A missing key throws
                // KeyNotFoundException, and a value of another type fails its cast.
                Dictionary<object, object> dic = (Dictionary<object, object>) param;

                int windowId = (int) dic["windowid"];
                int talkId = (int) dic["talkid"];
                print("windowid----------->" + windowId + "talkid--------->" + talkId);

                if (windowId == 61)
                {
                        if (talkId == 60)
                        {
                                var stream = (Stream) dic["msg"];
                                var list = Global.ProtoDeserialize<s_c_guildMan_base_data>(stream);

                                // Only the first reply starts the countdown. Because co stays set
                                // afterwards, later replies neither reset time nor start a second
                                // timer.
                                if (co == null)
                                {
                                        time = list.remainTime;
                                        co = StartCoroutine(RefreshTime());
                                }

                                // The list is sorted in place before rows are filled, so row
                                // positions follow the state-then-id order.
                                list.taskList.Sort(ComparedReward);
                                StartCoroutine(RefreshInfo(list.taskList));
                        }
                }
        }
        
        private void Close(object param)
        {
                CloseClick();
        }

        /// <summary>
        /// Ticks once per second and shows the current value before decrementing. With time = 3 it
        /// shows 3, 2, 1, then the loop ends, so 0 is never displayed.
        /// </summary>
        private IEnumerator RefreshTime()
        {
                while (time > 0)
                {
                        time_lbl.text = "[F1F0D6]" + Global.GetTip("P&C_E_P&1", "[-][2FE61F]" + TimeFormatHelper.TimeToString(time) + "[-]");
                        yield return WaitForSecondsCache.WaitForSeconds_1;
                        time--;
                }
        }

        /// <summary>
        /// Orders tasks by ChangeStateNum rank ascending, then by id ascending. For example, a
        /// state-1 task (rank 0) sorts before a state-0 task (rank 1), whatever their ids.
        /// </summary>
        private int ComparedReward(GuildManNode left, GuildManNode right)
        {
                int result = 0;
                int leftState = ChangeStateNum(left.state);
                int rightState = ChangeStateNum(right.state);

                result = leftState.CompareTo(rightState);
                if (result == 0)
                {
                        int leftId = left.id;
                        result = leftId.CompareTo(right.id);
                }

                return result;
        }

        /// <summary>
        /// Swaps states 0 and 1 so that state 1 ranks first. State 2 and any unknown value share
        /// rank 2, so among them only the id decides order.
        /// </summary>
        private int ChangeStateNum(int state)
        {
                switch (state)
                {
                        case 1:
                                return 0;
                        case 0:
                                return 1;
                        case 2:
                                return 2;
                        default:
                                return 2;
                }
        }

        /// <summary>
        /// On the first call it creates one row per node, flags the grid to reposition after each
        /// row, and pauses briefly between rows. Later calls rewrite the existing rows at the same
        /// indexes.
        /// </summary>
        private IEnumerator RefreshInfo(List<GuildManNode> dataList)
        {
                if (itemList.Count <= 0)
                {
                        foreach (var node in dataList)
                        {
                                CreatItem(node);
                                item_grid.repositionNow = true;
                                yield return WaitForSecondsCache.WaitForSeconds_001;
                        }
                }
                else
                {
                        for (int i = 0; i < dataList.Count; i++)
                        {
                                itemList[i].SetData(0, dataList[i]);
                                yield return WaitForSecondsCache.WaitForSeconds_001;
                        }
                }

        }

        /// <summary>
        /// Instantiates item_pref under the grid and points the row's drag background at item_sv,
        /// so dragging a row scrolls the list. It then fills the row and records it for reuse.
        /// </summary>
        private void CreatItem(GuildManNode data)
        {
                var item = Global.AddWidget<GuildExpertItemData>(item_grid.transform, item_pref);
                item.dragBg_go.GetComponent<UIDragScrollView>().scrollView = item_sv;
                item.SetData(0, data);
                itemList.Add(item);
        }
}

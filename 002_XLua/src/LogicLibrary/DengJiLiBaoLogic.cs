/*
 * Drives a level-reward list window whose rows come from the level_rewardDB table. The constructor
 * registers dispatcher handlers. Awake stores the window data. Start builds one row per table
 * entry and asks the Lua side "djlb" for row states with message 100. Replies on dispatch 219 for
 * window 51 update button states, re-sort the rows and reorder them in the grid. A row's button
 * sends message 101 with its id, and OnDestroy removes every handler the constructor added.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using LogicLibrary;
using UnityEngine;

using LitJson;

namespace LogicLibrary
{
    [XLua.Hotfix]
	public class DengJiLiBaoLogic
	{
        /// <summary>
        /// Compared against the incoming "windowid", because dispatch 219 also carries replies
        /// meant for other windows, which are ignored.
        /// </summary>
        private int mWindowid = 51;
        private string luaName = "djlb";
        /// <summary>
        /// Row transforms keyed by level_rewardDB _id, rebuilt by CreatObjs. FreshButton and talk 2
        /// look rows up by id, so an id with no row throws there.
        /// </summary>
        private Dictionary<int, Transform> mObjs = new Dictionary<int, Transform>();
        private DengJiLiBaoData DengJiLiBao;
        /// <summary>
        /// Row components in display order; once sorted by ComparedChllengItems, list position
        /// becomes the row's sibling index.
        /// </summary>
        private List<DengjilibaoItemPrefabData> caCheItems = new List<DengjilibaoItemPrefabData>();
        private Dictionary<int, DengjilibaoItemPrefabData> caCheItemst = new Dictionary<int, DengjilibaoItemPrefabData>();
        /// <summary>
        /// Holds the whole state list from the latest talk 1 reply.
        /// </summary>
        djlb.LevelStateInfo allinfo = null;
        /// <summary>
        /// Every handler added here is removed in OnDestroy, so each instance listens only between
        /// construction and the window's destroy message.
        /// </summary>
        public DengJiLiBaoLogic()
        {
            MsgDispatch.AddListener("DengJiLiBao_Awake", Awake);
            MsgDispatch.AddListener("DengJiLiBao_Start", Start);
            MsgDispatch.AddListener("DengJiLiBao_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("DengJiLiBao_Button_Click", Button_Click);
            MsgDispatch.AddListener(219, CommonLuaMsg);
        }
        private void Awake(object param)
        {
            // Start and CommonLuaMsg read this field, so Awake has to run before them;
            // CommonLuaMsg returns early until it is set.
            DengJiLiBao = (DengJiLiBaoData)param;
        }

        private void Start(object param)
        {
            // The template stays hidden so only instantiated copies appear; CreatObjs shows each
            // copy explicitly.
            GameObjectExpand.AFHide(DengJiLiBao.mObjPrefab);
            CreatObjs();
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("DengJiLiBao_Awake", Awake);
            MsgDispatch.RemoveListener("DengJiLiBao_Start", Start);
            MsgDispatch.RemoveListener("DengJiLiBao_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("DengJiLiBao_Button_Click", Button_Click);
            MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        private void SendLuaMsg(int msgid, string data = "")
        {
            Global.mInterClient.LuaMsg(luaName, msgid, data);
        }

        private void CommonLuaMsg(object param)
        {
            if (!DengJiLiBao)
            {
                return;
            }
            try
            {
                // The param must be a dictionary with "windowid", "talkid" and "msg"; a bad cast
                // or missing key throws, and the catch below only logs the message.
                var temptable = (Dictionary<object, object>)param;
                int windowid = (int)temptable["windowid"];
                int talkid = (int)temptable["talkid"];
                System.IO.Stream tmpstream = (System.IO.Stream)temptable["msg"];

                if (windowid == mWindowid)
                {
                    switch (talkid)
                    {
                        // Talk 1 carries the full state list; each entry refreshes its row, and
                        // FreshButton also writes the state onto the row component that the sort
                        // reads.
                        case 1:
                            {
                                LoggerHelper.Debug("talkid:" + talkid.ToString());

                                allinfo = Global.ProtoDeserialize<djlb.LevelStateInfo>(tmpstream);

                                int xx = Int32.MaxValue;
                                foreach (djlb.OneLevelStateInfo obj in allinfo.vecStateInfo)
                                {

                                    FreshButton(obj.nID, obj.nState);
                                    if (obj.nState == 1 && xx > obj.nID)
                                    {
                                        xx = obj.nID;
                                    }
                                }

                                caCheItems.Sort(ComparedChllengItems);
                            }
                            break;
                        // Talk 2 carries one row's new state; the list is rebuilt in table order
                        // and only the matching row's state is replaced before the common sort.
                        case 2:
                            {
                                LoggerHelper.Debug("talkid:" + talkid.ToString());
                                djlb.OneLevelStateInfo anewInfo = Global.ProtoDeserialize<djlb.OneLevelStateInfo>(tmpstream);
                                caCheItems.Clear();
                                foreach (level_rewardDB obj in JsonDB.level_rewardDBDict.Values)
                                {
                                    int temid = obj._id;

                                    // Relies on CreatObjs having built a row for every table id;
                                    // otherwise the indexer throws and the catch logs it.
                                    DengjilibaoItemPrefabData aitem = mObjs[temid].GetComponent<DengjilibaoItemPrefabData>();
                                    aitem.id = temid;

                                    if (anewInfo.nID == temid)
                                    {
                                        aitem.m_State = anewInfo.nState;
                                    }
                                    caCheItems.Add(aitem);
                                }
                                FreshButton(anewInfo.nID, anewInfo.nState);
                            }
                            break;
                    }
                    // Ascending by state, then by id. Example: (id 3, state 2), (id 1, state 1),
                    // (id 2, state 0) end up ordered 2, 1, 3, so claimable rows come first and
                    // claimed rows last.
                    caCheItems.Sort(ComparedChllengItems);
                    int i = 0;
                    foreach (DengjilibaoItemPrefabData cacheItem in caCheItems)
                    {

                        // Sibling index follows sorted position before the grid is repositioned.
                        cacheItem.transform.SetSiblingIndex(i);
                        i = i + 1;
                    }
                    DengJiLiBao.grid.Reposition();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// Existing rows are destroyed and the caches cleared first, so a second call rebuilds the
        /// list instead of adding duplicates.
        /// </summary>
        private void CreatObjs()
        {
            caCheItems.Clear();
            foreach (Transform trans in mObjs.Values)
            {
                UnityEngine.Object.Destroy(trans.gameObject);
            }
            mObjs.Clear();
            int i = 0;
            foreach (level_rewardDB obj in JsonDB.level_rewardDBDict.Values)
            {
                int temid = obj._id;

                mObjs.Add(temid, UnityEngine.Object.Instantiate(DengJiLiBao.mObjPrefab).transform);

                GameObjectExpand.AFShow(mObjs[temid].gameObject);
                mObjs[temid].parent = DengJiLiBao.grid.transform;
                mObjs[temid].localScale = Vector3.one;
                // Initial stacking at 84 units per row; the grid.Reposition call after the loop
                // lays the rows out again.
                mObjs[temid].localPosition = new Vector3(0, 84 * i, 0);

                DengjilibaoItemPrefabData tem = mObjs[temid].GetComponent<DengjilibaoItemPrefabData>();
                tem.id = temid;
                caCheItems.Add(tem);

                // Naming the row by its id lets Button_Click send the object's name as the id.
                mObjs[temid].name = temid.ToString();

                Global.GetComponentInChild<UILabel>(mObjs[temid], "0_Level").text = Global.GetTip("FULI_LEVEL", Global.GetTotalLevelString(obj._level, true));
                // temid is declared inside the loop, so each lambda captures its own row's id and
                // sends it with message 101.
                UIEventListener.Get(Global.GetComponentInChild<UIButton>(mObjs[temid], "2_Button").gameObject).onClick =
                    (go) =>
                    {
                        ButtonSound();
                        SendLuaMsg(101, temid.ToString());
                    };

                CreatItems(Global.GetComponentInChild<Transform>(mObjs[temid], "1_ItemTran"), obj._reward);

                // Every row starts in state 0 until the Lua reply to message 100 sends the real
                // states.
                FreshButton(temid, 0);
                i = i + 1;
            }

            DengJiLiBao.grid.Reposition();
            // The reply arrives through dispatch 219 as talk 1 and is handled in CommonLuaMsg.
            SendLuaMsg(100);
        }

        /// <summary>
        /// Reward strings hold entries split by '|' and fields split by ';' as type
        /// id;count;optional job. Example: "1001;5|1002;1;2" always shows item 1001 and shows 1002
        /// only when the main character's job is 2. A non-empty entry needs at least two fields.
        /// </summary>
        private void CreatItems(Transform parent, string reward)
        {
            if (reward == "")
            {
                return;
            }
            string[] temp0, temp = reward.Split('|');


            int charjob = 0;
            int startx = 0;
            for (int i = 0; i < temp.Length; ++i)
            {
                if (temp[i] == "")
                {
                    continue;
                }
                temp0 = temp[i].Split(';');
                charjob = 0;
                if (temp0.Length > 2)
                {
                    // A job of 0, or no third field, means the item is shown for every job.
                    charjob = AFUtil.ParseInt(temp0[2]);
                }

                if (charjob != 0 &&
                    charjob != Global.mInterClient.mMainCharacter.mJob)
                {
                    continue;
                }

                temp0 = temp[i].Split(';');

                UtilItemParam para = new UtilItemParam();
                para.mParent = parent;
                para.mLocalScale = Vector3.one;
                // startx counts only items actually shown, so skipped entries leave no gap in the
                // 84-unit spacing.
                para.mLocalPos = new Vector3(84 * startx, 0);
                para.mTypeID = AFUtil.ParseInt(temp0[0]);
                para.mZipNum = AFUtil.ParseInt(temp0[1]);
                // The item itself is built by whichever handler listens for BUILDPUBLICITEM, using
                // these parameters.
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, para);
                startx = startx + 1;
            }
        }

        /// <summary>
        /// States: 0 can be claimed (red point shown); 2 is claimed (collider off, claimed sprite
        /// shown); any other value keeps the button active but greyed. An unknown id or missing
        /// child throws before m_State is written, and the empty catch turns the call into a no-op.
        /// </summary>
        private void FreshButton(int id, int state)
        {
            try
            {
                var item = mObjs[id];
                var btn = Global.GetComponentInChild<Transform>(item, "2_Button").GetComponent<BoxCollider>();
                var btnsp = Global.GetComponentInChild<UISprite>(item, "3_ButtonBG");
                var btnlb = Global.GetComponentInChild<UILabel>(item, "4_ButtonFont");
                var ylqsp = Global.GetComponentInChild<UISprite>(item, "ylq_bg");
                var red = Global.GetComponentInChild<UISprite>(item, "RedPoint");
                item.GetComponent<DengjilibaoItemPrefabData>().m_State = state;
                switch (state)
                {
                    case 0://可领取
                        btn.enabled = true;
                        Global.SetGrey(btnsp, btnlb, false, false, UILabel.Effect.None);
                        btnlb.text = Global.GetTip("B_P_Get");
                        GameObjectExpand.AFShow(red.gameObject);
                        break;
                    case 2://已领取
                        btn.enabled = false;
                        GameObjectExpand.AFShow(ylqsp.gameObject);
                        GameObjectExpand.AFHide(btnsp.gameObject);
                        btnlb.text = "";
                        GameObjectExpand.AFHide(red.gameObject);
                        break;
                    default://不可领取
                        btn.enabled = true;
                        Global.SetGrey(btnsp, btnlb, true, false, UILabel.Effect.None);
                        btnlb.text = Global.GetTip("B_P_Get");
                        GameObjectExpand.AFHide(red.gameObject);
                        break;
                }
            }
            catch
            { }
        }

        private void SetRightItem()
        {
        }

        /// <summary>
        /// Compares by state, then by id, and returns 0 only when both are equal.
        /// </summary>
        private int ComparedChllengItems(DengjilibaoItemPrefabData item1, DengjilibaoItemPrefabData item2)
        {
            int comp1 = item1.m_State;
            int comp2 = item2.m_State;
            int comp5 = item1.id;
            int comp6 = item2.id;

            if (comp1 < comp2) return -1;

            if (comp1 > comp2) return 1;

            if (comp5 < comp6) return -1;
            if (comp5 > comp6) return 1;

            return 0;
        }

        /// <summary>
        /// Sends the clicked object's name as the id with message 101, the same message the per-row
        /// onClick sends.
        /// </summary>
        private void Button_Click(object param)
        {
            ButtonSound();
            try
            {
                GameObject go = (GameObject)(param);
                SendLuaMsg(101, go.name);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}

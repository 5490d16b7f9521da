/*
 * Caches the state of each level-gift reward by id from protobuf messages and broadcasts the
 * changes to the gift panel and to the welfare panel's red-dot handler. On the full-list path, raw
 * states 0 and 1 become 1 and 3. The single-entry path stores states as received. Outgoing Lua
 * messages use luaName: 100 is sent by InitReset and on MSG_FEMALE_GAME_OBJ_INIT_FINISH, and 101
 * by ReqItemMsg.
 */
using System.Collections.Generic;
using System.IO;
using AllaNor;


namespace LogicLibrary
{
    public class DengJiLiBaoPanelViewDataLogic : ModelBase
    {
        private readonly string luaName = "djlb";

        /// <summary>
        /// Maps reward id to its remapped state. LevelStateInfo fills it only while the panel is in
        /// the scene, OneLevelStateInfo updates existing ids, and DicClear empties it.
        /// </summary>
        private Dictionary<int, int> mDic_AllReward = new Dictionary<int, int>();

        public const string DengJiLiBaoPanelView_UpdataItem = "DengJiLiBaoPanelView_UpdataItem";
        public const string DengJiLiBaoPanelView_CreatorItem = "DengJiLiBaoPanelView_CreatorItem";
        public const string DengJiLiBaoPanelView_ResetItemData = "DengJiLiBaoPanelView_ResetItemData";

        public const string FuLiPanelView_ChangeDengJiRed = "FuLiPanelView_ChangeDengJiRed";


        public override void Init()
        {
            base.Init();
            // Registered here and removed in Dipsose, so the dispatcher stops calling this
            // instance once it is disposed.
            MsgDispatch.AddListener(eMsgType.MSG_FEMALE_GAME_OBJ_INIT_FINISH, OnLevelChange);
        }

        public void InitReset()
        {
            SendMsg(100);
        }

        private void OnLevelChange(object go)
        {
            SendMsg(100);
        }

        private void SendMsg(int msgid, string data = "")
        {
            // Empty data goes through Global.SendLuaMsg and any other payload through
            // mInterClient.LuaMsg; both target the same Lua name.
            if (data == "")
            {
                Global.SendLuaMsg<string>(this.luaName, msgid, data);
                return;
            }
            Global.mInterClient.LuaMsg(luaName, msgid, data);
        }

        public void ReqItemMsg(int id)
        {
            // Only a cached state of 1 sends claim message 101; unknown ids and other states send
            // nothing. The red-dot event below is raised in every case and carries the whole
            // cache.
            if (mDic_AllReward.ContainsKey(id))
            {
                switch (mDic_AllReward[id])
                {
                    case 1:
                        SendMsg(101, id.ToString());
                        break;
                    default:
                        break;
                }
            }
            AllaNor.MsgDispatch.SendMsg(FuLiPanelView_ChangeDengJiRed, mDic_AllReward);
        }

        public void LevelStateInfo(Stream stream)
        {
           djlb.LevelStateInfo levelStateInfoMsg = Global.ProtoDeserialize<djlb.LevelStateInfo>(stream);

            // 如果等级礼包界面没开 
            if (UnityEngine.Object.FindObjectOfType<DengJiLiBaoPanelView>() == null)
            {
                // When no DengJiLiBaoPanelView is in the scene, states are only remapped (0 to 1,
                // 1 to 3, others unchanged) and forwarded to the red-dot handler. The cache and
                // item events are skipped.
                for (int i = 0; i < levelStateInfoMsg.vecStateInfo.Count; i++)
                {
                    switch (levelStateInfoMsg.vecStateInfo[i].nState)
                    {
                        case 0:
                            levelStateInfoMsg.vecStateInfo[i].nState = 1;
                            break;
                        case 1:
                            levelStateInfoMsg.vecStateInfo[i].nState = 3;
                            break;
                    }
                }
                AllaNor.MsgDispatch.SendMsg(FuLiPanelView_ChangeDengJiRed, levelStateInfoMsg.vecStateInfo);
                return;
            }
            // TRU starts true on the first fill after an empty cache and becomes true when any
            // cached state changes; it is sent as the ResetItemData flag.
            bool TRU = mDic_AllReward.Count == 0;
            for (int i = 0; i < levelStateInfoMsg.vecStateInfo.Count; i++)
            {
                switch (levelStateInfoMsg.vecStateInfo[i].nState)
                {
                    case 0:
                        levelStateInfoMsg.vecStateInfo[i].nState = 1;
                        break;
                    case 1:
                        levelStateInfoMsg.vecStateInfo[i].nState = 3;
                        break;
                }
                int id = levelStateInfoMsg.vecStateInfo[i].nID;
                int state = levelStateInfoMsg.vecStateInfo[i].nState;
                // Every entry is remapped, but only ids found in the level_reward table are cached
                // or raise item events. Example: raw (id 5, state 0) with 5 not cached gives cache
                // 5 to 1 and CreatorItem (5, 1); a later raw state 1 gives 5 to 3 and UpdataItem
                // (5, 3).
                if (JsonDB.Get_level_rewardDB(id) != null) // 工具表有该数据
                {
                    if (mDic_AllReward.ContainsKey((levelStateInfoMsg.vecStateInfo[i].nID)))
                    {
                        if (mDic_AllReward[id] != state)
                        {
                            TRU = true;
                            mDic_AllReward[id] = state;
                            System.Tuple<int, int> param = new System.Tuple<int, int>(id, state);
                            AllaNor.MsgDispatch.SendMsg(DengJiLiBaoPanelView_UpdataItem, param);
                        }
                    }
                    else
                    {
                        mDic_AllReward.Add(id, state);
                        System.Tuple<int, int> param = new System.Tuple<int, int>(id, state);
                        AllaNor.MsgDispatch.SendMsg(DengJiLiBaoPanelView_CreatorItem, param);
                    }
                }
            }
            AllaNor.MsgDispatch.SendMsg(DengJiLiBaoPanelView_ResetItemData, TRU);

            // The red-dot event carries the whole remapped list, including ids absent from the
            // table.
            AllaNor.MsgDispatch.SendMsg(FuLiPanelView_ChangeDengJiRed, levelStateInfoMsg.vecStateInfo);
        }

        public void OneLevelStateInfo(Stream stream)
        {
            djlb.OneLevelStateInfo levelStateInfoMsg = Global.ProtoDeserialize<djlb.OneLevelStateInfo>(stream);
            // Ids not already cached are ignored, and an unchanged state raises no events. A
            // change is stored without remapping and triggers the update, reset and red-dot
            // events.
            if (mDic_AllReward.ContainsKey(levelStateInfoMsg.nID))
            {
                if (mDic_AllReward[levelStateInfoMsg.nID] != levelStateInfoMsg.nState)
                {
                    mDic_AllReward[levelStateInfoMsg.nID] = levelStateInfoMsg.nState;
                    AllaNor.MsgDispatch.SendMsg(DengJiLiBaoPanelView_UpdataItem, new System.Tuple<int, int>(levelStateInfoMsg.nID, levelStateInfoMsg.nState));
                    AllaNor.MsgDispatch.SendMsg(DengJiLiBaoPanelView_ResetItemData, true);

                    AllaNor.MsgDispatch.SendMsg(FuLiPanelView_ChangeDengJiRed, mDic_AllReward);

                }
            }
        }

        public override void Dipsose()
        {
            base.Dipsose();
            MsgDispatch.RemoveListener(eMsgType.MSG_FEMALE_GAME_OBJ_INIT_FINISH, OnLevelChange);
        }

        /// <summary>
        /// After clearing, the next LevelStateInfo with the panel open treats every table-backed id
        /// as new, so it sends CreatorItem for each one and a true reset flag.
        /// </summary>
        public void DicClear()
        {
            mDic_AllReward.Clear();
        }
    }
}

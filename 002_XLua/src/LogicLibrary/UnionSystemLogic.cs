/*
 * Guild model: each handler deserializes one protobuf server reply from a stream and rebroadcasts
 * it through MsgDispatch under the matching constant. Only depot money is also cached, in
 * depotMoneyNum. Helpers collect the player's guild tasks, map title ids to display names, and
 * check the player's title against a required rank.
 */
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using guildpack;
using GuildHunt;
using GuildWar;
using InterMsg;
using TaskInfo;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    [Hotfix]
    public class UnionSystemLogic : ModelBase
    {
        /// <summary>
        /// Message keys for the broadcasts below. Views listen on these strings, so their values
        /// must stay in step with the listeners.
        /// </summary>
        public const string UPDATE_DEPOT_MONEY_DATA = "UnionSystemLogic_UPDATE_DEPOT_MONEY_DATA";
        public const string UPDATE_DEPOT_SETTING_DATA = "UnionSystemLogic_UPDATE_DEPOT_SETTING_DATA";
        public const string SET_TURNTABLE_DATA = "UnionSystemLogic_SET_TURNTABLE_DATA";
        public const string UPDATE_TURNTABLE_DATA = "UnionSystemLogic_UPDATE_TURNTABLE_DATA";
        public const string UPDATE_TASK_DATA = "UnionSystemLogic_UPDATE_TASK_DATA";
        public const string UPDATE_BOSS_DATA = "UnionSystemLogic_UPDATE_BOSS_DATA";
        public const string UPDATE_WAR_INFO_DATA = "UnionSystemLogic_UPDATE_WAR_INFO_DATA";
        public const string UPDATE_WAR_CAPABLE_DATA = "UnionSystemLogic_UPDATE_WAR_CAPABLE_DATA";
        public const string CLICK_INFO_ITEM = "UnionSystemLogic_CLICK_INFO_ITEM";
        public const string CLICK_BAG_ITEM = "UnionSystemLogic_CLICK_BAG_ITEM";
        public const string CLICK_SELECT_ITEM = "UnionSystemLogic_CLICK_SELECT_ITEM";

        public const string CLICK_GROUP_BUYING_TAG_ITEM = "UnionSystemLogic_CLICK_GROUP_BUYING_TAG_ITEM";
        public const string CLICK_PRIVILEGE_TAG_ITEM = "UnionSystemLogic_CLICK_PRIVILEGE_TAG_ITEM";

        /// <summary>
        /// Last depot integral the server reported. It stays 0 until a reply carries one.
        /// </summary>
        public int depotMoneyNum = 0;

        /// <summary>
        /// Title ids in rank order, so that HasPermission can compare them with &gt;=.
        /// </summary>
        public enum UnionTitle
        {
            Member = 201,
            Elder = 202,
            Sec_Leader = 203,
            Leader = 204,
        }

        public enum UnionDepotDestroyCategory
        {
            RolePhase = 1,
            RoleQuality = 2,
            PetQuality = 3,
        }

        public void OnDepositItemResult(Stream cmd)
        {
            S_C_Depot_Deposit_Item_Res res = Global.ProtoDeserialize<S_C_Depot_Deposit_Item_Res>(cmd);

            // The integral is an optional protobuf field. Without it, neither the cache nor the
            // views change.
            if (res.nIntegralSpecified)
            {
                depotMoneyNum = res.nIntegral;
                MsgDispatch.SendMsg(UPDATE_DEPOT_MONEY_DATA, res.nIntegral, false);
            }
        }

        public void OnExtractItemResult(Stream cmd)
        {
            S_C_Depot_Extract_Item_Res res = Global.ProtoDeserialize<S_C_Depot_Extract_Item_Res>(cmd);

            if (res.nIntegralSpecified)
            {
                depotMoneyNum = res.nIntegral;
                MsgDispatch.SendMsg(UPDATE_DEPOT_MONEY_DATA, res.nIntegral, false);
            }
        }

        /// <summary>
        /// Unlike the deposit and extract replies, this one always sets and broadcasts the
        /// integral.
        /// </summary>
        public void UpdateDepotMoneyData(Stream cmd)
        {
            S_C_Depot_Integral_Res res = Global.ProtoDeserialize<S_C_Depot_Integral_Res>(cmd);
            depotMoneyNum = res.nIntegral;

            MsgDispatch.SendMsg(UPDATE_DEPOT_MONEY_DATA, res.nIntegral, false);
        }

        public void UpdateDepotSettingData(Stream cmd)
        {
            S_C_Depot_Auto_Destroy_Set_Res res = Global.ProtoDeserialize<S_C_Depot_Auto_Destroy_Set_Res>(cmd);

            // Sends the whole deserialized message. Receivers read the fields they need.
            MsgDispatch.SendMsg(UPDATE_DEPOT_SETTING_DATA, res, false);
        }

        public void SetTurntableData(Stream cmd)
        {
            S_C_Get_Dial_Attribute_Res res = Global.ProtoDeserialize<S_C_Get_Dial_Attribute_Res>(cmd);

            MsgDispatch.SendMsg(SET_TURNTABLE_DATA, res, false);
        }

        public void UpdateTurntableData(Stream cmd)
        {
            S_C_Dial_Attribute_Res res = Global.ProtoDeserialize<S_C_Dial_Attribute_Res>(cmd);

            MsgDispatch.SendMsg(UPDATE_TURNTABLE_DATA, res, false);
        }

        public void UpdateTaskData(Stream cmd)
        {
            TaskInfo.TaskInfo res = Global.ProtoDeserialize<TaskInfo.TaskInfo>(cmd);

            MsgDispatch.SendMsg(UPDATE_TASK_DATA, res, false);
        }

        public void UpdateBossData(Stream cmd)
        {
            Guildboss res = Global.ProtoDeserialize<Guildboss>(cmd);

            MsgDispatch.SendMsg(UPDATE_BOSS_DATA, res, false);
        }

        public void UpdateWarInfoData(Stream cmd)
        {
            Msg_S2C_GuildWar_Answer_Main_Info res = Global.ProtoDeserialize<Msg_S2C_GuildWar_Answer_Main_Info>(cmd);

            MsgDispatch.SendMsg(UPDATE_WAR_INFO_DATA, res, false);
        }

        public void UpdateWarCapableData(Stream cmd)
        {
            Msg_S2C_GuildWar_Answer_Join_Info res = Global.ProtoDeserialize<Msg_S2C_GuildWar_Answer_Join_Info>(cmd);

            MsgDispatch.SendMsg(UPDATE_WAR_CAPABLE_DATA, res, false);
        }

        /// <summary>
        /// Collects the main character's tasks whose ids fall in 3001 to 4000 inclusive and whose
        /// state is not 0. The result comes in dictionary order.
        /// </summary>
        public List<InterTask> CollectTasks()
        {
            int BEGIN_UNION_EVENT_TASK_ID = 3001;
            int END_UNION_EVENT_TASK_ID = 4000;

            List<InterTask> tasks = new List<InterTask>();
            foreach (var item in Global.mInterClient.mMainCharacter.mTasks)
            {
                int id = (int)item.Key;
                InterTask task = item.Value as InterTask;
                if (BEGIN_UNION_EVENT_TASK_ID <= id && id <= END_UNION_EVENT_TASK_ID && task.mState != 0)
                {
                    tasks.Add(task);
                }
            }

            return tasks;
        }


        /// <summary>
        /// Maps the four title ids to tip text. Any other id returns an empty string.
        /// </summary>
        public string GetTitleName(int titleID)
        {
            string title = "";
            switch (titleID)
            {
                case 201:
                    title = Global.GetTip("u_36");
                    break;

                case 202:
                    title = Global.GetTip("F_M_T_L_11074");
                    break;

                case 203:
                    title = Global.GetTip("F_M_T_L_11075");
                    break;

                case 204:
                    title = Global.GetTip("u_20");
                    break;
            }
            return title;
        }

        /// <summary>
        /// Returns false when the client or main character is missing. Otherwise it compares the
        /// numeric titles: an Elder (202) passes a Member (201) check but fails a Sec_Leader (203)
        /// check.
        /// </summary>
        public bool HasPermission(int needTitle)
        {
            if (!Global.mInterClient || Global.mInterClient.mMainCharacter == null)
            {
                return false;
            }

            if (Global.mInterClient.mMainCharacter.mGuildTitle >= needTitle)
            {
                return true;
            }

            return false;
        }
    }
}

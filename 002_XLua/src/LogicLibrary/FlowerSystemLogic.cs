/*
 * Turns flower-system server messages into local events and keeps a short most-recent-first list
 * of players flowers were given to. Each handler decodes its message with Global.ProtoDeserialize
 * and broadcasts it through MsgDispatch under one of the string constants. The only state kept is
 * givenMemData and a flag that stops the flower effect from overlapping itself. The Sort methods
 * are comparers in descending order for ordering member lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    public class FlowerSystemLogic : ModelBase
    {
        public void UpdateGivenRecord(Stream cmd)
        {
            FlowerSystem.S_C_SendFlowerPanel inParam = Global.ProtoDeserialize<FlowerSystem.S_C_SendFlowerPanel>(cmd);
            MsgDispatch.SendMsg(FlowerSystemLogic.UPDATE_GIVEN_EVENT, inParam, false);
        }

        public void UpdateFloralMoney(Stream cmd)
        {
            FlowerSystem.S_C_FlowerLanguagePanel inParam = Global.ProtoDeserialize<FlowerSystem.S_C_FlowerLanguagePanel>(cmd);
            MsgDispatch.SendMsg(FlowerSystemLogic.UPDATE_FLORAL_MONEY, inParam, false);
        }

        public void UpdateAcceptRecord(Stream cmd)
        {
            FlowerSystem.S_C_ReceiveFlowerPanel inParam = Global.ProtoDeserialize<FlowerSystem.S_C_ReceiveFlowerPanel>(cmd);
            MsgDispatch.SendMsg(FlowerSystemLogic.UPDATE_ACCEPT_RECORD, inParam, false);
        }

        public void OnReceiveFlowerResult(Stream cmd)
        {
            FlowerSystem.S_C_InformReceIcon inParam = Global.ProtoDeserialize<FlowerSystem.S_C_InformReceIcon>(cmd);
            MsgDispatch.SendMsg(FlowerSystemLogic.SET_RECEIVE_STATUS, inParam, false);
        }

        /// <summary>
        /// The member gets only the facade, so online stays 1 and the other sort keys stay 0.
        /// AddRecentMember stamps it before the raw message is broadcast.
        /// </summary>
        public void UpdateGivenMemData(Stream cmd)
        {
            FlowerSystem.S_C_GivePlayerInfo s_C_GivePlayerInfo = Global.ProtoDeserialize<FlowerSystem.S_C_GivePlayerInfo>(cmd);
            FlowerMember flowerMember = new FlowerMember();
            flowerMember.facade = s_C_GivePlayerInfo.facadeInfo;
            this.AddRecentMember(flowerMember);
            MsgDispatch.SendMsg(FlowerSystemLogic.UPDATE_GIVEN_MEM_DATA, s_C_GivePlayerInfo, false);
        }

        public void OnReceiveFlowerValue(Stream cmd)
        {
            FlowerSystem.S_C_Send_Flower_Val s_C_Send_Flower_Val = Global.ProtoDeserialize<FlowerSystem.S_C_Send_Flower_Val>(cmd);
            if (s_C_Send_Flower_Val != null)
            {
                MsgDispatch.SendMsg(FlowerSystemLogic.UPDATE_FLOWER_VALUE, s_C_Send_Flower_Val.nFlowerVal, false);
            }
        }

        /// <summary>
        /// Does nothing when flower effects are hidden in settings or one is already playing. The
        /// duration is 20 unless the FLOWER_EFFECT_DURATION config entry exists, and the effect's
        /// completion callback clears the playing flag.
        /// </summary>
        public void OnFlowerResult(string effectName)
        {
            if (Setting3DStatic.hideFlowerEffect)
            {
                return;
            }
            if (this.isPlayFlowerEffect)
            {
                return;
            }
            int nShowTime = 20;
            global_configDB global_configDB = JsonDB.Get_global_configDB("FLOWER_EFFECT_DURATION");
            if (global_configDB != null)
            {
                nShowTime = global_configDB._var.AFToInt(0);
            }
            Global.ShowUIEffectPanel(effectName, nShowTime, 0f, 0f, false, delegate
            {
                this.isPlayFlowerEffect = false;
            });
            this.isPlayFlowerEffect = true;
        }

        /// <summary>
        /// Keeps at most 10 members, newest first, matched by strRoleID. A new role with the list
        /// full drops the last entry and goes in at index 0. A role already present is replaced at
        /// its current index rather than moved to the front.
        /// </summary>
        public void AddRecentMember(FlowerMember member)
        {
            member.createTime = DateTime.Now.Ticks;
            int num = this.givenMemData.FindIndex((FlowerMember mem) => mem.facade.strRoleID == member.facade.strRoleID);
            if (num == -1)
            {
                if (this.givenMemData.Count >= 10)
                {
                    this.givenMemData.RemoveAt(this.givenMemData.Count - 1);
                }
                this.givenMemData.Insert(0, member);
            }
            else
            {
                this.givenMemData[num] = member;
            }
        }

        /// <summary>
        /// Friend entries are dictionaries keyed by roleID; the stored "title" value is unboxed as
        /// int, and non-friends get 0.
        /// </summary>
        public int GetFriendStatus(long roleID)
        {
            object obj = null;
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue(roleID, out obj))
            {
                return (int)(obj as Dictionary<object, object>)["title"];
            }
            return 0;
        }

        /// <summary>
        /// Arguments are swapped in every comparer here, so sorting puts larger values first; this
        /// one puts the most recent createTime first.
        /// </summary>
        public int SortCreateTimeFunc(FlowerMember left, FlowerMember right)
        {
            return right.createTime.CompareTo(left.createTime);
        }

        /// <summary>
        /// Orders by intimacy, then online, then nCE, each highest first, using a later key only on
        /// a tie.
        /// </summary>
        public int SortFriendFunc(FlowerMember left, FlowerMember right)
        {
            int num = right.intimacy.CompareTo(left.intimacy);
            if (num == 0)
            {
                num = right.online.CompareTo(left.online);
                if (num == 0)
                {
                    num = right.facade.nCE.CompareTo(left.facade.nCE);
                }
            }
            return num;
        }

        /// <summary>
        /// Orders by title, then nCE, highest first.
        /// </summary>
        public int SortUnionFunc(FlowerMember left, FlowerMember right)
        {
            int num = right.title.CompareTo(left.title);
            if (num == 0)
            {
                num = right.facade.nCE.CompareTo(left.facade.nCE);
            }
            return num;
        }

        public const string UPDATE_GIVEN_EVENT = "FlowerSystemLogic_UPDATE_GIVEN_EVENT";

        public const string UPDATE_FLORAL_MONEY = "FlowerSystemLogic_UPDATE_FLORAL_MONEY";

        public const string UPDATE_ACCEPT_RECORD = "FlowerSystemLogic_UPDATE_ACCEPT_RECORD";

        public const string SET_RECEIVE_STATUS = "FlowerSystemLogic_SET_RECEIVE_STATUS";

        public const string UPDATE_GIVEN_MEM_DATA = "FlowerSystemLogic_UPDATE_GIVEN_MEM_DATA";

        public const string UPDATE_FLOWER_VALUE = "FlowerSystemLogic_UPDATE_FLOWER_VALUE";

        public const string CLICK_INFO_ITEM = "FlowerSystemLogic_CLICK_INFO_ITEM";

        public const string CLICK_FLOWER_ITEM = "FlowerSystemLogic_CLICK_FLOWER_ITEM";

        public List<FlowerMember> givenMemData = new List<FlowerMember>();

        public bool isPopWindow = true;

        private bool isPlayFlowerEffect;
    }
}

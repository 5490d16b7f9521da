/*
 * Connects the guild screens to the network. Each Result_ handler reads one protobuf message from
 * a Stream and passes it to MsgDispatch under one of the string keys declared here, so listeners
 * subscribe to those keys and never touch the stream. The Send_ methods go the other way in one of
 * three forms: a LuaMsg with a protocol name, a numeric id and an empty payload; a typed request
 * object handed to Global.SendLuaMsg; or a direct call on Global.mInterClient. Title checks read
 * the guild title table in JsonDB by title id. The only state these methods write is the static
 * remainDonate, which Result_DonateOpen sets.
 */
using System;
using System.IO;
using GuildDonate;
using guildpack;
using UnityEngine;
using AllaNor;

namespace DataLibrary
{
    public class GuildSystemViewData : ModelBase
    {
        /// <summary>
        /// Protocol names passed as the first argument to LuaMsg and SendLuaMsg; the donation
        /// requests use the second name and every other Lua request uses this one.
        /// </summary>
        public const string ProtoName = "guild";
        public const string ProtoName_donate = "guild_donate";
        /// <summary>
        /// These string constants are MsgDispatch keys, and each Result_ handler sends under
        /// exactly one of them. A listener must register with the identical string, so renaming a
        /// value here silently disconnects it.
        /// </summary>
        public const string Guild_OpenInfo = "Guild_OpenInfo";
        public const string Guild_MainInfo = "Guild_MainInfo";
        public const string Guild_ChangeJob = "Guild_ChangeJob";
        public const string Guild_CreateSucc = "Guild_CreateSucc";
        public const string Guild_OnClickAppoint = "Guild_OnClickAppoint";
        public const string Guild_Interior = "Guild_Interior";
        public const string Guild_InteriorUpLv = "Guild_InteriorUpLv";
        public const string Guild_ChangeFlag = "Guild_ChangeFlag";
        public const string Guild_Welfare = "Guild_Welfare";
        public const string Guild_DonateOpen = "Guild_DonateOpen";
        public const string Guild_LvUp = "Guild_LvUp";
        public const string Guild_WagePanel = "Guild_WagePanel";
        public const string Guild_GetWage = "Guild_GetWage";
        public static string GetGuildMemberEnd = "GetGuildMemberEnd";
        public static int GetGuildMemberType = 0;
        public static string needGetGuildName = "";
        /// <summary>
        /// Static, so every instance shares it. It is 0 until a donation-info reply arrives and is
        /// then overwritten by each later reply.
        /// </summary>
        public static int remainDonate = 0;
        public const string JoinGuildBtnChange = "JoinGuildBtnChange";
        public const string Guild_SelectGuildItem = "Guild_SelectGuildItem";

        /// <summary>
        /// When the title id has no row, the id is logged and an empty string is returned, so
        /// callers cannot tell a missing title from one whose name is empty.
        /// </summary>
        public string GetTitleName(int id)
        {
            var guildTitleDB = JsonDB.Get_GuildTitleDB(id);
            if (guildTitleDB == null)
            {
                LoggerHelper.Info("GuildTitle      不存在 KEY  ----> " + id.ToString());
                return "";
            }

            return guildTitleDB._name;
        }

        /// <summary>
        /// Uses the local character's current title id. It returns true only when the table column
        /// is exactly 1 and false when no row exists. Unlike IsReqing, it does not check
        /// mInterClient or mMainCharacter for null first.
        /// </summary>
        public bool isCanGrabMicrophone()
        {
            var guildTitleDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
            if (guildTitleDB == null)
            {
                return false;
            }
            return guildTitleDB._guildXiangYingLing == 1;
        }
        public bool IsReqing(string guildName)
        {
            // A missing client or list means no pending request, which is reported as false
            // instead of throwing.
            if (Global.mInterClient == null || Global.mInterClient.applyGuildNameList == null)
            {
                return false;
            }

            // Matching uses Contains on the list, so the guild name must match an entry exactly.
            return Global.mInterClient.applyGuildNameList.Contains(guildName);
        }
        #region 关于GuildSys_S

        public void Result_CreateSucc(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_CreateGuildSucc>(stream);
            MsgDispatch.SendMsg(Guild_CreateSucc, msg);
        }

        public void Result_GuildInfo(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_GuildInfo>(stream);
            MsgDispatch.SendMsg(Guild_OpenInfo, msg);
        }

        public void Result_MainGuildInfo(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_GuildMainPanel>(stream);
            MsgDispatch.SendMsg(Guild_MainInfo, msg);
        }

        public void Result_ChangeJob(Stream stream)
        {
            var msg = Global.ProtoDeserialize<C_S_ChangeMemberTitle>(stream);
            MsgDispatch.SendMsg(Guild_ChangeJob, msg);
        }

        public void Result_Interior(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_InteriorPanel>(stream);
            MsgDispatch.SendMsg(Guild_Interior, msg);
        }

        public void Result_InteriorUpLv(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_InteriorUpLevelResult>(stream);
            MsgDispatch.SendMsg(Guild_InteriorUpLv, msg);
        }

        public void Result_ChangeFlag(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_ChangeGuildFlagResult>(stream);
            MsgDispatch.SendMsg(Guild_ChangeFlag, msg);
        }

        public void Result_Welfare(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_GuildWelfarePanel>(stream);
            MsgDispatch.SendMsg(Guild_Welfare, msg);
        }

        public void Result_DonateOpen(Stream stream)
        {
            var msg = Global.ProtoDeserialize<Msg_S2C_GuildDonateInfo>(stream);
            // The field is set before dispatch, so listeners that read remainDonate during the
            // message already see the new count.
            remainDonate = msg.nGoldDonationTimes;
            MsgDispatch.SendMsg(Guild_DonateOpen, msg);
        }

        public void Result_WagePanel(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_GuildBonusPanel>(stream);
            MsgDispatch.SendMsg(Guild_WagePanel, msg);
        }

        public void Result_GetWage(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_GetBonusSucc>(stream);
            MsgDispatch.SendMsg(Guild_GetWage, msg);
        }

        public void Result_InviteJointNode(Stream stream)
        {
            var msg = Global.ProtoDeserialize<S_C_UpdateInviteJoinGuildData>(stream);
            MsgDispatch.SendMsg(JoinGuildBtnChange, msg);
        }

        #endregion

        #region 关于Guild_C

        public void Send_GuildDonationOpen()
        {
            // Sends an empty payload on the donation protocol. Send_GuildDonation uses the same
            // protocol name with a different id.
            Global.mInterClient.LuaMsg(ProtoName_donate, 100, "");
        }

        public void Send_GuildDonation(int nType)
        {
            var msg = new Msg_C2S_GuildDonate();
            msg.nType = nType;
            // The count is fixed at 1, so each call requests a single donation of the given type,
            // and several donations need several calls.
            msg.nCount = 1;
            Global.SendLuaMsg(ProtoName_donate, 101, msg);
        }

        public void Send_GuildMember(string guild_name, int list_type)
        {
            Global.mInterClient.ListGuildMember(guild_name, list_type);
        }
        
        public void Send_GuildList()
        {
            Global.mInterClient.ListGuild(0);
        }

        public void Send_MianGuildInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 132, "");
        }

        public void Send_GuildInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 133, "");
        }

        public void Send_CreateGuild(string str, string flagStr)
        {
            // The name sent to the server is not the raw input. It is the tip template
            // "C_U_L_11071" formatted with the current game area and the user's string.
            var a = Global.GetTip("C_U_L_11071", DisplayMap.mGameArea, str);
            Global.mInterClient.CreateGuild(a, 0, flagStr);
            // The same formatted name is used for both calls. The settings request goes out right
            // after the create request, without waiting for any creation reply.
            Global.mInterClient.ChangeGuildSet(a, 1u, 0, 0);
        }

        public void Send_OpenInterior()
        {
            Global.mInterClient.LuaMsg(ProtoName, 134, "");
        }

        public void Send_InteriorUpLv(int nType)
        {
            var msg = new C_S_InteriorUpLevel();
            msg.nType = nType;
            // nType is forwarded unchecked; any range rule is left to the receiver.
            Global.SendLuaMsg(ProtoName, 135, msg);
        }

        public void Send_ChangeFlag(string sFlag)
        {
            var msg = new S_C_ChangeGuildFlagResult();
            msg.sFlag = sFlag;
            Global.SendLuaMsg(ProtoName, 136, msg);
        }

        public void Send_Welfare()
        {
            Global.mInterClient.LuaMsg(ProtoName, 137, "");
        }

        /// <summary>
        /// All three arguments are copied into the request with no client-side checks.
        /// </summary>
        public void Send_ChangeTitle(string sRoleID, int nDir, int nToTitle)
        {
            var msg = new C_S_ChangeMemberTitle();
            msg.sRoleID = sRoleID;
            msg.nDir = nDir;
            msg.nToTitle = nToTitle;
            Global.SendLuaMsg(ProtoName, 138, msg);
        }

        public void Send_dissolveBtn()
        {
            Global.mInterClient.LuaMsg(ProtoName, 141, "");
        }
        
        public void ResultDissolveSucc()
        {
        }

        public void Send_InviteJoin(string sRoleID)
        {
            var msg = new C_S_InviteJoinGuild();
            msg.sRoleID = sRoleID;
            // The role id is sent as given; an empty or unknown id is not filtered here.
            Global.SendLuaMsg(ProtoName, 142, msg);
        }

        public void Send_InviteResult(int nFlag, string sGuildName)
        {
            var msg = new C_S_AgreeOrRejectJoinGuild();
            // nFlag is forwarded as is, and this method does not decide which values mean agree or
            // reject.
            msg.nFlag = nFlag;
            msg.sGuildName = sGuildName;
            Global.SendLuaMsg(ProtoName, 143, msg);
        }

        #endregion
    }
}

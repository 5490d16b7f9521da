/*
 * Bridges god-skill network traffic and the UI. Each Update* handler deserializes a server message
 * from the stream into its protobuf type and rebroadcasts it on AllaNor.MsgDispatch under one of
 * the string constants, which panels subscribe to. Each Send_* method builds a request and sends
 * it under ProtoName, with an index taken from ProtoIndexUpStreamEnum. Some requests have no body
 * (an empty string) or send a number as a string, and two of them go through
 * Global.mInterClient.LuaMsg instead of Global.SendLuaMsg. UpdateCurGodSkillAppearanceType also
 * stores the appearance type on Global.mInterClient before it notifies.
 */
using UnityEngine;
using GodSkill;
using System.IO;

namespace LogicLibrary
{
    /// <summary>
    /// 神级技能面板
    /// </summary>
    public class GodSkillPanelLogic : ModelBase
    {
        /// <summary>
        /// Dispatcher message names carry the class-name prefix to stay distinct; subscribers
        /// should reference these constants rather than retype the strings.
        /// </summary>
        public const string All_GodSkill_Data = "GodSkillPanelLogic_All_GodSkill_Data";
        public const string UpGradeGodSkill_Data = "GodSkillPanelLogic_UpGradeGodSkill_Data";
        public const string NotifyAdvancePanel_Data = "GodSkillPanelLogic_NotifyAdvancePanle_Data";
        public const string SendTaskBarActiveNotice = "GodSkillPanelLogic_SendTaskBarActiveNotice";
        public const string Auto_UpGrade_State = "GodSkillPanelLogic_Auto_UpGrade_State";
        public const string Update_Appear_Type = "GodSkillPanelLogic_Update_Appear_Type";
        /// <summary>
        /// The protocol name shared by every request this class sends.
        /// </summary>
        public const string ProtoName = "GodSkill";
        public const int GodSkillTargetRedPointID = 1294;

        /// <summary>
        /// 更新服务器返回的神级技能信息
        /// </summary>
        public void UpdateAllGodSkillData(Stream cmd)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_God_Notify_SendGodSkillAllInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(All_GodSkill_Data, info);
        }

        /// <summary>
        /// 更新服务器返回的神级技能升级信息
        /// </summary>
        public void UpdateUpGradeGodSkillData(Stream cmd)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_God_Notify_UpGodSkillSingleInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(UpGradeGodSkill_Data, info);
        }

        /// <summary>
        /// 神级技能升级推荐更新
        /// </summary>
        public void UpdateNotifyAdvancePanelData(Stream cmd)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_God_Notify_AdvanceNotice>(cmd);
            AllaNor.MsgDispatch.SendMsg(NotifyAdvancePanel_Data, info);
        }

        /// <summary>
        /// 服务器通知是否弹出神级技能
        /// </summary>
        public void UpdateSendTaskBarActiveNotice(Stream cmd)
        {
            var info = Global.ProtoDeserialize<Msg_S2C_SendTaskBarActiveNotice>(cmd);
            AllaNor.MsgDispatch.SendMsg(SendTaskBarActiveNotice, info);
        }

        /// <summary>
        /// 开始自动升级
        /// </summary>
        public void UpdateAutoUpGradeState(Stream cmd)
        {
            // The stream is not read; the notification only signals the state and has a null
            // payload.
            AllaNor.MsgDispatch.SendMsg(Auto_UpGrade_State, null);
        }

        /// <summary>
        /// 更新当前选中神技的造型类型
        /// </summary>
        public void UpdateCurGodSkillAppearanceType(Stream cmd)
        {
            Msg_S_C_GodSkill_Appearance_Type info = Global.ProtoDeserialize<Msg_S_C_GodSkill_Appearance_Type>(cmd);
            // Stored before the message is sent, so listeners that read godSkillAppearanceType on
            // notification see the new value.
            Global.mInterClient.godSkillAppearanceType = info.appearType;
            AllaNor.MsgDispatch.SendMsg(Update_Appear_Type, null, true);
        }

        /// <summary>
        /// 告诉服务器获取全部神级技能信息
        /// </summary>
        public void Send_Get_All_GodSkillInfo()
        {
            // No body is needed; the empty string stands as the payload.
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_God_Notify_GetAll, "");
        }

        /// <summary>
        /// 请求对技能天赋洗点
        /// </summary>
        public void Send_Msg_C2S_God_Notify_practice(int id)
        {
            var msg = new Msg_C2S_God_Notify_practice();
            msg.nGodSkillID = id;
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_God_Notify_practice, msg);
        }

        /// <summary>
        /// 请求提升造型品技
        /// </summary>
        public void Send_Msg_C2S_GodSkill_Appearance_Upgrade(int type)
        {
            var msg = new C2S_GodSkill_Appearance_Upgrade();
            msg.type = type;
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.C2S_GodSkill_Appearance_Upgrade, msg);
        }

        /// <summary>
        /// 请求穿戴某品阶的造型
        /// </summary>
        public void Send_Msg_C2S_GodSkill_Appearance_Wear(int type)
        {
            var msg = new C2S_GodSkill_Appearance_Wear();
            msg.type = type;
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.C2S_GodSkill_Appearance_Wear, msg);
        }

        /// <summary>
        /// 学习被动技能
        /// </summary>
        public void Send_Learn_Passivekill(int id)
        {
            var info = new Msg_C2S_God_Notify_LearnPassivekill();
            info.nGodSkillID = id;
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_God_Notify_LearnPassivekill, info);
        }

        /// <summary>
        /// 请求服务器发送神级推荐消息
        /// </summary>
        public void Send_Request_NotifyAdvancePanelData()
        {
            // Sent directly through mInterClient.LuaMsg with an empty body.
            Global.mInterClient.LuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_GetGodNotice, "");
        }

        /// <summary>
        /// 请求神级技能第二界面
        /// </summary>
        public void Send_EnterNotifyCopy(int key)
        {
            // The key travels as its decimal text; for example, 5 is sent as "5".
            Global.mInterClient.LuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_EnterNotifyCopy, key.ToString());
        }

        /// <summary>
        /// 请求突破神级技能
        /// </summary>
        public void Send_Msg_C2S_God_Notify_Break(int id)
        {
            var msg = new Msg_C2S_God_Notify_Break();
            msg.nGodSkillID = id;
            Global.SendLuaMsg(ProtoName, (int)ProtoIndexUpStreamEnum.Msg_C2S_God_Notify_Break, msg);
        }
    }
}

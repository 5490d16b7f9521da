/*
 * Turns skill-panel server replies into local dispatcher messages, one key string per reply kind.
 * Three handlers deserialize their protobuf payloads before forwarding. The learn-check and
 * skill-bar handlers pass the raw stream on, so their listeners must parse it themselves.
 */
namespace LogicLibrary
{
    using System.IO;
    using XLua;
    using ProtoBuf;

    public class SkillPanel3DorneVex : ModelBase
    {
        /// <summary>
        /// These keys are plain static strings read at send time; listeners have to subscribe with
        /// the same values to receive each reply.
        /// </summary>
        public static string PracticeSkill_Data = "SkillPanel3DorneVex_PracticeSkill_Data";
        public static string UpdateForgetSkillData_Data = "SkillPanel3DorneVex_UpdateForgetSkillData_Data";
        public static string XueXiSkill_Data = "SkillPanel3DorneVex_XueXiSkill_Data";
        public static string XiDianSkill_Data = "SkillPanel3DorneVex_XiDianSkill_Data";
        public static string SkillLan_Data = "SkillPanel3DorneVex_SkillLan_Data";
        public void UpdatePracticeSkillData(Stream cmd)
        {
            Skillupgrade.s_c_upgrade_skill protoData = Global.ProtoDeserialize<Skillupgrade.s_c_upgrade_skill>(cmd);
            AllaNor.MsgDispatch.SendMsg(PracticeSkill_Data, protoData);
        }
        //返回遗忘技能
        public void UpdateForgetSkillData(Stream cmd)
        {
            Skillupgrade.s_c_forget_skill protoData = Global.ProtoDeserialize<Skillupgrade.s_c_forget_skill>(cmd);
            AllaNor.MsgDispatch.SendMsg(UpdateForgetSkillData_Data, protoData);
        }
        //切换到学习页面，学习按钮表现
        public void UpdateXueXiSkillData(Stream cmd)
        {
            Skillupgrade.s_c_learn_skill protoData = Global.ProtoDeserialize<Skillupgrade.s_c_learn_skill>(cmd);

            AllaNor.MsgDispatch.SendMsg(XueXiSkill_Data, protoData);
        }
        //是否学习
        public void UpdateXiDianSkillData(Stream cmd)
        {
            // The stream is forwarded without being deserialized, so reading it is left to whoever
            // handles XiDianSkill_Data.
            AllaNor.MsgDispatch.SendMsg(XiDianSkill_Data, cmd);
        }
        //技能栏
        public void UpdateSkillLanData(Stream cmd)
        {
            AllaNor.MsgDispatch.SendMsg(SkillLan_Data, cmd);
            return;
        }
    }
}

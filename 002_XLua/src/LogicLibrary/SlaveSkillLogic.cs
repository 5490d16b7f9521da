/*
 * Deserializes two server replies, the soul skill panel data and a skill level-up result, and
 * rebroadcasts each through MsgDispatch under its own static key. Unlike the task handlers, these
 * pass false as the third SendMsg argument.
 */
using System.IO;
using AllaNor;

namespace LogicLibrary
{
	/// <summary>
	/// 灵侍技能判定系统
	/// </summary>
	public class SlaveSkillLogic : ModelBase
	{
		//灵侍技能 接受数据
		public static string ResSoulSkillPanel = "SlaveSkillLogic_ResSoulSkillPanel";

		public void ResSoulSkillPanelFun(Stream cmd)
		{
			SlaveSoulSkill.S_C_SoulSkillPanel _S_C_SoulSkillPanel = Global.ProtoDeserialize<SlaveSoulSkill.S_C_SoulSkillPanel>(cmd);
			MsgDispatch.SendMsg(ResSoulSkillPanel, _S_C_SoulSkillPanel, false);
		}

		//灵侍技能 接受数据
		public static string ResSoulSkillUpLevelResult = "SlaveSkillLogic_ResSoulSkillUpLevelResult";

		//接受灵侍技能升级结果
		public void ResSoulSkillUpLevelResultFun(Stream cmd)
        {
			SlaveSoulSkill.S_C_SoulSkillUpLevelResult result = Global.ProtoDeserialize<SlaveSoulSkill.S_C_SoulSkillUpLevelResult>(cmd);
			MsgDispatch.SendMsg(ResSoulSkillUpLevelResult, result, false);
        }

		/// <summary>
		/// This class defines the key but never sends it; the panel side dispatches and listens for
		/// it.
		/// </summary>
		public static string ClickItemEvent = "SlaveSkillLogic_ClickItem";
	}
}

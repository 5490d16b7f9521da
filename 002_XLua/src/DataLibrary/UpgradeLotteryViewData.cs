/*
 * Sends two upgrade-lottery requests and rebroadcasts the two matching server replies as
 * MsgDispatch events. The requests go through mInterClient.LuaMsg with an empty string as their
 * body, not through Global.SendLuaMsg.
 */
using System.IO;
using UpLevelTurntable;
using XLua;
using AllaNor;

namespace DataLibrary
{
	[Hotfix]
	public class UpgradeLotteryViewData : ModelBase
	{
		public const string ProtoName = "UpLevelTurntable";
		#region 消息定义
		public const string Lottery_OpenInfo = "Lottery_OpenInfo";
		public const string Lottery_ResultLog = "Lottery_ResultLog";

		public void Result_OpenInfo(Stream stream)
		{
			var s2c = Global.ProtoDeserialize<S_C_PanelData>(stream);
			MsgDispatch.SendMsg(Lottery_OpenInfo, s2c, false);
		}

		public void Result_LogInfo(Stream stream)
		{
			var s2c = Global.ProtoDeserialize<S_C_LottryResult>(stream);
			MsgDispatch.SendMsg(Lottery_ResultLog, s2c, false);
		}
		
		public void Send_OpenInfo()
		{
			// The request carries only ProtoName and command 100; the empty string stands for the
			// body.
			Global.mInterClient.LuaMsg(ProtoName, 100, "");
		}
		
		public void Send_Lottery()
		{
			Global.mInterClient.LuaMsg(ProtoName, 101, "");
		}
		#endregion
    }
}

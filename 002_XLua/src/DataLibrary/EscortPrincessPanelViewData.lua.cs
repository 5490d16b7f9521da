/*
 * Turns escort-princess server messages into client events: each handler decodes its stream into
 * the matching message type and broadcasts it through the message dispatcher under one of the
 * event name constants, and two handlers open a panel first. Every handler, and the constructor,
 * first checks a static hook field; when it is set, the call goes to the hook with this instance
 * and the stream, and the C# body is skipped.
 */
namespace DataLibrary
{
  using System.IO;

	public class EscortPrincessPanelViewData : ModelBase
	{
		public const string ProtoName = "EscortPrincess";

		public const string EscortPrincess_UpdatePanelInfo = "EscortPrincess_UpdatePanelInfo";
		public const string EscortPrincess_SuccessResult = "EscortPrincess_SuccessResult";
		public const string EscortPrincess_BeginFight = "EscortPrincess_BeginFight";
		public const string EscortPrincess_UpdatePrincessMsg = "EscortPrincess_UpdatePrincessMsg";
		public const string EscortPrincess_UpdateKillRankData = "EscortPrincess_UpdateKillRankData";
		public const string EscortPrincess_ShowResult = "EscortPrincess_ShowResult";
		public const string EscortPrincess_EscortPrincessSelectCountryItem = "EscortPrincess_EscortPrincessSelectCountryItem";
		public void UpdatePanelInfo (Stream cmd)
		{
			if (null != __Hotfix0_UpdatePanelInfo) {
				__Hotfix0_UpdatePanelInfo(this,cmd);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<EscortPrincess.S_C_EscortPrincessPanel>(cmd);
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_UpdatePanelInfo,msgReceive,true);
		}

		public void SuccessResult (Stream cmd)
		{
			if (null != __Hotfix0_SuccessResult) {
				__Hotfix0_SuccessResult(this,cmd);
				return;
			}
			// The stream is not read here, and the panel-info event is raised with a null payload,
			// so listeners of EscortPrincess_UpdatePanelInfo must accept null as well as a decoded
			// panel message.
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_UpdatePanelInfo,null,true);
		}
		public void BeginFight (Stream cmd)
		{
			if (null != __Hotfix0_BeginFight) {
				__Hotfix0_BeginFight(this,cmd);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<EscortPrincess.S_C_BeginFight>(cmd);
			// The begin panel is asked to open before the event is broadcast.
			UIManager.GetInstance().Open("escortprincessbeginpanel",msgReceive,1000);
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_BeginFight,msgReceive,true);
		}
		public void UpdatePrincessMsg (Stream cmd)
		{
			if (null != __Hotfix0_UpdatePrincessMsg) {
				__Hotfix0_UpdatePrincessMsg(this,cmd);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<EscortPrincess.S_C_PrincessDataPanel>(cmd);
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_UpdatePrincessMsg,msgReceive,true);
		}
		//更新杀敌排行
		public void UpdateKillRank (Stream cmd)
		{
			if (null != __Hotfix0_UpdateKillRank) {
				__Hotfix0_UpdateKillRank(this,cmd);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<EscortPrincess.S_C_KillEnemyRank>(cmd);
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_UpdateKillRankData,msgReceive,true);
		}
		public void ShowResult (Stream cmd)
		{
			if (null != __Hotfix0_ShowResult) {
				__Hotfix0_ShowResult(this,cmd);
				return;
			}
			// Decodes the same kill-rank message type as UpdateKillRank, but opens the war end
			// panel with it and raises the show-result event instead of the rank-update one.
			var msgReceive = Global.ProtoDeserialize<EscortPrincess.S_C_KillEnemyRank>(cmd);
			UIManager.GetInstance().Open("warendpanel",msgReceive);
			AllaNor.MsgDispatch.SendMsg(EscortPrincess_ShowResult,msgReceive,true);
		}
		public EscortPrincessPanelViewData()
		{
			if (null != _c__Hotfix0_ctor) {
				_c__Hotfix0_ctor(this);
			}
		}
		/// <summary>
		/// Static hooks shared by all instances, so setting one reroutes that handler for every
		/// instance.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePanelInfo = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SuccessResult = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_BeginFight = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePrincessMsg = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateKillRank = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowResult = null;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
	}
}

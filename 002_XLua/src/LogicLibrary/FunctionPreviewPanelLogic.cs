/*
 * Connects the preview-award messages of the "misc" system to the UI. SendMsg builds requests and
 * sends them through Global.SendLuaMsg. The Receive methods pass server replies on to listeners
 * through MsgDispatch under string event names. No state is kept, so calls may arrive in any
 * order.
 */
using System.IO;
using System.Collections.Generic;
using AllaNor;
using Misc;

namespace LogicLibrary {
	/// <summary>
	/// 功能预告页面数据层
	/// </summary>
	public class FunctionPreviewPanelLogic : ModelBase {
		public const string systemName = "misc";
		public const int msgId_1 = 105;
		public const int msgId_2 = 106;
		public const string debugLogTitle = "功能预告页面==";

		/// <summary>
		/// 收到功能预告信息
		/// </summary>
		/// <param name="cmd"></param>
		public void ReceiveFunctionPreviewInfos(Stream cmd) {
			// A null message ends the call, so no REFRESH_FUNCTION_PREVIEW_PANEL event is raised.
			Msg_S_C_SystemOpen_Award_State msgInfo = global::Global.ProtoDeserialize<Msg_S_C_SystemOpen_Award_State>(cmd);
			if (msgInfo == null) {
				return;
			} else {
				LoggerHelper.Debug("功能预告==返回功能预告奖励记录状态", null, false);
				List<SystemOpenAwardState> CountList = msgInfo.stateList;
				MsgDispatch.SendMsg("REFRESH_FUNCTION_PREVIEW_PANEL", CountList);
			}
		}
		/// <summary>
		/// 刷新功能预告单个项目状态消息
		/// </summary>
		/// <param name="cmd"></param>
		public void ReceiveFunPreItemConState(Stream cmd) {
			// The stream is never read; the event only tells listeners that an item changed and
			// carries no payload.
			MsgDispatch.SendMsg("ReceiveFunPreItemConState", null, false);
		}

		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msgId"></param>
		/// <param name="param1"></param>
		/// <param name="param2"></param>
		public void SendMsg(int msgId, object param1 = null, object param2 = null) {
			switch (msgId) {
				case msgId_1:
					LoggerHelper.Debug("功能预告==请求功能预告奖励状态列表", null, false);
					global::Global.SendLuaMsg(systemName, msgId_1, "");
					break;
				case msgId_2:
					int id;
					// If param1 is null or not numeric, nothing is sent; for example "7" yields a
					// request with id 7.
					if (param1 != null && int.TryParse(param1.ToString(), out id)) {
						Msg_C_S_Get_SystemOpen_Award sendInfo = new Msg_C_S_Get_SystemOpen_Award();
						sendInfo.id = id;
						global::Global.SendLuaMsg(systemName, msgId_2, sendInfo);
					}
					break;
			}
		}
		#region 打印
		public void MyDebugLog(string content = "") {
			LoggerHelper.Debug(debugLogTitle + content, null, false);
		}
		public void MyDebugError(string content = "") {
			LoggerHelper.Error(debugLogTitle + content, null, false);
		}
		#endregion
	}
}

/*
 * Handles requests and replies for the "achieveAmulet" system. SendMsg maps four message ids to
 * request payloads and sends them through Global.SendLuaMsg. The two Update methods deserialize
 * server replies and forward them to UI listeners through MsgDispatch, passing true as the extra
 * argument. Nothing is kept between calls.
 */
using System.IO;
using amulet;
using Misc;
using AllaNor;

namespace LogicLibrary {
	/// <summary>
	/// 功名页面数据层
	/// </summary>
	public class GongMingPanelLogic : ModelBase {
		public const string systemName = "achieveAmulet";
		public const int msgId_1 = 100;
		public const int msgId_2 = 200;
		public const int msgId_3 = 300;
		public const int msgId_4 = 400;
		public const string talismanPanel_Data = "TalismanPanelLogic_talismanPanel_Data";
		public const string SET_TalismanPanelPanel_LEVEL = "TalismanPanelLogic_SET_GongMingPanel_LEVEL";
		public const string talismanPanel_UpdateLevel = "TalismanPanel_UpdateLevel";
		public const string get_dailyAward = "TalismanPanelLogic_Get_DailyAward";
		public const string debugLogTitle = "功名页面==";
		
		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msgId"></param>
		/// <param name="param1"></param>
		/// <param name="param2"></param>
		public void SendMsg(int msgId, object param1 = null, object param2 = null) {
			switch (msgId) {
				case msgId_1:
					// Id 100 sends no payload; an empty string is passed as the body.
					global::Global.SendLuaMsg(systemName, msgId, "");
					break;
				case msgId_2:
					int type;
					// Ids 200 and 300 parse param1 as an integer type and skip the send if parsing
					// fails. Case 300 reuses the variable declared here, since all switch sections
					// share one scope.
					if (int.TryParse(param1.ToString(), out type)) {
						c_s_amulet_upgrade sendData = new c_s_amulet_upgrade();
						sendData.type = type;
						global::Global.SendLuaMsg(systemName, msgId, sendData);
					}
					break;
				case msgId_3:
					if (int.TryParse(param1.ToString(), out type)) {
						c_s_amulet_get_dailyAward sendData = new c_s_amulet_get_dailyAward();
						sendData.type = type;
						global::Global.SendLuaMsg(systemName, msgId, sendData);
					}
					break;
				case msgId_4:
					int key;
					// Id 400 sends the parsed value as key; for example param1 "3" produces key 3.
					if (int.TryParse(param1.ToString(), out key)) {
						c_s_amulet_buy_use_cost_item sendData = new c_s_amulet_buy_use_cost_item();
						sendData.key = key;
						global::Global.SendLuaMsg(systemName, msgId, sendData);
					}
					break;
			}
		}

		/// <summary>
		/// 更新功名面板数据
		/// </summary>
		/// <param name="cmd"></param>
		public void UpdateTalismanPanelData(Stream cmd) {
			S_C_Amuletpreview amuletpreview = global::Global.ProtoDeserialize<S_C_Amuletpreview>(cmd);
			MsgDispatch.SendMsg(talismanPanel_Data, amuletpreview, true);
		}
		/// <summary>
		/// 更新主角功名等级
		/// </summary>
		/// <param name="cmd"></param>
		public void UpdateMainCharacterTalismanLevel(Stream cmd) {
			// Level updates go out under talismanPanel_UpdateLevel, not
			// SET_TalismanPanelPanel_LEVEL.
			S_C_SendAmuletLevel amuletLevel = global::Global.ProtoDeserialize<S_C_SendAmuletLevel>(cmd);
			MsgDispatch.SendMsg(talismanPanel_UpdateLevel, amuletLevel, true);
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

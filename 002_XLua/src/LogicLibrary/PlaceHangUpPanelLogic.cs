/*
 * Handles server messages for the hang-up panel and sends its requests. Panel data and
 * multiplier-experience updates are deserialized and their multExpInfo is broadcast under
 * updatePanelMultExpData, a countdown is forwarded as dispatch 204 with a "limittime" entry, and
 * SendMsg turns ids 100–102 into outgoing requests. Every handler returns quietly when
 * deserialization yields null.
 */
using System.Collections.Generic;
using System.IO;
using InterMsg;
using DiGongGuaJi;

namespace LogicLibrary
{
	public class PlaceHangUpPanelLogic : ModelBase
    {
		#region 消息通知常量

		public const string updatePanelMultExpData = "UpdatePanelMultExpData";

		#endregion
		
		public const string debugLogTitle = "地宫挂机==";
		

		/// <summary>
		/// 面板数据
		/// </summary>
		public void GetPanelData(Stream cmd)
		{
			var msg = Global.ProtoDeserialize<DiGongGuaJi.S_C_PanelData>(cmd);
			if (msg == null)
			{
				return;
			}

			// The broadcast is skipped when the message carries no experience info, so listeners
			// keep their previous values.
			if (msg.multExpInfo != null)
			{
                AllaNor.MsgDispatch.SendMsg(
                    PlaceHangUpPanelLogic.updatePanelMultExpData,
                    msg.multExpInfo,
                    true
                );
            }
		}
		
		/// <summary>
		/// 倍数经验获得信息
		/// </summary>
		public void UpdateMultExpInfo(Stream cmd)
		{
			var data = Global.ProtoDeserialize<S_C_UpdateMultExpInfo>(cmd);
			if (data == null)
			{
				return;
			}
			
			if (data.multExpInfo != null)
			{
				AllaNor.MsgDispatch.SendMsg(
					PlaceHangUpPanelLogic.updatePanelMultExpData,
					data.multExpInfo,
					true
				);
			}
		}

		/// <summary>
		/// 副本倒计时
		/// </summary>
		public void CopyCountdown(Stream cmd)
		{
			var data = Global.ProtoDeserialize<DiGongGuaJi.S_C_CopyCountdown>(cmd);
			if (data == null)
			{
				return;
			}
			var action_param = new Dictionary<object, object>();
			action_param.Add("limittime", data.nRemainTime);
			Global.mInterClient.dispatchMsg(204, action_param, false);
		}

		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="param1">消息参数1</param>
		/// <param name="param2">消息参数2</param>
		public void SendMsg(int id, object param1 = null, object param2 = null)
		{
			// Ids other than 100, 101 and 102 are ignored.
			switch (id)
			{
				case 100:
					{
						Global.SendLuaMsg<string>("DiGongGuaJi", id, "");
						break;
					}

				case 101:
					{
						//前往请求(0-结束挂机 非0-层ID)
						var send = new C_S_ReqTransfer();

						// Both parameters must be present and parse as integers; otherwise nothing
						// is sent, e.g. param1 "3" with param2 null sends no request.
						if (param1 != null && param2 != null && int.TryParse(param1.ToString(), out var l) && int.TryParse(param2.ToString(), out var m))
						{
							send.nLayer = l;
							send.nMonIndex = m;

							LoggerHelper.Debug(debugLogTitle + "前往==" + l + "==层==怪物编号" + m);
							Global.SendLuaMsg<C_S_ReqTransfer>("DiGongGuaJi", id, send);
						}

						break;
					}

				case 102:
					{
						//保存
						Global.SendLuaMsg<string>("DiGongGuaJi", id, "");

						break;
					}
			}
		}

		/// <summary>
		/// 打印日志
		/// </summary>
		public void MyDebugLog(string content = "")
		{
			LoggerHelper.Debug(debugLogTitle + content);
		}

		/// <summary>
		/// 打印警告
		/// </summary>
		public void MyDebugError(string content = "")
		{
			LoggerHelper.Error(debugLogTitle + content);
		}
	}
}

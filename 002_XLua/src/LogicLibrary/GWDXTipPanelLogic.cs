/*
 * Deserializes KingKneelInfo from the stream, logs its notice and visit counts, and rebroadcasts
 * it as RefreshPanelInfo; a null stream is only logged.
 */
using System.IO;
using AllaNor;

namespace LogicLibrary {
	public class GWDXTipPanelLogic : ModelBase {
		public void RefreshPanelData(Stream cmd) {
			if (cmd == null) {
				LoggerHelper.Debug("国王雕像==返回国王雕像界面数据==空异常");
				return;
			}
			KingKneel.KingKneelInfo info = global::Global.ProtoDeserialize<KingKneel.KingKneelInfo>(cmd);
			LoggerHelper.Debug("国王雕像==返回国王雕像界面数据==公告==" + info.sNotice);
			LoggerHelper.Debug("国王雕像==返回国王雕像界面数据==次数==" + info.nCanVisitNum + "==" + info.nVisit1Num + "==" + info.nVisit2Num);
			MsgDispatch.SendMsg("RefreshPanelInfo", info);
		}
	}
}

/*
 * Sends the open and upgrade requests under the StarPulse channel and rebroadcasts the two replies
 * through MsgDispatch, passing true as the third argument. The open request has an empty body,
 * while the upgrade request carries the attribute id, click type and grade type.
 */
using System.IO;
using StarPulse;
using XLua;
using AllaNor;

namespace DataLibrary
{
	[Hotfix]
	public class VeinPanelViewData : ModelBase
	{
		#region 消息定义
		public const string VienPaneOpenlInfo = "VeinPanelViewData_StarPulse1";
		public const string UpVienResult = "VeinPanelViewData_StarPulse2";
		/// <summary>
		/// Its string has a different prefix from the two event names above.
		/// </summary>
		public const string ResetSelectItem = "veinTypeBtnData_Click";
		public const string ProtoName = "StarPulse";

        public void UpdateVeinPanelInfo(Stream stream)
		{
			var s2c = Global.ProtoDeserialize<S_C_OpenPanel>(stream);
			MsgDispatch.SendMsg(VienPaneOpenlInfo, s2c, true);
		}
		
		public void UpdateUpResultInfo(Stream stream)
		{
			var s2c = Global.ProtoDeserialize<S_C_ClickButton>(stream);
			MsgDispatch.SendMsg(UpVienResult, s2c, true);
		}
		
		public void Send_OpenInfo()
		{
			Global.SendLuaMsg(ProtoName, 100, "");
		}
		
		public void Send_UpBtn(int id, int nClickType,int nGradeType)
		{
			var c2s = new C_S_ClickButton();
			c2s.nAttriId = id;
			c2s.nClickType = nClickType;
			c2s.nGradeType = nGradeType;
			// Command 101 marks the upgrade click; Send_OpenInfo uses 100.
			Global.SendLuaMsg(ProtoName, 101,  c2s);
		}
		#endregion
	}
}

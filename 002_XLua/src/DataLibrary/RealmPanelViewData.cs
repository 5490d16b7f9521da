/*
 * Handles the realm panel protocol. It sends open, button-click and challenge requests as commands
 * 100, 101 and 102 on "Realm", and rebroadcasts the decoded S_C_OpenPanel under
 * RealmPaneOpenlInfo.
 */
using System.IO;
using Realm;
using AllaNor;

namespace DataLibrary
{
	public class RealmPanelViewData : ModelBase
	{
		public void UpdateRealmPanelInfo(Stream stream)
		{
			S_C_OpenPanel s_C_OpenPanel = Global.ProtoDeserialize<S_C_OpenPanel>(stream);
			// Unlike the other sends in these classes, this one passes true as the last argument.
			MsgDispatch.SendMsg("RealmPaneViewData_Realm1", s_C_OpenPanel, true);
		}

		public void SendUpBtn(int type)
		{
			C_S_ClickButton c_S_ClickButton = new C_S_ClickButton();
			c_S_ClickButton.nClickType = type;
			Global.SendLuaMsg<C_S_ClickButton>(this.ProtoName, 101, c_S_ClickButton);
		}

		public void Send_OpenInfo()
		{
			// Commands 100 and 102 carry an empty string body.
			Global.SendLuaMsg<string>(this.ProtoName, 100, "");
		}

		public void Send_ChallengeBtn()
		{
			Global.SendLuaMsg<string>(this.ProtoName, 102, "");
		}

		public RealmPanelViewData()
		{
		}

		private string ProtoName = "Realm";

		public const string RealmPaneOpenlInfo = "RealmPaneViewData_Realm1";

		/// <summary>
		/// Not sent by this class.
		/// </summary>
		public const string UpRealmResult = "RealmPaneViewData_StarPulse2";
	}
}

/*
 * Sends drinking and meditation requests on the "onLineMeditation" channel with command codes 100,
 * 200 and 201, and rebroadcasts the decoded status bar reply under DuiJiuDangGe_StatusBar.
 */
using System;
using System.IO;
using AllaNor;

namespace DataLibrary
{
	public class DuiJiuDangGeViewData : ModelBase
	{
		public const string ProtoName = "onLineMeditation";

		public static string BangPaiWage = "bangpaiwage";

		public const string DuiJiuDangGe_StatusBar = "DuiJiuDangGe_StatusBar";

		/// <summary>
		/// Returns the '_'-separated parts after the first ':', so "npc:10_20" gives ["10", "20"];
		/// with no ':' IndexOf is -1 and the whole string is split.
		/// </summary>
		public string[] DearWithNpcStr(string npcStr = "")
		{
			return npcStr.Substring(npcStr.IndexOf(":") + 1).Split('_');
		}

		public void Result_StatusBarData(Stream cmd)
		{
			OnLineMeditation.S_C_StatusBar data = Global.ProtoDeserialize<OnLineMeditation.S_C_StatusBar>(cmd);
			MsgDispatch.SendMsg("DuiJiuDangGe_StatusBar", data);
		}

		public void Send_Drink(int _id)
		{
			OnLineMeditation.C_S_ReqMeditation c_S_ReqMeditation = new OnLineMeditation.C_S_ReqMeditation();
			c_S_ReqMeditation.nWineItemId = _id;
			Global.SendLuaMsg("onLineMeditation", 100, c_S_ReqMeditation);
		}

		public void Send_CancelDrink()
		{
			Global.mInterClient.LuaMsg("onLineMeditation", 200, "");
		}

		public void Send_DrinkAddExp()
		{
			Global.mInterClient.LuaMsg("onLineMeditation", 201, "");
		}
	}
}

/*
 * Handles the server message that ends the guild robbers event by decoding the stream into a guild
 * robbers display message and having the UI manager open the factionbanditrank panel with it.
 */
namespace DataLibrary
{
  using System.IO;

	public class BangPaiQiangDaoViewData : ModelBase
	{
		public const string ProtoName = "";

		public const string Guild_BangPaiQiangDaoEnd = "Guild_BangPaiQiangDaoEnd";
		public void Result_QiangDaoEndPanelInfo (Stream cmd)
		{
			if (null != __Hotfix0_Result_QiangDaoEndPanelInfo) {
				__Hotfix0_Result_QiangDaoEndPanelInfo(this,cmd);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<FuBenDisplayInfo.S_C_GuildRobbersDisplay>(cmd);
			UIManager.GetInstance().Open("factionbanditrank",msgReceive);
		}
		public BangPaiQiangDaoViewData()
		{
			if (null != _c__Hotfix0_ctor) {
				_c__Hotfix0_ctor(this);
			}
		}
		/// <summary>
		/// Static, so a hook set here reroutes the handler for every instance.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_QiangDaoEndPanelInfo = null;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
	}
}

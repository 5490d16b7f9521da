/*
 * Holds two event name constants for the game activity view; the constructor does nothing except
 * run the static hook when it is set.
 */
namespace DataLibrary
{
	public class GameActivityViewData : ModelBase
	{
		public const string GameActivityView_ClickBtn = "GameActivityView_ClickBtn";
	    public const string GameActivityView_RefreshCommonAwardRP = "GameActivityView_RefreshCommonAwardRP";
		public GameActivityViewData()
		{
			if (null != _c__Hotfix0_ctor) {
				_c__Hotfix0_ctor(this);
			}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
	}
}

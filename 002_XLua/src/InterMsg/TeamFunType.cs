/*
 * Holds one team activity type's settings: its small and big types, names, level, compat and
 * member limits, fb_index and display fields. The constructor only invokes an optional delegate.
 */
using XLua;

namespace InterMsg
{
	public class TeamFunType
	{
		public int small_type;

		public int big_type;

		public int small_type_index;

		public string big_type_name;

		public string name;

		public int min_level;

		public int min_compat;

		public int min_member;

		public int max_member;

		public int fb_index;

		public bool isShowSub;

		public int subNum;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public TeamFunType()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

/*
 * Holds the fields that describe an invitation's group and its leader. The constructor does
 * nothing beyond invoking the static replacement delegate when it is set.
 */
using XLua;

namespace InterMsg
{
	public class InterGroupInvitor
	{
		public int groupId;

		public int groupType;

		public long leaderid;

		public string leaderName;

		public int leaderJob;

		public int leaderLevel;

		public long compat;

		public int memberCount;

		public uint createTime;

		public int headIconID;

		public int frameID;

		public int sex;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public InterGroupInvitor()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

/*
 * Holds one group applicant's fields; the constructor only runs the static replacement delegate
 * when one is assigned.
 */
using XLua;

namespace InterMsg
{
	public class InterApplyGroupPlayerInfo
	{
		public long rollid;

		public string m_name;

		public long m_compat;

		public int m_job;

		public int m_level;

		public uint m_createTime;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public InterApplyGroupPlayerInfo()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

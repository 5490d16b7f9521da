/*
 * Holds an outside player's id, name, compat, job, level, state, country and sex; the constructor
 * only invokes an optional delegate.
 */
using XLua;

namespace InterMsg
{
	public class InterOutGroupPlayer
	{
		public long rollid;

		public string name;

		public long m_compat;

		public int m_job;

		public int m_level;

		public int m_state;

		public int m_country;

		public int m_sex;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public InterOutGroupPlayer()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

/*
 * Holds one guild's summary fields together with its member, enemy, friend and facade collections
 * as a plain data object. The constructor assigns none of the dictionaries, so they stay null
 * until some caller fills them. It only invokes the static replacement delegate when that field is
 * set.
 */
using System.Collections.Generic;
using XLua;

namespace InterMsg
{
	public class InterGuild
	{
		public string mName;

		public int mMemberNumber;

		public string mDesp;

		public string mNotice;

		public int mDonation;

		public string mMasterName;

		public int mMydonation;

		public int mMasterLevel;

		public int mLevel;

		public int IsKingGuild;

		public int Member_Max;

		public long mGuildPower;

		public int mNextLevelDonation;

		public uint guild_set;

		public int needLevel;

		public long needPower;

		public int mGuildMoney;

		public int mGuildDailyCost;

		public int mGuildStruction;

		public int mRank;

		public long mGuildId;

		public string mGuildFlag;

		public int isApplyFull;

		public int mNation;

		/// <summary>
		/// Keys and values are typed as object, so readers must cast each entry themselves.
		/// </summary>
		public Dictionary<object, object> mRealMembers;

		public Dictionary<object, object> mRealMembersCeche;

		public Dictionary<object, object> mEnteringMembers;

		public Dictionary<object, object> mEnemys;

		public Dictionary<object, object> mFriends;

		public Dictionary<string, object> mFacades;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public InterGuild()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

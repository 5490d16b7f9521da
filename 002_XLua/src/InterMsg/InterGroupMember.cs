/*
 * Describes one group member and offers static helpers over the client's shared group state. The
 * query helpers read Global.mInterClient, its main character and mGroupMemberList. The lookup
 * helpers read rows from JsonDB.Get_Group_configDB by type and turn any exception into an empty
 * string or 0. OpenTeam and CloseTeam drive the team panels through SystemOpenUtil,
 * AfWindowMgrView and UIManager. Every method first checks its own static delegate field and, if
 * one is assigned, returns or runs that instead of the body below.
 */
using XLua;

namespace InterMsg
{
	public class InterGroupMember
	{
		public long rollid;

		public string name;

		public int type;

		public int job;

		public int level;

		public long curHp;

		public long maxHp;

		public long compat;

		public int clothId;

		public int weaponId;

		public int status;

		public int isFriend;

		public int headIconID;

		public int frameID;

		public int sex;

		public string guildName;

		public int country;

		public string site;

		/// <summary>
		/// Each of these static delegate fields, when non-null, replaces the body of the method
		/// with the matching name; while a field is null, that method runs its own C# body.
		/// </summary>
		private static __XLua_Gen_Delegate703 __Hotfix0_CopyTeamMember;

		private static __XLua_Gen_Delegate53 __Hotfix0_hasTeam;

		private static __XLua_Gen_Delegate53 __Hotfix0_mIsCommder;

		private static __XLua_Gen_Delegate2353 __Hotfix0_IsGroupCommder;

		private static __XLua_Gen_Delegate53 __Hotfix0_hasFarMember;

		private static __XLua_Gen_Delegate53 __Hotfix0_hasOfflineMember;

		private static __XLua_Gen_Delegate1240 __Hotfix0_ActivityName;

		private static __XLua_Gen_Delegate108 __Hotfix0_ActivityNPC;

		private static __XLua_Gen_Delegate535 __Hotfix0_SmallTypeToBigType;

		private static __XLua_Gen_Delegate535 __Hotfix0_LimitLevel;

		private static __XLua_Gen_Delegate535 __Hotfix0_LimitPower;

		private static __XLua_Gen_Delegate535 __Hotfix0_LimitNum;

		private static __XLua_Gen_Delegate535 __Hotfix0_GetFBKey;

		private static __XLua_Gen_Delegate0 __Hotfix0_OpenTeam;

		private static __XLua_Gen_Delegate0 __Hotfix0_CloseTeam;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// Returns a new member with all eighteen fields copied one by one, so member must not be
		/// null. The string fields are shared references, and because strings are immutable they
		/// cannot be changed through the copy.
		/// </summary>
		public static InterGroupMember CopyTeamMember(InterGroupMember member)
		{
			if (__Hotfix0_CopyTeamMember != null)
			{
				return __Hotfix0_CopyTeamMember(member);
			}
			InterGroupMember interGroupMember = new InterGroupMember();
			interGroupMember.rollid = member.rollid;
			interGroupMember.name = member.name;
			interGroupMember.type = member.type;
			interGroupMember.job = member.job;
			interGroupMember.level = member.level;
			interGroupMember.curHp = member.curHp;
			interGroupMember.maxHp = member.maxHp;
			interGroupMember.compat = member.compat;
			interGroupMember.clothId = member.clothId;
			interGroupMember.weaponId = member.weaponId;
			interGroupMember.status = member.status;
			interGroupMember.isFriend = member.isFriend;
			interGroupMember.headIconID = member.headIconID;
			interGroupMember.frameID = member.frameID;
			interGroupMember.sex = member.sex;
			interGroupMember.guildName = member.guildName;
			interGroupMember.country = member.country;
			interGroupMember.site = member.site;
			return interGroupMember;
		}

		/// <summary>
		/// True only when the client and its main character both exist and mGroupID is positive. A
		/// group id of 0 or less, or any missing object on that chain, gives false.
		/// </summary>
		public static bool hasTeam()
		{
			if (__Hotfix0_hasTeam != null)
			{
				return __Hotfix0_hasTeam();
			}
			if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mGroupID > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches the main character by name rather than by id: it scans mGroupMemberList for a
		/// member whose name equals the main character's and whose type is 1. It returns false when
		/// the client is null or no entry matches.
		/// </summary>
		public static bool mIsCommder()
		{
			if (__Hotfix0_mIsCommder != null)
			{
				return __Hotfix0_mIsCommder();
			}
			if (Global.mInterClient != null)
			{
				string text = string.Empty;
				if (Global.mInterClient.mMainCharacter != null)
				{
					text = Global.mInterClient.mMainCharacter.mName;
				}
				for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
				{
					InterGroupMember interGroupMember = Global.mInterClient.mGroupMemberList[i];
					if (interGroupMember.name == text && interGroupMember.type == 1)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Does the same scan as mIsCommder but keys it on rollid, so it can test any member. It
		/// returns false if the client is null, the id is absent, or the matching entry has a type
		/// other than 1.
		/// </summary>
		public static bool IsGroupCommder(long rollid)
		{
			if (__Hotfix0_IsGroupCommder != null)
			{
				return __Hotfix0_IsGroupCommder(rollid);
			}
			if (Global.mInterClient != null)
			{
				for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
				{
					InterGroupMember interGroupMember = Global.mInterClient.mGroupMemberList[i];
					if (interGroupMember.rollid == rollid && interGroupMember.type == 1)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Unlike the two checks above, this one does not test Global.mInterClient for null, so the
		/// client must exist. It returns true as soon as one member has status 3, and false on an
		/// empty list.
		/// </summary>
		public static bool hasFarMember()
		{
			if (__Hotfix0_hasFarMember != null)
			{
				return __Hotfix0_hasFarMember();
			}
			for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
			{
				if (Global.mInterClient.mGroupMemberList[i].status == 3)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Walks the list the same way as hasFarMember but looks for status 1; the client must
		/// likewise be non-null.
		/// </summary>
		public static bool hasOfflineMember()
		{
			if (__Hotfix0_hasOfflineMember != null)
			{
				return __Hotfix0_hasOfflineMember();
			}
			for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
			{
				if (Global.mInterClient.mGroupMemberList[i].status == 1)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the config row for type and returns its _big_type_name when bigname is true,
		/// otherwise _name. Any exception from the lookup or the field access, such as one raised
		/// for an unknown type, is swallowed and string.Empty is returned.
		/// </summary>
		public static string ActivityName(int type, bool bigname = false)
		{
			if (__Hotfix0_ActivityName != null)
			{
				return __Hotfix0_ActivityName(type, bigname);
			}
			try
			{
				if (bigname)
				{
					return JsonDB.Get_Group_configDB(type)._big_type_name;
				}
				return JsonDB.Get_Group_configDB(type)._name;
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the row's _npc, or string.Empty if the lookup throws.
		/// </summary>
		public static string ActivityNPC(int type)
		{
			if (__Hotfix0_ActivityNPC != null)
			{
				return __Hotfix0_ActivityNPC(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._npc;
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// This and the int lookups below share one pattern: each reads one field of the config row
		/// for type (_big_type, _min_level, _min_compat, _min_member or _fb_index) and returns 0 if
		/// anything throws. A failed lookup therefore looks the same as a configured value of 0.
		/// </summary>
		public static int SmallTypeToBigType(int type)
		{
			if (__Hotfix0_SmallTypeToBigType != null)
			{
				return __Hotfix0_SmallTypeToBigType(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._big_type;
			}
			catch
			{
			}
			return 0;
		}

		public static int LimitLevel(int type)
		{
			if (__Hotfix0_LimitLevel != null)
			{
				return __Hotfix0_LimitLevel(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._min_level;
			}
			catch
			{
			}
			return 0;
		}

		public static int LimitPower(int type)
		{
			if (__Hotfix0_LimitPower != null)
			{
				return __Hotfix0_LimitPower(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._min_compat;
			}
			catch
			{
			}
			return 0;
		}

		public static int LimitNum(int type)
		{
			if (__Hotfix0_LimitNum != null)
			{
				return __Hotfix0_LimitNum(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._min_member;
			}
			catch
			{
			}
			return 0;
		}

		public static int GetFBKey(int type)
		{
			if (__Hotfix0_GetFBKey != null)
			{
				return __Hotfix0_GetFBKey(type);
			}
			try
			{
				return JsonDB.Get_Group_configDB(type)._fb_index;
			}
			catch
			{
			}
			return 0;
		}

		/// <summary>
		/// Without a replacement delegate, param is ignored and panel 1183 is opened through
		/// SystemOpenUtil.
		/// </summary>
		public static void OpenTeam(object param = null)
		{
			if (__Hotfix0_OpenTeam != null)
			{
				__Hotfix0_OpenTeam(param);
			}
			else
			{
				SystemOpenUtil.OpenPanel(1183, null);
			}
		}

		/// <summary>
		/// A non-null param is cast to string and the window with that name is closed, so a param
		/// that is not a string throws InvalidCastException.
		/// </summary>
		public static void CloseTeam(object param = null)
		{
			if (__Hotfix0_CloseTeam != null)
			{
				__Hotfix0_CloseTeam(param);
				return;
			}
			// With no param, the window state decides what happens. If window 1183 is open, a
			// nonzero mAutoGroupTypeID reopens the team panel through OpenTeam, otherwise afmenu
			// is closed, and in both cases mAutoGroupTypeID is then reset to 0.
			if (param == null)
			{
				if (AfWindowMgrView.Instance.isOpen("1183"))
				{
					if (UIMsgReceive.instance.mAutoGroupTypeID != 0)
					{
						OpenTeam();
					}
					else
					{
						UIManager.GetInstance().Close("afmenu");
					}
					UIMsgReceive.instance.mAutoGroupTypeID = 0;
				}
				else if (AfWindowMgrView.Instance.isOpen("1182"))
				{
					// Reached only when 1183 is not open and 1182 is; mAutoGroupTypeID is left
					// unchanged on this path.
					UIManager.GetInstance().Close("afmenu");
				}
				// These three panels are closed on every null-param path, whichever window branch
				// ran.
				UIManager.GetInstance().Close("teaminvitorpanel");
				UIManager.GetInstance().Close("teamreqlist");
				UIManager.GetInstance().Close("teamsetpanel");
			}
			else
			{
				UIManager.GetInstance().Close((string)param);
			}
		}

		/// <summary>
		/// The constructor body only calls the replacement delegate, passing the new instance.
		/// </summary>
		public InterGroupMember()
		{
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}

/*
 * Exposes channel events that are stored on ChannelAgentEvent, so subscribing here and raising
 * them there reach the same handlers. Of the calls, only Logout raises an event. GetChannelID and
 * GetInitUrl read the public static settings, and the other calls return empty values or do
 * nothing. ChannelUserInfo carries a player's zone, role and purchase data and can render it as a
 * JSON string.
 */
using UnityEngine;

namespace Zenvetec
{
	public static class ChannelAgent
	{
		/// <summary>
		/// Each accessor forwards to the matching event on ChannelAgentEvent, so a handler added
		/// here is the one invoked there.
		/// </summary>
		public static event System.Action<bool> InitializedEvent
		{
			add { ChannelAgentEvent.InitializedEvent += value; }
			remove { ChannelAgentEvent.InitializedEvent -= value; }
		}

		public static event System.Action<string> LoginEvent
		{
			add { ChannelAgentEvent.LoginEvent += value; }
			remove { ChannelAgentEvent.LoginEvent -= value; }
		}

		public static event System.Action LogoutEvent
		{
			add { ChannelAgentEvent.LogoutEvent += value; }
			remove { ChannelAgentEvent.LogoutEvent -= value; }
		}

		public static event System.Action ExitEvent
		{
			add { ChannelAgentEvent.ExitEvent += value; }
			remove { ChannelAgentEvent.ExitEvent -= value; }
		}

		public static event System.Action<string, string> CommonEvent
		{
			add { ChannelAgentEvent.CommonEvent += value; }
			remove { ChannelAgentEvent.CommonEvent -= value; }
		}

		/// <summary>
		/// Public settings read by GetChannelID and GetInitUrl, where an empty or null value means
		/// no override.
		/// </summary>
		public static string mPcChannelID = "";
		public static string mPcReportUrl = "";
		public static string mPcInitUrl = "";

		public static string GetChannelID()
		{
			// A null or empty setting falls back to the literal channel "dev".
			if (!string.IsNullOrEmpty(mPcChannelID))
			{
				return mPcChannelID;
			}

			return "dev";
		}

		public static string GetAgentID()
		{
			return string.Empty;
		}

		public static string GetInitUrl()
		{
			// Returns the set value, or an empty string when none is set.
			if (!string.IsNullOrEmpty(mPcInitUrl))
			{
				return mPcInitUrl;
			}

			return string.Empty;
		}

		public static void Initialize()
		{
		}

		public static void Login(ChannelUserInfo userInfo)
		{
		}

		public static void Logout(ChannelUserInfo userInfo)
		{
			// Skips the call when no handler is subscribed, because invoking a null delegate
			// throws.
			if (null != ChannelAgentEvent.LogoutEvent)
			{
				ChannelAgentEvent.LogoutEvent();
			}
		}

		public static void Pay(ChannelUserInfo userInfo, string orderID, string productID, double amount)
		{
		}

		public static void ExtrasCallback(ChannelUserInfo userInfo, string extrasParams)
		{
		}
		public static void ReportEnterZone(ChannelUserInfo userInfo)
		{
		}

		public static void ReportCreateRole(ChannelUserInfo userInfo)
		{
		}

		public static void ReportLoginRole(ChannelUserInfo userInfo)
		{
		}

		public static void ReportLogoutRole(ChannelUserInfo userInfo)
		{
		}

		public static void ReportLevelUp(ChannelUserInfo userInfo)
		{
		}

		public static void FacebookActive(string type)
		{
		}

		public static void CommonUToS(ChannelUserInfo userInfo, string key, string value)
		{
		}

		public static string GetObbDecoPath()
		{
			return "";
		}

		public static bool CheckUseObb()
		{
			return false;
		}

		public static string LoadFileForPackage(string filePath)
		{
			return "";
		}

		public static string GetSdkInfo(string key)
		{
			return string.Empty;
		}
	}

	public sealed class ChannelUserInfo
	{
		public int ZoneID
		{
			get;
			set;
		}

		public int ServerThisID
		{
			get;
			set;
		}

		public string ZoneName
		{
			get;
			set;
		}

		public long RoleID
		{
			get;
			set;
		}

		public string RoleName
		{
			get;
			set;
		}

		public int RoleLevel
		{
			get;
			set;
		}

		public int Currency
		{
			get;
			set;
		}

		public int Diamond
		{
			get;
			set;
		}
		public int BindDiamond
		{
			get;
			set;
		}
		public int VIP
		{
			get;
			set;
		}

		public string GuildName
		{
			get;
			set;
		}

		public string UserID
		{
			get;
			set;
		}

		public long CreateTime
		{
			get;
			set;
		}

		public string ProductName
		{
			get;
			set;
		}

		public string ProductDesc
		{
			get;
			set;
		}

		public string Ratio
		{
			get;
			set;
		}

		public int RechargeType
		{
			get;
			set;
		}

		public string Power
		{
			get;
			set;
		}


		internal string GetJson()
		{
			// Fills eighteen placeholders by position, and each argument sits at its placeholder's
			// index, so a new field needs a placeholder and an argument in the same slot. Doubled
			// braces print literal braces, and null strings format as empty. CreateTime,
			// RechargeType and ServerThisID are quoted even though they are numbers. For example,
			// ZoneID 3 and RoleName Ann give {"ZoneID": 3, ... "RoleName": "Ann", ...}.
			return string.Format("{{\"ZoneID\": {0}, \"ZoneName\": \"{1}\", \"RoleID\": {2}, \"RoleName\": \"{3}\", \"RoleLevel\": {4}, \"Currency\": {5}, \"Diamond\": {6}, \"VIP\": {7}, \"GuildName\": \"{8}\", \"UserID\": \"{9}\", \"CreateTime\": \"{10}\",\"ProductName\": \"{11}\", \"ProductDesc\": \"{12}\", \"Ratio\": \"{13}\", \"RechargeType\": \"{14}\", \"ServerThisID\": \"{15}\", \"Power\": \"{16}\", \"BindDiamond\": {17}}}",
				this.ZoneID, this.ZoneName, this.RoleID, this.RoleName, this.RoleLevel, this.Currency, this.Diamond, this.VIP, this.GuildName, this.UserID, this.CreateTime, this.ProductName, this.ProductDesc, this.Ratio, this.RechargeType, this.ServerThisID, this.Power, this.BindDiamond);
		}
	}
}

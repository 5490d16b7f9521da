/*
 * Keeps the client side of the guild domain war feature: Send_* methods build request bodies and
 * send them to the "GuildDomainWar" handler under codes 100 to 108, and Result_* methods decode
 * server replies from a stream and rebroadcast them through MsgDispatch under the event names
 * declared as constants here. Listeners subscribe to those event names rather than calling back
 * into this class. Two static fields keep the latest domain ownership update and war-start popup
 * data, so any code can read them without holding an instance. Config lookups are cached lazily
 * per instance.
 */
namespace DataLibrary
{
	using System.IO;
	using AllaNor;
	using GuildDomainWar;

	public class BangPaiDuiZhanViewData : ModelBase
	{
		public const string ProtoName = "GuildDomainWar";

		public const string Guild_DomainWarBegin = "Guild_DomainWarBegin";

		public const string Guild_DomainWarData = "Guild_DomainWarData";

		public const string Guild_RankingData = "Guild_RankingData";

		public const string Guild_DomainInfo = "Guild_DomainInfo";

		public const string Guild_DomainInfoDetails = "Guild_DomainInfoDetails";

		/// <summary>
		/// The constant's value is "Guild_DeclareWarInfo", not its name, and that value is what
		/// Result_DeclareWar broadcasts, so subscribers must use the constant rather than typing
		/// the name.
		/// </summary>
		public const string Guild_DeclareWar = "Guild_DeclareWarInfo";

		public const string Guild_WarStart = "Guild_WarStart";

		public const string Guild_Settlement = "Guild_Settlement";

		public const string CityItemClick_Info = "CityItemClick_Info";

		public const string CityDomain_Info = "CityDomain_Info";

		public const string Guild_DomainBeginIcon = "Guild_DomainBeginIcon";

		public const string Guild_DomainAwardsPanel = "Guild_DomainAwardsPanel";

		public const string Guild_GetDomainAwards = "Guild_GetDomainAwards";

		public const string DomainAwardPanel = "territoryrewardpanel";

		/// <summary>
		/// Lazily filled by GetDomainDB; stays null until the first call.
		/// </summary>
		private GuildActCfgDB DomainDB;

		private string DomainStartTime;

		/// <summary>
		/// Written only by Update_CityDomainInfo and never broadcast, so consumers must read it
		/// themselves and see null until the first update arrives.
		/// </summary>
		public static S_C_UpdateDomainBelong DomainBelongInfo;

		/// <summary>
		/// Set by Result_WarStart after it opens the war-start panel, so code reading this during
		/// that Open call still sees the previous value.
		/// </summary>
		public static S_C_DomainWarBeginPopWindow DomainWarPanelInfo;

		/// <summary>
		/// Loads config entry 1 on first use and reuses it afterward; if the lookup yields null,
		/// the next call retries the load.
		/// </summary>
		public GuildActCfgDB GetDomainDB()
		{
			bool flag = this.DomainDB == null;
			if (flag)
			{
				this.DomainDB = JsonDB.Get_GuildActCfgDB(1);
			}
			return this.DomainDB;
		}

		/// <summary>
		/// Unlike the Result_* handlers, this only replaces the static snapshot and raises no
		/// event.
		/// </summary>
		public void Update_CityDomainInfo(Stream stream)
		{
			BangPaiDuiZhanViewData.DomainBelongInfo = Global.ProtoDeserialize<S_C_UpdateDomainBelong>(stream);
		}

		/// <summary>
		/// Because the check is IsNullOrEmpty, an empty _openTime is not cached and is read again
		/// from the config on every call.
		/// </summary>
		public string GetDomainStartTime()
		{
			bool flag = string.IsNullOrEmpty(this.DomainStartTime);
			if (flag)
			{
				this.DomainStartTime = this.GetDomainDB()._openTime;
			}
			return this.DomainStartTime;
		}

		/// <summary>
		/// Requests with no body send an empty string instead of a serialized message.
		/// </summary>
		public void Send_DomainInfo()
		{
			Global.mInterClient.LuaMsg("GuildDomainWar", 100, "");
		}

		public void Send_DomainInfoDetails(string sDomainId)
		{
			C_S_GetDomainInfo c_S_GetDomainInfo = new C_S_GetDomainInfo();
			c_S_GetDomainInfo.sDomainId = sDomainId;
			Global.SendLuaMsg<C_S_GetDomainInfo>("GuildDomainWar", 101, c_S_GetDomainInfo);
		}

		public void Send_DeclarWar(string sDomainId)
		{
			C_S_GetDeclareWarPanel c_S_GetDeclareWarPanel = new C_S_GetDeclareWarPanel();
			c_S_GetDeclareWarPanel.sDomainId = sDomainId;
			Global.SendLuaMsg<C_S_GetDeclareWarPanel>("GuildDomainWar", 102, c_S_GetDeclareWarPanel);
		}

		/// <summary>
		/// The bid amount is forwarded unchanged; no range or balance check is made here.
		/// </summary>
		public void Send_DeclarWarPrice(string sDomainId, int nMoney)
		{
			C_S_Bid c_S_Bid = new C_S_Bid();
			c_S_Bid.sDomainId = sDomainId;
			c_S_Bid.nMoney = nMoney;
			Global.SendLuaMsg<C_S_Bid>("GuildDomainWar", 103, c_S_Bid);
		}

		public void Result_DomainInfo(Stream stream)
		{
			S_C_DomainPanelData s_C_DomainPanelData = Global.ProtoDeserialize<S_C_DomainPanelData>(stream);
			MsgDispatch.SendMsg("Guild_DomainInfo", s_C_DomainPanelData, false);
		}

		public void Result_DomainInfoDetails(Stream stream)
		{
			S_C_DomainInfo s_C_DomainInfo = Global.ProtoDeserialize<S_C_DomainInfo>(stream);
			MsgDispatch.SendMsg("Guild_DomainInfoDetails", s_C_DomainInfo, false);
		}

		public void Result_DeclareWar(Stream stream)
		{
			S_C_DeclareWarPanel s_C_DeclareWarPanel = Global.ProtoDeserialize<S_C_DeclareWarPanel>(stream);
			MsgDispatch.SendMsg("Guild_DeclareWarInfo", s_C_DeclareWarPanel, false);
		}

		/// <summary>
		/// Opens the panel directly with the decoded message instead of dispatching an event, then
		/// keeps the same object in the static field.
		/// </summary>
		public void Result_WarStart(Stream stream)
		{
			S_C_DomainWarBeginPopWindow s_C_DomainWarBeginPopWindow = Global.ProtoDeserialize<S_C_DomainWarBeginPopWindow>(stream);
			UIManager.GetInstance().Open("warstartpanel", s_C_DomainWarBeginPopWindow, 2000, null, null, false, UIManager.UILayerType.Default);
			BangPaiDuiZhanViewData.DomainWarPanelInfo = s_C_DomainWarBeginPopWindow;
		}

		/// <summary>
		/// Decodes the same message type as Result_WarStart but only broadcasts it; it neither
		/// opens a panel nor updates DomainWarPanelInfo.
		/// </summary>
		public void Result_DomainWarBegin(Stream cmd)
		{
			S_C_DomainWarBeginPopWindow s_C_DomainWarBeginPopWindow = Global.ProtoDeserialize<S_C_DomainWarBeginPopWindow>(cmd);
			MsgDispatch.SendMsg("Guild_DomainWarBegin", s_C_DomainWarBeginPopWindow, false);
		}

		public void Result_DomainWarIcon(Stream cmd)
		{
			S_C_DomainWarBeginIcon s_C_DomainWarBeginIcon = Global.ProtoDeserialize<S_C_DomainWarBeginIcon>(cmd);
			MsgDispatch.SendMsg("Guild_DomainBeginIcon", s_C_DomainWarBeginIcon, false);
		}

		public void Result_DomainWarPanelData(Stream cmd)
		{
			S_C_DomainWarSceneData s_C_DomainWarSceneData = Global.ProtoDeserialize<S_C_DomainWarSceneData>(cmd);
			MsgDispatch.SendMsg("Guild_DomainWarData", s_C_DomainWarSceneData, false);
		}

		public void Result_DomainWarRankingData(Stream cmd)
		{
			S_C_DomainWarPointRank s_C_DomainWarPointRank = Global.ProtoDeserialize<S_C_DomainWarPointRank>(cmd);
			MsgDispatch.SendMsg("Guild_RankingData", s_C_DomainWarPointRank, false);
		}

		public void Result_DomainWarSettlement(Stream cmd)
		{
			S_C_SettlementPanel s_C_SettlementPanel = Global.ProtoDeserialize<S_C_SettlementPanel>(cmd);
			MsgDispatch.SendMsg("Guild_Settlement", s_C_SettlementPanel, false);
		}

		public void Result_DomainAwardsPanel(Stream cmd)
		{
			S_C_DomainAwardsPanel s_C_DomainAwardsPanel = Global.ProtoDeserialize<S_C_DomainAwardsPanel>(cmd);
			MsgDispatch.SendMsg("Guild_DomainAwardsPanel", s_C_DomainAwardsPanel, false);
		}

		public void Result_GetDomainAwards(Stream cmd)
		{
			S_C_GetDomainAwardsSucc s_C_GetDomainAwardsSucc = Global.ProtoDeserialize<S_C_GetDomainAwardsSucc>(cmd);
			MsgDispatch.SendMsg("Guild_GetDomainAwards", s_C_GetDomainAwardsSucc, false);
		}

		public void Send_IntoDomainWar()
		{
			Global.mInterClient.LuaMsg("GuildDomainWar", 104, "");
		}

		public void Send_OpenRankingPanel()
		{
			Global.mInterClient.LuaMsg("GuildDomainWar", 105, "");
		}

		public void Send_FlyDomain(string sDomainId)
		{
			C_S_EnterGuildDomain c_S_EnterGuildDomain = new C_S_EnterGuildDomain();
			c_S_EnterGuildDomain.sDomainId = sDomainId;
			Global.SendLuaMsg<C_S_EnterGuildDomain>("GuildDomainWar", 106, c_S_EnterGuildDomain);
		}

		public void Send_DomainReward()
		{
			Global.mInterClient.LuaMsg("GuildDomainWar", 107, "");
		}

		/// <summary>
		/// The type value is passed through unchecked as nType, so the server decides which award
		/// it selects.
		/// </summary>
		public void Send_GetPersonAndGuildAward(int _type)
		{
			C_S_GetDomainAwards c_S_GetDomainAwards = new C_S_GetDomainAwards();
			c_S_GetDomainAwards.nType = _type;
			Global.SendLuaMsg<C_S_GetDomainAwards>("GuildDomainWar", 108, c_S_GetDomainAwards);
		}
	}
}

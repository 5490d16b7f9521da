/*
 * Serves the boss screens by grouping world boss config by country, sending enter and info
 * requests to the "WorldBoss" and "KillDevilMgr" handlers, and turning server replies into
 * MsgDispatch events or direct panel openings. The country grouping and a three-entry flag array
 * are static, so every instance shares them. The can-be-damaged reply also writes a flag onto the
 * matching map object before it broadcasts.
 */
namespace DataLibrary
{
	using System.Collections.Generic;
	using System.IO;
	using AllaNor;
	using WorldBoss;
	using BossMeet;
	using FuBenDisplayInfo;

	public class BossSystemViewData : ModelBase
	{
		public const string ProtoName_World = "WorldBoss";

		public const string ProtoName_Tumo = "KillDevilMgr";

		/// <summary>
		/// Country key to that country's boss entries; built once by InitDic and shared across
		/// instances.
		/// </summary>
		public static Dictionary<int, List<WorldBossDB>> bossDbDic = new Dictionary<int, List<WorldBossDB>>();

		/// <summary>
		/// Fixed at three flags; ResetRpArr clears all of them back to false.
		/// </summary>
		public static bool[] TypeRpArr = new bool[3];

		public const string Boss_Info = "Boss_Info";

		public const string Boss_AttackRank = "Boss_AttackRank";

		public const string Boss_AttackRank_CountryRank = "Boss_AttackRank_CountryRank";

		public const string Boss_WorldOpen = "Boss_WorldOpen";

		public const string Select_WorldBossItem = "Select_WorldBossItem";

		/// <summary>
		/// The event string differs from the constant's name, so listeners must subscribe with the
		/// constant.
		/// </summary>
		public const string UpdateBeHurtData = "BossSystemViewData_UpdateBeHurtData";

		public void ResetRpArr()
		{
			for (int i = 0; i < BossSystemViewData.TypeRpArr.Length; i++)
			{
				BossSystemViewData.TypeRpArr[i] = false;
			}
		}

		/// <summary>
		/// Runs only while the dictionary is empty, so later calls neither rebuild it nor pick up
		/// config changes. Each entry is appended to its country's list, in the order
		/// JsonDB.WorldBossDBDict.Values yields them.
		/// </summary>
		public void InitDic()
		{
			bool hasBosses = BossSystemViewData.bossDbDic.Count > 0;
			if (!hasBosses)
			{
				foreach (WorldBossDB current in JsonDB.WorldBossDBDict.Values)
				{
					bool newCountry = !BossSystemViewData.bossDbDic.ContainsKey(current._country);
					if (newCountry)
					{
						BossSystemViewData.bossDbDic.Add(current._country, new List<WorldBossDB>());
					}
					BossSystemViewData.bossDbDic[current._country].Add(current);
				}
			}
		}

		public void Update_OpenWorldBoss(Stream stream)
		{
			Msg_S2C_WorldBoss_Notify_WorldBossInfo message = Global.ProtoDeserialize<Msg_S2C_WorldBoss_Notify_WorldBossInfo>(stream);
			MsgDispatch.SendMsg("Boss_WorldOpen", message, false);
		}

		public void Send_EnterWorldBoss(int nWorldBossID)
		{
			Msg_C2S_WorldBoss_Notify_EnterScene msg_C2S_WorldBoss_Notify_EnterScene = new Msg_C2S_WorldBoss_Notify_EnterScene();
			msg_C2S_WorldBoss_Notify_EnterScene.nWorldBossID = nWorldBossID;
			Global.SendLuaMsg<Msg_C2S_WorldBoss_Notify_EnterScene>("WorldBoss", 101, msg_C2S_WorldBoss_Notify_EnterScene);
		}

		public void Send_EnterTumoBoss()
		{
			Global.mInterClient.LuaMsg("KillDevilMgr", 100, "");
		}

		public void Send_OpenWroldBossInfo()
		{
			Global.mInterClient.LuaMsg("WorldBoss", 100, "");
		}

		public void Update_BossInfo(Stream stream)
		{
			S_C_BossInfo message = Global.ProtoDeserialize<S_C_BossInfo>(stream);
			MsgDispatch.SendMsg("Boss_Info", message, false);
		}

		public void Update_BossRank(Stream stream)
		{
			S_C_HurtRank message = Global.ProtoDeserialize<S_C_HurtRank>(stream);
			LoggerHelper.Debug("Boss伤害排名==id-->" + message.id, null, false);
			MsgDispatch.SendMsg("Boss_AttackRank", message, false);
		}

		public void Update_BossCountryRank(Stream stream)
		{
			S_C_InjuryRanking message = Global.ProtoDeserialize<S_C_InjuryRanking>(stream);
			LoggerHelper.Debug(string.Concat(new string[]
			{
				"Boss伤害排名==nType-->",
				message.nType.ToString(),
				"==nBossId-->",
				message.nId.ToString()
			}), null, false);
			MsgDispatch.SendMsg("Boss_AttackRank_CountryRank", message, false);
		}

		public void Update_S_C_KillDevilEndPanel(Stream stream)
		{
			S_C_KillDevilEndPanel s_C_KillDevilEndPanel = Global.ProtoDeserialize<S_C_KillDevilEndPanel>(stream);
			// The end panel is opened directly with the decoded data; no event is raised.
			UIManager.GetInstance().Open("tumorankpanel", s_C_KillDevilEndPanel, 0, null, null, false, UIManager.UILayerType.Default);
		}

		public void Update_S_C_CanbeDamage(Stream stream)
		{
			S_C_CanbeDamage s_C_CanbeDamage = Global.ProtoDeserialize<S_C_CanbeDamage>(stream);
			// Map objects are looked up by the id rendered as a string, and every link from the
			// client down to the map is null-checked first.
			bool hasGhost = Global.mInterClient != null && Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(s_C_CanbeDamage.id.ToString());
			// When no object matches, the update is dropped: no flag is written and no event is
			// sent.
			if (hasGhost)
			{
				Global.mInterClient.mMap.mGhosts[s_C_CanbeDamage.id.ToString()].mIsBeHurt = s_C_CanbeDamage.canBeDamaged;
				MsgDispatch.SendMsg("BossSystemViewData_UpdateBeHurtData", s_C_CanbeDamage, true);
			}
		}
	}
}

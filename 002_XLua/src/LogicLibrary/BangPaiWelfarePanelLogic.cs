/*
 * Holds guild welfare page state fed by server messages: interior-organization levels by type in
 * levelData and the domain ownership list. Each is updated from a protobuf stream inside a try
 * block whose empty catch ends the update early without reporting anything. IsOccupationCity
 * checks the player's guild name against that list, GetRedPointState reads counters kept by the
 * global client, and GetGuildWelfareDBs caches the welfare config rows on first use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AllaNor;

namespace LogicLibrary
{
    public class BangPaiWelfarePanelLogic : ModelBase
    {
		//调试
		public const string debugLogTitle = "帮派福利主页面==";

		//公会内部组织
		public Dictionary<int, int> levelData = new Dictionary<int, int>();
		//占领公会领地的相关数据
		List<GuildDomainWar.DomainBelongNode> domainBelongData = new List<GuildDomainWar.DomainBelongNode>();
		//玩家公会是否占领公会领地
		bool occupationCityIs = false;
		//配表获得的功能开放数据
		List<GuildWelfareDB> allDbs = new List<GuildWelfareDB>();

		//公会内部组织数据
		public void Result_Interior(System.IO.Stream stream)
		{
			try
			{
				var recv = Global.ProtoDeserialize<guildpack.S_C_InteriorPanel>(stream);
				// Each entry inserts or overwrites the level for its type, and types absent from
				// the message keep their previous level.
				for (int i = 0; i < recv.list.Count; i++)
				{
					if (!levelData.ContainsKey(recv.list[i].nType))
					{
						levelData.Add(recv.list[i].nType, recv.list[i].nLevel);
					}
					else
					{
						levelData[recv.list[i].nType] = recv.list[i].nLevel;
					}
				}
			}
			catch
			{
			}
		}

		//公会内部组织单个升级成功
		public void Result_InteriorUpLv(System.IO.Stream stream)
		{
			try
			{
				var recv = Global.ProtoDeserialize<guildpack.S_C_InteriorUpLevelResult>(stream);
				if (levelData.ContainsKey(recv.data.nType))
				{
					levelData[recv.data.nType] = recv.data.nLevel;
				}
				else
				{
					levelData.Add(recv.data.nType, recv.data.nLevel);
				}
			}
			catch
			{
			}
		}

		//占领公会领地数据
		public void GetOccupationCityInfo(System.IO.Stream stream)
		{
			try
			{
				var recv = Global.ProtoDeserialize<GuildDomainWar.S_C_UpdateDomainBelong>(stream);
				// The whole ownership list is replaced, not merged, on each update.
				domainBelongData = recv.list;
			}
			catch
			{
			}
		}

		//判断玩家是否占领公会领地(只有占领之后才会开启领地本身的功能)
		public bool IsOccupationCity()
		{
			// Recomputed on every call from the latest ownership list, so the field only mirrors
			// the last result.
			occupationCityIs = false;
			string guildName = Global.mInterClient.mMainCharacter.mGuildName;
			for (int i = 0; i < domainBelongData.Count; i++)
			{
				// Ownership is matched by exact guild-name string equality.
				if (domainBelongData[i].sGuildName == guildName)
				{
					occupationCityIs = true;
					break;
				}
			}
			return occupationCityIs;
		}

		//		根据红点id获得当前是否需要显示红点
		public bool GetRedPointState(int redPointUIID = 0)
		{
			bool isShow = false;
			if (Global.mInterClient.mRedPointDic.ContainsKey(redPointUIID))
			{
				// A red point shows only for a stored counter above zero; unknown ids give false.
				isShow = Global.mInterClient.mRedPointDic[redPointUIID] > 0;
			}
			return isShow;
		}
		//		配表相关
		public List<GuildWelfareDB> GetGuildWelfareDBs()
		{
			// Copies the table values on first use; if the table is empty, the copy is retried on
			// each call.
			if (allDbs.Count <= 0)
			{
				allDbs = new List<GuildWelfareDB>(JsonDB.GuildWelfareDBDict.Values);
			}
			return allDbs;
		}

		public GuildWelfareDB GetGuildWelfareDb(int key = 1)
		{
			return JsonDB.Get_GuildWelfareDB(key);
		}

		//		代码打印相关
		public void MyDebugLog(string content = "")
		{
			LoggerHelper.Debug(debugLogTitle + content);
		}

		//		代码打印相关
		public void MyDebugError(string content = "")
		{
			LoggerHelper.Error(debugLogTitle + content);
		}
	}
}

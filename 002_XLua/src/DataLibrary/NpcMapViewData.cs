/*
 * Holds world-map monster data. LoadMonsterData turns handbook entries placed on a given map into
 * attribute dictionaries in mMonsterList. UpdateMapBossInfo applies server boss revive times to
 * the name views in mEliteMonsterNameDataList, then rebroadcasts the decoded MapBoss as
 * SERVER_UPDATE_MAP_BOSS_INFO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BossStateDis;
using AllaNor;

namespace DataLibrary
{
	internal class NpcMapViewData : ModelBase
	{
		/// <summary>
		/// For each boss entry, only the first name view whose label contains the boss name is
		/// considered. This is a substring match, so "Wolf" also matches "Wolf King". With
		/// nReliveState 1, the time is applied only if the label holds a parenthesised token such
		/// as "(Lv50)"; otherwise it is applied only when nReliveTime is above 0. The broadcast
		/// happens whatever was updated.
		/// </summary>
		public void UpdateMapBossInfo(Stream param)
		{
			MapBoss mapBoss = Global.ProtoDeserialize<MapBoss>(param);
			for (int i = 0; i < mapBoss.listInfo.Count; i++)
			{
				for (int j = 0; j < this.mEliteMonsterNameDataList.Count; j++)
				{
					bool nameMatches = this.mEliteMonsterNameDataList[j].name_lbl.text.Contains(mapBoss.listInfo[i].strBossName);
					if (nameMatches)
					{
						bool relived = 1 == mapBoss.listInfo[i].nReliveState;
						if (relived)
						{
							Regex regex = new Regex("\\(\\S{1,}\\)");
							Match match = regex.Match(this.mEliteMonsterNameDataList[j].name_lbl.text);
							bool hasMatch = match != null && !string.IsNullOrEmpty(match.Value);
							if (!hasMatch)
							{
								break;
							}
							this.mEliteMonsterNameDataList[j].SetRefreshTime(mapBoss.listInfo[i].nReliveTime);
						}
						else
						{
							bool noReliveTime = mapBoss.listInfo[i].nReliveTime <= 0;
							if (noReliveTime)
							{
								break;
							}
							this.mEliteMonsterNameDataList[j].SetRefreshTime(mapBoss.listInfo[i].nReliveTime);
						}
						break;
					}
				}
			}
			MsgDispatch.SendMsg("SERVER_UPDATE_MAP_BOSS_INFO", mapBoss, false);
		}

		/// <summary>
		/// Each _pos entry has the form mapId_x_y, and entries are separated by ';'. For _pos
		/// "1001_12.5_30;1002_4_8" and map_id "1001", one dictionary with posx 12.5 and posy 30 is
		/// added. Entries with fewer than three parts are skipped. Each call appends without
		/// clearing mMonsterList, so loading the same map twice duplicates its monsters.
		/// </summary>
		public void LoadMonsterData(string map_id)
		{
			foreach (handbook_seedeDB handbook_seedeDB in JsonDB.handbook_seedeDBDict.Values)
			{
				// Entries with _map_show_type 0 are never added.
				bool hidden = handbook_seedeDB._map_show_type == 0;
				if (!hidden)
				{
					string[] array = handbook_seedeDB._pos.Split(new char[]
					{
						';'
					});
					bool noPos = array.Length == 0;
					if (!noPos)
					{
						for (int i = 0; i < array.Length; i++)
						{
							string[] array2 = array[i].ToString().Split(new char[]
							{
								'_'
							});
							bool tooShort = array2.Length <= 2;
							if (!tooShort)
							{
								string mapId = array2[0];
								new List<string>().Add(mapId);
								foreach (CountryMapDB countryMapDB in JsonDB.CountryMapDBDict.Values)
								{
									List<string> list = countryMapDB._sameNameDiffCountry.Split(new char[]
									{
										';'
									}).ToList<string>();
									bool inGroup = list.Contains(mapId);
									if (inGroup)
									{
										break;
									}
								}
								bool onThisMap = mapId == map_id;
								if (onThisMap)
								{
									Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
									dictionary2.Add("type", 0);
									dictionary2.Add("level", handbook_seedeDB._lv);
									dictionary2.Add("name", handbook_seedeDB._name);
									dictionary2.Add("posx", AFUtil.ParseFloat(array2[1], 0f));
									dictionary2.Add("posy", AFUtil.ParseFloat(array2[2], 0f));
									dictionary2.Add("monsterType", handbook_seedeDB._type);
									dictionary2.Add("defID", handbook_seedeDB._monid);
									// country is added only for a positive _country, so readers
									// must treat the key as optional.
									bool hasCountry = handbook_seedeDB._country > 0;
									if (hasCountry)
									{
										dictionary2.Add("country", handbook_seedeDB._country);
									}
									this.mMonsterList.Add(dictionary2);
								}
							}
						}
					}
				}
			}
		}

		public NpcMapViewData()
		{
			this.mMonsterDic = new Dictionary<string, NpcMapDataStructure>();
			this.mMonsterList = new List<Dictionary<string, object>>();
			this.mEliteMonsterNameDataList = new List<NpcNameView>();
		}

		public Dictionary<string, NpcMapDataStructure> mMonsterDic;

		public List<Dictionary<string, object>> mMonsterList;

		/// <summary>
		/// Read by UpdateMapBossInfo; this class never adds to it.
		/// </summary>
		public List<NpcNameView> mEliteMonsterNameDataList;

		public const string SERVER_UPDATE_MAP_BOSS_INFO = "SERVER_UPDATE_MAP_BOSS_INFO";
	}
}

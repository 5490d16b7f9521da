/*
 * Holds one serializable WorldBossDB record of int and string fields, and a WorldBossDBPair that
 * binds such a record to an int Key. Each constructor passes its new object to a static hook only
 * when that hook is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class WorldBossDBPair
{
	public int Key;
	public WorldBossDB Value;
		public WorldBossDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class WorldBossDB
{
		public int _id;
		public int _level;
		public string _name;
		/// <summary>
		/// _refresh_time, _pos, _mapid and _drop_item are stored as raw strings, and this class
		/// does no parsing of them.
		/// </summary>
		public string _refresh_time;
		public int _boss_id;
		public int _country;
		public int _needWorldLevel;
		public string _pos;
		public string _mapid;
		public string _drop_item;
		public int _boss_ii;
		public int _boss_icon;
		public int _pk;
		public int _model;
		public WorldBossDB()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

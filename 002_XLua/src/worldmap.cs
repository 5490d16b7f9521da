/*
 * Defines a serializable worldmapDB record and a worldmapDBPair that stores it under an int Key.
 * The record's own map id, _srcmapid, is a string.
 */
using UnityEngine;
using System;

[System.Serializable]
public class worldmapDBPair
{
	public int Key;
	public worldmapDB Value;
		public worldmapDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class worldmapDB
{
		public string _srcmapid;
		public string _mapname;
		public int _need_level;
		public int _trans_x;
		public int _trans_y;
		public string _cloud_range;
		public int _in_country;
		public string _cloud_rangeEff;
		public int _map_showLevel;
		public worldmapDB()
		{
		// When no hook is set, ints stay 0 and strings stay null, so a bare instance has no map
		// name.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

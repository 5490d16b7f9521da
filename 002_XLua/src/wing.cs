/*
 * Describes one serializable WingDB record of ints and strings, and a WingDBPair that binds such a
 * record to an int Key. Each constructor only forwards the new instance to its static hook, and
 * only when that hook is non-null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WingDBPair
{
	public int Key;
	public WingDB Value;
		public WingDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class WingDB
{
		public int _id;
		public int _stepNum;
		public int _starNum;
		public string _attributecolumn;
		public int _modeid;
		public int _next_id;
		public string _need_item;
		public int _need_value;
		public int _can_break;
		public string _break_item;
		public int _break_need_level;
		public string _wing_name;
		public int _quality;
		public int _unlock_id;
		public WingDB()
		{
		// With no hook, every int field stays 0 and every string field stays null.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

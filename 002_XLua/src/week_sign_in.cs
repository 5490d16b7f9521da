/*
 * Pairs an int Key with a week_sign_inDB record made of a week number, a reward string and a vip
 * value. Both types are serializable.
 */
using UnityEngine;
using System;

[System.Serializable]
public class week_sign_inDBPair
{
	public int Key;
	public week_sign_inDB Value;
		public week_sign_inDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class week_sign_inDB
{
		public int _week;
		public string _reward;
		public int _vip;
		public week_sign_inDB()
		{
		// With no hook set, _week and _vip stay 0 and _reward stays null.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

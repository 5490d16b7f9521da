/*
 * Defines a serializable zdfb_configDB record of ints and two strings, and a zdfb_configDBPair
 * that holds one such record under an int Key. Each constructor forwards the new instance to a
 * static hook only if the hook is non-null.
 */
using UnityEngine;
using System;

[System.Serializable]
public class zdfb_configDBPair 
{
	public int Key;
	public zdfb_configDB Value;
		public zdfb_configDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class zdfb_configDB
{
		public int _id;
		public int _small_type;
		public string _name;
		public int _need_level;
		public int _recommend_power;
		public int _front_awards;
		public string _pic;
		public zdfb_configDB()
		{
		// With no hook, _need_level and _recommend_power default to 0.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

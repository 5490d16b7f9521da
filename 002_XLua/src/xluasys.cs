/*
 * Binds an int Key to an xluasysDB that holds only a _sourceName string. Both types are
 * serializable, and each constructor calls its static hook only when that hook is set.
 */
using System;
using UnityEngine;

[System.Serializable]
public class xluasysDBPair 
{
	public int Key;
	public xluasysDB Value;
		public xluasysDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class xluasysDB
{
		public string _sourceName;
		public xluasysDB()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

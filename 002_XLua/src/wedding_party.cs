/*
 * Defines a serializable record holding a string scene id, a string position and a string array,
 * plus a pair type that holds one such record under an int Key.
 */
using System;
using UnityEngine;

[System.Serializable]
public class wedding_partyDBPair 
{
	public int Key;
	public wedding_partyDB Value;
		public wedding_partyDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class wedding_partyDB
{
		public int _id;
		public string _scene_id;
		public string _collect_item_pos;
		public string[] _collect_item_id;
		public wedding_partyDB()
		{
		// The constructor runs the static hook on the new object only when the hook is non-null;
		// otherwise it does nothing.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

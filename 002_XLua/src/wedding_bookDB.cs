/*
 * Holds one serializable record of plain public fields, two of them DBVector2 arrays; its
 * constructor does nothing more than pass the new instance to a static hook.
 */
using UnityEngine;
using System;

[System.Serializable]
public class wedding_bookDB
{
		public int _id;
		public string _name;
		public DBVector2 _book_wedding_need;
		public DBVector2[] _client_wedding_award;
		public int _client_notify_award;
		public DBVector2 _client_notify_cloth;
		public DBVector2[] _client_wedding_mood_award;
		public int _wedding_mood_sum;
		public int _titleID;
		public wedding_bookDB()
		{
		// The null check makes the hook optional. With no hook set, every int stays 0 and every
		// string, vector or array field keeps its default.
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

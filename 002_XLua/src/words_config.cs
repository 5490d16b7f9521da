/*
 * Maps a string Key to a words_configDB whose only field is the _content string. Both classes are
 * serializable, and their constructors defer to an optional static hook.
 */
using UnityEngine;
using System;

[System.Serializable]
public class words_configDBPair
{
	/// <summary>
	/// This pair is keyed by a string rather than an int.
	/// </summary>
	public string Key;
	public words_configDB Value;
		public words_configDBPair()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}
[System.Serializable]
public class words_configDB
{
		public string _content;
		public words_configDB()
		{
		if (null != _c__Hotfix0_ctor) {_c__Hotfix0_ctor(this);}
		}
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
}

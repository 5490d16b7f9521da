/*
 * Declares only a serializable pair that binds an int Key to one wedding_bookDB value.
 */
using System;

using UnityEngine;

[Serializable]
public class wedding_bookDBPair
{
	public int Key;
	public wedding_bookDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public wedding_bookDBPair()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

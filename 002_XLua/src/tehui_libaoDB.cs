/*
 * A serializable record of two ints and an int-keyed pair around it; both constructors hand the
 * new object to a static delegate when one is set.
 */
using System;

using UnityEngine;

[Serializable]
public class tehui_libaoDBPair
{
	public int Key;
	public tehui_libaoDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public tehui_libaoDBPair()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}
[Serializable]
public class tehui_libaoDB
{
	public int _id;
	public int _rmb;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public tehui_libaoDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

using System;

using UnityEngine;

/// <summary>
/// Int-keyed pair form of a vipfuncDB row.
/// </summary>
[Serializable]
public class vipfuncDBPair
{
	public int Key;
	public vipfuncDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// A patch delegate, when set, replaces construction.
	/// </summary>
	public vipfuncDBPair()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}
/// <summary>
/// Row with an id and one int flag, both 0 until loaded.
/// </summary>
[Serializable]
public class vipfuncDB
{
	public int _id;
	public int _CardIsCanSynthesis;
	public int Vip; // VIP level of the row
	public float ExpScala; // experience scale at that level
	public int BossRank; // 2 marks the row whose Vip and ExpScala the reward tip shows

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// When set, the Lua patch replaces this constructor.
	/// </summary>
	public vipfuncDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

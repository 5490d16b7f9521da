/*
 * Holds one serializable record of ints, Vector3 values and arrays of them, plus a pair type that
 * keys it by int.
 */
using System;

using UnityEngine;

[Serializable]
public class ui_model_settingDBPair
{
	public int Key;
	public ui_model_settingDB Value;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public ui_model_settingDBPair()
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
public class ui_model_settingDB
{
	public int _systemID;
	public int _modelID;
	public int _modelScale;
	public Vector3 _modelPos;
	public Vector3 _modelRotate;
	public Vector3 _boxColliderPos;
	public Vector3 _boxColliderSize;

	public int _defaultAni;

	public int _canRotate;

	/// <summary>
	/// The three arrays start as null until assigned, unlike the Vector3 fields, which are structs
	/// and start at (0, 0, 0); nothing here requires the arrays to have equal lengths.
	/// </summary>
	public Vector3[] _jobModelSpecialRotate;
	public Vector3[] _jobModelSpecialPos;
	public int[] _jobModelSpecialScale;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
	public ui_model_settingDB()
	{
		var hotfixDelegate = _c__Hotfix0_ctor;
		if (null != hotfixDelegate)
		{
			hotfixDelegate(this);
			return;
		}
	}
}

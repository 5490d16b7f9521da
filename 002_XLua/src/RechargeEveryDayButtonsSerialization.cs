/*
 * Inspector-serializable layout record holding a button position, background width and height,
 * label position and font size; MRCZData keeps a list of them.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class RechargeEveryDayButtonsSerialization
{
	public Vector3 buttonPos;

	public int bgSizeWidth;

	public int bgSizeHeight;

	public Vector3 labelPos;

	public int fontSize;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public RechargeEveryDayButtonsSerialization()
	{
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = RechargeEveryDayButtonsSerialization._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}

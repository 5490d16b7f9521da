/*
 * Shows a timed banner naming the current map each time its GameObject is enabled. OnEnable resets
 * the panel's alpha and Y position and fills the name and description from the map and country
 * tables. The text depends on whether the map is neutral, belongs to the player's nation, to the
 * allied nation or to another nation. It then swaps the background texture when needed and starts
 * a hide coroutine. After the configured delay the coroutine fades the UIPanel out over one second
 * and hides the object, while OnDisable stops any pending coroutine. Every method checks its XLua
 * hotfix slot first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using DG.Tweening;

public class MapCrossNameShowView : MonoBehaviour
{
	public UILabel mapDesc_lbl;

	public UILabel mapName_lbl;

	public UITexture bg_tex;

	/// <summary>
	/// At most one hide coroutine runs: OnEnable stops any previous one before starting another,
	/// and OnDisable stops it and clears the field.
	/// </summary>
	private Coroutine hideCor;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnEnable;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDisable;

	private static __XLua_Gen_Delegate370 __Hotfix0_DelayHide;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_AddUIListeners;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_AddListeners;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_RemoveListeners;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_PlaySound;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	private void OnEnable()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnEnable;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		// Undoes the state left by the previous display, since the fade ends at alpha 0.
		GetComponent<UIPanel>().alpha = 1f;
		base.transform.AFSetY(0f);
		// Display time in seconds, 3 unless MapCrossTipsTime is non-empty; a value of "5" gives a
		// 5-second wait before the 1-second fade.
		int num = 3;
		string globalConfig = Global.GetGlobalConfig("MapCrossTipsTime");
		if (!string.IsNullOrEmpty(globalConfig))
		{
			num = globalConfig.AFToInt();
		}
		// Without a client or map, the labels and texture keep their previous content, but the
		// hide timer still starts.
		if (Global.mInterClient != null && Global.mInterClient.mMap != null)
		{
			mapinfoDB mapinfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
			if (mapinfoDB != null)
			{
				string text = "";
				country_baseDB country_baseDB = JsonDB.Get_country_baseDB(mapinfoDB._county);
				if (country_baseDB != null)
				{
					text = StringHelper.BuildString(country_baseDB._name, "-");
				}
				mapName_lbl.text = StringHelper.BuildString(text, mapinfoDB._mapname);
				string rName = "";
				// County 0 is tested first, so a neutral map never reaches the nation and ally
				// comparisons below.
				if (mapinfoDB._county == 0)
				{
					rName = "img_zjm_gcjdt1";
					mapDesc_lbl.text = StringHelper.BuildString(Global.GetTip("P&M_C_N_S&5"), " ", Global.GetTip("P&M_C_N_S&3"));
				}
				else if (Global.mInterClient.mMainCharacter.mNation == mapinfoDB._county)
				{
					rName = "img_zjm_gcjdt1";
					mapDesc_lbl.text = StringHelper.BuildString(Global.GetTip("P&M_C_N_S&1"), " ", Global.GetTip("P&M_C_N_S&3"));
				}
				else if (Global.mInterClient.mMainCharacter.mAllyNation == mapinfoDB._county)
				{
					rName = "img_zjm_gcjdt1";
					mapDesc_lbl.text = StringHelper.BuildString(Global.GetTip("P&M_C_N_S&6"), " ", Global.GetTip("P&M_C_N_S&3"));
				}
				else
				{
					rName = "img_zjm_gcjdt3";
					mapDesc_lbl.text = StringHelper.BuildString(Global.GetTip("P&M_C_N_S&2"), " ", Global.GetTip("P&M_C_N_S&4"));
				}
				// bg_tex.name records the last texture requested, so showing a map of the same
				// kind skips the reload; the first three branches all use the same texture.
				if (!bg_tex.name.Equals(rName))
				{
					bg_tex.name = rName;
					UITextureParam t = new UITextureParam(bg_tex.gameObject);
					t.texture = bg_tex;
					t.texturePath = AssetsManager.data_CommonTexPath + rName;
					t.isMakePixelPerfect = true;
					UITextureManager.Instance.LoadTexture(t, true);
				}
			}
		}
		if (hideCor != null)
		{
			StopCoroutine(hideCor);
			hideCor = null;
		}
		hideCor = StartCoroutine(DelayHide(num));
	}

	private void OnDisable()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = __Hotfix0_OnDisable;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
			return;
		}
		if (hideCor != null)
		{
			StopCoroutine(hideCor);
			hideCor = null;
		}
	}

	/// <summary>
	/// This method is not an iterator, so the hotfix check happens at the call in OnEnable; a yield
	/// here would postpone the check until the coroutine first advanced.
	/// </summary>
	private IEnumerator DelayHide(int time)
	{
		__XLua_Gen_Delegate370 __XLua_Gen_Delegate = __Hotfix0_DelayHide;
		if (__XLua_Gen_Delegate != null)
		{
			return __XLua_Gen_Delegate.Invoke(this, time);
		}
		return DelayHideRoutine(time);
	}

	private IEnumerator DelayHideRoutine(int time)
	{
		yield return new WaitForSeconds(time);
		// Tweens alpha from its current value to 0 over one second, then hides the object and puts
		// Y back to 0.
		DOTween.To(() => GetComponent<UIPanel>().alpha, delegate(float x)
		{
			GetComponent<UIPanel>().alpha = x;
		}, 0f, 1f).OnComplete(delegate
		{
			base.gameObject.AFHide();
			transform.AFSetY(0f);
		});
	}

	public MapCrossNameShowView()
	{
		__XLua_Gen_Delegate0 __XLua_Gen_Delegate = _c__Hotfix0_ctor;
		if (__XLua_Gen_Delegate != null)
		{
			__XLua_Gen_Delegate.Invoke(this);
		}
	}
}

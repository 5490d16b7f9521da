/*
 * Shows the wedding booking panel. Awake subscribes to message 219 and sends a request to the Lua
 * side. Start loads the UI effect and adds one item view for each wedding_bookDB entry. The
 * handler accepts only window 102 / talk 14 replies, deserializes S_C_WeddingPanel, and uses the
 * first reply to start a refund countdown.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

public class MarryWeddingPanelDataView : CustomBehavior
{
	public GameObject tip_go;

	public UILabel tip_lbl;

	public UILabel tip2_lbl;

	public UILabel time_lbl;

	public UISprite effect_spr;

	public UIButton wenhao_btn;

	public UIGrid item_grid;

	public GameObject marryWeddingItem_pref;

	private Coroutine co;

	private int time;

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		Global.mInterClient.LuaMsg("marrySystem", 115, "");
		Reset();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void Start()
	{
		LoadEffect();
		foreach (wedding_bookDB value in JsonDB.wedding_bookDBDict.Values)
		{
			Global.AddWidget<MarryWeddingItemDataView>(item_grid.transform, marryWeddingItem_pref).SetData(value);
		}
	}

	private void Reset()
	{
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(219, CommonLuaMsg);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(219, CommonLuaMsg);
	}

	private void CommonLuaMsg(object param)
	{
		// These are direct casts, so a missing key or a wrong value type throws.
		Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
		int windowId = (int)dictionary["windowid"];
		int talkId = (int)dictionary["talkid"];
		if (windowId == 102 && talkId == 14)
		{
			Stream stream = (Stream)dictionary["msg"];
			if (stream != null)
			{
				MarrySystem.S_C_WeddingPanel s_C_WeddingPanel = Global.ProtoDeserialize<MarrySystem.S_C_WeddingPanel>(stream);
				// co is set by the first reply, so any later reply is ignored and the countdown is
				// not restarted.
				if (co == null)
				{
					time = s_C_WeddingPanel.bookCostReturnRemainTm;
					// The tip is shown only when some refund time remains.
					tip_go.SetActive(time > 0);
					co = StartCoroutine(RefreshTime());
				}
			}
		}
	}

	private IEnumerator RefreshTime()
	{
		// The loop runs while time is above 1. Starting from 3, it writes 3, then 2, and then
		// ends.
		while (time > 1)
		{
			string str = TimeFormatHelper.Second2Display(time, true, true, true);
			time_lbl.text = str;
			yield return WaitForSecondsCache.WaitForSeconds_1;
			time--;
		}
	}

	private void LoadEffect()
	{
		UIEffectParam uIEffectParam = new UIEffectParam();
		uIEffectParam.uiCenterSprite = effect_spr;
		uIEffectParam.effectName = "hunliyuyue_effect";
		uIEffectParam.parentTf = effect_spr.transform;
		UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
	}

	public void WenhaoClick()
	{
		Global.ShowHelp(155);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

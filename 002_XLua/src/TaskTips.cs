/*
 * Shows a short, timed task tip. Init reads an optional message and flag from a string-keyed
 * dictionary, places the tip near the top of the screen and hands the text to AddTaskTips.
 * AddTaskTips converts HTML-like markup to label colour tags, fades the tip in over 0.25 s, sizes
 * the background to the text and restarts the timer. Update counts only while the panel is fully
 * opaque and closes "tasktipspanel" through the UI manager after 2.5 s.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class TaskTips : CustomBehavior
{
	public override void Init(object param)
	{
		string text = "";
		float num = 0f;
		if (param != null)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (dictionary.ContainsKey("msg"))
			{
				text = (string)dictionary["msg"];
			}
			// A flag value of 5 shifts the tip to x = 146; any other flag or a missing flag leaves
			// x at 0.
			if (dictionary.ContainsKey("flag") && (int)dictionary["flag"] == 5)
			{
				num = 146f;
			}
		}
		base.gameObject.transform.AFSetX(num);
		if (UIMsgReceive.instance != null && UIMsgReceive.instance.IsDie)
		{
			base.gameObject.layer = 12;
		}
		if (Global.mRTAnchor != null)
		{
			// The tip is placed 170 units above the negated anchor y and at z -1000.
			base.gameObject.transform.AFSetXYZ(num, -Global.mRTAnchor.transform.localPosition.y + 170f, -1000f);
		}
		this.AddTaskTips(text);
	}

	private void Update()
	{
		if (this.mUIPanel.alpha == 1f)
		{
			this.time += Time.deltaTime;
			if (this.time > 2.5f)
			{
				this.CloseTaskTipStart(true);
			}
		}
	}

	public void AddTaskTips(object msg)
	{
		string text = (string)msg;
		text = StringHelper.GetShortName(text);
		// The "[FFFEEF]" prefix sets the label's default colour ahead of any colour tags taken
		// from the message.
		this.TaskLabel.text = "[FFFEEF]" + this.TipStringHander(text);
		TweenAlpha tweenAlpha = UITweener.Begin<TweenAlpha>(base.gameObject, 0.25f);
		tweenAlpha.from = 0f;
		tweenAlpha.to = 1f;
		this.time = 0f;
		// Labels up to 300 wide get a 424-wide background; wider labels get label width + 124, so
		// 301 gives 425 and the width has no jump at the threshold.
		if (this.TaskLabel.width <= 300)
		{
			this.mBgSpr.width = 424;
		}
		else
		{
			this.mBgSpr.width = this.TaskLabel.width + 124;
		}
	}

	private string TipStringHander(string desp)
	{
		if (!string.IsNullOrEmpty(desp))
		{
			// "<font color='#FF0000'>hi</font>" becomes "[FF0000]hi". Because "'>" is replaced
			// everywhere, the same replacement also applies outside font tags.
			desp = desp.Replace("<br>", "\n");
			desp = desp.Replace("<br/>", "\n");
			desp = desp.Replace("</br>", "");
			desp = desp.Replace("<font color='#", "[");
			desp = desp.Replace("'>", "]");
			desp = desp.Replace("</font>", "");
		}
		return desp;
	}

	private void OnDestroy()
	{
		DOTween.Kill(base.gameObject, true);
	}

	private void CloseTaskTipStart(bool gc_clean = true)
	{
		UIManager.GetInstance().Close("tasktipspanel");
	}
	[HideInInspector]
	public UILabel TaskLabel;

	private float time;

	public UIPanel mUIPanel;

	public UISprite mBgSpr;
}

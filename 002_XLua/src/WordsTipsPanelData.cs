/*
 * Shows a tip text on a background sized to fit it. Its tween child moves from the local origin
 * toward the target and back in a ping-pong loop.
 */
using UnityEngine;
using System.Collections;
using AllaNor;
using System.Collections.Generic;

public class WordsTipsPanelData : MonoBehaviour
{
	public Transform tween_tf;
	public UISprite bg_spr;
	public UILabel tips_lbl;

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void Init(string text, Vector3 target, float duration = 1.0f)
	{
		SetText(text);
		SetTween(target, duration);
	}

	private void SetTween(Vector3 target, float duration = 1.0f)
	{
		tween_tf.localPosition = Vector3.zero;
		TweenPosition tws = TweenPosition.Begin(tween_tf.gameObject, duration, target);
		tws.style = UITweener.Style.PingPong;
		tws.ResetToBeginning();
		tws.PlayForward();
	}

	private void SetText(string text)
	{
		tips_lbl.text = text;
		StartCoroutine(SetBgSize());
	}

	private IEnumerator SetBgSize()
	{
		// Waits one frame so the label's size reflects the new text, then pads the background by
		// 45 in width and 30 in height.
		yield return null;
		bg_spr.width = tips_lbl.width + 45;
		bg_spr.height = tips_lbl.height + 30;
	}
}

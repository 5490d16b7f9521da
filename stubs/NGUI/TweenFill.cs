// Stand-in for NGUI's TweenFill: tweens the fill amount of the sprite or texture on the object.
using UnityEngine;

public class TweenFill : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value
	{
		get { UIBasicSprite s = GetComponent<UIBasicSprite>(); return s != null ? s.fillAmount : 1f; }
		set { UIBasicSprite s = GetComponent<UIBasicSprite>(); if (s != null) s.fillAmount = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	/// <summary>Starts tweening go's fill amount from what it is to fill over duration seconds.</summary>
	public static TweenFill Begin(GameObject go, float duration, float fill)
	{
		TweenFill comp = UITweener.Begin<TweenFill>(go, duration);
		comp.from = comp.value;
		comp.to = fill;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on the object.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	private UIRect mRect;

	private UIRect rect
	{
		get
		{
			if (mRect == null) mRect = GetComponent<UIRect>();
			return mRect;
		}
	}

	public float value
	{
		get { UIRect r = rect; return r != null ? r.alpha : 1f; }
		set { UIRect r = rect; if (r != null) r.alpha = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	/// <summary>Starts tweening go's alpha from what it is to alpha over duration seconds, after delay.</summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration, delay);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

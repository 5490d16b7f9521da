// Stand-in for NGUI's UITweener: the base of tweens. Moves a factor from 0 to 1 (or back) over duration seconds
// of the player loop's frames (after delay), applies it through OnUpdate, and when a one-shot play ends disables
// itself and runs onFinished with UITweener.current set.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut,
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	/// <summary>The tweener whose onFinished is running.</summary>
	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;

	/// <summary>Whether unscaled time drives the tween.</summary>
	public bool ignoreTimeScale = true;

	/// <summary>Seconds to wait before moving.</summary>
	public float delay = 0f;

	/// <summary>Seconds one pass takes.</summary>
	public float duration = 1f;

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private bool mStarted = false;
	private float mDelayLeft = 0f;
	private float mFactor = 0f;
	private float mAmountSign = 1f;

	private float amountPerDelta
	{
		get { return duration > 0f ? 1f / duration : 1000f; }
	}

	protected virtual void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= delta;
			if (mDelayLeft > 0f) return;
			// Only the part of the frame after the delay moves the tween.
			delta = -mDelayLeft;
			mDelayLeft = 0f;
		}

		mFactor += amountPerDelta * delta * mAmountSign;

		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
			else if (mFactor < 0f) mFactor += Mathf.Ceil(-mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mAmountSign = -mAmountSign;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mAmountSign = -mAmountSign;
			}
		}

		if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			mStarted = false;
			UITweener before = current;
			current = this;
			try
			{
				EventDelegate.Execute(onFinished);
			}
			finally
			{
				current = before;
			}
		}
		else
		{
			Sample(mFactor, false);
		}
	}

	/// <summary>Applies the tween at the given factor, eased by the method.</summary>
	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (method == Method.EaseIn)
		{
			val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
		}
		else if (method == Method.EaseOut)
		{
			val = Mathf.Sin(0.5f * Mathf.PI * val);
		}
		else if (method == Method.EaseInOut)
		{
			val = 0.5f - 0.5f * Mathf.Cos(Mathf.PI * val);
		}
		else if (method == Method.BounceIn)
		{
			val = Bounce(val);
		}
		else if (method == Method.BounceOut)
		{
			val = 1f - Bounce(1f - val);
		}
		OnUpdate(val, isFinished);
	}

	private static float Bounce(float val)
	{
		if (val < 1f / 2.75f) return 7.5625f * val * val;
		if (val < 2f / 2.75f) { val -= 1.5f / 2.75f; return 7.5625f * val * val + 0.75f; }
		if (val < 2.5f / 2.75f) { val -= 2.25f / 2.75f; return 7.5625f * val * val + 0.9375f; }
		val -= 2.625f / 2.75f;
		return 7.5625f * val * val + 0.984375f;
	}

	/// <summary>Sets the tweened property for the eased factor (0 is from, 1 is to).</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	/// <summary>Plays toward to (forward) or toward from (reverse), from where the tween is now.</summary>
	public void Play(bool forward)
	{
		mAmountSign = forward ? 1f : -1f;
		if (!enabled) mStarted = false;
		enabled = true;
		Sample(mFactor, false);
	}

	/// <summary>Goes back to the start of the current direction; the delay is waited again.</summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mAmountSign < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	/// <summary>Replaces the finished callbacks with this one.</summary>
	public void SetOnFinished(EventDelegate.Callback del)
	{
		EventDelegate.Set(onFinished, del);
	}

	/// <summary>Replaces the finished callbacks with this one.</summary>
	public void SetOnFinished(EventDelegate del)
	{
		EventDelegate.Set(onFinished, del);
	}

	public void AddOnFinished(EventDelegate.Callback del)
	{
		EventDelegate.Add(onFinished, del);
	}

	public void AddOnFinished(EventDelegate del)
	{
		EventDelegate.Add(onFinished, del);
	}

	/// <summary>
	/// Gets or adds a tween of type T on go, set to play once forward from the start over duration seconds after
	/// delay, and enabled. Finished callbacks already on it stay.
	/// </summary>
	public static T Begin<T>(GameObject go, float duration, float delay = 0f) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.mAmountSign = 1f;
		comp.duration = duration;
		comp.delay = delay;
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}
}

// Stand-in for NGUI's TypewriterEffect: reveals the text of the label on the object a few characters per second
// over the frames of the player loop (markup symbols appear whole), then runs onFinished with
// TypewriterEffect.current set.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	/// <summary>The effect whose onFinished is running.</summary>
	public static TypewriterEffect current;

	public int charsPerSecond = 20;

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private UILabel mLabel;
	private string mFullText = "";
	private int mCurrentOffset = 0;
	private float mCharsDue = 0f;
	private bool mActive = false;
	private bool mReset = true;

	/// <summary>Starts revealing the label's text again from the first character.</summary>
	public void ResetToBeginning()
	{
		Finish();
		mReset = true;
		mActive = true;
		mCurrentOffset = 0;
		mCharsDue = 0f;
		enabled = true;
		Begin();
	}

	/// <summary>Shows the whole text at once and runs onFinished (when a reveal was running).</summary>
	public void Finish()
	{
		if (!mActive) return;
		mActive = false;
		if (!mReset)
		{
			mCurrentOffset = mFullText.Length;
			if (mLabel != null) mLabel.text = mFullText;
		}
		RunFinished();
	}

	private void Begin()
	{
		if (!mReset) return;
		mReset = false;
		mLabel = GetComponent<UILabel>();
		mFullText = mLabel != null ? mLabel.text : "";
		if (mLabel != null) mLabel.text = "";
	}

	protected virtual void Update()
	{
		if (!mActive) return;
		Begin();
		if (mLabel == null)
		{
			mActive = false;
			RunFinished();
			return;
		}
		mCharsDue += Mathf.Max(1, charsPerSecond) * Time.deltaTime;
		while (mCharsDue >= 1f && mCurrentOffset < mFullText.Length)
		{
			mCharsDue -= 1f;
			// A markup symbol is revealed together with the character after it.
			int len;
			while ((len = NGUIText.ParseSymbol(mFullText, mCurrentOffset)) > 0) mCurrentOffset += len;
			if (mCurrentOffset < mFullText.Length) mCurrentOffset++;
		}
		mLabel.text = mFullText.Substring(0, mCurrentOffset);
		if (mCurrentOffset >= mFullText.Length)
		{
			mActive = false;
			RunFinished();
		}
	}

	private void RunFinished()
	{
		TypewriterEffect prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onFinished);
		}
		finally
		{
			current = prev;
		}
	}
}

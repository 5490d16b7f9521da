/*
 * Plays a sprite-name flipbook on a list of NGUI sprites: frame names are prefix plus a number
 * from suffixBegin to suffixEnd, cached in an array, and Update sets every sprite to the same
 * frame each updateTime seconds. At the end it either hides the object when playOnceOnEnable is
 * set or loops, with an optional pause of delayTime.
 */
using System.Collections.Generic;
using XLua;
using ProtoBuf;
using UnityEngine;

public class AFFrameAnimation : MonoBehaviour
{
	public List<UISprite> spriteList;
	public string prefix;
	public int suffixBegin;
	public int suffixEnd;
	public float updateTime;
	public float delayTime;
	[HideInInspector]public bool isRandom = false;
	public bool playOnceOnEnable = false;
	private float time = 0;
	private float doDelayTime = 0;
	private int suffixNow;
	private string[] cacheFrameStrings;
	private static int randomSeed = -1;

	private void Start()
	{
		suffixNow = GetBegin();
		SetupCacheFrameStrings();
		SetAllSprite();
	}

	public void ChangeAnimation(string prefix, int suffixBegin, int suffixEnd, float updateTime)
	{
		// A given prefix replaces the current one; an empty one keeps it.
		if (!string.IsNullOrEmpty(prefix))
		{
			this.prefix = prefix;
		}
		this.suffixBegin = suffixBegin;
		this.suffixEnd = suffixEnd;
		this.updateTime = updateTime;
		this.cacheFrameStrings = null;
		SetupCacheFrameStrings();
		if (suffixNow < suffixBegin || suffixNow > suffixEnd)
		{
			suffixNow = suffixBegin;
		}
		SetAllSprite();
	}

	private int GetBegin()
	{
		if(!isRandom)
		{
			return suffixBegin;
		}
		else
		{
			// The first random instance resets the shared seed to suffixBegin; later ones take the
			// seed and raise it, so with frames 1 to 4 instances start at 1, 1, 2, 3. Overwriting
			// suffixBegin means such an instance then loops only from its start frame.
			if(randomSeed < this.suffixBegin || randomSeed > this.suffixEnd)
			{
				randomSeed = suffixBegin;
				return suffixBegin;
			}
			suffixBegin = randomSeed;
			randomSeed ++;
			
			return suffixBegin;
		}
	}

	private void SetupCacheFrameStrings()
	{
		int count = suffixEnd - suffixBegin + 1;
		if (cacheFrameStrings == null || cacheFrameStrings.Length != count)
		{
			cacheFrameStrings = new string[count];
			for (int i = 0; i < count; ++i)
			{
				cacheFrameStrings[i] = prefix + (i + suffixBegin);
			}
		}
	}

	public void PlayOnce()
	{
		SetupCacheFrameStrings();
		suffixNow = suffixBegin;
		SetAllSprite();
		gameObject.AFShow();
	}

	private void Update()
	{
		if (doDelayTime > 0)
		{
			doDelayTime -= Time.deltaTime;
			return;
		}
		time += Time.deltaTime;

		// The timer resets to zero, so time beyond updateTime is dropped rather than carried over.
		if (time >= updateTime)
		{
			time = 0;
			UpdateFrame();
		}
	}

	private void UpdateFrame()
	{
		++suffixNow;

		if (suffixNow > suffixEnd)
		{
			if (playOnceOnEnable)
			{
				gameObject.AFHide();
				return;
			}
			else
			{
				suffixNow = suffixBegin;
				if (delayTime > 0)
				{
					doDelayTime = delayTime;
				}
			}
		}
		SetAllSprite();
	}

	private string GetNowSpriteName()
	{
		// The cache is indexed from suffixBegin, so suffixNow must stay within
		// suffixBegin..suffixEnd.
		return cacheFrameStrings[suffixNow - suffixBegin];
	}

	private void SetAllSprite()
	{
		string spriteName = GetNowSpriteName();
		for (int i = 0, count = spriteList.Count; i < count; ++i)
		{
			spriteList[i].spriteName = spriteName;
		}
	}
}

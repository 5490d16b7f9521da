/*
 * Flashes a red edge overlay while the main character's health is low, or after a hit while a full
 * shield window is showing. Update decides whether to flash: it checks every frame while idle, and
 * only after each two-second flash period while flashing. RedShine fades the panel alpha up and
 * down during a flash. Nothing is drawn unless the static couldShow is set, and CloseRedShine
 * clears it and resets the overlay.
 */
using UnityEngine;
using ObnoRio;
using XLua;

public class LessLifeWarn : MonoBehaviour
{
    public UIPanel mLessLifeWarnUIPanel;
    public UITexture mLessLifeWarnBgL;
    public UITexture mLessLifeWarnBgR;
    public UITexture mLessLifeWarnBgT;
    public UITexture mLessLifeWarnBgB;

    /// <summary>
    /// Length in seconds of one flash period before the conditions are checked again.
    /// </summary>
    float shineTimeTotal = 2f;
	/// <summary>
	/// True while alpha is fading down, false while it is fading up.
	/// </summary>
	bool mChangeFlag = false;
	float mSpeed;
	[HideInInspector]
	public long lastHp = 0;
	bool shine = false;
	float shineTime = 0f;
	public static bool couldShow = false;
	bool isGetHurt = false;

	/// <summary>
	/// Called by Unity3D once per frame.
	/// </summary>
	void Update()
	{
		if (shine) 
		{
			if (shineTime > shineTimeTotal) 
			{
				JudgeIfCouldShine ();
			}
		} 
		else 
		{
			JudgeIfCouldShine ();
		}

		RedShine ();
	}

	/// <summary>
	/// This function is called when the monobehaviour becomes disabled.
	/// </summary>
	void OnDisable()
	{
        // Returns the panel to its resting depth; a flash raises it to 200.
        mLessLifeWarnUIPanel.depth = 40;
    }

    /// <summary>
    /// Marks a hit for 0.2 seconds. Calls during that window are ignored and do not extend it.
    /// </summary>
    public void TellGetHurt()
    {
        if (isGetHurt)
            return;

        isGetHurt = true;
        Invoke("StopHurtState", 0.2f);

    }

    private void StopHurtState()
    {
        isGetHurt = false;
    }
	public void CloseRedShine()
	{
		couldShow = false;
		shineTime = 0f;
		shine = false;

		mLessLifeWarnUIPanel.alpha = 0f;
		mChangeFlag = false;
	}

	void RedShine()
	{
		if (!couldShow)
			return;

        if (shine) 
		{
			shineTime += Time.deltaTime;
			// Fade speed rises as health falls. At or below 10% the alpha changes by 2 per second,
			// so one fade takes 0.5 s; at or below 20% the speed is 1.5, otherwise 1.
			if ((float)Global.mInterClient.mMainCharacter.mHp / (float)Global.mInterClient.mMainCharacter.mMaxHp <= 0.1f) 
			{
				mSpeed = 2f;
			} 
			else if((float)Global.mInterClient.mMainCharacter.mHp / (float)Global.mInterClient.mMainCharacter.mMaxHp <= 0.2f) 
			{
				mSpeed = 1.5f;
			}
			else
			{
				mSpeed = 1f;
			}

			// Places each edge at the anchor's distance from the centre on its own axis, mirrored
			// for the opposite edge.
			mLessLifeWarnBgL.transform.localPosition = new Vector3 (-Global.mRTAnchor.transform.localPosition.x, 0f, 0f);
			mLessLifeWarnBgR.transform.localPosition = new Vector3 (Global.mRTAnchor.transform.localPosition.x, 0f, 0f);
			mLessLifeWarnBgT.transform.localPosition = new Vector3 (0f, Global.mRTAnchor.transform.localPosition.y, 0f);
			mLessLifeWarnBgB.transform.localPosition = new Vector3 (0f, -Global.mRTAnchor.transform.localPosition.y, 0f);

			int width, height;

			mLessLifeWarnBgR.width = mLessLifeWarnBgL.width = width = (int)(Global.mRTAnchor.transform.localPosition.y*2f) + 10;
			mLessLifeWarnBgB.width = mLessLifeWarnBgT.width = height = (int)(Global.mRTAnchor.transform.localPosition.x*2f) + 10;

			// After the widths are set, all four heights are set to the camera's orthographic
			// size.
			mLessLifeWarnBgL.height = mLessLifeWarnBgR.height = mLessLifeWarnBgT.height = mLessLifeWarnBgB.height = height = width = (int)UIMsgReceive.instance.mainCamera.orthographicSize;

			// Alpha ping-pongs between 0 and 1, and mChangeFlag switches direction at each end.
			if (!mChangeFlag && mLessLifeWarnUIPanel.alpha < 1f) 
			{
				mLessLifeWarnUIPanel.alpha += Time.deltaTime * mSpeed;
				if (mLessLifeWarnUIPanel.alpha >= 1f) 
				{
					mChangeFlag = true;
				}
			} 
			else if(mChangeFlag && mLessLifeWarnUIPanel.alpha > 0f)
			{
				mLessLifeWarnUIPanel.alpha -= Time.deltaTime * mSpeed;
				if (mLessLifeWarnUIPanel.alpha <= 0f) 
				{
					mChangeFlag = false;
				}
			}
		} 
		else 
		{
			mChangeFlag = false;
			mLessLifeWarnUIPanel.alpha = 0f;
		}
	}

	void JudgeIfCouldShine()
	{
		// Health above zero and at most 30% of maximum starts a flash.
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mHp > 0 && (float)Global.mInterClient.mMainCharacter.mHp / (float)Global.mInterClient.mMainCharacter.mMaxHp <= 0.3f)
        {
			shineTime = 0;
			mLessLifeWarnUIPanel.depth = 200;
			shine = true;
		} 
		else if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null) 
		{
			long hpDown = lastHp - Global.mInterClient.mMainCharacter.mHp;
			// Otherwise a flash starts only when the full shield window is showing, health has
			// dropped since the last check, and a hit was reported within the last 0.2 seconds.
			// Alpha restarts from 0.
			if (AfWindowMgrView.Instance.FullshieldShowing() && hpDown > 0 && isGetHurt)
			{
				shineTime = 0;
				mLessLifeWarnUIPanel.depth = 200;
                mLessLifeWarnUIPanel.alpha = 0f;
                shine = true;
			}
			else
			{
				shine = false;
			}
		}
		else 
		{
			shine = false;
		}

		// Health is stored after the decision, so the next check compares against this value.
		if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			lastHp = Global.mInterClient.mMainCharacter.mHp;
		}
	}
}

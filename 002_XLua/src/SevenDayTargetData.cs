/*
 * Holds the seven-day target panel's references. Awake creates the hot-loaded logic object and
 * announces the panel. Destruction and clicks on left and top buttons are forwarded as messages,
 * and the click messages carry the pressed SDTButtonData.
 */
using UnityEngine;
using AllaNor;

public class SevenDayTargetData : MonoBehaviour
{
    public UIPanel mLButtonClip;
	public UIPanel mDragClip;
    public UILabel mTitleLabel;
	public UILabel mTimeLabel;

	public GameObject mBoxPrefab;
	public GameObject mDragPrefab;
	public GameObject mLButtonPrefab;
	public GameObject mTButtonPrefab;
	public GameObject mProGressObj;

	public Transform mLButtonTran;
	public Transform mTButtonTran;
	public Transform mDragTran;
	public Transform mBoxTran;

	public UILabel mProGressLabel;
	public UISprite mProGressSprite;

    void Awake()
	{
		// The created object stays in a local variable here, unlike the sibling classes that keep
		// it in typeObj.
		object obj = HotInterface.InitObject("LogicLibrary.SevenDayTargetLogic");
        MsgDispatch.SendMsg("SevenDayTarget_Awake", this);
    }

	void OnDestroy()
	{
		// The destroy message carries null instead of this instance.
		MsgDispatch.SendMsg("SevenDayTarget_OnDestroy", null);
	}

	public void Click_LButton(SDTButtonData button)
	{
		MsgDispatch.SendMsg("SevenDayTarget_Click_LButton", button);
	}

	public void Click_TButton(SDTButtonData button)
	{
		MsgDispatch.SendMsg("SevenDayTarget_Click_TButton", button);
	}
}

/// <summary>
/// Holds the settings for an unlock prompt with one or two buttons and an optional move and scale
/// tween. An instance starts from the constructor defaults, the static builders override some of
/// them, and SetOneButtonTweenParam adds the tween fields to an existing instance.
/// </summary>
public class UnlockParam
{
	public int configID;
	public int showButtonNum;
	public string lFontText;
	public string rFontText;
	public string mFontText;
	public string tipText;
	public int countdownButtonIndex;
	public float countdownTime;
	public bool showTouxiangIcon;
	public UnlockParam.ExecuteCallback LCallBack;
	public UnlockParam.ExecuteCallback RCallBack;
	public UnlockParam.ExecuteCallback MCallBack;
	public bool showMove;
	public UnityEngine.Transform target;
	public bool isWorldSpace;
	public bool showScale;
	public UnityEngine.Vector3 targetScale;
	public float duringTime;
	public EventDelegate.Callback finishBack;
	/// <summary>
	/// The defaults are a single button, an empty tip and a 3-second tween. All three button labels
	/// start as localized tips, so a builder that sets only some labels keeps the defaults for the
	/// rest.
	/// </summary>
	public UnlockParam()
	{
		showButtonNum = 1;
		tipText = string.Empty;
		duringTime = 3f;
		lFontText = Global.GetTip("U_L_P_D_11769");
		rFontText = Global.GetTip("U_L_P_D_11770");
		mFontText = Global.GetTip("H_D_C_D_11388");
	}
	public static UnlockParam BuildOneButtonParam(int configID, string mFontText, UnlockParam.ExecuteCallback MCallBack)
	{
		// The object initializer runs after the constructor, so mFontText replaces the default
		// middle label. showButtonNum stays at its default of 1.
		return new UnlockParam
		{
			configID = configID,
			mFontText = mFontText,
			MCallBack = MCallBack
		};
	}
	/// <summary>
	/// Changes and returns the same instance, so the call can be chained after BuildOneButtonParam.
	/// A null param is returned as is and nothing is set.
	/// </summary>
	public static UnlockParam SetOneButtonTweenParam(UnlockParam param, UnityEngine.Transform toTrans, bool scale, UnityEngine.Vector3 toScale, bool worldspace, float during, EventDelegate.Callback finishCallback)
	{
		if (param != null)
		{
			param.showMove = true;
			param.target = toTrans;
			param.showScale = scale;
			param.targetScale = toScale;
			param.isWorldSpace = worldspace;
			param.duringTime = during;
			param.finishBack = finishCallback;
		}
		return param;
	}
	public static UnlockParam BuildTwoButtonParam(int configID, string lFontText, string rFontText, UnlockParam.ExecuteCallback LCallBack, UnlockParam.ExecuteCallback RCallBack)
	{
		// The left and right labels and callbacks are overridden here, while mFontText and
		// MCallBack keep their constructor defaults.
		return new UnlockParam
		{
			configID = configID,
			showButtonNum = 2,
			lFontText = lFontText,
			rFontText = rFontText,
			LCallBack = LCallBack,
			RCallBack = RCallBack
		};
	}
	public delegate void ExecuteCallback();
}

/// <summary>
/// Shows the main character's gold, diamond and bound diamond in three labels. They refresh on
/// dispatch event 175 and once in Start. The click handlers close the "treasuredepot" panel, and
/// Param_Click then opens system panel 1043.
/// </summary>
public class TDData : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform mObj;

	public UILabel Param1;

	public UILabel Param2;

	public UILabel Param3;

	private void Awake()
	{
		AllaNor.MsgDispatch.AddListener(175, Process_GameMoneyChange);
	}

	private void Start()
	{
		Process_GameMoneyChange(null);
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(175, Process_GameMoneyChange);
	}

	private void Process_GameMoneyChange(object param = null)
	{
		// Any exception, such as no client or character yet, is swallowed and leaves the labels as
		// they were. Labels set before the failing line keep their new text.
		try
		{
			Param1.text = Global.mInterClient.mMainCharacter.mGold.ToString();
			Param2.text = Global.mInterClient.mMainCharacter.mDiamond.ToString();
			Param3.text = Global.mInterClient.mMainCharacter.mDiamondBind.ToString();
		}
		catch
		{
		}
	}

	// hotfix can not access protect or private member, please mark follow line as public, then build hotfix code

	public void Close_Click()
	{
		Global.CloseButtonSound();
		UIManager.GetInstance().Close("treasuredepot");
	}

	public void Param_Click()
	{
		Close_Click();
		SystemOpenUtil.OpenPanel(1043, null, false, null, 0);
	}
}

/// <summary>
/// Backs one button in the item tips view. A background click sends the close-tips message and then
/// runs the callback stored by InitData. InitData also sets the label text, and SetRp shows or
/// hides the red point.
/// </summary>
public class ItemTipsEventBtnView : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject redPoint_go;
	public UILabel name_lbl;
	public UnityEngine.GameObject bgClick_go;
	private UtilButtonParam.ButtonCallBack callBack;
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}
	private void OnDestroy()
	{
		RemoveListeners();
	}
	private void AddUIListeners()
	{
		UIEventListener.Get(bgClick_go).onClick = BgClick;
	}
	private void AddListeners() { }
	private void RemoveListeners() { }
	public void BgClick(UnityEngine.GameObject go)
	{
		AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_CloseTips", null, true);
		// The callback stays null until InitData runs, so a click before that only closes the
		// tips.
		if (callBack != null)
		{
			callBack();
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	public void InitData(UtilButtonParam param)
	{
		// These four tip texts are shown unchanged; any other text is wrapped in the [FFFDE5]…[-]
		// colour markup.
		if (param.ButtonFont == Global.GetTip("M_T_B_L_10932")
			|| param.ButtonFont == Global.GetTip("p_10187")
			|| param.ButtonFont == Global.GetTip("F_I_P_2")
			|| param.ButtonFont == Global.GetTip("p_10174"))
		{
			name_lbl.text = param.ButtonFont;
		}
		else
		{
			name_lbl.text = StringHelper.BuildString("[FFFDE5]", param.ButtonFont, "[-]");
		}
		callBack = param.CallBack;
	}
	public void SetRp(bool isShow)
	{
		redPoint_go.SetActive(isShow);
	}
}

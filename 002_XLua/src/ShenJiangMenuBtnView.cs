using UnityEngine;
using AllaNor;

/// <summary>
/// 婢挫憼麼혼썩盧
/// </summary>
public class ShenJiangMenuBtnView : MonoBehaviour
{
	public UISprite btn_spr;
	public UnityEngine.GameObject selectGo_go;
	public UnityEngine.GameObject pullDown_go;
	public UILabel tipCount_lbl;
	public UnityEngine.GameObject redPoint_go;
	public UILabel btn_lbl;
	public UISprite icon_spr;

	public int btnId = 0;
	public string btnName = "";

	#region UI赼땅

	// 警속UI숑성자鑒
	private void AddUIListeners()
	{
	}

	#endregion
	// 警속숑성자鑒
	private void AddListeners()
	{
	}

	// 盧뇜숑성자鑒
	private void RemoveListeners()
	{
	}

	// Start
	void Awake()
	{
		// Listeners are hooked up before the initial state is set, and OnDestroy always removes
		// them to balance this registration.
		AddUIListeners();
		AddListeners();

		//角뤠箕櫓
		ChangeBtnBg(false);
		//角뤠角렷
		ChangeRedPoint(false);
		
		return;
	}

	// End
	void OnDestroy()
	{
		// 釋련녑륩숑성
		RemoveListeners();
		return;
	}

	/// <summary>
	/// 譚관펜충
	/// </summary>
	/// <param name="_id"></param>
	public void SetInfo(int _id, string _btnName)
	{
		btnId = _id;
		btnName = _btnName;

		//땍屢관펜충
		SetBtnInfo();
		
		return;
	}

	/// <summary>
	/// 얼뗍맏璂薑조
	/// </summary>
	/// <param name="_isShow"></param>
	public void ChangeRedPoint(bool _isShow)
	{
		// redPoint_go must be assigned, because Awake calls this before any data is set.
		redPoint_go.SetActive(_isShow);

		return;
	}

	/// <summary>
	/// 謀뻣줄狩버랬
	/// </summary>
	/// <param name="_select"></param>
	public void ChangeBtnBg(bool _select)
	{
		if(_select)
		{
			//天좆


			btn_spr.spriteName = "img_erjiyeqian1";

		}
		else
		{
			//灌天좆


			btn_spr.spriteName = "img_erjiyeqian2";

		}
		// Resizes the sprite to the chosen artwork's native size, since the selected and
		// unselected images may differ in size.
		btn_spr.MakePixelPerfect();

		return;
	}

	/// <summary>
	/// 땍屢관펜廬샘뇟
	/// </summary>
	private void SetBtnInfo()
	{
		btn_lbl.text = btnName;


		return;
	}
	
	/// <summary>
	/// 꺄렴謹竟
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
		
		return;
	}

	/// <summary>
	/// 듐샌썩盧
	/// </summary>
	public void ClickBtn()
	{
		PlaySound();

		// The other tabs and the menu find out which tab was tapped only through this message,
		// keyed by btnId. That is why SetInfo must run before any click.
		MsgDispatch.SendMsg("ShenJiang_ClickTagBtn", btnId, false);

		return;
	}
}

/*
 * Handles a redeem-code panel. Clicking the submit button passes the trimmed input text to the
 * data logic and then clears the field. Holding the input field down for more than three seconds
 * appends the system clipboard text to the current value.
 */
using System;
using UnityEngine;
using LogicLibrary;

/*
 * 摘    要:神武领取礼包兑换界面
 */

public class DuiHuanPanelView : MonoBehaviour
{
	#region Unity Callback


	public GameObject cdkey_go;
	public UIInput m_input;




	private void AddUIListeners()
	{
	}

	/// <summary>
	/// 增加监听
	/// </summary>
	void AddListeners()
	{
		UIEventListener.Get(cdkey_go).onClick = CdkeyClick;
		UIEventListener.Get(m_input.gameObject).onPress = OnPress;
	}

	/// <summary>
	/// Set when the press starts and read when it is released to measure how long the press lasted.
	/// </summary>
	System.DateTime nowTime;
	private void OnPress(GameObject go, bool ispress)
	{
		if (ispress)
		{
			nowTime = System.DateTime.Now;
		}
		else
		{
			var timeSpan = System.DateTime.Now - nowTime;
			if (timeSpan.TotalSeconds > 3)
			{
				// The clipboard text is appended after the existing text rather than replacing it.
				m_input.value = StringHelper.BuildString(m_input.value, UnityEngine.GUIUtility.systemCopyBuffer);
			}

		}
	}

	/// <summary>
	/// 移除监听
	/// </summary>
	void RemoveListeners()
	{
	}

	public void Change_Input()
	{

	}

	/// <summary>
	/// 初始化加载Unity Callback
	/// </summary>
	void Awake()
	{
		AddListeners();
		AddUIListeners();
		m_input.defaultText = Global.GetTip("C_K_input_num");
	}



	/// <summary>
	/// 销毁的Unity Callback
	/// </summary>
	void OnDestroy()
	{
		RemoveListeners();
	}
	#endregion

	#region Private Function
	/// <summary>
	/// 点击兑换
	/// </summary>
	/// <param name="go">Go.</param>
	public void CdkeyClick(GameObject go)
	{
		PlaySound();
		DuiHuanPanelViewDataLogic dataLogic = ModelManager.Instance.Get<DuiHuanPanelViewDataLogic>();
		// Trimming removes stray spaces around a pasted code before it is sent.
		dataLogic.ConnectPHP(m_input.value.Trim());
		m_input.value = "";
	}

	private void PlaySound()
	{

		Global.OpenCloseSound();
	}
	#endregion

}

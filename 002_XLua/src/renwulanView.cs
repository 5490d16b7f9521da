/*
 * Holds label, sprite and button references for one task row; only PlaySound does any work, and
 * the accomplish button handler wired in AddUIListeners is empty.
 */
using DG.Tweening;
using static LogicLibrary.DailyPanelLogic;
using ProtoTable;
using UnityEngine;
using AllaNor;

public class renwulanView : MonoBehaviour
{
	public UILabel taskName_lbl;

	public UILabel onKeyWanChen_lbl;

	public UISprite huobi_spr;

	public GameObject accomplishBtn_go;

	public UILabel accomplishNum_lbl;

	public UILabel activeValue_lbl;

	public UILabel taskType_lbl;

	public void Init()
	{
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(accomplishBtn_go).onClick = AccomplishBtnClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void AccomplishBtnClick(GameObject go)
	{
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

/*
 * Shows a text passed to Init in a label, and shows the empty-state object only when that text is
 * empty. On Awake it sends a message asking a shared background prefab to frame the panel, with a
 * close action that shuts the panel through UIManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ProtoBuf;
using DG.Tweening;
using AllaNor;
public class treasureHuntRecordPanelView : CustomBehavior
{
	public GameObject null_go;
	public Transform bg_tf;
	public UIScrollView text_sv;
	public UILabel recrod_lbl;

	public override void Init(object param)
	{
		if (param != null)
		{
			this.recrod_lbl.text=param.ToString();
			// A null param skips this block, so the label and the empty-state object keep whatever
			// state they already had.
			this.null_go.SetActive(string.IsNullOrEmpty(this.recrod_lbl.text));
		}

	}

	void SetBg()
	{
		PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&B_T_T_P&7"), this.bg_tf, new Action(this.OnClickClose), PubBgPrefabType.BgType1, 542, 392);
		MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);

	}

	void OnClickClose()
	{
		UIManager.GetInstance().Close("treasurehuntrecordpanel");

	}

	void AddUIListeners()
	{

	}

	void AddListeners()
	{

	}

	void RemoveListeners()
	{

	}

	void Awake()
	{
		this.SetBg();
		this.AddUIListeners();
		this.AddListeners();

	}

	void OnDestroy()
	{
		this.RemoveListeners();

	}

	public void PlaySound()
	{
		Global.OpenCloseSound();

	}

}

/*
 * Shows the items returned by a dragon find, then offers buttons to find again, find ten, or
 * confirm. InitInfo stores the callback and find type, sizes the button grid, sets the price, and
 * starts CreateItems. CreateItems builds or reuses pooled item views while hidden, reveals them
 * one at a time with a shake, and only then shows the button group. Every button closes the panel
 * through OnClickClose, which re-enables finding and broadcasts "Dragon_CloseGetAward".
 */
using DataLibrary;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class DragonGetItemPanelView : CustomBehavior
{
	private List<PubItemView> itemList = new List<PubItemView>();
	public GameObject ten_go;
	public GameObject tenFind_go;
	public UILabel tenFindPrice_lbl;
	public UITexture tenPriceIcon_tex;
	public GameObject obj_go;
	public GameObject dragon_go;
	public UILabel findPrice_lbl;
	public UITexture priceIcon_tex;
	public GameObject find_go;
	public GameObject sure_go;
	public UIScrollView item_sv;
	public Transform item_tf;
	public UISprite effect_spr;
	private Coroutine mCoroutine;
	private bool canClose;
	private System.Action Fun;
	private UIGrid mGrid;
	private int findType;

	public void InitInfo(DragonPulse.S_C_RetFindDragon info, System.Action fun, string str, int _findType)
	{
		findType = _findType;
		TransformExpand.AFSetXY(transform, 0f, 0f);
		Fun = fun;
		// Stops a reveal that is still running, so a second InitInfo cannot have two coroutines
		// driving the same pooled items.
		if (mCoroutine != null)
		{
			StopCoroutine(mCoroutine);
		}
		// Find type 3 shows the ten-find button and narrows the button cells from 270 to 180 so
		// three buttons fit.
		ten_go.SetActive(findType == 3);
		int cellWidth = 270;
		if (findType == 3)
		{
			cellWidth = 180;
		}
		dragon_go.GetComponent<UIGrid>().cellWidth = cellWidth;
		dragon_go.GetComponent<UIGrid>().Reposition();
		mCoroutine = StartCoroutine(CreateItems(info));
		SetPriceInfo(str);
	}

	private void SetPriceInfo(string str)
	{
		string[] str_split = str.Split(';');
		findPrice_lbl.text = str_split[1];
		SetIconName(str_split[0], priceIcon_tex);
		if (findType == 3)
		{
			SetIconName(str_split[0], tenPriceIcon_tex);
			// The ten-find price is ten times the single price: "50" shows "500". A non-numeric
			// price makes Convert.ToInt32 throw.
			int tenPrice = Convert.ToInt32(str_split[1]) * 10;
			tenFindPrice_lbl.text = tenPrice.ToString();
		}
	}

	private void OnClickClose()
	{
		DragonVienSystemViewData.isCanFind = true;
		AllaNor.MsgDispatch.SendMsg("Dragon_CloseGetAward", null, true);
		UIManager.GetInstance().Close("dragongetitempanel");
	}

	private void SetIconName(string id, UITexture tex)
	{
		UITextureManager.Instance.ClearTexture(tex);
		UITextureParam param = new UITextureParam(tex.gameObject);
		param.texturePath = AssetsManager.data_GoodIconPath + id;
		param.texture = tex;
		UITextureManager.Instance.LoadTexture(param, true);
	}

	private IEnumerator CreateItems(DragonPulse.S_C_RetFindDragon dpinfo)
	{
		// The button group stays hidden until the reveal finishes, so the panel cannot be closed
		// mid-animation.
		canClose = false;
		dragon_go.SetActive(canClose);
		yield return WaitForSecondsCache.WaitForSeconds_03;

		// More than 10 items anchors the grid and scroll view at the top so the list scrolls
		// downward; fewer are centred.
		if (dpinfo.tItemList.Count > 10)
		{
			mGrid.pivot = UIWidget.Pivot.Top;
			item_sv.contentPivot = UIWidget.Pivot.Top;
		}
		else
		{
			mGrid.pivot = UIWidget.Pivot.Center;
			item_sv.contentPivot = UIWidget.Pivot.Center;
		}
		bool isFirst = true;
		for (int i = 0; i < dpinfo.tItemList.Count; i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mParent = mGrid.transform;
			param.mTypeID = dpinfo.tItemList[i].nItemId;
			param.mZipNum = dpinfo.tItemList[i].nNum;
			PubItemView item;
			if (i < itemList.Count)
			{
				item = itemList[i];
				GameObjectExpand.AFShow(item.gameObject);
				item.Create(param);
			}
			else
			{
				item = Global.uiMsgReceive.CreatPubItem(param);
				itemList.Add(item);
			}
			GameObject itemGo = item.gameObject;
			// mGrid is taken in Awake, so Awake must run before this coroutine. The scroll view is
			// reset once, after the first item is laid out.
			mGrid.Reposition();
			if (isFirst)
			{
				isFirst = false;
				item_sv.ResetPosition();
			}
			// Each item is hidden after layout so the second loop can reveal them in order.
			GameObjectExpand.AFHide(itemGo);
		}

		for (int i = 0; i < dpinfo.tItemList.Count; i++)
		{
			GameObjectExpand.AFShow(itemList[i].gameObject);
			Global.DoShake(itemList[i].gameObject);
			yield return WaitForSecondsCache.WaitForSeconds_01;
		}

		yield return WaitForSecondsCache.WaitForSeconds_03;
		canClose = true;
		dragon_go.SetActive(canClose);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(find_go).onClick = FindClick;
		UIEventListener.Get(sure_go).onClick = SureClick;
		UIEventListener.Get(tenFind_go).onClick = TenFindClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		mGrid = item_tf.GetComponent<UIGrid>();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void TenFindClick(GameObject go)
	{
		for (int i = 0; i < itemList.Count; i++)
		{
			GameObjectExpand.AFHide(itemList[i].gameObject);
		}
		// The panel closes before request 4 is sent, so the next result opens a new panel.
		OnClickClose();
		ModelManager.Instance.Get<DragonVienSystemViewData>().Send_FindDragon(4);
		PlaySound();
	}

	public void FindClick(GameObject go)
	{
		PlaySound();
		for (int i = 0; i < itemList.Count; i++)
		{
			GameObjectExpand.AFHide(itemList[i].gameObject);
		}
		OnClickClose();
		// The stored callback runs after closing and throws if InitInfo was given null.
		Fun();
	}

	public void SureClick(GameObject go)
	{
		OnClickClose();
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

}

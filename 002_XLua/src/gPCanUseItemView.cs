/*
 * Shows one usable item as a row with its combat-effectiveness text, its icon and its name colored
 * by quality. Awake wires the background so that a click sends "GodPower_SelceCanUseComItem" with
 * the item last given to SetInfo and then plays the open/close sound.
 */
using UnityEngine;
using AllaNor;
using InterMsg;
using System.IO;

public class gPCanUseItemView : MonoBehaviour
{
	//可以使用的道具信息
	private InterItem itemIt;
	private PubItemView itemView;
	public UILabel power_lbl;
	public UILabel name_lbl;
	public Transform item_tf;
	public GameObject bg_go;

	//把道具信息和威能值赋值
	public void SetInfo(InterItem it,bool isCanClick = false)
	{
		// Kept for BgClick; a click before any SetInfo sends null.
		itemIt = it;
		power_lbl.text = Global.GetTip("CE_TEXT", it.mComat_effectiveness);
		UtilItemParam param = new UtilItemParam();
		param.mTypeID = it.mTypeID;
		param.mParent = item_tf;
		param.mItem = it;

		// The first call creates the icon under item_tf, and later calls rebuild that same view,
		// so calling SetInfo again adds no second icon.
		if(itemView == null)
		   itemView = Global.uiMsgReceive.CreatPubItem(param);
		else
		   itemView.Create(param);

		itemdefDB db = JsonDB.Get_itemdefDB(it.mTypeID);
		// An unknown type id leaves the name label as it was.
		if(db != null)
		{
		   name_lbl.text = db._name;
		   name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(db._quality);
		}
	}

	/// <summary>
	/// 点击当前道具时，发送事件
	/// </summary>
	/// <param name="go">Go.</param>
	public void BgClick(GameObject go = null)
	{
		MsgDispatch.SendMsg ("GodPower_SelceCanUseComItem", itemIt);
		PlaySound();
	}
	//声音
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(bg_go).onClick = BgClick;
	}

	/// <summary>
	/// 最终的添加事件的方法（供热更中覆盖）
	/// </summary>
	private void AddListeners()
	{
	}

	/// <summary>
	/// 最终的移除事件的方法（供热更中覆盖）
	/// </summary>
	private void RemoveListeners()
	{
	}

	/// <summary>
	/// 控件Awake的时候调用（供热更中覆盖）
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}


	/// <summary>
	/// 控件释放的时候调用（供热更中覆盖）
	/// </summary>
	private void OnDestroy()
	{
		RemoveListeners();
	}
}

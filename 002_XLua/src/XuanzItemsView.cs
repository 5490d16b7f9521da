/*
 * One entry in a team-type choice menu. Init sets its text and stores its type and owning menu
 * data. ShuXing switches the entry between selected and unselected looks, and ClickItem passes the
 * entry to the menu data.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using AllaNor;
using InterMsg;
using DG.Tweening;

public class XuanzItemsView : MonoBehaviour
{

	public UILabel item_lbl; //一个选择
	public UISprite itemBg_spr;
	
	public Color noSelect;
	public Color select;
	
	public bool isSelect;
	public TeamFunType teamFunType;
	public TeamTypeMenuData panelData;
	
	#region UIListeners
	
	private void AddUIListeners ()
	{
		
	}
	
	#endregion
	
	#region  Message Listeners
	private void AddListeners ()
	{
	}
	
	private void RemoveListeners ()
	{
	}
	#endregion
	
	public void Init (TeamFunType teamFunType, string _str, TeamTypeMenuData panelData)
	{
		item_lbl.text = _str;
		this.panelData = panelData;
		this.teamFunType = teamFunType;
		// Applies the isSelect value the entry already has, so a selection set before Init is
		// kept.
		ShuXing (isSelect);
	}

	public void ShuXing (bool isShow)
	{
		isSelect = isShow;
		if (isShow)
		{
			itemBg_spr.alpha = 1;
			item_lbl.color = select;
		}
		else
		{
			itemBg_spr.alpha = 0.01f;
			item_lbl.color = noSelect;
		}
	}
	
	public void ClickItem()
	{
		// panelData is set only by Init, so Init must run before this.
		panelData.ClickXuanItem1 (this);
	}
	public void PlaySound ()
	{
		Global.OpenCloseSound ();
	}
}

/*
 * Shows a preview panel with a formation level's attributes in the upper grid and the next level's
 * attributes in the lower grid. Init takes a pet_formationDB record, sets the title from its level
 * and fills both grids. Each grid keeps its item views between Init calls. Existing items are
 * overwritten in order and new ones are instantiated only for extra entries. Items past the new
 * list's length keep whatever they showed before.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class PetEmbattlePreviewPanelView : CustomBehavior
{
	public UILabel levelTitle_lbl;//标题
	public UIScrollView upAttrSv_sv;//上滚动区域
	public UIGrid upAttGrid_grid;//上属性宫格
	public UIScrollView downAttrSv_sv;//下滚动区域
	public UIGrid downAttGrid_grid;//下属性宫格
	public UILabel downTips_lbl;//下属性提示
	public JiBanAttrItemView JiBanAttrItem_pre;//属性预制体

	/// <summary>
	/// formationId and formationLv are copied from the record in Init.
	/// </summary>
	private int formationId;//当前羁绊阵法id
	private int formationLv;//当前等级
	private List<JiBanAttrItemView> upItemList = new List<JiBanAttrItemView>();
	private List<JiBanAttrItemView> downItemList = new List<JiBanAttrItemView>();
	private pet_formationDB curLvDb;//当前等级数据
	#region function

	private void AddUIListeners()
	{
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
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}


	public override void Init(object param)
	{
		// param must be a pet_formationDB. With any other type, as gives null and the next line
		// throws.
		curLvDb=param as pet_formationDB;
		formationId = curLvDb._id;
		formationLv = curLvDb._formation_lv;
		levelTitle_lbl.text = Global.GetTip("PetEmbattlePreviewPanelLua_title", formationLv);
		CreateUpItem();
		CreateDownItem();
	}

	private void CreateUpItem()
	{
		int curNum = upItemList.Count;
		// Each Vector2 entry is truncated to (int)x and (long)y before being handed to
		// NextSetInfo.
		List<Vector2> JiBanAttrList = Global.SplitItemConfig(curLvDb._formation_attr);
		for(int i=0;i<JiBanAttrList.Count;i++)
		{
			// Reuses an existing view when one is present at this index. For example, with 3
			// cached views and 5 entries, views 0–2 are updated and 2 new ones are added.
			if(i<curNum)
			{
				upItemList[i].NextSetInfo((int)JiBanAttrList[i].x, (long)JiBanAttrList[i].y);
			}else
			{
				JiBanAttrItemView JiBanAttrItem = Global.AddWidget<JiBanAttrItemView>(upAttGrid_grid.transform, JiBanAttrItem_pre.gameObject);
				JiBanAttrItem.NextSetInfo((int)JiBanAttrList[i].x, (long)JiBanAttrList[i].y);
				upItemList.Add(JiBanAttrItem);
			}
		}
		// Reposition runs after all items are placed so that newly added widgets are laid out in
		// the grid.
		upAttGrid_grid.Reposition();
	}

	private void CreateDownItem()
	{
		int curNum = downItemList.Count;
		// The next level is found by adding one to the record id. For example, record 5001
		// previews 5002. A null result means there is no further level.
		pet_formationDB pet_formationDB = JsonDB.Get_pet_formationDB(curLvDb._id + 1);
		if(pet_formationDB == null)
		{
			downTips_lbl.text = Global.GetTip("TIP_GODSKILL_MAXLEVEL");
			// At max level the lower grid is hidden rather than rebuilt.
			downAttGrid_grid.gameObject.SetActive(false);
			return;
		}
		else
		{
			// Clears the tip and shows the grid again, because an earlier Init at max level may
			// have hidden it.
			downTips_lbl.text = "";
			downAttGrid_grid.gameObject.SetActive(true);
		}
		List<Vector2> JiBanAttrList = Global.SplitItemConfig(pet_formationDB._formation_attr);
		for(int i=0;i<JiBanAttrList.Count;i++)
		{
			if(i<curNum)
			{
				downItemList[i].NextSetInfo((int)JiBanAttrList[i].x, (long)JiBanAttrList[i].y);
			}else
			{
				JiBanAttrItemView JiBanAttrItem = Global.AddWidget<JiBanAttrItemView>(downAttGrid_grid.transform, JiBanAttrItem_pre.gameObject);
				JiBanAttrItem.NextSetInfo((int)JiBanAttrList[i].x, (long)JiBanAttrList[i].y);
				downItemList.Add(JiBanAttrItem);
			}
		}
		downAttGrid_grid.Reposition();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void ClosePanel()
	{
		// Closes this panel through UIManager by its string key.
		UIManager.GetInstance().Close("petembattlepreviewpanel");
	}

	#endregion

	#region callback

	#endregion
}

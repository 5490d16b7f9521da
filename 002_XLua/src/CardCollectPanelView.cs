/*
 * Drives a panel that lists card collection chapters and the attribute bonuses they grant. Awake
 * caches the scroll bar, registers the help click and two message handlers, loads the
 * chapter-to-fate-record dictionary from CardSystemViewData, and then asks that model to send the
 * panel's open request. When "CardCollect_OpnelInfo" arrives, Update_OpenInfo rebuilds the chapter
 * rows and the bonus rows. Both reuse widgets made on earlier updates and create new ones only
 * when a list grows. A coroutine then scrolls to the first chapter that has a red point, and a
 * "CardSelectFateItem" message opens "carddetailspage" under panel_tf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class CardCollectPanelView : MonoBehaviour
{
	public GameObject attributeItem_pref;
	public GameObject CardCollectItem_pref;

	/// <summary>
	/// Rows are reused by index across updates. Rows beyond the new list's count are neither hidden
	/// nor removed, and the same holds for attriList.
	/// </summary>
	private List<CardCollectItemView> itemList = new List<CardCollectItemView>();
	private List<attributeItemData> attriList = new List<attributeItemData>();
	/// <summary>
	/// Keyed by chapterId. CreateCard indexes it directly, so every chapterId received must be
	/// present here.
	/// </summary>
	private Dictionary<int, List<card_fateDB>> dbDic = new Dictionary<int, List<card_fateDB>>();

	private GameObject noneGo;

	private UIScrollBar bar;
	private Coroutine co;

	/// <summary>
	/// Index, after sorting, of the first chapter whose redpoint is 1, or -1 when there is none.
	/// </summary>
	private int myIndex = -1;

	public GameObject dragSv_go; 
	public GameObject svBar_go;
	public GameObject help_go; 

	public Transform panel_tf; //宿命面板
	public UILabel titleName_lbl;
	public UIScrollView attri_sv; // 加成属性
	public Transform attri_tf;
	public UIScrollView item_sv;  // 各个阵法宿命列表
	public Transform item_tf;


	private void OnClickItem(object param)
	{		
		UIManager.GetInstance().Open("carddetailspage",param,0,panel_tf);
	}

	private void SetJhFateDbDic()
	{
	}

	private void SetFateDic()
	{
		var data = ModelManager.Instance.Get<CardSystemViewData>();

		dbDic = data.GetDBDic();
	}

	/// <summary>
	/// Writes both lists into one run of rows: first list's entries as percentage bonuses, then
	/// second list's as flat attribute values. idCount carries on from one loop into the next. The
	/// empty tip depends only on the first list's count.
	/// </summary>
	private void CreateAttri(List<CardSystem.AttrNode> list, List<CardSystem.AttrNode> list2)
	{
		if (list.Count <= 0)
		{
			if (noneGo != null)
			{
				noneGo.AFShow();
			}
			else
			{
				noneGo = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("FATE_NONE"), transform, "");
				noneGo.transform.AFSetXY(-315, -14);
			}
		}
		else
		{
			// noneGo is only created on the empty path, so it may still be null here.
			if (noneGo != null)
			{
				noneGo.AFHide();
			}
		}

		string attrName = "";
		string attrText = "";
		int idCount = 0;
		for (int i = 0; i < list.Count; i++)
		{
			// Entries with attrId 3 are skipped in both loops and take no row.
			if (list[i].attrId == 3)
			{
				continue;
			}
			//武将天赋类型
			attrName = Global.GetCardTypeName(list[i].attrId);
			// The value is divided by 100 before the percent sign, so an attrValue of 1500 shows
			// "+15%".
			attrText = "+" + list[i].attrValue / 100 + "%";

			if (idCount < attriList.Count)
			{
				attriList[idCount].SetInfo(attrName, attrText);
			}
			else
			{
				var item = Global.AddWidget<attributeItemData>(attri_tf, attributeItem_pref);
				item.SetInfo(attrName, attrText);
				item.SetPos(185);
				item.SetColor(ColorFormatHelper.GetUIColor(UtilUIColor.Orange));
				attriList.Add(item);
			}

			idCount++;
		}		
		string valueText;
		for (int i = 0; i < list2.Count; i++)
		{
			if (list2[i].attrId == 3)
			{
				continue;
			}
			attrName = Global.GetDBAttriTypeName(list2[i].attrId);
			valueText = Global.GetAttributeNum(list2[i].attrId, list2[i].attrValue);
			attrText = "+" + valueText;
			if (idCount < attriList.Count)
			{
				attriList[idCount].SetInfo(attrName, attrText);
			}
			else
			{
				var item = Global.AddWidget<attributeItemData>(attri_tf, attributeItem_pref);
				item.SetInfo(attrName, attrText);
				item.SetPos(193);
				item.SetColor(ColorFormatHelper.GetUIColor(UtilUIColor.Orange));
				attriList.Add(item);
			}
			idCount++;
		}

		// Re-layout is needed because rows may have been added or had their text changed.
		attri_tf.GetComponent<UIGrid>().Reposition();
	}

	private int CompareItem(CardSystem.ChapterInfo left, CardSystem.ChapterInfo right)
	{
		int leftId = left.chapterId;
		int rightId = right.chapterId;

		return leftId.CompareTo(rightId);
	}


	/// <summary>
	/// Sorts the caller's list in place by chapterId, so myIndex and row order both follow
	/// ascending chapter id.
	/// </summary>
	private void CreateCard(List<CardSystem.ChapterInfo> list)
	{
		myIndex = -1;
		list.Sort(CompareItem);		
		for (int i = 0; i < list.Count; i++)
		{
			// The check on myIndex < 0 keeps only the first red-pointed chapter.
			if (myIndex < 0 && list[i].redpoint == 1)
			{
				myIndex = i;					
			}			
			if (i < itemList.Count)
			{
				itemList[i].SetInfo(list[i], dbDic[list[i].chapterId]);
			}
			else
			{
				var item = Global.AddWidget<CardCollectItemView>(item_tf, CardCollectItem_pref);
				item.SetInfo(list[i], dbDic[list[i].chapterId]);				
				itemList.Add(item);
			}
		}

		item_tf.GetComponent<UIGrid>().Reposition();

		// Stopping the previous coroutine leaves only one scroll adjustment pending when updates
		// arrive in quick succession.
		if (co != null)
		{
			StopCoroutine(co);
		}
		co = StartCoroutine(SetSv());
	}

	private IEnumerator SetSv()
	{
		//必须等UIGrid刷新位置后再获取信息
		yield return WaitForSecondsCache.WaitForSeconds_01;
		// Only indices above 0 move the bar. A red point on the first row (index 0), or none at
		// all (-1), leaves the bar where it is.
		if (myIndex > 0)
		{
			float value = Global.GetScrollBarValue( item_tf.GetComponent<UIGrid>(), item_sv, itemList[myIndex].transform);
			bar.value = value;
		}
	}

	// 刷新卡牌信息
	private void Update_OpenInfo(object param)
	{
		// The open-info reply carries the chapter list plus both bonus lists.
		var item = param as CardSystem.s_c_card_base_data;

		CreateCard(item.chapterList);
		CreateAttri(item.roleLevelAttrScaleList, item.attrList);
	}

	private void Awake()
	{
		bar = svBar_go.GetComponent<UIScrollBar>();

		AddUIListeners();
		AddListeners();

		// dbDic is loaded before the open request is sent, so it is in place for the reply's
		// handler.
		SetFateDic();
		SetJhFateDbDic();

		// Drags on this area are forwarded to the attribute scroll view.
		dragSv_go.GetComponent<UIDragScrollView>().scrollView = attri_sv;

		ModelManager.Instance.Get<CardSystemViewData>().Send_CollectOpenPanel();
		   
	}

	/// <summary>
	/// Removes both dispatch handlers added in Awake so messages no longer reach a destroyed panel.
	/// </summary>
	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = HelpClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("CardCollect_OpnelInfo", Update_OpenInfo);		
		MsgDispatch.AddListener("CardSelectFateItem", OnClickItem);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("CardCollect_OpnelInfo", Update_OpenInfo);
		MsgDispatch.RemoveListener("CardSelectFateItem", OnClickItem);
	}
	public void HelpClick(GameObject go)
	{
		PlaySound();
		Global.ShowHelp(213);
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}

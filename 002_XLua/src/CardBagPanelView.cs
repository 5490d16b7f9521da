/*
 * Drives the card bag panel. At startup it orders every card definition by item quality, buckets
 * the cards by camp (key 0 holds all of them), labels the tab buttons and selects the first tab.
 * Choosing a tab sets ShowType, whose setter recolors the tab labels and calls SetShowList.
 * SetShowList copies or filters that bucket into the static ShowCardList, sorts it and passes its
 * count to the infinite scroll. The ownership checkbox and the decompose, compound and
 * one-key-resolve result messages rebuild the same list, and the message listeners added in Awake
 * are removed in OnDestroy.
 */
using System.Collections.Generic;
using System;


using System.Linq;
using System.Collections;
using UnityEngine;
using AllaNor;
using DataLibrary;
using InterMsg;
using DG.Tweening;
public class CardBagPanelView : UnityEngine.MonoBehaviour
{
/// <summary>
/// Static, so it is shared across instances; SetShowList rebuilds it whenever the tab, the filter
/// or the bag contents change, and its count sizes the scroll.
/// </summary>
public static List<card_itemDB> ShowCardList = new List<card_itemDB>();
private NGUIInfiniteScroll scroll;
public GameObject CardBagItem_pref;
private List<CardBagItemView> itemList = new List<CardBagItemView>();
/// <summary>
/// -1 means no tab has been chosen yet; the setter then skips unhighlighting, and SetBtn uses it to
/// select the first tab.
/// </summary>
private int showType = -1;
private bool isShowHave;
private Coroutine co;
/// <summary>
/// Label color and outline color pairs for the selected and unselected tab buttons.
/// </summary>
private Color selectC = AFUtil.BuildColor(255f, 253f, 229f, 255f);
private Color unSelectC = AFUtil.BuildColor(222f, 206f, 180f, 255f);
private Color selectEff = AFUtil.BuildColor(182f, 129f, 48f, 255f);
private Color UnselectEff = AFUtil.BuildColor(135f, 104f, 74f, 255f);
/// <summary>
/// Maps camp id to cards, with key 0 holding every card; SetTypeDic fills it once in Awake.
/// </summary>
private Dictionary<int, List<card_itemDB>> bagTypeDic = new Dictionary<int, List<card_itemDB>>();
public GameObject help_go;
public Transform panel_tf;
public Transform none_tf;
public Transform select_tf;
public GameObject btnItem_go;
public UILabel btnName_lbl;
public Transform btn_tf;
public GameObject gouSpr_go;
public GameObject gou_go;
public GameObject resolve_go;
public UILabel resolveBtn_lbl;
public GameObject resolveRp_go;
public UIScrollView item_sv;
public Transform item_tf;
private List<card_itemDB> AllCardList = new List<card_itemDB>();
public UIGrid menuBtnGrid;
public List<GameObject> otherMenuBtns;
public int ShowType
{
 get
 {
  return showType;
 }
 // The value serves both as the child index under btn_tf and as the bagTypeDic key, so tab order
 // must match camp ids; the old tab is reset only when one was already selected.
 set
 {
  (btn_tf.GetChild (value).GetComponentInChildren<UILabel> ()).color = selectC;
  (btn_tf.GetChild (value).GetComponentInChildren<UILabel> ()).effectColor = selectEff;
  if (showType >= 0)
  {
   (btn_tf.GetChild (showType).GetComponentInChildren<UILabel> ()).color = unSelectC;
   (btn_tf.GetChild (showType).GetComponentInChildren<UILabel> ()).effectColor = UnselectEff;
  }
  showType = value;
  // Rebuilding after the assignment makes SetShowList read the new bucket.
  SetShowList ();
 }
}
private void ShowNone()
{
  UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("CARD_NONE_T"), none_tf, "");
}
private void SetBtn()
{
 for(int i = 0;i<btn_tf.childCount;++i)
 {
   // Before any tab is chosen, selects the first button; once ShowType holds its parsed
   // non-negative name, later iterations skip this.
   if (ShowType < 0)
   {
      ChangeBtnUI (btn_tf.GetChild (0).gameObject);
   }
  // Tab 0 gets the all-cards label, and the others get a per-camp tip key built from their index.
  if (i == 0)
  {
    (btn_tf.GetChild (i).GetComponentInChildren<UILabel>()).text = Global.GetTip ("P&C_B_P&1");
  } else
  {
    (btn_tf.GetChild (i).GetComponentInChildren<UILabel>()).text = Global.GetTip ("Card_Type_" + i);

  }
 } 
}
/// <summary>
/// Order matters: the scroll reference and the buckets must exist before SetBtn selects the first
/// tab, because that runs SetShowList at once.
/// </summary>
void Awake()
{
  InitNationlityShow ();
  scroll = item_sv.GetComponent<NGUIInfiniteScroll>();
  GameObjectExpand.AFHide (none_tf.gameObject);
  ShowNone();
  AddUIListeners ();
  AddListeners ();
  SetTypeDic ();
  ModelManager.Instance.Get<CardSystemViewData> ().Send_CollectOpenPanel ();
  SetBtn ();
}
private void InitNationlityShow()
{
	for (int i = 0; i < otherMenuBtns.Count; i++)
	{
		// Menu button i maps to country id i+1; a button with no country row keeps its current
		// active state.
		var db = JsonDB.Get_country_baseDB (i + 1);
		if (db != null)
		{
			otherMenuBtns [i].SetActive (db._country_show == 1);
		}
	}
	// Re-lays out the grid after the visibility changes.
	menuBtnGrid.Reposition ();
}
void OnDestroy()
{
  RemoveListeners ();
}
private void SetTypeDic()
{
  card_itemDB info;
  // Orders by item quality descending, then item id, then key, so each bucket is filled in that
  // order before SetShowList re-sorts it.
  var dic = JsonDB.card_itemDBDict.OrderByDescending (o => JsonDB.Get_itemdefDB (o.Value._id)._quality).ThenBy (o => (o.Value._id)).ThenBy(o=>o.Key).ToDictionary(o=>o.Key , o=>o.Value);
	foreach (var kv in dic)
	{
		info = kv.Value;
		if (!bagTypeDic.ContainsKey (info._camp))
		{
			bagTypeDic.Add (info._camp, new List<card_itemDB> ());
		}
		if (!bagTypeDic.ContainsKey (0))
		{
			bagTypeDic.Add (0, new List<card_itemDB> ());
		}
		// Every card goes into bucket 0 as well as into its own camp's bucket.
		bagTypeDic [0].Add (info);
		bagTypeDic [info._camp].Add (info);
	}
}
/// <summary>
/// Owned cards come first, then higher quality. Example: left is owned (1) and right is not (0);
/// 0.CompareTo(1) is -1, so left sorts ahead.
/// </summary>
private int SortItem(card_itemDB left, card_itemDB right)
{
	int result0 = 0;
	int inbagL = getNum(right._id);
	result0 = inbagL.CompareTo(getNum(left._id));
	if (result0 == 0)
	{
		result0 = JsonDB.Get_itemdefDB (right._id)._quality.CompareTo (JsonDB.Get_itemdefDB (left._id)._quality);
	}

	return result0;

}
/// <summary>
/// Collapses the bag count to 1 or 0 so that SortItem compares ownership, not quantity.
/// </summary>
private int getNum(int id)
{
  if (InterItemDef.GetItemNumInBag (id) > 0)
		return 1;
	else
		return 0;

}
private void SetShowList()
{
  card_itemDB item;
  ShowCardList.Clear ();
  // The unfiltered view copies the bucket so that sorting ShowCardList does not reorder
  // bagTypeDic; bagTypeDic must contain ShowType, or the indexer throws.
  if (!isShowHave) {
    ShowCardList = new List<card_itemDB> (bagTypeDic [ShowType]);
  } else {
    for (int i = 0; i < bagTypeDic [ShowType].Count; ++i)
    {
      item = bagTypeDic [ShowType] [i];
      if (InterItemDef.GetItemNumInBag (item._id) > 0)
      {
        ShowCardList.Add (item);
      }
    }
  }
 
  // List.Sort is not stable, so cards that tie on ownership and quality may not keep their bucket
  // order.
  ShowCardList.Sort (SortItem);
  // Shows the empty tip only when nothing matches.
  none_tf.gameObject.SetActive (ShowCardList.Count <= 0);
  // Skipped when Awake found no NGUIInfiniteScroll on item_sv.
  if (scroll != null)
  {
     scroll.InitCellData (ShowCardList.Count, CardBagItem_pref, item_tf);
  }
}
/// <summary>
/// Puts higher quality first by negating the comparison, then lower id first; for example,
/// qualities 5 and 3 give -1, placing the quality 5 card ahead.
/// </summary>
private int CompareCard(card_itemDB left, card_itemDB right)
{
	int result0;
	int leftQuality = JsonDB.Get_itemdefDB (left._id)._quality;
	int rightQuality = JsonDB.Get_itemdefDB (right._id)._quality;
	result0 = (-1 * leftQuality.CompareTo (rightQuality));
	if (result0 == 0)
	{
		result0 = left._id.CompareTo (right._id);
	}

	return result0;
}
/// <summary>
/// Fills the pooled itemList from the current bucket. Existing views are reused and filtered,
/// surplus views are hidden, and new views are created past the end of the pool, with a cached wait
/// every tenth index to spread creation over frames.
/// </summary>
IEnumerator CreateBag()
{
	int itemIndex = 0;
	foreach(var v in bagTypeDic[showType])
	{
       card_itemDB info = v;
       if (itemIndex < itemList.Count)
       {
         if (ShowType != 0 && info._camp != ShowType)
         {
           // Skipping without advancing itemIndex lets the next matching card reuse this slot.
           continue;
         }
         if (isShowHave && InterItemDef.GetItemNumInBag (info._id) <= 0)
         {
           continue;
         }
         itemList [itemIndex].SetInfo (info, false);
         GameObjectExpand.AFShow (itemList [itemIndex].gameObject);
       } else
       {
         if (itemIndex % 10 == 0)
           yield return WaitForSecondsCache.WaitForSeconds_005;
         CardBagItemView tmp = Global.AddWidget<CardBagItemView> (item_tf, CardBagItem_pref);
         tmp.SetInfo (info, false);
         itemList.Add (tmp);
         item_tf.GetComponent<UIGrid>().Reposition();
       }
       itemIndex++;
      }
	   // Hides pooled views left over from a longer previous list.
	   for (int i = itemIndex; i < itemList.Count; i++)
	   {
		   GameObjectExpand.AFHide (itemList [i].gameObject);
	   }
  item_sv.ResetPosition ();
  yield break;
}
private void OnClickGou()
{
  gouSpr_go.SetActive (!gouSpr_go.activeSelf);
  // Turning the filter off hides the empty tip at once; SetShowList then sets it again from the
  // new count.
  if (!gouSpr_go.activeSelf && none_tf.gameObject.activeSelf)
  {
    GameObjectExpand.AFHide(none_tf.gameObject);
  }
  isShowHave = gouSpr_go.activeSelf;
  SetShowList ();
}
/// <summary>
/// Synchronous variant over the full card table in dictionary order, applying the same reuse,
/// filter and hide steps; creation stops when itemIndex reaches 20.
/// </summary>
private void CreateItem()
{
  card_itemDB info;
  int itemIndex = 0;
  foreach (var o in JsonDB.card_itemDBDict) {
    info = o.Value;
    if (itemIndex < itemList.Count)
    {
      if (ShowType != 0 && info._camp != ShowType)
      {
        continue;
      }
      if (isShowHave)
      {
        if (InterItemDef.GetItemNumInBag (info._id) <= 0)
        {
          continue;
        }
      }
      itemList [itemIndex].SetInfo (info, false);
      GameObjectExpand.AFShow (itemList [itemIndex].gameObject);
    } else
    {
      if(itemIndex == 20){
        break;
      }
      Global.AddWidget<CardBagItemView> (item_tf, CardBagItem_pref).SetInfo (info, false);
    }
    itemIndex += 1;
  }

  for (int i = itemIndex; i < itemList.Count; i++)
  {
    GameObjectExpand.AFHide (itemList [i].gameObject);
  }
}
/// <summary>
/// Decompose, compound and one-key-resolve results change bag counts, which both the filter and the
/// sort read, so the list is rebuilt.
/// </summary>
private void ResultCardReolve(object param)
{
  SetShowList();
}
private void OnClickCardItem(object param)
{
  // Opens the card detail UI and forwards the message payload.
  UIManager.GetInstance().Open("cardinfo", param,0,null);
}

private void ChangeBtnUI(GameObject go)
{
  // Moves the shared selection marker under the clicked button and places it at 0,0 with unit
  // scale.
  select_tf.SetParent (go.transform);
  TransformExpand.AFSetXY (select_tf, 0, 0);
  TransformExpand.AFSetScaleAll (select_tf, 1);
  // Button names must be integers; otherwise Int32.Parse throws a FormatException.
  ShowType = Int32.Parse (go.name);
}
public void OnClickTypeBtn(GameObject go)
{
  ChangeBtnUI (go);
  PlaySound ();
}
private void AddUIListeners()
{
  UIEventListener.Get (gou_go).onClick = GouClick;
  UIEventListener.Get (help_go).onClick = HelpClick;
  UIEventListener.Get (resolve_go).onClick = ResolveClick;
}
/// <summary>
/// Pairs with RemoveListeners in OnDestroy so the dispatcher stops calling this view once it is
/// destroyed.
/// </summary>
private void AddListeners()
{
  MsgDispatch.AddListener ("CardSelectCardItem", OnClickCardItem);
  MsgDispatch.AddListener ("Card_DecompositionInfo", ResultCardReolve);
  MsgDispatch.AddListener ("Card_CompoundInfo", ResultCardReolve);
  MsgDispatch.AddListener ("Card_OneKeyResolve", ResultCardReolve);
}
private void RemoveListeners()
{
  MsgDispatch.RemoveListener ("CardSelectCardItem", OnClickCardItem);
  MsgDispatch.RemoveListener ("Card_DecompositionInfo", ResultCardReolve);
  MsgDispatch.RemoveListener ("Card_CompoundInfo", ResultCardReolve);
  MsgDispatch.RemoveListener ("Card_OneKeyResolve", ResultCardReolve);
}
public void HelpClick(GameObject go)
{
  PlaySound();
  Global.ShowHelp(258);
}
public void GouClick(GameObject go)
{
  PlaySound ();
  OnClickGou ();
}
public void ResolveClick(GameObject go)
{
  PlaySound ();
  // Only sends the request; the list refreshes when the Card_OneKeyResolve message arrives.
  ModelManager.Instance.Get<CardSystemViewData> ().Send_OneKeyResolveCard ();
}
public void PlaySound()
{
  Global.OpenCloseSound ();
}
}

/*
 * Drives the inscription inlay popup for one light-weapon slot. Init reads the slot's position,
 * weapon id and current inscription from an inscriptionItemView. It then fills a reused pool of
 * inlayInscriptItemView rows through CreateItem, and runs again on each LightW_UpdateInsctiptItem
 * message. A LightW_SelectInscriptItem message stores the chosen id and closes the panel. The
 * buttons send Take, Set and compose requests through LightWeaponSystemViewData, and DB and
 * isCanCompose decide what the one-key button does.
 */
using DataLibrary;
using InterMsg;
using Summon;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class lightWeaponInlayPanelView : CustomBehavior
{
  public UIGrid btn_grid;
  public UIScrollView item_sv;
  public Transform item_tf;
  public GameObject none_go;

  public GameObject up_go;
  public UILabel up_lbl;
  public GameObject down_go;
  public UILabel down_lbl;

  public Transform bg_tf;

  public GameObject oneKey_go;
  public UILabel oneKey_lbl;
  public GameObject rp_go;

  public GameObject inlayInscriptItem_pref;

  /// <summary>
  /// Set only by LightW_SelectInscriptItem messages and sent by DownClick, so it stays 0 until such
  /// a message arrives.
  /// </summary>
  public int selectTypeId;
  private int nID;
  private int pos;
  private int mType;
  /// <summary>
  /// Rows are reused by index and hidden rather than destroyed, so this pool only grows.
  /// </summary>
  private List<inlayInscriptItemView> inscriptList = new List<inlayInscriptItemView>();
  private int nowTypeId;
  /// <summary>
  /// Stays null when the slot is empty, nothing is owned or the table has no row, and then
  /// OneKeyClick sends no compose request.
  /// </summary>
  private lightWeaponInscriptionDB DB;
  private bool isCanCompose;

  public override void Init(object param)
  {
    inscriptionItemView inscriptionItemView = param as inscriptionItemView;

    pos = inscriptionItemView.GetPos();
    nID = inscriptionItemView.GetnID();
    bool isCanAsc = false;
    DB = null;
    nowTypeId = inscriptionItemView.GetInfo() != null ? inscriptionItemView.GetInfo().nItemId : 0;

    // With no owned candidates, a single placeholder from the slot's own item list is shown and
    // the one-key button is hidden.
    bool isNone = inscriptionItemView.GetCheckHave().Count == 0;
    none_go.SetActive(isNone);
    if (isNone)
    {
      CreateItem(inscriptionItemView.GetPosItem(), isNone);
    }
    else
    {
      CreateItem(inscriptionItemView.GetCheckHave(), isNone);

      if (inscriptionItemView.GetInfo() != null)
      {
        nowTypeId = inscriptionItemView.GetInfo().nItemId;
        DB = JsonDB.Get_lightWeaponInscriptionDB(nowTypeId);

        if (DB != null)
        {
          // Example: with _need_num 3, two copies in the bag are enough to show the up button.
          isCanAsc = InterItemDef.GetItemNumInBag(nowTypeId) >= DB._need_num - 1;
        }
      }
    }

    down_go.SetActive(inscriptionItemView.GetInfo() != null);
    up_go.SetActive(isCanAsc);

    oneKey_go.SetActive(!isNone);

    btn_grid.Reposition();
  }

  private void UpdateInscript(object param)
  {

  }

  private void CreateItem(List<int> itemList, bool none)
  {
    inlayInscriptItemView item;
    bool upArrow = false;
    // Read before any branch, so itemList needs at least one id; in the placeholder case it is the
    // only id shown.
    int id = itemList[0];
    isCanCompose = false;

    // Hides rows left over from a longer earlier list.
    for (int j = 0; j < inscriptList.Count; j++)
    {
      inscriptList[j].gameObject.SetActive(false);
    }

    if (none)
    {
      if (inscriptList.Count > 0)
      {
        item = inscriptList[0];
      }
      else
      {
        item = Global.AddWidget<inlayInscriptItemView>(item_tf, inlayInscriptItem_pref);
        inscriptList.Add(item);
      }

      item.gameObject.SetActive(true);
      item.SetInfo(id, none, false);
    }
    else
    {
      itemList.Sort(ComparamItem);

      for (int i = 0; i < itemList.Count; i++)
      {
        upArrow = false;
        id = itemList[i];
        AutoFusionDB _lightWeaponAutoFusion = JsonDB.Get_AutoFusionDB(id);
        int haveNum = InterItemDef.GetItemNumInBag(id);

        var isHave = haveNum > 0;

        // Only the first id whose fusion row needs no more than the owned count sets the flag, and
        // later ids cannot clear it.
        if (!isCanCompose && _lightWeaponAutoFusion != null)
        {
          isCanCompose = _lightWeaponAutoFusion._need_num <= haveNum;
        }

        // Ids not in the bag get no row, but rows are picked by loop index i, so the pool slot at
        // that index stays hidden.
        if (isHave)
        {
          if (i < inscriptList.Count)
          {
            item = inscriptList[i];
          }
          else
          {
            item = Global.AddWidget<inlayInscriptItemView>(item_tf, inlayInscriptItem_pref);
            inscriptList.Add(item);
          }

          // Example: current inscription 5 and candidate 7 show an arrow; an empty slot has
          // nowTypeId 0 and shows none.
          upArrow = nowTypeId > 0 && nowTypeId < id;
          item.gameObject.SetActive(true);
          item.SetInfo(id, none, upArrow);
        }
      }

      item_tf.GetComponent<UIGrid>().Reposition();
    }

    Global.SetGreyRecursively(oneKey_go, !isCanCompose);
  }

  private int ComparamItem(int left, int right)
  {
    // Negated comparison sorts descending, e.g. [3, 7, 5] becomes [7, 5, 3].
    return -left.CompareTo(right);
  }

  private void SetBg()
  {
    PubBgPrefabParam pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("LW_INLAY_TIP"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 538, 594);

    MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);
  }

  private void OnClickClose()
  {
    UIManager.GetInstance().Close("lightweaponinlaypanel");
  }

  private void SelectItem(object param)
  {
    selectTypeId = Convert.ToInt32(param);
    OnClickClose();
  }

  private void Process_Item_Change(object param)
  {
    // Rebuilds the whole panel, resetting DB and the rows.
    Init(param);
  }

  private void AddUIListeners()
  {
    UIEventListener.Get(up_go).onClick = UpClick;
    UIEventListener.Get(down_go).onClick = DownClick;
    UIEventListener.Get(oneKey_go).onClick = OneKeyClick;
  }

  private void AddListeners()
  {
    MsgDispatch.AddListener("LightW_SelectInscriptItem", SelectItem);
    MsgDispatch.AddListener("LightW_UpdateInsctiptItem", Process_Item_Change);
  }

  private void RemoveListeners()
  {
    MsgDispatch.RemoveListener("LightW_SelectInscriptItem", SelectItem);
    MsgDispatch.RemoveListener("LightW_UpdateInsctiptItem", Process_Item_Change);
  }

  private void Awake()
  {
    SetBg();

    AddUIListeners();
    AddListeners();
  }

  private void OnDestroy()
  {
    RemoveListeners();
  }

  public void UpClick(GameObject go)
  {
    ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_SetInscription(C2GS_SetInscriptionType.Take, nID, pos, nowTypeId);

    PlaySound();
  }

  public void DownClick(GameObject go)
  {
    // Closes before sending Set with the id chosen earlier.
    UIManager.GetInstance().Close("lightweaponinlaypanel");

    ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_SetInscription(C2GS_SetInscriptionType.Set, nID, pos, selectTypeId);

    PlaySound();
  }

  public void OneKeyClick(GameObject go)
  {
    if (DB != null)
    {
      ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_Compose(DB._type);
    }

    // The panel closes only when something could be composed.
    if (isCanCompose)
    {
      UIManager.GetInstance().Close("lightweaponinlaypanel");
    }

    PlaySound();
  }

  public void PlaySound()
  {
    Global.OpenCloseSound();
  }
}

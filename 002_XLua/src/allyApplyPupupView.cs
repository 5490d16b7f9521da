/*
 * A popup listing alliance applications from other countries, where the player accepts or refuses
 * the selected one. SetInfo sorts the applications and shows them in a reused pool of allyItemView
 * rows, hiding any leftover rows. A Nation_AllySelectItem message records the chosen row and moves
 * the highlight onto it. The buttons send the response through the nation model and close, and a
 * Nation_AllyInfo result removes the answered entry or clears the list. Closing only scales the
 * panel to zero, reselects the first row and requests fresh info.
 */
using Country;
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class allyApplyPupupView : MonoBehaviour
{
    public GameObject allyItem_pref;
    private List<allyItemView> itemList = new List<allyItemView>();
    private List<ApplyNode> nodeList = new List<ApplyNode>();
    private allyItemView selectItem = null;
    public Transform have_tf;
    public Transform select_tf;
    public GameObject sure_go;
    public UILabel sure_lbl;
    public GameObject refuse_go;
    public UILabel refuse_lbl;
    public UIScrollView item_sv;
    public Transform item_tf;
    public Transform bg_tf;
    public Transform none_tf;
    public UILabel none_lbl;
    /// <summary>
    /// Sorts by apply time ascending and breaks ties by country id. For example, applications at
    /// the same time from countries 5 and 3 list 3 first.
    /// </summary>
    private int CompareItem(ApplyNode left, ApplyNode right)
    {
        var num = left.applyTime.CompareTo(right.applyTime);
        if(num== 0)
        {
            num = left.applyCountryId.CompareTo(right.applyCountryId);
        }
        return num;
    }

    /// <summary>
    /// The caller's list is sorted in place and kept as nodeList, so later removals change that
    /// same list.
    /// </summary>
    public void SetInfo(List<ApplyNode> list)
    {
        refuse_go.SetActive(list.Count > 0);
        sure_go.SetActive(list.Count > 0);
        none_tf.gameObject.SetActive(list.Count == 0);
        select_tf.gameObject.SetActive(list.Count > 0);
        have_tf.gameObject.SetActive(list.Count > 0);
        list.Sort(CompareItem);
        nodeList = list;
        for (int i = 0; i < list.Count; i++)
        {
            allyItemView itemView = null;
            // Rows are reused by index and only created when the list outgrows the pool. The pool
            // never shrinks, and surplus rows are hidden below.
            if(i< itemList.Count)
            {
                itemView = itemList[i];
                GameObjectExpand.AFShow(itemView.gameObject);
            }
            else
            {
                itemView = Global.AddWidget<allyItemView>(item_tf, allyItem_pref);
                itemList.Add(itemView);
                // Simulates a background click on a newly created row while nothing is selected;
                // reused rows never trigger this.
                if (selectItem == null)
                {
                    itemView.BgClick(itemView.bg_go);
                }                     
            }
            itemView.SetInfo(list[i]);
        }
        for (int i = list.Count; i < itemList.Count; i++)
        {            
            GameObjectExpand.AFHide(itemList[i].gameObject);
        }
    }

    void SetBg()
    {
        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("APPLY_ALLY"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 461, 515);
        MsgDispatch.SendMsg(DataLibrary_Message.Inner_OpenBGPrefab, param);
    }

    void OnClickClose()
    {
        // The panel is hidden by zero scale rather than destroyed, so the row pool and message
        // listeners stay alive.
        TransformExpand.AFSetScaleAll(transform, 0);
        
        if (itemList.Count>0)
        {
            itemList[0].BgClick(itemList[0].bg_go);
        }
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_OpenInfo();
    }
    //设置Depth层级
    void SetDepth()
    {
        // The scroll view's panel is placed two depths above the enclosing panel so the rows draw
        // over it.
        item_sv.GetComponent<UIPanel>().depth = GetComponentInParent<UIPanel>().depth + 2;
    }

    void SetUI()
    {
        SetBg();
    }

    void OnSelectAllyItem(object param)
    {
        selectItem = param as allyItemView;
        // The highlight is moved under the chosen row's background at (0,3,0) with unit scale.
        select_tf.SetParent(selectItem.bg_go.transform);
        TransformExpand.AFSetXYZ(select_tf, 0, 3, 0);
        TransformExpand.AFSetScaleAll(select_tf, 1);
        GameObjectExpand.AFHideShow(select_tf.gameObject);
    }

    void Result_AllyInfo(object param)
    {
        Country.s_c_country_ally_approve netData =param as Country.s_c_country_ally_approve;
        // An optType of 0, or a single remaining entry, empties the list and closes. Otherwise
        // only the entry matching applyCountryId is removed.
        if(netData.optType==0|| nodeList.Count==1)
        {
            nodeList.Clear();
            SetInfo(nodeList);
            OnClickClose();
            return;
        }
        // If no entry matches, index stays 0 and the first entry is removed.
        int index = 0;
        for(int i= 0; i < nodeList.Count;i++)
        {
            if(nodeList[i].applyCountryId==netData.applyCountryId)
            {
                index = i;
                break;
            }
        }
        nodeList.RemoveAt(index);
        SetInfo(nodeList);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void Start()
    {
        SetDepth();
        SetUI();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    #region 监听
    void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(refuse_go).onClick = RefuseClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("Nation_AllySelectItem", OnSelectAllyItem);
        MsgDispatch.AddListener("Nation_AllyInfo", Result_AllyInfo);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Nation_AllySelectItem", OnSelectAllyItem);
        MsgDispatch.RemoveListener("Nation_AllyInfo", Result_AllyInfo);
    }
    #endregion
    #region 按钮回调
    public void SureClick(GameObject go)
    {
        PlaySound();
        // With no selection, nothing is sent and the panel stays open. The response code, 1 here
        // and 2 in RefuseClick, is the only difference between the two buttons.
        if (selectItem == null)
        {
            return;
        }
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_RespondAllyInfo(selectItem.GetId(), 1);
        OnClickClose();
    }

    public void RefuseClick(GameObject go)
    {
        PlaySound();
        if (selectItem == null)
        {
            return;
        }
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_RespondAllyInfo(selectItem.GetId(), 2);
        OnClickClose();
    }
    #endregion
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Shows a two-tab ranking panel with a nation ranking and a personal ranking for the character's
 * nation. Clicking a tab moves the selection highlight, switches which list and tip are visible,
 * and sends the matching request. Awake selects the nation tab, so the nation ranking is requested
 * at once. Replies come through the message dispatcher: Nation_RankInfo for nations and message
 * 161 for persons. Each reply fills its own pooled widget list, which creates new widgets only
 * when a reply is longer than any before it. A shared placeholder covers empty results.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;

public class NationHonorPanelView : MonoBehaviour
{
    public GameObject nationHonorItem_pref;
    public GameObject nationHonorPersonItem_pref;

    /// <summary>
    /// Widget pools that are reused by index across replies and never destroyed here.
    /// </summary>
    private List<nationHonorItemView> itemList = new List<nationHonorItemView>();
    private List<nationHonorPersonItemView> personItemList = new List<nationHonorPersonItemView>();

    public Color selectCol;
    public Color unSelectCol;

    /// <summary>
    /// Latest nation ranking. It is null until the first reply, and CreateItem shows the
    /// placeholder while it stays null.
    /// </summary>
    private Country.s_c_country_rank info = null;

    public Transform personItem_tf;

    public GameObject nationTip_go;
    public GameObject personTip_go;

    public Transform none_tf;

    public GameObject nation_go;
    public UILabel nation_lbl;

    public Transform select_tf;

    public GameObject person_go;
    public UILabel person_lbl;

    public UIScrollView item_sv;
    public Transform item_tf;
    /// <summary>
    /// Reparents the highlight under the clicked tab and resets its position and scale so it sits
    /// on that tab.
    /// </summary>
    private void SetSelect(GameObject go)
    {
        select_tf.SetParent(go.transform);
        TransformExpand.AFSetXYZ(select_tf, 0, 0, 0);
        TransformExpand.AFSetScaleAll(select_tf, 1f);
    }

    /// <summary>
    /// Ranks start at 1; widgets past the new count are hidden.
    /// </summary>
    private void Resut_RankInfo(object param)
    {
        List<Dictionary<object, object>> _list = param as List<Dictionary<object, object>>;
        for (int i = 0; i < _list.Count; i++)
        {
            nationHonorPersonItemView item = null;
            if (i < personItemList.Count)
            {
                item = personItemList[i];
            }
            else
            {
                item = Global.AddWidget<nationHonorPersonItemView>(personItem_tf, nationHonorPersonItem_pref);
                personItemList.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetInfo(i + 1, _list[i]);
        }
        // With 5 widgets and a reply of 3 entries, widgets 3 and 4 are deactivated. A later reply
        // of 5 entries turns them back on in the first loop.
        for (int i = _list.Count; i < personItemList.Count; i++)
        {
            personItemList[i].gameObject.SetActive(false);
        }
        // Reposition runs after all activation changes so the grid lays out the final set of
        // widgets.
        personItem_tf.GetComponent<UIGrid>().Reposition();
        ShowNone(_list.Count <= 0);
    }
    
    
    private int CompareItem(Country.countryRankInfo left, Country.countryRankInfo right)
    {
        int result = left.power.CompareTo(right.power);
        if(result == 0)
        {
            result = left.warWinSum.CompareTo(right.warWinSum);
        }
        return result;
    }
    
    /// <summary>
    /// The placeholder tip is created the first time none_tf has no children, even on a hide call,
    /// and is reused after that.
    /// </summary>
    private void ShowNone(bool isShow)
    {
        none_tf.gameObject.SetActive(isShow);
        if (none_tf.childCount <= 0)
        {
            UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("P_A_I_D_11543"), none_tf, "");
        }
    }

    private void Test()
    {
        Country.s_c_country_war_start info = new Country.s_c_country_war_start();
        info.atkCid = 2;
        info.defCid = 4;
        info.remainTime = 66;
        UIManager.GetInstance().Open("warstartpanel", info);
    }

    /// <summary>
    /// Fills nation widgets in the order the server sent them, numbering ranks from 1.
    /// </summary>
    private void CreateItem()
    {
        if (info == null)
        {
            ShowNone(true);
            return;
        }
        ShowNone(info.rankList.Count <= 0);
        for (int i = 0; i < info.rankList.Count; i++)
        {
            nationHonorItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
            }
            else
            {
                item = Global.AddWidget<nationHonorItemView>(item_tf, nationHonorItem_pref);
                itemList.Add(item);
            }
            item.SetInfo(info.rankList[i], i + 1);
        }
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void Update_OpenInfo(object param)
    {
        info = param as Country.s_c_country_rank;

        CreateItem();
    }

    /// <summary>
    /// Listeners are registered before NationClick sends the first rank request.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        NationClick(nation_go);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(nation_go).onClick = NationClick;
        UIEventListener.Get(person_go).onClick = PersonClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("Nation_RankInfo", Update_OpenInfo);
        AllaNor.MsgDispatch.AddListener(161, Resut_RankInfo);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("Nation_RankInfo", Update_OpenInfo);
        AllaNor.MsgDispatch.RemoveListener(161, Resut_RankInfo);
    }

    /// <summary>
    /// Hides the placeholder until the new reply decides whether it is needed.
    /// </summary>
    public void NationClick(GameObject go)
    {
        ShowNone(false);
        nation_lbl.color = selectCol;
        person_lbl.color = unSelectCol;
        SetSelect(go);
        GameObjectExpand.AFHide(personTip_go);
        GameObjectExpand.AFShow(nationTip_go);
        GameObjectExpand.AFHide(personItem_tf.gameObject);
        GameObjectExpand.AFShow(item_tf.gameObject);
        PlaySound();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Rank();
    }

    /// <summary>
    /// Unlike NationClick, this leaves the placeholder as it is. It resets the scroll view, then
    /// requests the personal ranking for the character's nation.
    /// </summary>
    public void PersonClick(GameObject go)
    {
        person_lbl.color = selectCol;
        nation_lbl.color = unSelectCol;
        SetSelect(go);
        GameObjectExpand.AFHide(nationTip_go);
        GameObjectExpand.AFShow(personTip_go);
        GameObjectExpand.AFHide(item_tf.gameObject);
        GameObjectExpand.AFShow(personItem_tf.gameObject);
        item_sv.ResetPosition();
        PlaySound();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GetPersonaltRankInfo(Global.mInterClient.mMainCharacter.mNation); 
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Drives a dungeon-selection panel: SetInfo requests panel data, and the "Open_clfb" reply builds
 * one reusable list entry per copy, sorted by configured order. Selecting an entry, either from a
 * "OnSelectClfbItem" message or automatically for the preselected index, moves the selection frame
 * under it and fills the lower area with sweep price, remaining entries, red points and rewards.
 * Sweep and challenge buttons send requests for the selected copy, and a "ClfbEnterCount" reply
 * updates the entry count and refreshes the selection. Awake must run before SetInfo, because it
 * loads the id order that GetIndex reads.
 */
using clfb;
using DataLibrary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using System;

public class MaterialsPanelView : MonoBehaviour
{
    /// <summary>
    /// Last panel message received; CreateItem sorts its copy list in place.
    /// </summary>
    clfb.Msg_S2C_OpenPanel Info;

    bool isLevelEnough;
    /// <summary>
    /// Configured copy ids in display order, split from "CLFB_ID_SORT"; GetIndex looks up selectId
    /// here.
    /// </summary>
    string[] idArr;

    public GameObject materialsItem_pref;
    /// <summary>
    /// Currently selected entry; while null, CreateItem auto-selects the entry at myIndex.
    /// </summary>
    materialsItemView selectItem;

    int type;

    /// <summary>
    /// Position of selectId within idArr, or 0 when the id is absent.
    /// </summary>
    int myIndex;

    int selectId;

    /// <summary>
    /// Entries kept across refreshes and reused by position instead of being recreated.
    /// </summary>
    List<materialsItemView> itemList = new List<materialsItemView>();

    UIScrollBar bar;
    public GameObject price_go;
    public UITexture price_tex;
    public GameObject l_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject r_go;
    public UIScrollView award_sv;
    public Transform award_tf;

    public UISprite price_spr;
    public UILabel price_lbl;
    public UILabel one_lbl;
    public GameObject oneRp_go;

    public GameObject challenge_go;
    public GameObject challengeRp_go;
    public UILabel count_lbl;

    public Transform select_tf;
    void ResetUI()
    {
        price_go.gameObject.AFHide();
        one_go.AFHide();
        l_go.AFHide();
        r_go.AFHide();
    }

    /// <summary>
    /// Only type 356 shows the arrows, sends the open request and resolves myIndex; other types
    /// just store the values.
    /// </summary>
    public void SetInfo(int type, int id = 0)
    {
        this.type = type;
        this.selectId = id;
        if (type == 356)
        {
            l_go.AFShow();
            r_go.AFShow();
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OpenClfb();
            myIndex = GetIndex();
        }
    }

    /// <summary>
    /// Returns the first position whose parsed id equals selectId, so selectId 0 with no matching
    /// id selects the first entry.
    /// </summary>
    int GetIndex()
    {
        for (int i = 0; i < idArr.Length; i++)
        {
            if (System.Convert.ToInt32(idArr[i]) == selectId)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Scrolls 200 units per arrow press, +200 for right and -200 for left; with fewer than 4
    /// entries nothing moves.
    /// </summary>
    void SetScrollPos(bool isAdd)
    {
        int mark = -1;
        if (isAdd)
        {
            mark = 1;
        }
        if (item_tf.childCount < 4)
        {
            return;
        }
        item_sv.Scroll(200 * mark);
    }

    void Update_OpenInfo(object param)
    {
        Info = param as clfb.Msg_S2C_OpenPanel;
        CreateItem();
    }

    /// <summary>
    /// Orders copies ascending by their config _sort value, so sort values 3 and 1 put the latter
    /// first.
    /// </summary>
    int CompareItem(CopyInfo left, CopyInfo right)
    {
        int LeftId = JsonDB.Get_clfb_configDB(left.copyId)._sort;
        int RightId = JsonDB.Get_clfb_configDB(right.copyId)._sort;
        return LeftId.CompareTo(RightId);
    }
    /// <summary>
    /// Entry i shows sorted copy i; entries past the list count grow itemList through the prefab.
    /// </summary>
    void CreateItem()
    {
        Info.copyInfoList.Sort(CompareItem);
        if (Info.copyInfoList.Count > 0)
        {
            for (int i = 0; i < Info.copyInfoList.Count; i++)
            {
                materialsItemView item;
                if (i < itemList.Count)
                {
                    item = itemList[i];
                }
                else
                {
                    item = Global.AddWidget<materialsItemView>(item_tf, materialsItem_pref);
                    itemList.Add(item);
                }
                item.Set_Material(Info.copyInfoList[i]);
                if (selectItem == null && i == myIndex)
                {
                    item.OnClickItem();
                }
            }
        }
        // The grid is laid out before the scroll target is computed from entry positions.
        item_tf.GetComponent<UIGrid>().Reposition();
        float stopPos = 0;
        // Falls back to the myIndex entry when no selection exists after the loop.
        if (selectItem == null)
        {
            stopPos = Global.GetScrollBarValue(item_tf.GetComponent<UIGrid>(), item_sv, itemList[myIndex].transform);
        }
        else
        {
            stopPos = Global.GetScrollBarValue(item_tf.GetComponent<UIGrid>(), item_sv, selectItem.transform);
        }
        bar.value = stopPos;
        StopBar(stopPos);
    }
    Coroutine Cor_BarStop;
    /// <summary>
    /// Cancels any pending reapply so only the latest target sticks.
    /// </summary>
    void StopBar(float stopPos = 0)
    {
        if (Cor_BarStop != null)
        {
            StopCoroutine(Cor_BarStop);
            Cor_BarStop = null;
        }
        Cor_BarStop = StartCoroutine(BarStopPos(stopPos));
    }
    /// <summary>
    /// Writes the same value again 0.02 seconds later, after the immediate write in CreateItem.
    /// </summary>
    IEnumerator BarStopPos(float stopPos = 0)
    {
        yield return new WaitForSeconds(0.02f);
        bar.value = stopPos;
    }
    void SetAward(int awardId)
    {
        List<CommonAwardInfo> TempList = Global.ParseAwardMsg(awardId);

        // The parsed list is also published on a static field of InstanceDungeonViewData.
        InstanceDungeonViewData.InstanceDungeonAward = TempList;

        if (award_tf.childCount > 0)
        {
            NGUITools.DestroyChildren(award_tf);
        }
        for (int i = 0; i < TempList.Count; i++)
        {
            int type = TempList[i].typeId;
            int num = TempList[i].num;
            // Rewards whose type has no item description get no icon; a count above 1 is passed as
            // mZipNum.
            if (InterClient.mItemDesp2.ContainsKey(type))
            {
                InterMsg.InterItemDef mdesp = InterClient.mItemDesp2[type];
                UtilItemParam param = new UtilItemParam();
                param.mParent = award_tf;
                param.mTypeID = type;
                param.ShowTag = false;
                if (num > 1)
                {
                    param.mZipNum = num;
                }
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
            }
        }
        award_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Does nothing for the price, count and reward area when the copy has no config entry, but the
    /// challenge red point is still updated.
    /// </summary>
    void SetDownCLFB()
    {
        clfb_configDB cdb = null;
        if (JsonDB.clfb_configDBDict.TryGetValue(selectItem.GetInfo().copyId, out cdb))
        {
            count_lbl.text = Global.GetTip("WheelSurf_1", selectItem.GetInfo().enterNum);

            isLevelEnough = cdb._need_level <= Global.mInterClient.mMainCharacter.mLevel;

            int count = selectItem.GetInfo().enterNum;

            one_go.SetActive(selectItem.GetInfo().bSweep);
            price_go.SetActive(selectItem.GetInfo().bSweep);
            // _sweep_item holds "type;amount", e.g. "5;100" gives price type 5 and amount 100.
            string[] price = cdb._sweep_item.Split(';');
            int priceType = int.Parse(price[0]);

            Global.SetPrice(price[0], price[1], price_spr, price_tex, price_lbl);

            // Sweep red point needs affordability, at least one remaining entry and sweeping
            // allowed for the copy.
            oneRp_go.SetActive(CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(priceType, int.Parse(price[1]), false, false) && count > 0 && selectItem.GetInfo().bSweep);

            SetAward(cdb._front_awards);
        }
        challengeRp_go.SetActive(selectItem.redPoint_go.activeInHierarchy);
    }

    public void RefreshDownUI()
    {
        SetDownCLFB();
    }
    //UI选中
    void OnClickItem(object param)
    {
        ResetUI();

        selectItem = param as materialsItemView;
        // The shared selection frame is reparented under the chosen entry and reset to its origin
        // and scale.
        select_tf.SetParent(selectItem.info_go.transform);
        select_tf.AFSetXYZ(0, 0, 0);
        select_tf.AFSetScaleAll();
        select_tf.gameObject.AFHideShow();
        selectItem.transform.AFSetScaleAll();

        RefreshDownUI();
    }
    /// <summary>
    /// Failed sweeps are ignored; on success the cached enterNum is updated before reselecting so
    /// the lower area reads the new count.
    /// </summary>
    void Result_Count(object param)
    {
        var info = param as clfb.Msg_S2C_RetSweep;
        if (info.bSuccess)
        {
            count_lbl.text = Global.GetTip("WheelSurf_1", info.enterNum);
            selectItem.GetInfo().enterNum = info.enterNum;
            selectItem.SetHasTimes(info.enterNum > 0);
            OnClickItem(selectItem);
        }
    }
    void Awake()
    {
        // The scroll bar is cached once here; CreateItem and BarStopPos write to it.
        bar = item_sv.horizontalScrollBar as UIScrollBar;
        idArr = Global.GetGlobalConfig("CLFB_ID_SORT").Split(';');
        ResetUI();
        AddUIListeners();
        AddListeners();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    private void AddUIListeners()
    {
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(one_go).onClick = OneClick;
        UIEventListener.Get(challenge_go).onClick = ChallengeClick;
    }
    void AddListeners()
    {
        MsgDispatch.AddListener("Open_clfb", Update_OpenInfo);
        MsgDispatch.AddListener("ClfbEnterCount", Result_Count);

        MsgDispatch.AddListener("OnSelectClfbItem", OnClickItem);
    }

    /// <summary>
    /// Message listeners must be removed on destroy, matching the three added in AddListeners.
    /// </summary>
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Open_clfb", Update_OpenInfo);
        MsgDispatch.RemoveListener("OnSelectClfbItem", OnClickItem);
        MsgDispatch.RemoveListener("ClfbEnterCount", Result_Count);
    }
    public GameObject one_go;
    public void LClick(GameObject go)
    {
        SetScrollPos(false);
        PlaySound();
    }

    public void RClick(GameObject go)
    {
        SetScrollPos(true);
        PlaySound();
    }

    /// <summary>
    /// Both request methods read selectItem, so they assume a selection already exists.
    /// </summary>
    public void OneClick(GameObject go)
    {
        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OneChallenge(selectItem.GetInfo().copyId);
        PlaySound();
    }

    public void ChallengeClick(GameObject go)
    {
        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Challenge(selectItem.GetInfo().copyId);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

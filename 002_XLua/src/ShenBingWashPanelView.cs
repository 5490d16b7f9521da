/*
 * Runs a weapon refine panel that lists one row per refine level in my_grid. ShowPanel is the
 * entry point: it reads the weapon's row count, computes its first refine key, refreshes the
 * cost-item count, and sends the option names through refineNameCall. It then fills the rows from
 * the weapon's refine list, pads the rest with empty entries, and sums the chosen attribute values
 * into FightDic. A row's refine button calls RefineSendAction, which clears all selections,
 * remembers that row for highlighting and sends the refine request. FinishRefineAnim clears the
 * remembered row, and item-change messages keep the cost label current.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class ShenBingWashPanelView : MonoBehaviour
{
    public GameObject back_go;
    public UIGrid my_grid;
    public GameObject auto_go;
    public GameObject autoBtn_go;
    public UISprite refineItem_spr;
    public UILabel refineNun_lbl;
    public GameObject close_go;
    public GameObject RefineItem_pref;

    private void UILabelText(UILabel uILabel, string str)
    {
        uILabel.text = str;
    }

    private void SetActive(GameObject go, bool isBool)
    {
        go.SetActive(isBool);
    }

    public void Open()
    {
        // refinePanelBool is set by FightData and is true only when the weapon's last shown refine
        // list was non-empty.
        if (refinePanelBool)
        {
            SetActive(back_go, true);
        }
        else
        {
            Global.Alert(Global.GetTip("ShenBing_ReFineTip"));
        }
    }

    public void Close()
    {
        // Tells the stored refine item the panel closed, then drops the reference and marks the
        // refresh as finished.
        if (ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().refineItem != null)
        {
            ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().refineItem.ShenBing_CloseWashPanel();
        }

        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().refineItem = null;
        ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GetShenBingRefreshIsOver = true;
        SetActive(back_go, false);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(autoBtn_go).onClick = AutoClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
        // These registrations are removed in OnDestroy, so the dispatcher stops calling this view
        // once it is destroyed.
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        MsgDispatch.AddListener(ShenBingPanelViewDataLogic.FinishRefineAnim, FinishRefineAnim);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        MsgDispatch.RemoveListener(ShenBingPanelViewDataLogic.FinishRefineAnim, FinishRefineAnim);
    }

    private ShenBingPanelViewDataLogic viewDataLogic;

    private void Awake()
    {
        viewDataLogic = ModelManager.Instance.Get<ShenBingPanelViewDataLogic>();
        AddUIListeners();
        AddListeners();
        // Uses the first ';' field of refine row 1 as the cost item until ShowPanel replaces it
        // with the weapon's own row.
        costItemID = AFUtil.ParseInt(JsonSplitData(JsonDB.Get_godWeapon_refineDB(1)._cost_item, 0, ';'));
        costItemNum = ItemUtil.CountItemNumber(costItemID);
        UILabelText(refineNun_lbl, costItemNum.ToString());
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    int itemID;
    /// <summary>
    /// The default of 20 is replaced by the weapon's _xl_max in ShowPanel; it sets the row count,
    /// the padding amount and the grid-slot modulo.
    /// </summary>
    private int MaxRefineIndex = 20;
    private Action<Dictionary<int, string>> refineNameCall;
    private Action<Dictionary<int, long>, List<int>> refineFightCall;
    /// <summary>
    /// Attribute ids in the order of the first refine row's options, collected by SetRefineName.
    /// </summary>
    private List<int> FightIndexList = new List<int>();
    /// <summary>
    /// Sums of chosen attribute values, keyed by attribute id.
    /// </summary>
    private Dictionary<int, long> FightDic = new Dictionary<int, long>();
    private int costItemID;
    private int costItemNum;

    private void Process_Item_Change(object go)
    {
        int nCurNum = ItemUtil.CountItemNumber(costItemID);
        // Only rewrites the label when the count has actually changed.
        if (costItemNum != nCurNum)
        {
            costItemNum = nCurNum;
            UILabelText(refineNun_lbl, costItemNum.ToString());
        }
    }

    private bool isUpResetBool;

    private void FinishRefineAnim(object param)
    {
        // -1 means no row is marked as the last refined one.
        lastRefineIndex = -1;
    }

    private void SetRefineName(int key)
    {
        FightIndexList.Clear();
        Dictionary<int, string> dicData = new Dictionary<int, string>();
        // Options are separated by '|' and their fields by ';'; field 1 is the attribute id and
        // field 2 is the value.
        var strs = JsonDB.Get_godWeapon_refineDB(key)._refine_attr.Split('|');
        for (int i = 0; i < strs.Length; i++)
        {
            var attrID = AFUtil.ParseInt(JsonSplitData(strs[i], 1, ';'));
            // Ids 2 and 3 take their name from the character attribute table, and all others come
            // from Global.GetAttributeName; each name is followed by a full-width colon.
            dicData[i] = StringHelper.BuildString(attrID == 2 || attrID == 3
                    ? JsonDB.Get_character_attributeDB(attrID)._name
                    : Global.GetAttributeName(attrID), "：");
            FightIndexList.Add(attrID);
        }

        refineNameCall?.Invoke(dicData);
    }

    private bool refinePanelBool;

    private void FightData(List<GodWeapon.RefineInfo> refines, int index)
    {
        FightDic.Clear();
        refinePanelBool = refines.Count != 0;
        SetRefinesItem(refines, index, true);
        // Example: with MaxRefineIndex 20, index 21 and 5 refines, keys 21 to 25 are filled from
        // the list and 15 blank entries cover keys 26 to 40.
        if (refines.Count < MaxRefineIndex)
        {
            List<GodWeapon.RefineInfo> noShowItem = new List<GodWeapon.RefineInfo>();
            var noShowItemCount = MaxRefineIndex - refines.Count;
            for (int i = 0; i < noShowItemCount; i++)
            {
                noShowItem.Add(new GodWeapon.RefineInfo());
            }

            // Blank entries pass false, so they add nothing to FightDic and index the options with
            // selectIndex unchanged.
            SetRefinesItem(noShowItem, refines.Count + index, false);
        }
    }

    //计算战斗力
    private void SetRefinesItem(List<GodWeapon.RefineInfo> refines, int index, bool isAddFightBool)
    {
        int attrValue;
        for (int i = 0; i < refines.Count; i++)
        {
            // Row i reads refine key index + i.
            var strs = JsonDB.Get_godWeapon_refineDB(index + i)._refine_attr.Split('|');
            attrValue = AFUtil.ParseInt(
                JsonSplitData(strs[refines[i].selectIndex - (isAddFightBool?1:0)], 2, ';'));
            if (isAddFightBool)
            {
                var attrID =
                    AFUtil.ParseInt
                    (JsonSplitData
                        (strs[refines[i].selectIndex - 1], 1, ';'));
                if (FightDic.ContainsKey(attrID))
                {
                    FightDic[attrID] += attrValue;
                }
                else
                {
                    FightDic[attrID] = attrValue;
                }
            }
            // The grid slot is (key - 1) % MaxRefineIndex. With index 21 and a maximum of 20, key
            // 21 goes to slot 0 and key 40 to slot 19, so every weapon reuses the same slots.
            SetItemGird((index + i - 1) % MaxRefineIndex, index + i, refines[i].selectIndex);
        }
    }

    private string JsonSplitData(string strDB, int m, char sqlit = ';')
    {
        // Returns the m-th field; a string with fewer fields makes the array index throw.
        return strDB.Split(sqlit)[m];
    }

    public void ShowPanel(GodWeapon.GodWeaponInfo weaponInfo, bool isResetBool)
    {
        isUpResetBool = isResetBool;
        itemID = weaponInfo.id;
        MaxRefineIndex = JsonDB.Get_godWeapon_baseDB(itemID)._xl_max;
        // Each weapon owns a block of MaxRefineIndex keys; for example, itemID 3 with 20 rows
        // starts at key 41.
        var index = (itemID - 1) * MaxRefineIndex + 1;
        costItemID =
            AFUtil.ParseInt(JsonSplitData(
                JsonDB.Get_godWeapon_refineDB(index)._cost_item, 0, ';'));
        // Refreshes the count label for the newly chosen cost item.
        Process_Item_Change(null);
        SetRefineName(index);
        FightData(weaponInfo.refineList, index);
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(itemID, true));
    }
    private int lastRefineIndex = -1;
    void SetItemGird(int index, int RefineKey, int belong)
    {
        refineItemView mySelf;
        // Reuses the child at this slot if it exists; otherwise it creates one, wires its refine
        // callback and repositions the grid.
        if (my_grid.transform.childCount > index)
        {
            mySelf = my_grid.GetChild(index).GetComponent<refineItemView>();
        }
        else
        {
            mySelf = Global.AddWidget<refineItemView>(my_grid.transform, RefineItem_pref);
            mySelf.RefineSendAction(RefineSendAction);
            my_grid.Reposition();
        }
        // The last flag highlights the row whose slot equals the remembered refine index.
        mySelf.SetView(RefineKey, belong, isUpResetBool, lastRefineIndex >= 0 && lastRefineIndex== index);
    }

    public void SetNameAction(Action<Dictionary<int, string>> dicFun)
    {
        refineNameCall = dicFun;
    }

    public void SetFightAction(Action<Dictionary<int, long>, List<int>> dicFun)
    {
        refineFightCall = dicFun;
    }

    private void RefineSendAction(int ItemIndex)
    {
        foreach (Transform items in my_grid.transform)
        {
            var itemView = items.GetComponent<refineItemView>();
            if (itemView != null)
            {
                itemView.HideSelect();
            }
        }

        // Stores one less than ItemIndex so SetItemGird can match it against the slot index until
        // FinishRefineAnim resets it.
        lastRefineIndex = ItemIndex - 1;
        viewDataLogic.SendRefineMsg(itemID, ItemIndex);
    }

    public void GetRefineFight()
    {
        // Passes the current sums and id order to the registered callback, or does nothing if none
        // is set.
        refineFightCall?.Invoke(FightDic, FightIndexList);
    }

    public void AutoClick(GameObject go)
    {
        // Stores the auto flag for this weapon and shows auto_go according to the stored value.
        viewDataLogic.SetBuyAutoDic(itemID,true);
        SetActive(auto_go, viewDataLogic.GetBuyAutoDic(itemID, true));
    }

    public void CloseClick(GameObject go)
    {
        Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

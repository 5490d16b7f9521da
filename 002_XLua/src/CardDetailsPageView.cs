/*
 * Shows the fate details of one card-collection chapter. Init stores the chosen collection item
 * and requests that chapter's fate data, and the "CardFate_OpenInfo" message later delivers it to
 * Update_OpenInfo. Update_OpenInfo refills the static CardSystemViewData.paramList, totals the
 * bonuses of activated fates, lays out the attribute rows and fills the title and progress bar.
 * Activation and compound results request the data again, so they refresh the page through the
 * same path. Awake registers the listeners and OnDestroy removes them.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class CardDetailsPageView : CustomBehavior
{
    /// <summary>
    /// Placeholder tip created the first time a refresh finds no attributes; later refreshes only
    /// show or hide it.
    /// </summary>
    private GameObject noneGo;
    private bool ShowAttri = true;

    /// <summary>
    /// Latest fate data from the message; SetUI reads its active count for the progress bar.
    /// </summary>
    private CardSystem.s_c_card_fate_data Info;
    public GameObject CardDetailsItem_pref;
    private NGUIInfiniteScroll scroll;
    private Dictionary<int, CardDetailsItemView> itemDic = new Dictionary<int, CardDetailsItemView>();
    public Transform panel_tf;
    public UIScrollView attri_sv;
    public Transform attri_tf;
    public UILabel title_lbl;
    public UILabel addAttri_lbl;
    public UILabel bar_lbl;
    public UISprite bar_spr;
    public GameObject compound_go;
    public UILabel compound_lbl;
    public GameObject compoundRp_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject close_go;
    public GameObject attributeItem_pref;

    /// <summary>
    /// Item passed to Init. It supplies the chapter id, name and DB record, so it must be set
    /// before any fate data arrives, because CreateItem and SetUI dereference it.
    /// </summary>
    private CardCollectItemView selectItem;

    /// <summary>
    /// Attribute row pool in display order; a refresh reuses existing rows and adds new ones only
    /// when it needs more.
    /// </summary>
    private List<CardDetailsAttrView> attriList = new List<CardDetailsAttrView>();
    /// <summary>
    /// Per-id totals of the first level-scale entry of each activated fate, displayed as
    /// percentages.
    /// </summary>
    private Dictionary<int, long> attriDic = new Dictionary<int, long>();
    /// <summary>
    /// Per-type totals of every _attr entry of each activated fate.
    /// </summary>
    private Dictionary<int, long> attriDic2 = new Dictionary<int, long>();

    private void OnClickClose()
    {
        ModelManager.Instance.Get<CardSystemViewData>().Send_CollectOpenPanel();
        UIManager.GetInstance().Close("carddetailspage");
    }

    private void SetUI()
    {
        title_lbl.text = selectItem.name_lbl.text;
        // _extra_attr is read as "type;amount", so "3;500" gives type 3 and amount 500.
        string[] extraAttrs = selectItem.DB._extra_attr.Split(';');
        int type = int.Parse(extraAttrs[0]);
        long num = long.Parse(extraAttrs[1]);
        addAttri_lbl.text = StringHelper.BuildString(Global.GetDBAttriTypeName(type, false), "+", Global.GetAttributeNum(type, num));
        // The cast to float comes before the division, so 3 active of 10 gives 0.3 rather than
        // integer 0.
        float schedule = (float)Info.data.activeNum / selectItem.DB._max_num;
        bar_spr.fillAmount = schedule;
        // The NGUI colour tags give the count and the "/max" part different colours, for example
        // "3/10".
        bar_lbl.text = StringHelper.BuildString("[CC8D63]", Info.data.activeNum, "[583E2C]/", selectItem.DB._max_num);
    }

    private void OnClickCompound()
    {
    }

    /// <summary>
    /// Turns a state into a sort rank: activatable first (1), disabled next (2), activated last
    /// (3), and unknown states before all (0).
    /// </summary>
    private int GetNum(int state)
    {
        switch (state)
        {
            case 0://禁用
                return 2;
            case 1://可激活
                return 1;
            case 2://已激活
                return 3;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Sorts by state rank, then by ascending fateId. An activatable fate 5 comes before a disabled
    /// fate 2.
    /// </summary>
    private int ComparedItem(UtilCardFateParam left, UtilCardFateParam right)
    {
        int result = 0;
        int left_num = GetNum(left.Node.activeState);
        int right_num = GetNum(right.Node.activeState);
        result = left_num.CompareTo(right_num);

        if (result == 0)
        {
            int left_id = left.Node.fateId;
            result = left_id.CompareTo(right.Node.fateId);
        }
        return result;
    }

    private void CreateItem(List<CardSystem.FateNode> list)
    {
        attriDic.Clear();
        attriDic2.Clear();

        // Static shared list, cleared and refilled with one entry per node in input order, then
        // sorted.
        CardSystemViewData.paramList.Clear();

        for (int i = 0; i < list.Count; i++)
        {
            CardSystem.FateNode item = list[i];
            // Record key is chapterId*1000+fateId, so chapter 12, fate 7 gives 12007. Fate ids
            // must stay below 1000 to keep keys distinct.
            int key = selectItem.Info.chapterId * 1000 + item.fateId;
            card_fateDB DB = JsonDB.Get_card_fateDB(key);
            // Only activated fates add to the attribute totals.
            if (item.activeState == 2)//已激活
            {
                //属性统计
                if (!DB._level_attr_scale.Equals("null"))
                {
                    // Only the first '|' segment counts here, read as "id;amount"; a repeated id
                    // adds to the existing total.
                    string[] levelAttrs = DB._level_attr_scale.Split('|');
                    string[] split = levelAttrs[0].Split(';');
                    int id = int.Parse(split[0]);
                    long num = long.Parse(split[1]);

                    if (attriDic.ContainsKey(id))
                    {
                        attriDic[id] += num;
                    }
                    else
                    {
                        attriDic[id] = num;
                    }
                }

                if (!DB._attr.Equals("null"))
                {
                    // Every '|' segment here, read as "type;amount", is summed into the type's
                    // total.
                    string[] atts = DB._attr.Split('|');
                    foreach (var att in atts)
                    {
                        string[] q = att.Split(';');
                        int type = int.Parse(q[0]);
                        long num = long.Parse(q[1]);

                        if (attriDic2.ContainsKey(type))
                        {
                            attriDic2[type] += num;
                        }
                        else
                        {
                            attriDic2[type] = num;
                        }
                    }
                }
            }

            if (i < CardSystemViewData.paramList.Count)
            {
                CardSystemViewData.paramList[i].DB = DB;
                CardSystemViewData.paramList[i].Node = item;
                CardSystemViewData.paramList[i].Key = key;
            }
            else
            {
                UtilCardFateParam utilCardFateNode = new UtilCardFateParam();
                utilCardFateNode.DB = DB;
                utilCardFateNode.Node = item;
                utilCardFateNode.Key = key;
                CardSystemViewData.paramList.Add(utilCardFateNode);
            }
        }

        // Sorting after filling makes list indexes match display order.
        CardSystemViewData.paramList.Sort(ComparedItem);

        // Existing rows are reconfigured by the index held in their GameObject name, skipping
        // indexes past the list's end. With no rows yet, the infinite scroll creates list.Count
        // cells.
        if (item_tf.childCount > 0)
        {
            for (int i = 0; i < item_tf.childCount; i++)
            {
                var item = item_tf.GetChild(i).GetComponent<CardDetailsItemView>();
                if (Convert.ToInt32(item_tf.GetChild(i).name) < CardSystemViewData.paramList.Count)
                    item.DataConfig(Convert.ToInt32(item.gameObject.name));
            }
        }
        else
        {
            if (scroll != null)
                scroll.InitCellData(list.Count, CardDetailsItem_pref, item_tf);
        }
    }

    private void CreateAttri()
    {
        // The "none" tip appears only when both dictionaries are empty.
        if(attriDic.Count + attriDic2.Count > 0)
        {
            GameObjectExpand.AFHide(noneGo);
        }else
        {
            if (noneGo != null)
                GameObjectExpand.AFShow(noneGo);
            else
            {
                noneGo = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("C_A_NONE"), transform, "");
                TransformExpand.AFSetXY(noneGo.transform, -286, 58);
            }
        }

        // cnt carries across both loops, so the second dictionary's rows follow the first's in the
        // pool.
        int cnt = 0;
        foreach(var item in attriDic)
        {
            CardDetailsAttrView view;
            if(attriList.Count > cnt)
            {
                view = attriList[cnt];
            }else
            {
                view = Global.AddWidget<CardDetailsAttrView>(attri_tf, attributeItem_pref);
                attriList.Add(view);
            }

            string attrName = Global.GetCardTypeName(item.Key);
            // Long integer division drops the fraction, so 1550 shows as "+15%".
            string attrNum = StringHelper.BuildString("+", item.Value / 100, "%");

            view.SetInfo(attrName, attrNum, 0);
            cnt += 1;
        }

        foreach (var item in attriDic2)
        {
            CardDetailsAttrView view;
            if (attriList.Count > cnt)
            {
                view = attriList[cnt];
            }
            else
            {
                view = Global.AddWidget<CardDetailsAttrView>(attri_tf, attributeItem_pref);
                attriList.Add(view);
            }

            string attrName = Global.GetDBAttriTypeName(item.Key);
            string attrNum = StringHelper.BuildString("+", Global.GetAttributeNum(item.Key, item.Value));

            view.SetInfo(attrName, attrNum, 0);
            cnt += 1;
        }

        // Lays the grid out again after rows are added or changed.
        attri_tf.GetComponent<UIGrid>().Reposition();
    }

    private void Update_OpenInfo(object param)
    {
        Info = param as CardSystem.s_c_card_fate_data;
        // CreateItem must run first, because it fills the dictionaries that CreateAttri reads.
        CreateItem(Info.fateList);
        CreateAttri();

        SetUI();
    }

    private void OnClickCardItem(object param)
    {
        UIManager.GetInstance().Open("cardinfo", param);
    }

    private void Process_Item_Change(object param)
    {
        ModelManager.Instance.Get<CardSystemViewData>().Send_FateOpenPanel(selectItem.Info.chapterId);
    }

    /// <summary>
    /// Requests the fate data again so the page refreshes through Update_OpenInfo.
    /// </summary>
    private void ResultCardReolve(object param)
    {
        ModelManager.Instance.Get<CardSystemViewData>().Send_FateOpenPanel(selectItem.Info.chapterId);
    }

    /// <summary>
    /// Uses the chapter id from the result message rather than the selected item.
    /// </summary>
    private void ResultFateActiveInfo(object param)
    {
        var data = param as CardSystem.s_c_card_active_fate;
        ModelManager.Instance.Get<CardSystemViewData>().Send_FateOpenPanel(data.chapterId);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(compound_go).onClick = CompoundClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
        // UI界面信息更新(拿到缘分信息)
        MsgDispatch.AddListener("CardFate_OpenInfo", Update_OpenInfo);
        // 卡牌界面打开
        MsgDispatch.AddListener("CardSelectCardItem", OnClickCardItem);
        // 联动转换
        MsgDispatch.AddListener("CardFate_ActiveResult", ResultFateActiveInfo);
        // 翻牌激活
        MsgDispatch.AddListener("Card_CompoundInfo", ResultCardReolve);
    }

    /// <summary>
    /// Removes the same handler pairs AddListeners added, so a destroyed page gets no more
    /// messages.
    /// </summary>
    private void RemoveListeners()
    {
        //UI界面信息更新(拿到缘分信息)
        MsgDispatch.RemoveListener("CardFate_OpenInfo", Update_OpenInfo);
        //卡牌界面打开
        MsgDispatch.RemoveListener("CardSelectCardItem", OnClickCardItem);
        //联动转换
        MsgDispatch.RemoveListener("CardFate_ActiveResult", ResultFateActiveInfo);
        //翻牌激活
        MsgDispatch.RemoveListener("Card_CompoundInfo", ResultCardReolve);
    }

    public override void Init(object param)
    {
        selectItem = param as CardCollectItemView;
        // The page stays unfilled until the "CardFate_OpenInfo" reply reaches Update_OpenInfo.
        ModelManager.Instance.Get<CardSystemViewData>().Send_FateOpenPanel(selectItem.Info.chapterId);
    }

    void Awake()
    {
        // If the component is missing, scroll is null and CreateItem skips creating cells.
        scroll = item_sv.GetComponent<NGUIInfiniteScroll>();

        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
        UIManager.GetInstance().Close("carddetailspage");
    }

    public void CompoundClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(113106, null);
        PlaySound();
    }

    public void CloseClick(GameObject go)
    {
        OnClickClose();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

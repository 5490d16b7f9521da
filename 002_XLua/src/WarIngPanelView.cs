/*
 * Shows a nation war that is in progress. SetInfo takes the war data, starts a countdown that
 * ticks once a second, shows the attacker and defender nation icons with optional allies, shows
 * the free-teleport and add-HP counters, and lays out one cell view per battle cell. A click on a
 * cell arrives as the "SelectCellItem" message and opens a confirm window whose buttons send fly
 * requests through NationSystemPanelViewData. The add-HP button does the same for an HP top-up.
 * Server replies arrive as "Nation_FlyNumRefresh" and "Nation_AddHp", change the shared info
 * object in place and redraw only the affected counters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WarIngPanelView : MonoBehaviour
{
    public GameObject warCellItem_pref;
    /// <summary>
    /// Set on every cell click and read later by the fly button callbacks, so a fly always targets
    /// the most recently clicked cell.
    /// </summary>
    warCellItemView selectItem;
    /// <summary>
    /// Shared war state: the countdown and both reply handlers write its fields in place, so the
    /// labels read back those updated values.
    /// </summary>
    Country.s_c_country_war_data_extra info;
    /// <summary>
    /// Misc config row 1, loaded once; supplies the add-HP limit, the add-HP scale and cost, and
    /// the fly cost tables.
    /// </summary>
    country_miscDB DB;

    /// <summary>
    /// Cell views in sorted cell order, reused across SetInfo calls; the list only grows, and views
    /// past the current cell count are left as they were.
    /// </summary>
    List<warCellItemView> itemList;


    /// <summary>
    /// Handle of the running countdown; SetUI stops it before starting another, otherwise two loops
    /// would each take a second off remainTime every tick.
    /// </summary>
    Coroutine co;
    public UIGrid atk_grid;
    public UIGrid def_grid;
    public GameObject hp_go;

    public UILabel flyNumTip_lbl;
    public UILabel time_lbl;
    public UISprite defend_spr;
    public UISprite attackAlly_spr;
    public UISprite attack_spr;
    public UISprite defendAlly_spr;
    public Transform item_tf;
    public UILabel teleportNum_lbl;
    public Transform fight_tf;

    public UILabel addNum_lbl;
    public GameObject addBlood_go;
    public UILabel btn_lbl;

    public WarIngPanelView()
    {
        DB = JsonDB.Get_country_miscDB(1);
        itemList = new List<warCellItemView>();
    }
    void SetUI()
    {
        if (co != null)
            StopCoroutine(co);
        co = StartCoroutine(CountDown());
        SetNationIcon();
        SetAddNum();

        SetTeleportCount();
    }

    void SetTeleportCount()
    {
        // The count is green while free teleports remain and red at zero or below.
        string countText = info.remainFreeFlyNum.ToString();
        if (info.remainFreeFlyNum > 0)
            countText = ColorFormatHelper.ChangeSingleUIColor(countText, UtilUIColor.Green);
        else
            countText = ColorFormatHelper.ChangeSingleUIColor(countText, UtilUIColor.Red);
        teleportNum_lbl.text = countText;

    }

    void SetAddNum()
    {
        // Hidden first, so players whose nation is not the defender never see the add-HP button;
        // hp_go then mirrors whatever state this ends in.
        addBlood_go.SetActive(false);
        if (info.defCid == Global.mInterClient.mMainCharacter.mNation)
        {

            // A remainAddHpNum of -1 hides the button, and IsCanAddHp must also allow it.
            addBlood_go.SetActive(info.remainAddHpNum != -1 && CheckAddHpLimits());

            string countText = info.remainAddHpNum.ToString();

            if (info.remainAddHpNum > 0)
                countText = ColorFormatHelper.ChangeSingleUIColor(countText, UtilUIColor.Green);
            else
                countText = ColorFormatHelper.ChangeSingleUIColor(countText, UtilUIColor.Red);

            // For example, remainAddHpNum 2 with _war_addhp_num 5 shows a green "2" followed by
            // "/5".
            addNum_lbl.text = StringHelper.BuildString(countText, "/", DB._war_addhp_num);
        }

        hp_go.SetActive(addBlood_go.activeSelf);

    }

    void SetNationIcon()
    {
        // A nation id of 0 or less leaves the sprite name unchanged; the ally sprites are also
        // hidden when their id is not positive.
        if (info.atkCid > 0)
            attack_spr.spriteName = Global.SetCardNationIcon(info.atkCid);
        attackAlly_spr.gameObject.SetActive(info.atkAllyCid > 0);
        if (info.atkAllyCid > 0)
            attackAlly_spr.spriteName = Global.SetCardNationIcon(info.atkAllyCid);

        if (info.defCid > 0)
            defend_spr.spriteName = Global.SetCardNationIcon(info.defCid);
        if (info.defAllyCid > 0)
            defendAlly_spr.spriteName = Global.SetCardNationIcon(info.defAllyCid);
        defendAlly_spr.gameObject.SetActive(info.defAllyCid > 0);

        // Repositioned after the ally sprites are shown or hidden, so each grid closes up around
        // the visible icons.
        atk_grid.Reposition();
        def_grid.Reposition();

    }

    bool CheckAddHpLimits()
    {
        return ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().IsCanAddHp();
    }

    void OnClickAddBtn()
    {
        // Checks run in order: add-HP permission, last cell state, remaining count; only after all
        // three pass does the confirm window open.
        if (!CheckAddHpLimits())
            return;

        // After the sort in CreateItem, the last view holds the cell with the highest cellId and
        // line; a state of 0 there blocks the add.
        if (itemList[itemList.Count - 1].GetInfo().state == 0)
        {
            Global.Alert(Global.GetTip("ADDHP_T1"));
            return;
        }
        if (info.remainAddHpNum <= 0)
        {
            Global.Alert(Global.GetTip("ADDHP_T2"));
            return;
        }

        // For example, _war_addhp_scale 20 gives ratio 0.2, which the tip shows as "0.2%".
        float ratio = DB._war_addhp_scale / 100.0f;
        // The first two ';' parts of _way_addhp_cost fill the tip text.
        string[] bt= DB._way_addhp_cost.Split(';');
        TipParam tip = new TipParam()
        {
            Text = Global.GetTip("ADDHP_T3", bt[0], ratio + "%", bt[1]),

            otherTip = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Dark,true),
                                                Global.GetTip("WheelSurf_1", new object[] { ColorFormatHelper.ChangeSingleUIColor(info.remainAddHpNum.ToString(),UtilUIColor.Orange) })),

            RCallBack = () =>
            {
                // Sent only when the right button is confirmed; the reply comes back through
                // Result_AddHp.
                ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_AddHp();
            },
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip);
    }


    IEnumerator CountDown()
    {
        // Once the countdown has run down to zero here, the label is cleared and new info is
        // requested; info that arrives with no time left requests nothing.
        while (info.remainTime > 0)
        {
            // The label shows the value before the decrement, so remainTime 3 shows 3, 2 and 1
            // over three seconds; the label is then cleared and info is requested.
            string str = TimeFormatHelper.Second2Display((int)info.remainTime, true, true);
            time_lbl.text = Global.GetTip("WAR_T_T", ColorFormatHelper.ChangeSingleUIColor(str, UtilUIColor.Green));

            info.remainTime--;
            yield return WaitForSecondsCache.WaitForSeconds_1;//等待 1秒
            if (info.remainTime <= 0)
            {
                time_lbl.text = "";
                ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_WarOpneInfo();
            }
        }

    }


    void FlyClick()
    {
        // Mode 2 comes from the right button of a fly window.
        ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_Fly(selectItem.GetInfo().mondefId,2);
    }

    void AutoFlyClick()
    {
        // Mode 1 is used by every single-button window and by every left button.
        ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_Fly(selectItem.GetInfo().mondefId,1);
    }

    /// <summary>
    /// click cell
    /// </summary>
    /// <param name="param"></param>
    void OnSelectCellItem(object param)
    {
        selectItem = param as warCellItemView;
        Country.CellInfo cell_info = selectItem.GetInfo();
        TipParam tip = new TipParam();

        // The attacking branch covers a player whose nation is the attacker or its ally; any other
        // player helps and pays from _way_fly_def_cost.
        if (Global.mInterClient.mMainCharacter.mNation == info.atkCid || Global.mInterClient.mMainCharacter.mNation == info.atkAllyCid)//攻防
        {
            // A cell without relive offers only the mode-1 fly, through a single button.
            if (cell_info.relive)
            {
                // Cells with state 0 or 1 also get only the single mode-1 button.
                if (cell_info.state <= 1)
                {
                    tip.isOneButton = true;
                    tip.Text = Global.GetTip("FLY_WAR_TIP");
                    tip.MButtonFont = Global.GetTip("FLY_WAR1");
                    tip.MCallBack = () =>
                    {
                        AutoFlyClick();
                    };
                }
                else
                {
                    if (info.remainFreeFlyNum > 0)
                    {
                        tip.Text = Global.GetTip("FLY_WAR_TIP2", info.remainFreeFlyNum);
                    }
                    else
                    {
                        int jewel_num = 10;
                        string cost = "";
                        // Each '|' entry reads "from;to;cost". jewel_num takes the "to" of the
                        // last entry, so the starting 10 is always replaced.
                        string[] cost_arry = DB._way_fly_atk_cost.Split('|');
                        jewel_num = int.Parse(cost_arry[cost_arry.Length - 1].Split(';')[1]);
                        // A usePayFlyNum of 0 is treated as 1, so the first paid fly is priced by
                        // the first range. For example, with "1;5;20|6;10;50" and usePayFlyNum 6,
                        // cost becomes "50" and jewel_num becomes 10.
                        int index = info.usePayFlyNum;
                        if (info.usePayFlyNum == 0)
                            index = 1;
                        for (int i = 0; i < cost_arry.Length; i++)
                        {
                            string[] arr = cost_arry[i].Split(';');
                            for (int j = 0; j < arr.Length; j++)
                            {
                                // index follows usePayFlyNum, so the range that covers it sets
                                // the cost. If none covers it, cost stays "" and int.Parse throws.
                                if (index >= int.Parse(arr[0]) && index <= int.Parse(arr[1]))
                                {
                                    cost = arr[2];
                                }
                            }
                        }

                        // Strictly greater, so a paid count equal to the last upper bound still
                        // opens the window.
                        if (info.usePayFlyNum > jewel_num)
                        {
                            Global.Alert(Global.GetTip("P&M_B_P&5"));
                            return;
                        }
                        tip.Text = Global.GetTip("P&M_T_I&1");
                        tip.otherTip = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("Consume_tip"), UtilUIColor.Orange);
                        // Icon id and cost shown beside the consume text; the cost is parsed from
                        // the matched range.
                        tip.otherIconName = 19017.ToString();
                        tip.otherNum = int.Parse(cost);
                    }
                    tip.RButtonFont = Global.GetTip("FLY_WAR2");
                    tip.RCallBack = () =>
                    {
                        FlyClick();
                    };
                    tip.LButtonFont = Global.GetTip("FLY_WAR1");
                    tip.LCallBack = () =>
                    {
                        AutoFlyClick();
                    };
                }

            }
            else
            {
                tip.isOneButton = true;
                tip.Text = Global.GetTip("FLY_WAR_TIP1");
                tip.MButtonFont = Global.GetTip("FLY_WAR1");
                tip.MCallBack = () =>
                {
                    AutoFlyClick();
                };
            }
        }
        else//帮忙
        {
            int costtype = 0;
            // The ';' parts are item ids: the first is used only for players with an office, the
            // second in both branches.
            string[] cost_arry = DB._way_fly_def_cost.Split(';');
            string effectLabel = "";
            string str = "";
            string itemText = "";
            // Players with an office see both item names joined by a tip text; everyone else sees
            // only the second item.
            if (Global.mInterClient.mMainCharacter.officeId > 0)
            {
                costtype = int.Parse(cost_arry[0]);
                InterMsg.InterItemDef def;
                // An id missing from mItemDesp2 leaves that name empty, but the label is still
                // built.
                if (InterClient.mItemDesp2.TryGetValue(costtype, out def))
                {
                    str = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(def._DB._quality), def._DB._name);
                }

                costtype = int.Parse(cost_arry[1]);
                InterMsg.InterItemDef def2;
                if (InterClient.mItemDesp2.TryGetValue(costtype, out def2))
                {
                    itemText = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(def2._DB._quality), def2._DB._name);
                }
                effectLabel = StringHelper.BuildString(str, "[-]", ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("J_Y_P_D_11651"), UtilUIColor.Brown_Dark), "[-]", itemText, "[-]", ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Dark, true));
            }
            else
            {
                costtype = int.Parse(cost_arry[1]);
                InterMsg.InterItemDef def3;
                if (InterClient.mItemDesp2.TryGetValue(costtype, out def3))
                {
                    str = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(def3._DB._quality), def3._DB._name);
                }
                effectLabel = StringHelper.BuildString(str, "[-]");
            }

            // costtype holds the second item id here in both branches, so the price always refers
            // to that item.
            int price = CheckFuncHelper.GetShopPrice(19017, costtype);
            tip.Text = Global.GetTip("FLY_WAR_TIP4", effectLabel, price);
            tip.itemType = costtype;
            tip.RButtonFont = Global.GetTip("FLY_WAR2");
            tip.RCallBack = () =>
            {
                FlyClick();
            };
            tip.LButtonFont = Global.GetTip("FLY_WAR1");
            tip.LCallBack = () =>
            {
                AutoFlyClick();
            };
        }
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip);
    }

    /// <summary>
    /// Orders by cellId, then by line, so (2,1) comes before (2,3), which comes before (3,0).
    /// </summary>
    int CompareItem(Country.CellInfo left,Country.CellInfo right)
    {
        int result;
        result = left.cellId.CompareTo(right.cellId);
        if (result == 0)
        {
            result = left.line.CompareTo(right.line);
        }
        return result;
    }

    void CreateItem()
    {
         // Sorts info.cellList in place, so the order also changes for anything else holding this
         // list.
         info.cellList.Sort(CompareItem);
        for (int i = 0; i < info.cellList.Count; i++)
        {
            warCellItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
   
            }
            else
            {
                // A new view is attached under the i-th child of item_tf, so item_tf needs at
                // least as many children as there are cells.
                item = Global.AddWidget<warCellItemView>(item_tf.GetChild(i), warCellItem_pref);
                itemList.Add(item);
            }
            // The fight marker follows the cell in state 1, on new and reused views alike.
            if (info.cellList[i].state == 1)
            {
                // The marker is moved under the view and placed at (0,68,0); if several cells have
                // state 1, it ends on the last of them.
                fight_tf.SetParent(item.transform);
                fight_tf.AFSetXYZ(0, 68, 0);
            }
            item.SetInfo(info.cellList[i]);
        }
    }

    public  void SetInfo(object param)
    {
        // SetUI runs before CreateItem, so the countdown and counters are refreshed before the
        // cells are laid out.
        info = param as Country.s_c_country_war_data_extra;
        SetUI();
        CreateItem();

    }

    void Result_FlyNum(object param)
    {
        Country.s_c_country_war_convey data = param as Country.s_c_country_war_convey;
        // Only the teleport counter is redrawn; the add-HP count is not touched.
        info.remainFreeFlyNum = data.remainFreeFlyNum;
        // usePayFlyNum takes the reply's paid count, so the next price follows it.
        info.usePayFlyNum = data.usePayFlyNum;
        SetTeleportCount();
    }

    void Result_AddHp(object param)
    {
        Country.s_c_country_war_addHp data = param as Country.s_c_country_war_addHp;
        // The first view whose cellId and line match gets the new HP and the count is updated; if
        // none matches, nothing changes.
        for (int i = 0; i < itemList.Count; i++)
        {
            Country.CellInfo cell_info = itemList[i].GetInfo();
            if (cell_info.cellId == data.cellId && cell_info.line == data.line)
            {
                itemList[i].SetBar(data.curHp);
                info.remainAddHpNum = data.remainAddHpNum;
                SetAddNum();
                break;

            }
        }


    }
    void Awake()
    {
        // Handlers registered here are the same ones removed in OnDestroy, so the message
        // subscriptions last as long as the component.
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on addBlood_go.
        UIEventListener.Get(addBlood_go).onClick = AddBloodClick;
    }
    private void AddListeners()
    {
        MsgDispatch.AddListener("SelectCellItem", OnSelectCellItem);
        MsgDispatch.AddListener("Nation_FlyNumRefresh", Result_FlyNum);
        MsgDispatch.AddListener("Nation_AddHp", Result_AddHp);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("SelectCellItem", OnSelectCellItem);
        MsgDispatch.RemoveListener("Nation_FlyNumRefresh", Result_FlyNum);
        MsgDispatch.RemoveListener("Nation_AddHp", Result_AddHp);
    }

    public void AddBloodClick(GameObject go)
    {
        // The confirm flow runs first, then the click sound plays whether or not a window opened.
        OnClickAddBtn();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

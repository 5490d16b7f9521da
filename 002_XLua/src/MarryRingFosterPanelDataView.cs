/*
 * Shows one of three ring soul slots, numbered 0, 1 and 2 and picked by the power, defence and hp
 * tabs. For that slot it shows the item it consumes, how many are in the bag, a usage line, the
 * current attribute total and a projected value, plus a red dot for each slot. Awake registers
 * message listeners, clears the labels and requests a titled background frame. Init stores the
 * MarryRingParam and draws the slot it names. Later ring-data messages replace the param's panel
 * data and redraw, item-change messages redraw the item and attribute parts, and the use button
 * sends the selected slot's item ID to Lua. Each redraw reads listSoulInfo at currentRingTypeID,
 * so it depends on Init having stored a param with panel data.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LogicLibrary;
using MarriageRing;
using UnityEngine;
using AllaNor;
using InterMsg;
using XLua;

public class MarryRingFosterPanelDataView : CustomBehavior 
{
    public UIGrid currentAttri_grid;
    public UIGrid nextAttri_grid;
    public GameObject noFullLevel_go;
    public GameObject fullLevel_go;
    public Transform bg_tf;
    public UIButton power_btn;
    public UISprite powerSelect_spr;
    public UILabel powerFont_lbl;
    public UIButton defence_btn;
    public UISprite defenceSelect_spr;
    public UILabel defenceFont_lbl;
    public UIButton hp_btn;
    public UISprite hpSelect_spr;
    public UILabel hpFont_lbl;
    public Transform consumeItem_tf;
    public UILabel consumeName_lbl;
    public UILabel consumeNum_lbl;
    public UIButton use_btn;
    public UILabel useStatus_lbl;
    public List<UILabel> currentAttriLabelList = new List<UILabel>();
    public List<UILabel> nextAttriLabelList = new List<UILabel>();
    /// <summary>
    /// Maps attribute ID to the per-item value for the selected slot. ShowAttributeData clears and
    /// refills it on every redraw, and the order of its keys decides which label row each attribute
    /// uses.
    /// </summary>
    private Dictionary<int, int> sRingAttrInfoDict = new Dictionary<int, int>();
    private PubItemView consumeItem;
    private int consumeItemID;
    /// <summary>
    /// Position in listSoulInfo of the slot on screen. It starts at -1, so the first
    /// ShowRingSoulData call with 0, 1 or 2 always passes the same-slot check.
    /// </summary>
    private int currentRingTypeID = -1;
    private MarryRingParam marryRingParam;
    private S_C_Ring_Panel S_C_Ring_Panel;

    public string selectBtnSprName = "img_sssd_bq2";
    public string unSelectBtnSprName = "img_sssd_bq1";
    public Color selectBtnLabelColor;
    public Color unselectBtnLabelColor;

    /// <summary>
    /// Holds one dot per listSoulInfo entry, matched by index. ChangeRedPoint reads it at every
    /// soul index, so it needs at least as many entries as listSoulInfo.
    /// </summary>
    public List<GameObject> redPointList; 

    private void Awake() 
    {
        AddUIListeners();
        AddListeners();
        Reset();

        // Builds a frame of 607 by 473 with a localized title and Close as its close callback,
        // then hands it to whichever listener handles SHOW_PUBBGPREFAB.
        PubBgPrefabParam param =
            PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("M_R_P_4"), bg_tf, Close, PubBgPrefabType.BgType1,
                607, 473);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
        
    }

    private void OnDestroy() 
    {
        RemoveListeners();
    }

    private void Reset() 
    {
        GameObjectExpand.AFHide(noFullLevel_go);
        GameObjectExpand.AFHide(fullLevel_go);

        consumeName_lbl.text = "";
        consumeNum_lbl.text = "";
        useStatus_lbl.text = "";

        for (int i = 0; i < currentAttriLabelList.Count; i++)
        {
            currentAttriLabelList[i].text = "";
        }
        for (int i = 0; i < nextAttriLabelList.Count; i++)
        {
            nextAttriLabelList[i].text = "";
        }
    }

    private void AddUIListeners() 
    {
    }

    private void AddListeners() 
    {
        // These two registrations must match RemoveListeners exactly, or OnDestroy leaves handlers
        // bound to a destroyed panel.
        MsgDispatch.AddListener("MarrySystemLogic_UPDATE_RING_DATA", UpdateRingData);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    private void RemoveListeners() 
    {
        MsgDispatch.RemoveListener("MarrySystemLogic_UPDATE_RING_DATA", UpdateRingData);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    public override void Init(object param) 
    {
        // A param of any other type becomes null here, and nothing is drawn for it.
        MarryRingParam tmpMarryRingParam = param as MarryRingParam;
        this.marryRingParam = tmpMarryRingParam;
        if(tmpMarryRingParam != null)
        {
            ShowRingSoulData(tmpMarryRingParam.typeID);
        }
		ChangeRedPoint();
    }

    /// <summary>
    /// Swaps in the whole panel payload and redraws. It keeps the same slot, so ChangeButtonStatus
    /// is not needed, and ShowConsumeData refreshes the red dots.
    /// </summary>
    private void UpdateRingData(object cmd) 
    {
        S_C_Ring_Panel tmpS_C_Ring_Panel = cmd as S_C_Ring_Panel;
        if(tmpS_C_Ring_Panel != null)
        {
            marryRingParam.S_C_Ring_Panel = tmpS_C_Ring_Panel;
            
            ShowConsumeData();
            ShowAttributeData();
            CheckFullLevelStatus();
        }
    }

    /// <summary>
    /// Merges a single soul update: every entry with the same nSoulID is replaced, and then the
    /// slot on screen is redrawn.
    /// </summary>
    private void UpdateRingData1(object cmd)
    {
        S_C_Use_Soul_Item tmpS_C_Use_Soul_Item = cmd as S_C_Use_Soul_Item;
        if (tmpS_C_Use_Soul_Item != null)
        {
            for (int i = 0; i < marryRingParam.S_C_Ring_Panel.listSoulInfo.Count; i++)
            {
                if (marryRingParam.S_C_Ring_Panel.listSoulInfo[i].nSoulID == tmpS_C_Use_Soul_Item.SoulInfo.nSoulID)
                {
                    marryRingParam.S_C_Ring_Panel.listSoulInfo[i] = tmpS_C_Use_Soul_Item.SoulInfo;
                }
            }

            ShowConsumeData();
            ShowAttributeData();
            CheckFullLevelStatus();
        }
    }

    private void Process_Item_Change(object param)
    {
        Dictionary<string, int> eventDict = param as Dictionary<string, int>;
        if(eventDict != null)
        {
            // The dictionary must contain both "clientmsg" and "typeID", because the indexer
            // throws KeyNotFoundException for a missing key. Full-level state is not rechecked
            // here because it depends only on soul counts, not on bag contents.
            if(eventDict["clientmsg"] != 1 && eventDict["typeID"] == consumeItemID)
            {
                ShowConsumeData();
                ShowAttributeData();
            }
        }
    }

    private void ShowRingSoulData(int ringTypeID)
    {
        // Clicking the tab that is already selected does nothing. A null param stops here before
        // any list access.
        if (marryRingParam == null || ringTypeID == currentRingTypeID)
        {
            return;
        }

        currentRingTypeID = ringTypeID;

        ChangeButtonStatus();
        ShowConsumeData();
        ShowAttributeData();
        CheckFullLevelStatus();
    }

    private void ShowConsumeData() 
    {
        // The tab index is used directly as the list position, so listSoulInfo must keep the slots
        // in tab order.
        sRingSoul tmpsRingSoul = marryRingParam.S_C_Ring_Panel.listSoulInfo[currentRingTypeID];
        consumeItemID = tmpsRingSoul.nSoulID;

        UtilItemParam param =new UtilItemParam();
        param.mParent = consumeItem_tf;
        param.mTypeID = tmpsRingSoul.nSoulID;
        // The item view is created once, and later calls rebuild it in place with the new item ID.
        if (consumeItem == null)
        {
            consumeItem = UIMsgReceive.instance.CreatPubItem(param);
        }
        else
        {
            consumeItem.Create(param);
        }

        InterItemDef itemDef = Global.mInterClient.TryGetItemDesp(tmpsRingSoul.nSoulID);
        if (itemDef != null)
        {
            consumeName_lbl.text = StringHelper.BuildString(
            EquipUtil.GetEffectLabelColor(itemDef._DB._quality),
            itemDef._DB._name, "[-]");

            int tmpItemNum = InterItemDef.GetItemNumInBag(tmpsRingSoul.nSoulID);
            consumeNum_lbl.text = Global.GetTip("M_R_F_P_D_11532", tmpItemNum);
        }

        // Fills the usage tip with a colour code, used and allowed counts, another colour code and
        // the gain for the next level.
        useStatus_lbl.text = Global.GetTip("M_R_F_P_D_11533", "[A34D2F]",
            tmpsRingSoul.nNowUse, tmpsRingSoul.nCanUse, "[A34D2F]", tmpsRingSoul.nNextLevelAdd);

        // Bag counts may have changed, so the dots for every slot are refreshed along with this
        // slot.
        ChangeRedPoint();

    }

    private void ShowAttributeData()
    {
        sRingAttrInfoDict.Clear();
        sRingSoul tmpsRingSoul = marryRingParam.S_C_Ring_Panel.listSoulInfo[currentRingTypeID];

        InterItemDef tmpItemDef = Global.mInterClient.TryGetItemDesp(tmpsRingSoul.nSoulID);

        Dictionary<int, int> AttributeDict =new Dictionary<int, int>();
        // The item's _use text is read as "id;value" pairs joined by '|'. Parts with fewer than
        // two fields are skipped, and a repeated ID keeps its last value. For example, "32;15|4;8"
        // gives {32:15, 4:8}.
        string[] tmpAttributeStrArray = tmpItemDef._DB._use.Split('|');
        for (int i = 0; i< tmpAttributeStrArray.Length; i++) 
        {
            string[] tmpStrArray = tmpAttributeStrArray[i].Split(';');
            if (tmpStrArray.Length >= 2) 
            {
                if (!AttributeDict.ContainsKey(int.Parse(tmpStrArray[0]))) 
                {
                    AttributeDict.Add(int.Parse(tmpStrArray[0]), int.Parse(tmpStrArray[1]));
                } 
                else 
                {
                    AttributeDict[int.Parse(tmpStrArray[0])] = int.Parse(tmpStrArray[1]);
                }
            }
        }

        if (tmpItemDef != null)
        {
            // Keeps only the IDs this slot shows: 32 for slot 0, 4 and 5 for slot 1, and 1 for
            // slot 2. If none of them is present, no row is shown.
            switch (currentRingTypeID)
            {
                case 0:
                    if(AttributeDict.ContainsKey(32))
                        sRingAttrInfoDict[32] = AttributeDict[32];
                    break;
                case 1:
                    if (AttributeDict.ContainsKey(4))
                    {
                        sRingAttrInfoDict[4] = AttributeDict[4];
                    }
                    if (AttributeDict.ContainsKey(5))
                    {
                        sRingAttrInfoDict[5] = AttributeDict[5];
                    }
                    break;
                case 2:
                    if(AttributeDict.ContainsKey(1))
                        sRingAttrInfoDict[1] = AttributeDict[1];
                    break;
                default:
                    break;
            }
        }

        var tmpAttributeKeys = new List<int>(sRingAttrInfoDict.Keys);

        for (int i = 0; i < tmpAttributeKeys.Count; i++) 
        {
            int attributeKey = tmpAttributeKeys[i];

            string attributeName = Global.GetAttributeNameWithSpace(attributeKey);
            // The current total is the per-item value times the count already used. For example,
            // 15 × 6 = 90.
            string attributeValue = Global.GetAttributeNum(attributeKey, sRingAttrInfoDict[attributeKey] * tmpsRingSoul.nNowUse);
            // Rows are filled only while both label lists have a slot for index i.
            if (i < currentAttriLabelList.Count && i < nextAttriLabelList.Count) 
            {
                currentAttriLabelList[i].text = StringHelper.BuildString("[84675D]", attributeName, "[-]", "      ", "[84675D]", attributeValue, "[-]");
                GameObjectExpand.AFShow(currentAttriLabelList[i].gameObject);

                // levelUpCount is the smaller of the remaining allowance and the bag count. For
                // example, with nCanUse 10, nNowUse 6 and 3 items, it is 3 and the next label
                // shows 15 × 9 = 135. With 0 items it shows a single step, 15 × 7 = 105.
                int exceedMaxLevelCount = tmpsRingSoul.nCanUse - tmpsRingSoul.nNowUse;
                int ItemCountInBag = InterItemDef.GetItemNumInBag(tmpsRingSoul.nSoulID);
                int levelUpCount = ItemCountInBag >= exceedMaxLevelCount ? exceedMaxLevelCount : ItemCountInBag;
                if (levelUpCount == 0)
                {
                    // int.Parse needs GetAttributeNum to return plain integer text here; formatted
                    // output would throw FormatException.
                    int nextLevelValue = int.Parse(Global.GetAttributeNum(attributeKey, sRingAttrInfoDict[attributeKey] * (tmpsRingSoul.nNowUse + 1)));
                    nextAttriLabelList[i].text = nextLevelValue.ToString();
                }
                else
                {
                    int nextLevelValue = int.Parse(Global.GetAttributeNum(attributeKey, sRingAttrInfoDict[attributeKey] * (tmpsRingSoul.nNowUse + levelUpCount)));
                    nextAttriLabelList[i].text = nextLevelValue.ToString();
                }
                GameObjectExpand.AFShow(nextAttriLabelList[i].gameObject);

            }
        }

        // Hides leftover rows from a slot that had more attributes. It indexes nextAttriLabelList
        // with the same i, so both lists must be at least as long.
        for (int i = 0; i < currentAttriLabelList.Count; i++) 
        {
            if (i >= tmpAttributeKeys.Count) 
            {
                GameObjectExpand.AFHide(currentAttriLabelList[i].gameObject);
                GameObjectExpand.AFHide(nextAttriLabelList[i].gameObject);
            }
        }

        // Repositioning after the show and hide steps lets each grid close the gaps left by hidden
        // rows.
        currentAttri_grid.Reposition();
        nextAttri_grid.Reposition();
    }

    private void CheckFullLevelStatus()
    {
        sRingSoul tmpsRingSoul = marryRingParam.S_C_Ring_Panel.listSoulInfo[currentRingTypeID];
        // A slot counts as maxed only when its usage cap is reached and the next level adds
        // nothing. For example, nNowUse 10, nCanUse 10 and nNextLevelAdd 0 shows the full-level
        // view.
        if (tmpsRingSoul.nNowUse >= tmpsRingSoul.nCanUse && tmpsRingSoul.nNextLevelAdd <= 0)
        {
            GameObjectExpand.AFShow(fullLevel_go);
            GameObjectExpand.AFHide(noFullLevel_go);
        }
        else
        {
            GameObjectExpand.AFHide(fullLevel_go);
            GameObjectExpand.AFShow(noFullLevel_go);
        }
    }

    private void ChangeButtonStatus() 
    {
        // Gives the selected tab the select sprite, an outline and the select colour, and sets the
        // other two to the plain style. Any index other than 0, 1 or 2 leaves the styles as they
        // were.
        switch (currentRingTypeID)
        {
            case 0:
                powerSelect_spr.spriteName = selectBtnSprName;
                defenceSelect_spr.spriteName = unSelectBtnSprName;
                hpSelect_spr.spriteName = unSelectBtnSprName;

                powerFont_lbl.effectStyle = UILabel.Effect.Outline;
                defenceFont_lbl.effectStyle = UILabel.Effect.None;
                hpFont_lbl.effectStyle = UILabel.Effect.None;
                powerFont_lbl.color = selectBtnLabelColor;
                defenceFont_lbl.color = unselectBtnLabelColor;
                hpFont_lbl.color = unselectBtnLabelColor;
                break;
            case 1:
                powerSelect_spr.spriteName = unSelectBtnSprName;
                defenceSelect_spr.spriteName = selectBtnSprName;
                hpSelect_spr.spriteName = unSelectBtnSprName;

                powerFont_lbl.effectStyle = UILabel.Effect.None;
                defenceFont_lbl.effectStyle = UILabel.Effect.Outline;
                hpFont_lbl.effectStyle = UILabel.Effect.None;
                powerFont_lbl.color = unselectBtnLabelColor;
                defenceFont_lbl.color = selectBtnLabelColor;
                hpFont_lbl.color = unselectBtnLabelColor;
                break;
            case 2:
                powerSelect_spr.spriteName = unSelectBtnSprName;
                defenceSelect_spr.spriteName = unSelectBtnSprName;
                hpSelect_spr.spriteName = selectBtnSprName;

                powerFont_lbl.effectStyle = UILabel.Effect.None;
                defenceFont_lbl.effectStyle = UILabel.Effect.None;
                hpFont_lbl.effectStyle = UILabel.Effect.Outline;
                powerFont_lbl.color = unselectBtnLabelColor;
                defenceFont_lbl.color = unselectBtnLabelColor;
                hpFont_lbl.color = selectBtnLabelColor;
                break;
            default:
                break;
        }
    }

    private void ChangeRedPoint()
    {
        for (int i = 0; i < marryRingParam.S_C_Ring_Panel.listSoulInfo.Count; i++)
        {
            sRingSoul tmpsRingSoul = marryRingParam.S_C_Ring_Panel.listSoulInfo[i];
            int exceedMaxLevelCount = tmpsRingSoul.nCanUse - tmpsRingSoul.nNowUse;
            int ItemCountInBag = InterItemDef.GetItemNumInBag(tmpsRingSoul.nSoulID);
            // The dot appears only when the slot can still take items and the bag holds at least
            // one.
            if (exceedMaxLevelCount > 0 && ItemCountInBag > 0)
            {
                GameObjectExpand.AFShow(redPointList[i]);
            }
            else
            {
                GameObjectExpand.AFHide(redPointList[i]);
            }
        }
    }

    private void Close() 
    {
        // Closes the panel by the key it was registered under with UIManager.
        UIManager.GetInstance().Close("marryringfosterpanel");
    }

    public void PowerClick() 
    {
        ShowRingSoulData(0);
    }

    public void DefenceClick() 
    {
        ShowRingSoulData(1);
    }

    public void HpClick() 
    {
        ShowRingSoulData(2);
    }

    /// <summary>
    /// Sends message 102 to the Lua MarriageRing module with the selected slot's item ID. It does
    /// not change the view itself; redrawing waits for the listeners registered in AddListeners.
    /// </summary>
    public void UseClick()
    {
        LoggerHelper.Info("使用戒灵");
        if (marryRingParam != null)
        {
            C_S_Use_Soul_Item tmpC_S_Use_Soul_Item = new C_S_Use_Soul_Item();
            tmpC_S_Use_Soul_Item.nItemId = marryRingParam.S_C_Ring_Panel.listSoulInfo[currentRingTypeID].nSoulID;
            LoggerHelper.Info("戒灵ID====" + tmpC_S_Use_Soul_Item.nItemId);
            Global.SendLuaMsg("MarriageRing", 102, tmpC_S_Use_Soul_Item);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/*
 * Fills one item tooltip panel from an item id and bag position. InitItemData looks up the item
 * definition, draws the icon, name, type, owned count, level condition and bind flag, then hands
 * off to helpers for sell price, goto buttons, action buttons and an optional 3D model. Signature
 * soul items get their own attribute and suit section, and its stacked heights decide where the
 * goto panel sits; other items show plain description text. Widget lists persist across calls and
 * are reused, with surplus entries hidden rather than destroyed. A message listener added in Awake
 * and removed in OnDestroy opens a skill detail popup when a pet skill icon is clicked.
 */
using System.Collections.Generic;
using DataLibrary;
using EquipSystem;
using InterMsg;
using UnityEngine;
using AllaNor;
using Mount;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class NormalItemTipsView : MonoBehaviour
{
    public UILabel countDown_lbl;
    public GameObject gotoBtnPanel_go;

    public GameObject signatureItem_go;
    public UIGrid signatureAttr_grid;
    public UILabel signatureSuitName_lbl;
    public UIGrid signatureSuitAttr_grid;
    public UILabel signatureRate_lbl;
    public UILabel signatureNeedMoney_lbl;

    public GameObject skillDontShow_go;
    public GameObject getText_go;
    public UISprite descBg_spr;
    public UISprite bg_spr;
    public Transform descPanel_tf;
    public GameObject modelPanel_go;
    public Transform power_tf;
    public UISprite model_spr;
    public Transform destroyBtn_tf;
    public UIGrid eventBtn_grid;
    public Transform itemIcon_tf;
    public UILabel itemName_lbl;
    public UILabel typeDesc_lbl;
    public UILabel hasNum_lbl;
    public UILabel condition_lbl;
    public GameObject bindTips_go;
    public UIScrollView itemDesc_sv;
    public UILabel itemDesc_lbl;
    public UIGrid gotoBtn_grid;
    public UILabel sellPrice_lbl;
    public UISprite sellIcon_spr;
    public GameObject ItemTipsEventBtn_pref;
    public GameObject ItemTipsGotoBtn_pref;
    public GameObject EquipSignatureAttrItem_pref;

    public UIScrollView petSkill_sv;
    public UIGrid petSkill_grid;
    public GameObject petSkillItem_pre;
    /// <summary>
    /// Pool of pet skill icons under petSkill_grid, grown on demand by ShowPetSkill and kept
    /// between tooltips.
    /// </summary>
    private List<ShenJiangSkillItemView> petSkillList = new List<ShenJiangSkillItemView>();
    /// <summary>
    /// Skill detail popup, created on the first click and then shown and refilled on later clicks.
    /// </summary>
    private ShenJiangSkillTipsView ShenJiangSkillTipsView;
    public ShenJiangSkillTipsView ShenJiangSkillTips_pre;

    /// <summary>
    /// Icon widget under itemIcon_tf, created once and then rebuilt in place with Create on each
    /// later call.
    /// </summary>
    private PubItemView itemInitData;
    /// <summary>
    /// Pools for goto buttons, action buttons, signature attribute rows and suit rows. Each Show
    /// pass fills entries from index 0, creates more only when the pool is too short, and hides the
    /// rest.
    /// </summary>
    private List<ItemTipsGotoBtnView> gotoBtnList = new List<ItemTipsGotoBtnView>();
    private List<ItemTipsEventBtnView> eventBtnList = new List<ItemTipsEventBtnView>();
    private List<EquipSignatureAttrItemView> signatureAttrItemList = new List<EquipSignatureAttrItemView>();
    private List<EquipSignatureAttrItemView> signatureSuitAttrItemList = new List<EquipSignatureAttrItemView>();
    /// <summary>
    /// Dedicated widget for the action whose label matches tip "p_10187". It sits under
    /// destroyBtn_tf instead of in eventBtn_grid.
    /// </summary>
    private ItemTipsEventBtnView destroyBtn;
    /// <summary>
    /// Highest local Y the goto panel may take. Computed positions above it are pulled down to it,
    /// so the panel never sits higher than -205.
    /// </summary>
    private float gotoBtnLimitPosY = -205;

    private UI3DModel ui3DModel;
    private PubPowerData pubPowerData;

    private void Awake()
    {
        // Listeners go in first so that skill icon clicks are handled as soon as the panel exists.
        // OnDestroy removes the same handler to end the subscription.
        AddListeners();
        // The model renderer is taken from the pool once and bound to model_spr. ShowModel reuses
        // it for every item, and turning rotation off keeps the model still.
        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(false);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ClickItem_ShenJiangSkill_Tips", ClickSkillItem);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ClickItem_ShenJiangSkill_Tips", ClickSkillItem);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitItemData(UtilNormalItemTipsData tips_data)
    {
        // A null argument leaves the panel showing whatever it showed before.
        if (tips_data == null)
        {
            return;
        }

        // This is the same object the caller passed, not a copy, so the buttons added to btnList
        // further down end up in the caller's data.
        var tips_data_copy = tips_data;
        InterItem item = null;
        // item stays null when the position holds nothing, for example when the tip is for an item
        // that is not in the bag. It is only used for the bind flag.
        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(tips_data_copy.pos))
        {
            item = (InterItem) Global.mInterClient.mMainCharacter.mItems[tips_data_copy.pos];
        }

        // All drawing depends on the definition row. With no row for the id, the method draws
        // nothing.
        var item_db = JsonDB.Get_itemdefDB(tips_data_copy.itemId);
        if (item_db != null)
        {
            var param = new UtilItemParam();
            param.mTypeID = tips_data_copy.itemId;
            param.mParent = itemIcon_tf;
            param.CanClick = false;
            if (itemInitData != null)
            {
                itemInitData.Create(param);
            }
            else
            {
                itemInitData = Global.uiMsgReceive.CreatPubItem(param);
            }

            itemName_lbl.text = (ColorFormatHelper.GetHexColorByQuality(item_db._quality, false, true) + item_db._name);
            typeDesc_lbl.text = item_db._type_desp;

            // SetMeiRenSkill runs after this with a condition that also covers mount skills. Both
            // methods set the same widgets, so the layout from the second call is the one that
            // remains.
            SetSkillShow(InterItemDef.IsMountSkill(item_db._sub_type));
            SetMeiRenSkill(InterItemDef.IsMeiRenSkill(item_db._sub_type) || InterItemDef.IsMountSkill(item_db._sub_type));

            // Signature soul items replace the description text with attribute rows, suit
            // progress, success rate, silver cost and an equip button.
            if (InterItemDef.IsSignatureSoulItem(tips_data_copy.itemId))
            {
                itemDesc_lbl.gameObject.AFHide();
                signatureItem_go.AFShow();
                EquipSignatureDB signDB = JsonDB.Get_EquipSignatureDB(tips_data_copy.itemId);
                if (signDB != null)
                {
                    // Copies the attribute pairs into a dictionary so that keys 2 and 3 can be
                    // checked for each other. A repeated key in the data makes Add throw.
                    Dictionary<int, long> attrDic = new Dictionary<int, long>();
                    for (int i = 0; i < signDB._attr.Length; i++)
                    {
                        var key = signDB._attr[i]._key;
                        var value = signDB._attr[i]._value;
                        attrDic.Add(key, value);
                    }

                    int index = 0;
                    foreach (KeyValuePair<int, long> attrKvp in attrDic)
                    {
                        if (index >= signatureAttrItemList.Count)
                        {
                            var attrItem = Global.AddWidget<EquipSignatureAttrItemView>(signatureAttr_grid.transform, EquipSignatureAttrItem_pref);
                            signatureAttrItemList.Add(attrItem);
                        }
                        else
                        {
                            signatureAttrItemList[index].gameObject.AFShow();
                        }

                        // Key 2 and key 3 share one row when both are present. The key 2 row gets
                        // the white-tagged name and receives the key 3 value as an extra argument.
                        if (attrKvp.Key == 2)
                        {
                            string attrName = "";
                            if (attrDic.ContainsKey(3))
                            {
                                attrName = StringHelper.BuildString("[F1F0D6]", Global.GetAttributeName(2), "[-]");
                                signatureAttrItemList[index].InitData2(attrKvp.Key, attrKvp.Value, attrName, attrDic[3]);
                            }
                            else
                            {
                                attrName = Global.GetAttributeName(2, false, 0, false, true);
                                signatureAttrItemList[index].InitData2(attrKvp.Key, attrKvp.Value, attrName);
                            }
                        }
                        else if (attrKvp.Key == 3)
                        {
                            // When key 2 is present, its row already shows key 3. The continue
                            // skips index++, so no row slot is used for it.
                            if (attrDic.ContainsKey(2))
                            {
                                continue;
                            }
                            else
                            {
                                string attrName = Global.GetAttributeName(3, false, 0, false, true);
                                signatureAttrItemList[index].InitData2(attrKvp.Key, attrKvp.Value, attrName);
                            }
                        }
                        else
                        {
                            signatureAttrItemList[index].InitData2(attrKvp.Key, attrKvp.Value);
                        }

                        index++;
                    }

                    // Rows left over from an earlier, longer item are hidden.
                    for (int i = index; i < signatureAttrItemList.Count; i++)
                    {
                        signatureAttrItemList[i].gameObject.AFHide();
                    }

                    // Counts the equipped signature nodes whose soul belongs to the same suit as
                    // this item. Each node's soul id must resolve to a signature row, or the
                    // lookup fails.
                    int chipAlreadyNum = 0;
                    var viewData = ModelManager.Instance.Get<EquipUpgradeViewData>();
                    foreach (var item1 in viewData.signatureNodeDic.Values)
                    {
                        if (JsonDB.Get_EquipSignatureDB(item1.nSoulId)._suitId == signDB._suitId)
                        {
                            chipAlreadyNum++;
                        }
                    }

                    string suitName = "";
                    int needNum = 0;
                    List<EquipSignatureSuitDB> suitAttrList = new List<EquipSignatureSuitDB>();
                    // Gathers every suit tier with this suit id. The name comes from the first
                    // tier with a non-empty name, and needNum is the largest tier count. For
                    // example, tiers needing 2 and 4 pieces with 1 equipped give "Name(1/4)".
                    foreach (var item1 in JsonDB.EquipSignatureSuitDBDict.Values)
                    {
                        if (item1._suitId == signDB._suitId)
                        {
                            suitAttrList.Add(item1);
                            if (string.IsNullOrEmpty(suitName))
                            {
                                suitName = item1._suitName;
                            }

                            if (needNum < item1._num)
                            {
                                needNum = item1._num;
                            }
                        }
                    }

                    signatureSuitName_lbl.text = StringHelper.BuildString(suitName, "(", chipAlreadyNum, "/", needNum, ")");
                    signatureSuitName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(item_db._quality);
                    // Places the suit label below the attribute grid using the raw attribute
                    // count, including a merged key 3. With the grid at y 0, three attributes and
                    // a cellHeight of 30, the label lands at -102 and the suit grid at -128.
                    signatureSuitName_lbl.transform.AFSetY(signatureAttr_grid.transform.localPosition.y - 12 -
                                                           signDB._attr.Length * signatureAttr_grid.cellHeight);
                    signatureSuitAttr_grid.transform.AFSetY(signatureSuitName_lbl.transform.localPosition.y - 26);

                    // _succRate is in hundredths. 7550 gives 75.5 and shows "75.5"; 8000 gives 80,
                    // which has no fraction and shows "80".
                    float rate = signDB._succRate / 100f;
                    signatureRate_lbl.text = Global.GetTip("P&N_I_T&8", rate % 1 > 0 ? rate.ToString("f1") : ((int)rate).ToString());
                    // The rate label sits 8 units below the last suit row, and the silver label
                    // sits 24 below the rate label.
                    signatureRate_lbl.transform.AFSetY(
                        signatureSuitAttr_grid.transform.localPosition.y - 8 -
                        signatureSuitAttr_grid.cellHeight * suitAttrList.Count);
                    signatureNeedMoney_lbl.text = signDB._consumeSilver.ToString();
                    signatureNeedMoney_lbl.transform.AFSetY(signatureRate_lbl.transform.localPosition.y - 24);

                    // Measured from the signature block's own origin, then clamped. A result of
                    // -150 becomes -205, while -300 stays -300.
                    float posY = signatureNeedMoney_lbl.transform.localPosition.y -
                                 signatureItem_go.transform.localPosition.y - 24;
                    if (posY > gotoBtnLimitPosY)
                    {
                        posY = gotoBtnLimitPosY;
                    }

                    gotoBtnPanel_go.transform.AFSetY(posY);

                    for (int i = 0; i < suitAttrList.Count; i++)
                    {
                        var item2 = suitAttrList[i];
                        if (i >= signatureSuitAttrItemList.Count)
                        {
                            var attrItem = Global.AddWidget<EquipSignatureAttrItemView>(signatureSuitAttr_grid.transform, EquipSignatureAttrItem_pref);
                            signatureSuitAttrItemList.Add(attrItem);
                        }
                        else
                        {
                            signatureSuitAttrItemList[i].gameObject.AFShow();
                        }

                        // The grid is repositioned on each pass, so rows already placed are laid
                        // out again as new ones are added.
                        signatureSuitAttr_grid.Reposition();
                        var item2Name = StringHelper.BuildString(
                            chipAlreadyNum >= item2._num ? "[45bc55]" : ColorFormatHelper.GetAttrTypeColorHexItemTips(),
                            Global.GetTip("P&E_S_P&9",item2._num), 
                            "[-]");

                        // Same merge rule as the item rows. If the first two attributes are keys 2
                        // and 3, they share one row. Otherwise only the first attribute is shown,
                        // so a tier with no attributes would make _attr[0] fail.
                        if (item2._attr.Length > 1 && item2._attr[0]._key == 2 && item2._attr[1]._key == 3)
                        {
                            item2Name = StringHelper.BuildString(item2Name, " ", Global.GetAttributeName(2));
                            signatureSuitAttrItemList[i].InitData2(2, item2._attr[0]._value, item2Name, item2._attr[1]._value);
                        }
                        else
                        {
                            item2Name = StringHelper.BuildString(item2Name, " ", Global.GetAttributeName(item2._attr[0]._key));
                            signatureSuitAttrItemList[i].InitData2(item2._attr[0]._key, item2._attr[0]._value, item2Name);
                        }
                    }

                    for (int i = suitAttrList.Count; i < signatureSuitAttrItemList.Count; i++)
                    {
                        signatureSuitAttrItemList[i].gameObject.AFHide();
                    }

                    // Creates the list if needed so the equip action can be added after any
                    // caller-supplied buttons.
                    if (tips_data_copy.btnList == null)
                    {
                        tips_data_copy.btnList = new List<UtilButtonParam>();
                    }

                    // The equip button appears only for a soul that is in a bag position and
                    // currently held there.
                    if (InterItemDef.IsInBag(tips_data_copy.pos) && Global.mInterClient.mMainCharacter.mItems.ContainsKey(tips_data_copy.pos))
                    {
                        var mButtonData = new UtilButtonParam();
                        mButtonData.ButtonFont = Global.GetTip("P&N_I_T&10");
                        mButtonData.CallBack = () =>
                        {
                            // Checked again at click time, since the item may have moved or been
                            // used while the tip was open.
                            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(tips_data_copy.pos))
                            {
                                // If the target dress slot already holds a soul, the player first
                                // confirms replacing it. The prompt names the new soul, the silver
                                // cost and the old soul, each in its quality color.
                                if (viewData.signatureNodeDic.ContainsKey(signDB._eqpDressPos))
                                {
                                    var signOldDB = JsonDB.Get_itemdefDB(viewData.signatureNodeDic[signDB._eqpDressPos].nSoulId);
                                    var tips = new TipParam();
                                    tips.Title = Global.GetTip("A_U_G_P_L_10119");
                                    tips.Text = Global.GetTip("P&E_S_P&10"
                                        , ColorFormatHelper.GetHexColorByQuality(item_db._quality) + item_db._name +
                                        "[-]"
                                        , signDB._consumeSilver
                                        , ColorFormatHelper.GetHexColorByQuality(signOldDB._quality) +
                                        signOldDB._name + "[-]"
                                    );
                                    
                                    // The request is sent only when the player confirms. It
                                    // carries the soul id, the target slot and the bag position of
                                    // the soul card.
                                    tips.RCallBack = () =>
                                    {
                                        C_S_Signature sign = new C_S_Signature();
                                        sign.nSoulCardId = tips_data_copy.itemId;
                                        sign.nPos = signDB._eqpDressPos;
                                        sign.nSoulCardPos = tips_data_copy.pos;
                                        Global.SendLuaMsg("EquipSystem", 130, sign);
                                    };
                                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tips, false);
                                    // The tooltip is closed right after the confirm window opens,
                                    // so the callback does not rely on this panel still being
                                    // shown.
                                    MsgDispatch.SendMsg("ItemTipsViewData_CloseTips", null, true);
                                }
                                else
                                {
                                    // With the slot free, the request goes out at once and the
                                    // tooltip closes.
                                    C_S_Signature sign = new C_S_Signature();
                                    sign.nSoulCardId = tips_data_copy.itemId;
                                    sign.nPos = signDB._eqpDressPos;
                                    sign.nSoulCardPos = tips_data_copy.pos;
                                    Global.SendLuaMsg("EquipSystem", 130, sign);
                                    MsgDispatch.SendMsg("ItemTipsViewData_CloseTips", null, true);
                                }
                            }
                        };
                        tips_data_copy.btnList.Add(mButtonData);
                    }
                }
            }
            else
            {
                signatureItem_go.AFHide();
                itemDesc_lbl.gameObject.AFShow();
                // The description gets a fixed color prefix. The goto panel is placed 24 units
                // below the label's rendered height and clamped the same way as in the signature
                // branch.
                itemDesc_lbl.text = StringHelper.BuildString("[927A71]", item_db._desp);

                float posY = itemDesc_lbl.transform.localPosition.y - itemDesc_lbl.height - 24;
                if (posY > gotoBtnLimitPosY)
                {
                    posY = gotoBtnLimitPosY;
                }

                gotoBtnPanel_go.transform.AFSetY(posY);
            }

            // Scrolls the description back to its start, so a long text from the previous item
            // does not leave the view scrolled.
            itemDesc_sv.ResetPosition();

            // Shows the bag count by default; a positive haveNum from the caller overrides it, for
            // cases where the count comes from elsewhere.
            hasNum_lbl.text = Global.GetTip("P&N_I_T&1", InterItemDef.GetItemNumInBag(tips_data_copy.itemId));
            if (tips_data_copy.haveNum > 0)
            {
                hasNum_lbl.text = Global.GetTip("P&N_I_T&1", tips_data_copy.haveNum);
            }

            //物品使用等级条件
            if (item_db._need_level > 0)
            {
                // Colors the required level by whether the character's level meets it, then lets
                // ConditionSpecialShow replace the text for special sub types.
                var enoughHex = ColorFormatHelper.GetEnoughColorHex(Global.mInterClient.mMainCharacter.mLevel >=
                                                                    item_db._need_level);
                condition_lbl.text = Global.GetTip("P&N_I_T&2", enoughHex + item_db._need_level);
                ConditionSpecialShow(item_db);
            }
            else
            {
                condition_lbl.text = "";
            }

            if (item != null)
            {
                // Bind status is read from the held item's flags. Items that are not held never
                // show the bind hint.
                bindTips_go.SetActive(InterItemDef.CheckItemFlag(item.mItemFlags, InterItemDef.ItemFlag.Bind));
            }
            else
            {
                bindTips_go.AFHide();
            }

            // These helpers run in this order on every call. Each one resets or hides its own
            // widgets, so a panel reused for a new item does not keep old buttons or models.
            ShowSellPrice(item_db);
            ShowGotoBtnItems(item_db);
            ShowEventBtnItems(tips_data_copy.btnList);
            ShowModel(item_db);
        }
    }

    /// <summary>
    /// Only sub type 58 is handled. The level color is checked against the mount's level, or
    /// against the character's level when no mount info exists, and a different tip template is
    /// used.
    /// </summary>
    private void ConditionSpecialShow(itemdefDB itemDB)
    {
        if (itemDB != null)
        {
            var enoughHex = ColorFormatHelper.GetEnoughColorHex(Global.mInterClient.mMainCharacter.mLevel >=
                                                                itemDB._need_level);
            if (itemDB._sub_type == 58)//Mount
            {
                var mountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
                if (mountInfo != null)
                {
                    enoughHex = ColorFormatHelper.GetEnoughColorHex(mountInfo.nLevel
                        >= itemDB._need_level);
                }
                condition_lbl.text = Global.GetTip("P&N_I_T&13", enoughHex + itemDB._need_level);
            }
        }
    }

    /// <summary>
    /// Switches between two fixed layouts. The compact one (background 409x355, description
    /// 369x200, panel moved down 150) hides the goto buttons; the full one (409x609 and 369x371 at
    /// y 0) shows them.
    /// </summary>
    private void SetSkillShow(bool isShowSkill)
    {
        if (isShowSkill)
        {
            condition_lbl.transform.AFSetY(196);
            typeDesc_lbl.transform.AFSetY(196);
            skillDontShow_go.AFHide();
            gotoBtnPanel_go.AFHide();
            bg_spr.SetDimensions(409, 355);
            descBg_spr.SetDimensions(369, 200);
            base.transform.AFSetY(-150);
        }
        else
        {
            skillDontShow_go.AFShow();
            gotoBtnPanel_go.AFShow();
            condition_lbl.transform.AFSetY(217);
            typeDesc_lbl.transform.AFSetY(217);
            bg_spr.SetDimensions(409, 609);
            descBg_spr.SetDimensions(369, 371);
            base.transform.AFSetY(0);
        }
    }

    /// <summary>
    /// Applies the same two layouts as SetSkillShow, so whichever of the two runs last decides the
    /// result.
    /// </summary>
    private void SetMeiRenSkill(bool isMeirenSkill)
    {
        if (isMeirenSkill)
        {
            condition_lbl.transform.AFSetY(196);
            typeDesc_lbl.transform.AFSetY(196);
            skillDontShow_go.AFHide();
            gotoBtnPanel_go.AFHide();
            bg_spr.SetDimensions(409, 355);
            descBg_spr.SetDimensions(369, 200);
            base.transform.AFSetY(-150);
        }
        else
        {
            skillDontShow_go.AFShow();
            gotoBtnPanel_go.AFShow();
            condition_lbl.transform.AFSetY(217);
            typeDesc_lbl.transform.AFSetY(217);
            bg_spr.SetDimensions(409, 609);
            descBg_spr.SetDimensions(369, 371);
            base.transform.AFSetY(0);
        }
    }

    /// <summary>
    /// Hidden first, so an item with no usable decompose data shows no price.
    /// </summary>
    private void ShowSellPrice(itemdefDB item_db)
    {
        sellPrice_lbl.gameObject.AFHide();

        // _decompose holds "|"-separated entries of the form "id;amount". Only the first entry
        // whose id counts as a resource item is shown: for "1001;50|2002;3" the icon sprite is
        // named "1001" and the price text uses "50", provided 1001 is a resource item.
        if (!string.IsNullOrEmpty(item_db._decompose) && !item_db._decompose.Equals("-1"))
        {
            string[] decByTos = item_db._decompose.Split('|');
            for (int i = 0; i < decByTos.Length; i++)
            {
                if (decByTos[i].Contains(";"))
                {
                    string[] split = decByTos[i].Split(';');
                    if (InterItemDef.IsResourcesItem(split[0].AFToInt()))
                    {
                        sellPrice_lbl.gameObject.AFShow();
                        sellIcon_spr.spriteName = split[0];
                        sellPrice_lbl.text = Global.GetTip("P&N_I_T&5", split[1]);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds one goto button per "|"-separated entry in _button_name, passing the entry and the
    /// item id so the button can resolve its own target.
    /// </summary>
    private void ShowGotoBtnItems(itemdefDB item_db)
    {
        if (item_db == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(item_db._button_name))
        {
            string[] desc_array = item_db._button_name.Split('|');

            if (desc_array.Length == 0)
            {
                gotoBtnPanel_go.AFHide();
            }
            else
            {
                // This shows the panel even when SetSkillShow or SetMeiRenSkill hid it for a skill
                // item, as long as the item has button names.
                gotoBtnPanel_go.AFShow();

                for (int i = 0; i < desc_array.Length; i++)
                {
                    if (i >= gotoBtnList.Count)
                    {
                        var button = Global.AddWidget<ItemTipsGotoBtnView>(gotoBtn_grid.transform,
                            ItemTipsGotoBtn_pref);
                        gotoBtnList.Add(button);
                    }
                    else
                    {
                        gotoBtnList[i].gameObject.AFShow();
                    }

                    gotoBtnList[i].InitData(desc_array[i], item_db._item_id);
                    gotoBtn_grid.Reposition();
                }

                for (int i = desc_array.Length; i < gotoBtnList.Count; i++)
                {
                    gotoBtnList[i].gameObject.AFHide();
                }

                gotoBtn_grid.Reposition();
            }
        }
        else
        {
            gotoBtnPanel_go.AFHide();
        }
    }

    /// <summary>
    /// Splits the caller's actions between the dedicated destroy slot and the grid. index counts
    /// only grid buttons, so the destroy action does not leave a gap in the grid.
    /// </summary>
    private void ShowEventBtnItems(List<UtilButtonParam> btn_list)
    {
        // Hidden up front so that it reappears only if this item's list contains the matching
        // action.
        if (destroyBtn != null)
        {
            destroyBtn.gameObject.AFHide();
        }

        if (btn_list != null && btn_list.Count > 0)
        {
            int index = 0;
            for (int i = 0; i < btn_list.Count; i++)
            {
                // The match is made on the displayed label text, compared with the localized tip,
                // so a button whose label equals that tip goes to the destroy slot.
                if (btn_list[i].ButtonFont.Equals(Global.GetTip("p_10187")))
                {
                    if (destroyBtn == null)
                    {
                        destroyBtn =
                            Global.AddWidget<ItemTipsEventBtnView>(destroyBtn_tf, ItemTipsEventBtn_pref);
                    }
                    else
                    {
                        destroyBtn.gameObject.AFShow();
                    }

                    destroyBtn.InitData(btn_list[i]);
                }
                else
                {
                    if (index >= eventBtnList.Count)
                    {
                        var button = Global.AddWidget<ItemTipsEventBtnView>(eventBtn_grid.transform,
                            ItemTipsEventBtn_pref);
                        eventBtnList.Add(button);
                    }
                    else
                    {
                        eventBtnList[index].gameObject.AFShow();
                    }

                    eventBtnList[index].InitData(btn_list[i]);
                    eventBtn_grid.Reposition();
                    index++;
                }
            }

            for (int i = index; i < eventBtnList.Count; i++)
            {
                eventBtnList[i].gameObject.AFHide();
            }
        }
        else
        {
            // With no actions, every grid button is hidden. The destroy button was already hidden
            // above.
            for (int i = 0; i < eventBtnList.Count; i++)
            {
                eventBtnList[i].gameObject.AFHide();
            }
        }
    }

    /// <summary>
    /// Items with an avatar id get a 3D model panel on the left, and the description panel moves
    /// right to x 279. Without one, the model panel is hidden and the description returns to x 0.
    /// </summary>
    private void ShowModel(itemdefDB item_db)
    {
        if (item_db == null)
        {
            return;
        }

        if (item_db._avatar_id > 0 && ui3DModel != null)
        {
            descPanel_tf.AFSetXY(279, -37);
            modelPanel_go.AFShow();
            var item = new PlayerSculptParam();
            var mChar = Global.mInterClient.mMainCharacter;
            item.centerSprite = model_spr;
            item.instanceID = item_db._avatar_id;
            // Avatars that vary by gender use the player's job and gender, so the preview matches
            // the character.
            if (InterItemDef.ItemTipsIsGender(item_db._avatar_id))
            {
                item.job = mChar.mJob;
                item.gender = mChar.mGender;
            }

            item.systemUId = 3007;
            ui3DModel.LoadOtherModel(item);
            // The power widget is created on the first model item and only updated after that.
            if (pubPowerData == null)
            {
                pubPowerData = Global.uiMsgReceive.AddPubPower(power_tf, item_db._combat_effectiveness);
            }
            else
            {
                pubPowerData.SetPower(item_db._combat_effectiveness);
            }

            // Pet eggs also list their skills, and the power display moves from y -248 up to y 251
            // to make room for the skill list.
            if (InterItemDef.IsPetEgg(item_db._item_id))
            {
                power_tf.AFSetXY(-187, 251);
                petSkill_sv.gameObject.AFShow();
                ShowPetSkill(item_db);
            }
            else
            {
                power_tf.AFSetXY(-187, -248);
                petSkill_sv.gameObject.AFHide();
            }
        }
        else
        {
            modelPanel_go.AFHide();
            descPanel_tf.AFSetXY(0, -37);
        }
    }

    /// <summary>
    /// Finds the pet whose egg id equals this item's id. petDBId stays 0 if no pet matches, and the
    /// skill lookup then fails to find that key unless an entry for 0 exists.
    /// </summary>
    public void ShowPetSkill(itemdefDB item_db)
    {
        if (item_db == null)
        {
            return;
        }

        int petDBId = 0;
        foreach (var pet_baseDB in JsonDB.pet_baseDBDict.Values)
        {
            if (item_db._item_id == pet_baseDB._egg_id)
            {
                petDBId = pet_baseDB._id;
                break;
            }
        }

        var dieXinSystemViewData = ModelManager.Instance.Get<ShenJiangSystemViewData>();
        if (dieXinSystemViewData.itemSkill_dic.ContainsKey(petDBId))
        {
            // Branch taken when the pool is at least as large as the count in itemSkillNum_dic:
            // level-1 skills fill the entries in order and the rest are hidden.
            if (petSkillList.Count >= dieXinSystemViewData.itemSkillNum_dic[petDBId].Count)
            {
                int index = 0;
                foreach (var pet_skillDB in dieXinSystemViewData.itemSkill_dic[petDBId].Values)
                {
                    if (pet_skillDB._level == 1)
                    {
                        petSkillList[index].SetInfo(pet_skillDB);
                        petSkillList[index].gameObject.AFShow();
                        index++;
                    }
                }

                for (int i = index; i < petSkillList.Count; i++)
                {
                    petSkillList[i].gameObject.AFHide();
                }
            }
            else
            {
                // Branch taken when the pool is shorter. Level-1 skills fill the existing entries
                // first, then new icons are created for the remaining ones.
                int index = 0;
                int petSkillCount = petSkillList.Count;
                foreach (var pet_skillDB in dieXinSystemViewData.itemSkill_dic[petDBId].Values)
                {
                    // In this branch, existing entries are filled first and new entries are created
                    // after them. Only level-1 skills are shown.
                    if (pet_skillDB._level != 1)
                    {
                        continue;
                    }

                    if (index < petSkillCount)
                    {
                        petSkillList[index].SetInfo(pet_skillDB);
                        petSkillList[index].gameObject.AFShow();
                        index++;
                    }
                    else
                    {
                        if (pet_skillDB._level == 1)
                        {
                            var skillItem = Global.AddWidget<ShenJiangSkillItemView>(petSkill_grid.transform,
                                petSkillItem_pre.gameObject);
                            skillItem.SetInfo(pet_skillDB);
                            petSkillList.Add(skillItem);
                        }
                    }
                }
            }
        }

        // Repositions once after all icons are set, including when the pet has no skill entry.
        petSkill_grid.Reposition();
    }

    /// <summary>
    /// Handler for the pet skill icon message. The parameter is cast with as, so a payload of
    /// another type reaches SetInfo as null.
    /// </summary>
    public void ClickSkillItem(object param)
    {
        ShenJiangSkillItemView shenJiangSkillItemView = param as ShenJiangSkillItemView;
        if (ShenJiangSkillTipsView != null)
        {
            ShenJiangSkillTipsView.gameObject.AFShow();
            ShenJiangSkillTipsView.SetInfo(shenJiangSkillItemView);
        }
        else
        {
            ShenJiangSkillTipsView = Global.AddWidget<ShenJiangSkillTipsView>(this.transform,
                ShenJiangSkillTips_pre.gameObject);
            ShenJiangSkillTipsView.SetInfo(shenJiangSkillItemView);
        }

        // Puts the popup's panel 10 depth levels above this tooltip's panel so that it draws on
        // top. Both objects must carry a UIPanel component.
        ShenJiangSkillTipsView.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 10;
    }
}

/*
 * Implements the list cells for one equipment system's panel: a strengthen slot, a forge (suit)
 * slot, a suit bonus row and a pooled bag cell. Each cell first destroys the children under
 * itemParent_tf. It then fills a UtilItemParam and sends BUILDPUBLICITEM so a listener builds the
 * item icon there. Clicks are not handled locally: Select, ClickAddBtn and ClickSelect send
 * string-keyed MsgDispatch messages carrying the cell or its add button, and the panel's handlers
 * keep the selection and redraw. Cells read the main character's item table and JSON config rows
 * but share no state with each other. Init (or InitEmpty) must run before Select or ShowItemTips,
 * since those depend on mIt, mPos and the built icon.
 */
using InterMsg;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

// 强化单个装备
public class FourStrongEquipItemData : AFBaseData
{
    // 提示音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public UISprite bg_spr;
    public GameObject maxLvTips_go;
    public GameObject add_go;
    public Transform itemParent_tf;
    public UILabel name_lbl;
    public GameObject select_go;
    /// <summary>
    /// Item shown in this slot; null marks an empty slot, and the panel's SelectStrongItem and
    /// CheckStrongAddExp check it before drawing anything.
    /// </summary>
    public InterItem mIt;
    /// <summary>
    /// Equipped position of the slot, kept even when it is empty so the panel can match item-change
    /// positions and click positions against it.
    /// </summary>
    public int mPos;

    /// <summary>
    /// Redraws the whole slot on each call, so repeated calls after an item change do not stack
    /// icons; the add button and max-level tip start hidden, only the max tip can be re-shown here,
    /// and the add button is left to the panel's ShowAdd.
    /// </summary>
    public void Init(int pos, InterItem it = null)
    {
        mIt = it;
        mPos = pos;

        // 子对象示例
        NGUITools.DestroyChildren(itemParent_tf);
        GameObjectExpand.AFHide(add_go);
        GameObjectExpand.AFHide(maxLvTips_go);

        if (it == null)
        {
            // An empty slot shows the slot name for its position inside a tip format, behind an
            // NGUI color tag, in place of an item name.
            name_lbl.color = Color.white;
            name_lbl.text = StringHelper.BuildString("[643319FF]", Global.GetTip("F_S_E_I_D_11551", Global.GetFourSystemEquipNameByPos(pos)));
        }
        else
        {
            // With no config row for the type, the icon stays cleared and the label keeps whatever
            // text it had before.
            itemdefDB it_db = JsonDB.Get_itemdefDB(it.mTypeID);
            if (it_db != null)
            {
                if (it.mUpgradeCount > 0)
                {
                    name_lbl.text = it_db._name;
                }
                else
                {
                    name_lbl.text = it_db._name;
                }
                // Name color follows the quality grade from the item's config row.
                name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(it_db._quality, false, false);

                // The icon is built under itemParent_tf; ShowItemTips later expects it as the
                // first child carrying a PubItemView.
                UtilItemParam param = new UtilItemParam();
                param.mParent = itemParent_tf;
                param.mTypeID = it.mTypeID;
                param.mItem = it;
                param.UIType = UtilPubItemUIType.FourSysEqpStr;
                param.IsShowDressFlag = false;

                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, false);

                // _strengthen is the upgrade cap, e.g. a cap of 10 with mUpgradeCount 10 or more
                // shows the max-level tip.
                if (it.mUpgradeCount >= it_db._strengthen)
                {
                    GameObjectExpand.AFShow(maxLvTips_go);
                }
            }
        }
    }

    public void Select()
    {
        // Sends the cell itself; the panel's SelectStrongItem moves the highlight and redraws the
        // strengthen side panel from mIt.
        MsgDispatch.SendMsg("FourSystemEquipPanelData_SelectStrongItem", this, true);
    }

    public void ShowAdd(bool show = true)
    {
        add_go.SetActive(show);
    }

    public void ClickAddBtn()
    {
        // Selects first so the panel's current slot is this one, then sends add_go; the panel's
        // ClickAddBtn parses the name of add_go's parent as the slot index and equips the best
        // fitting bag item.
        Select();
        MsgDispatch.SendMsg("FourSystemEquipPanelData_ClickAddBtn", add_go, true);
    }

    public void ShowItemTips()
    {
        // Forwards a click to the built icon's PubItemView to open its tips when an icon exists;
        // an empty slot skips this and is only selected.
        if (itemParent_tf.childCount > 0)
        {
            PubItemView poi = itemParent_tf.GetChild(0).GetComponent<PubItemView>();
            if (poi != null)
            {
                poi.On_Click();
            }
        }
        this.Select();
    }

    /// <summary>
    /// Driven by the panel, which switches the previous selection off before switching the new one
    /// on.
    /// </summary>
    public void ChangeSelectBg(bool select)
    {
        select_go.SetActive(select);
    }
}

// 激活装备
public class FourSuitEquipItemData : AFBaseData
{
    // 提示音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public UISprite bg_spr;
    public GameObject redPoint_go;
    public GameObject add_go;
    public Transform itemParent_tf;
    public UILabel name_lbl;
    public GameObject select_go;
    /// <summary>
    /// Item in this forge slot; Init requires it non-null, InitEmpty clears it, and the panel's
    /// forge handlers read null as an empty slot.
    /// </summary>
    public InterItem mIt;
    public int mPos;

    /// <summary>
    /// Builds the label as the quality-colored name plus suit progress, then the icon, then
    /// refreshes the red dot; it must not be null because mPos is read from it, and system_id picks
    /// which equipped positions count toward the suit.
    /// </summary>
    public void Init(InterItem it, int system_id)
    {
        mIt = it;
        mPos= mIt.mPosition;

        // Filled slots use spacing 5 for the two-part label; InitEmpty resets it to 0.
        name_lbl.spacingY = 5;
        name_lbl.color = Color.white;

        // 子对象示例
        NGUITools.DestroyChildren(itemParent_tf);
        GameObjectExpand.AFHide(add_go);

        itemdefDB it_db = JsonDB.Get_itemdefDB(it.mTypeID);
        if (it_db != null)
        {
            // The label opens with a base color tag, then the quality color, the name and a
            // closing tag, so text appended later falls back to the base color.
            string str = StringHelper.BuildString("[381414]", ColorFormatHelper.GetHexColorByQuality(it_db._quality, false, false), it_db._name, "[-]");

            // Suit config key is the sub type's hundreds part times 10000 plus the phase; e.g. sub
            // type 4003 at phase 5 gives 40 * 10000 + 5 = 400005.
            player_sys_eqp_suitDB suit_db = JsonDB.Get_player_sys_eqp_suitDB(it_db._sub_type / 100 * 10000 + it_db._phase);
            int suit_flag = it.mSuitFlag;
            int num = 0;

            // 1是低级激活 2是高级激活
            if (suit_flag > 0)
            {
                // For an activated item, counts equipped items of this system with the same suit
                // flag and phase, this item included; an unactivated item keeps num at 0.
                int[] sys_pos_ids_array = null;
                // Maps the system id to its equipped position list; PeiShi and EqpComponentJade
                // share the jade list, ZhuLing and EqpComponentCloak share the cloak list.
                switch (system_id)
                {
                    case (int)EquipSystemType.HorseEquip:
                        sys_pos_ids_array = EquipUtil.horseEquipPos;
                        break;
                    case (int)EquipSystemType.WingEquip:
                        sys_pos_ids_array = EquipUtil.wingEquipPos;
                        break;
                    case (int)EquipSystemType.MagicItem:
                        sys_pos_ids_array = EquipUtil.fazhenEquipPos;
                        break;
                    case (int)EquipSystemType.ModelDress:
                        sys_pos_ids_array = EquipUtil.traceEquipPos;
                        break;
                    case (int)EquipSystemType.PeiShi:
                        sys_pos_ids_array = EquipUtil.jadeEquipPos;
                        break;
                    case (int)EquipSystemType.ZhuLing:
                        sys_pos_ids_array = EquipUtil.cloakEquipPos;
                        break;
                    case (int)EquipSystemType.Talisman:
                        sys_pos_ids_array = EquipUtil.trumpEquipPos;
                        break;
                    case (int)EquipSystemType.EqpComponentJade:
                        sys_pos_ids_array = EquipUtil.jadeEquipPos;
                        break;
                    case (int)EquipSystemType.EqpComponentCloak:
                        sys_pos_ids_array = EquipUtil.cloakEquipPos;
                        break;
                }

                for (int i = 0; i < sys_pos_ids_array.Length; i++)
                {
                    object o = null;
                    if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(sys_pos_ids_array[i], out o))
                    {
                        InterItem it2 = (InterItem)o;
                        if (it2.mSuitFlag == suit_flag)
                        {
                            itemdefDB it_db2 = JsonDB.Get_itemdefDB(it2.mTypeID);
                            if (it_db2 != null && it_db2._phase == it_db._phase)
                            {
                                num++;
                            }
                        }
                    }
                }
            }

            int size = 0;
            // size is the last '|' entry of _need_num, e.g. "2|4|6" gives 6, the piece count of
            // the full suit; an empty or "0" value leaves size at 0, so the label reads num/0.
            if (suit_db != null && !string.IsNullOrEmpty(suit_db._need_num) && !suit_db._need_num.Equals("0"))
            {
                string[] arr = suit_db._need_num.Split('|');
                size = StringExpand.AFToInt(arr[arr.Length - 1], 0);
            }

            // Flag 1 appends the lower-activation progress text; when the suit also lists
            // higher-activation materials, one more tip follows it.
            if (suit_flag == 1)
            {
                str = StringHelper.BuildString(str, Global.GetTip("F_S_E_I_D_11552"), num, "/", size, ")");

                // 显示激活图标
                if (suit_db != null && !string.IsNullOrEmpty(suit_db._high_consume) && !suit_db._high_consume.Equals("0"))
                {
                    str = StringHelper.BuildString(str, Global.GetTip("p_10195"));
                }
            }
            else if (suit_flag == 2)
            {
                str = StringHelper.BuildString(str, Global.GetTip("F_S_E_I_D_11553"), num, "/", size, ")");
            }
            else
            {
                // Unactivated items get one of two tips split at phase 3, the same phase from
                // which RefreshRedPoint starts showing a dot.
                if (it_db._phase < 3)
                {
                    str = StringHelper.BuildString(str, Global.GetTip("p_10197"));
                }
                else
                {
                    str = StringHelper.BuildString(str, Global.GetTip("p_10198"));
                }
            }

            name_lbl.text = str;

            UtilItemParam param = new UtilItemParam();
            param.mParent = itemParent_tf;
            param.mTypeID = it.mTypeID;
            param.mItem = it;
            param.UIType = UtilPubItemUIType.FourSysSuit;

            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, false);
        }

        // 红点
        RefreshRedPoint();
    }

    /// <summary>
    /// Puts the slot in its empty state: no item, no icon, the slot name in a red-toned color tag
    /// and the red dot hidden; the add button is left to the panel's ShowAdd.
    /// </summary>
    public void InitEmpty(int pos)
    {
        mIt = null;
        mPos = pos;

        name_lbl.spacingY = 0;
        name_lbl.color = Color.white;

        name_lbl.text = StringHelper.BuildString("[CB0A05FF]", Global.GetTip("F_S_E_I_D_11551", Global.GetFourSystemEquipNameByPos(pos)));

        // 子对象示例
        NGUITools.DestroyChildren(itemParent_tf);
        GameObjectExpand.AFHide(redPoint_go);
    }

    public void Select()
    {
        // Handled by the panel's SelectSuitItem, which redraws the forge side panel and its tab
        // red dots for this cell.
        MsgDispatch.SendMsg("FourSystemEquipPanelData_SelectSuitItem", this, true);
    }

    public void ShowAdd(bool show = true)
    {
        add_go.SetActive(show);
    }

    public void ClickAddBtn()
    {
        // Same order as the strengthen cell: select, then send the add button so the panel can
        // resolve the slot index from its parent's name.
        Select();
        MsgDispatch.SendMsg("FourSystemEquipPanelData_ClickAddBtn", add_go, true);
    }

    public void ShowItemTips()
    {
        if (itemParent_tf.childCount > 0)
        {
            PubItemView poi = itemParent_tf.GetChild(0).GetComponent<PubItemView>();
            if (poi != null)
            {
                poi.On_Click();
            }
        }
        this.Select();
    }

    /// <summary>
    /// Shows the dot only when the item can take its next forge step now: flag below 2, phase 3 or
    /// above, a suit config row, and every material for that step in the bag. It is hidden first,
    /// so every early exit leaves it off.
    /// </summary>
    public void RefreshRedPoint()
    {
        if ( mIt == null )
        {
            GameObjectExpand.AFHide(redPoint_go);
            return;
        }
        
            
        int suit_flag = mIt.mSuitFlag;
        GameObjectExpand.AFHide(redPoint_go);
        // 已经激活过高级的就不要显示红点了
        if (suit_flag < 2)
        {
            // 没激活过并且是P3以上的装备有红点显示
            itemdefDB it_db = JsonDB.Get_itemdefDB(mIt.mTypeID);
            if (it_db != null && it_db._phase >= 3)
            {
                player_sys_eqp_suitDB suit_db = JsonDB.Get_player_sys_eqp_suitDB(it_db._sub_type / 100 * 10000 + it_db._phase);
                if (suit_db != null)
                {
                    // 低级激活材料
                    Dictionary<int, int> low_need_num_dic = new Dictionary<int, int>();
                    // Consume strings are '|' lists of "itemId;count" pairs; pairs with fewer than
                    // two fields are skipped, and Dictionary.Add throws if one item id appears
                    // twice in a string.
                    if (!string.IsNullOrEmpty(suit_db._low_consume) && !suit_db._low_consume.Equals("0"))
                    {
                        string[] arr = suit_db._low_consume.Split('|');
                        for (int i = 0, imax = arr.Length; i < imax; i++)
                        {
                            string[] cell = arr[i].Split(';');
                            if (cell.Length > 1)
                            {
                                low_need_num_dic.Add(StringExpand.AFToInt(cell[0], 0), StringExpand.AFToInt(cell[1], 0));
                            }
                        }
                    }

                    // Starts true, so an empty material list counts as affordable.
                    bool red_point = true;
                    if (suit_flag == 0)
                    {
                        foreach (KeyValuePair<int, int> kvp in low_need_num_dic)
                        {
                            if (InterItemDef.GetItemNumInBag(kvp.Key) < kvp.Value)
                            {
                                red_point = false;
                                break;
                            }
                        }
                    }
                    else if (suit_flag == 1)
                    {
                        // 为了兼容下以后版本改低阶的，p5以上才激活高级
                        if(it_db._phase >= 5)
                        {
                            // 高级激活材料
                            Dictionary<int, int> high_need_num_dic = new Dictionary<int, int>();
                            if (!string.IsNullOrEmpty(suit_db._high_consume) && !suit_db._high_consume.Equals("0"))
                            {
                                string[] arr = suit_db._high_consume.Split('|');
                                for (int i = 0, imax = arr.Length; i < imax; i++)
                                {
                                    string[] cell = arr[i].Split(';');
                                    if (cell.Length > 1)
                                    {
                                        high_need_num_dic.Add(StringExpand.AFToInt(cell[0], 0), StringExpand.AFToInt(cell[1], 0));
                                    }
                                }
                            }

                            foreach (KeyValuePair<int, int> kvp in high_need_num_dic)
                            {
                                int in_bag_num = InterItemDef.GetItemNumInBag(kvp.Key);
                                int need_num2 = kvp.Value;
                                // 如果装备栏有低级装备的话需要减去消耗的
                                if (low_need_num_dic.ContainsKey(kvp.Key))
                                {
                                    // Materials already counted for the lower step are subtracted,
                                    // e.g. high needs 10 of an item and low needed 4, so 6 in the
                                    // bag is enough.
                                    need_num2 -= low_need_num_dic[kvp.Key];
                                }
                                if (in_bag_num < need_num2)
                                {
                                    red_point = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Flag 1 below phase 5 never shows the dot, matching the panel's
                            // ClickShenpinBtn, which rejects higher activation below phase 5.
                            red_point = false;
                        }
                    }

                    if (red_point)
                    {
                        GameObjectExpand.AFShow(redPoint_go);
                    }
                }
            }
        }
    }

    public void ChangeSelectBg(bool select)
    {
        select_go.SetActive(select);
    }
}

// 强化单个装备属性
public class FourSysSuitAttrItemData : AFBaseData
{
    public UILabel num_lbl;
    public UILabel desp_lbl;

    /// <summary>
    /// Fills one suit bonus row and returns its combat power. need_num is the piece count for this
    /// tier, drawn in the enough color once has_num reaches it and otherwise in default_color; attr
    /// is a '#' list of "attrId;value" pairs, one output line each.
    /// </summary>
    public long Init(int has_num, int need_num, string attr, int font_size = 20, string default_color = "[8C7053]")
    {
        string str = "";

        num_lbl.fontSize = font_size;
        desp_lbl.fontSize = font_size;

        // e.g. has_num 3 against need_num 4 keeps default_color, has_num 4 switches to the enough
        // color; the chosen color also prefixes the description text.
        if (has_num >= need_num)
        {
            str = ColorFormatHelper.GetEnoughColorHex(true, true);
            num_lbl.text = Global.GetTip("F_S_S_A_I_D_11554", str, need_num);
        }
        else
        {
            str = default_color;
            num_lbl.text = Global.GetTip("F_S_S_A_I_D_11554", default_color, need_num);
        }

        Dictionary<int, long> attri_dic = new Dictionary<int, long>();
        string[] arr = attr.Split('#');
        for (int i = 0; i < arr.Length; i++)
        {
            string l = "";
            // Every entry after the first starts on a new line, even when the first entry was
            // skipped for having too few fields.
            if (i != 0)
            {
                l = "\n";
            }
            string[] arr2 = arr[i].Split(';');
            if (arr2.Length > 1)
            {
                int attri_id = StringExpand.AFToInt(arr2[0], 0);
                float attri_value = StringExpand.AFToFloat(arr2[1], 0f);
                str = StringHelper.BuildString(str, l , Global.GetAttributeNameWithSpace(attri_id, false, 0, false, false), "+", Global.GetAttributeNum(attri_id, attri_value, false, 2));
                // Power uses the value truncated to an int, e.g. 12.7 counts as 12; a repeated
                // attribute id makes Dictionary.Add throw.
                attri_dic.Add(attri_id, (long)(int)attri_value);
            }
        }
        desp_lbl.text = str;

        return Global.ComputeFightByAttri(attri_dic);
    }
}

/// <summary>
/// Pooled bag cell; mPos 0 marks it free, which the panel's Process_Item_Change relies on when it
/// looks for a cell for a newly arrived item.
/// </summary>
public class FourSystemBagItemData : AFBaseData
{
    public GameObject frontBox_go;
    public GameObject select_go;
    public Transform itemParent_tf;
    public int mPos;

    /// <summary>
    /// Shows the item; with can_select (the strengthen grid) the front box for picking is shown,
    /// otherwise the item tag is shown and the box hidden. The select_go state is left as it was.
    /// </summary>
    public void Init(InterItem it, UtilPubItemUIType ui_type, bool can_select = false)
    {
        mPos = it.mPosition;
        // 子对象示例
        NGUITools.DestroyChildren(itemParent_tf);

        UtilItemParam param = new UtilItemParam();
        param.mParent = itemParent_tf;
        param.mTypeID = it.mTypeID;
        param.mItem = it;
        param.UIType = ui_type;
        if (can_select)
        {
            GameObjectExpand.AFShow(frontBox_go);
        }
        else
        {
            param.ShowTag = true;
            GameObjectExpand.AFHide(frontBox_go);
        }

        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, false);
    }

    public void ClickSelect()
    {
        // The panel's SelectBagItem toggles select_go; ClickStrongBtn and CheckStrongAddExp read
        // select_go.activeSelf as "chosen to consume".
        MsgDispatch.SendMsg("FourSystemEquipPanelData_SelectBagItem", this, true);
    }

    public void Select()
    {
        GameObjectExpand.AFShow(select_go);
    }

    public void UnSelect()
    {
        GameObjectExpand.AFHide(select_go);
    }

    /// <summary>
    /// Returns the cell to the free pool: icon removed, mPos 0, front box and selection hidden, so
    /// a stale selection is not sent as a consumed item.
    /// </summary>
    public void Clear()
    {
        NGUITools.DestroyChildren(itemParent_tf);
        mPos = 0;
        GameObjectExpand.AFHide(frontBox_go);
        GameObjectExpand.AFHide(select_go);
    }
}

/*
 * Fills one row of a dragon-bead picker. InitShowInfo stores the bead and the target slot index,
 * builds the level and attribute labels from config lookups, then calls ShowItem to create the
 * icon and the quality-coloured name. The row's drag component is pointed at the parent scroll
 * view, so dragging a row scrolls the list. A click plays a sound, sends an equip request that
 * carries the bead's bag position and the stored slot, then closes the picker. InitShowInfo must
 * run before any click, because the click reads the fields it sets.
 */
using DataLibrary;
using System;
using InterMsg;
using UnityEngine;

public class DragonSelectItemView : MonoBehaviour
{
    private void AddUIListeners()
    {
        UIEventListener.Get(this.select_go).onClick = new UIEventListener.VoidDelegate(this.SelectClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void InitShowInfo(UIScrollView uIScroll, InterItem itemInfo, int pos)
    {
        // Without this link, dragging on the row would not scroll the list.
        this.bgDragSv.scrollView = uIScroll;
        this.selfInterItemInfo = itemInfo;
        this.selectPos = pos;
        // The label is cleared first, so a reused row never keeps an earlier bead's attribute text
        // when this bead's config is missing or empty.
        this.attr_lbl.text = "";
        this.lv_lbl.text = Global.GetTip("DragonSystem_Tip_2", new object[] { this.selfInterItemInfo.mLevel });
        // The config key packs type and level together: type 5 at level 3 gives 5*1000+3 = 5003.
        // Keys stay unique only while levels are below 1000.
        DragonBallCfgDB ballCfg = JsonDB.Get_DragonBallCfgDB(this.selfInterItemInfo.mTypeID * 1000 + this.selfInterItemInfo.mLevel);
        if (ballCfg != null && !string.IsNullOrEmpty(ballCfg._attributes))
        {
            string[] attrParts = ballCfg._attributes.Split(new char[] { ';' });
            // Attributes are read as "id;value". When '|' is present, only the segment before the
            // first '|' is used, so "12;50|13;20" yields id 12 and value "50".
            if (ballCfg._attributes.Contains("|"))
            {
                attrParts = ballCfg._attributes.Split(new char[] { '|' })[0].Split(new char[] { ';' });
            }
            string attrName = "";
            string attrValue = "";
            int attrId;
            // A non-numeric id or a missing attribute record leaves the name empty. The label is
            // still set, with empty placeholders.
            if (attrParts.Length != 0 && int.TryParse(attrParts[0], out attrId))
            {
                character_attributeDB attrDB = JsonDB.Get_character_attributeDB(attrId);
                if (attrDB != null)
                {
                    attrName = attrDB._name;
                }
            }
            if (attrParts.Length > 1)
            {
                attrValue = attrParts[1];
            }
            this.attr_lbl.text = Global.GetTip("DragonSystem_Tip_3", new object[] { attrName, attrValue });
        }
        this.ShowItem();
    }

    private void ShowItem()
    {
        int typeID = this.selfInterItemInfo.mTypeID;
        InterItemDef.GetItemNum(typeID);
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = this.item_tf;
        itemParam.mTypeID = typeID;
        itemParam.mZipNum = 0L;
        Global.uiMsgReceive.CreatPubItem(itemParam);
        itemdefDB itemDB = JsonDB.Get_itemdefDB(typeID);
        // itemDB is used without a null check, so the type id must exist in the item table. The
        // trailing "[-]" ends the NGUI colour tag, which limits the colour to the name.
        string color = ColorFormatHelper.GetHexColorByQuality(itemDB._quality, false, true);
        this.name_lbl.text = color + itemDB._name + "[-]";
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close("dragonselectpanel");
    }

    private void OnClickEquip()
    {
        // Sends a fixed first argument together with the bead's bag position and the slot index
        // received in InitShowInfo.
        ModelManager.Instance.Get<DragonVienSystemViewData>().Send_HandleBead(2, this.selfInterItemInfo.mPosition, this.selectPos);
    }

    public void SelectClick(GameObject go)
    {
        // Closing comes last, after the request has already read this row's fields.
        this.PlaySound();
        this.OnClickEquip();
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public UILabel lv_lbl;

    public Transform item_tf;

    public UILabel name_lbl;

    public UILabel attr_lbl;

    public GameObject select_go;

    public UIDragScrollView bgDragSv;

    /// <summary>
    /// Set by InitShowInfo and null until then. Both ShowItem and OnClickEquip depend on it.
    /// </summary>
    private InterItem selfInterItemInfo;

    private int selectPos;
}

/*
 * Shows one equipment position in the upgrade panel and lets the player equip a bag item into an
 * empty position. InitData stores the part, character slot and subsystem. It then either renders
 * the equipped item with a quality-coloured name, strengthen suffix and bind flag, or shows a
 * placeholder and calls CheckHasCanDressEquip to remember the best bag candidate. DressEquipClick
 * sends that remembered candidate in a C_S_DressEquip message, ItemClick forwards this entry to
 * the panel logic, and RefreshItem re-runs InitData with the stored values.
 */
using DataLibrary;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
[Hotfix]
public class GodPowerEquipUpItemData : MonoBehaviour
{
    public GameObject bind_go;

    public GameObject dressFlag_go;

    public GameObject dressEquip_go;

    public GameObject itemClick_go;

    public UILabel lv_lbl;

    public UISprite bg_spr;

    public UILabel typeName_lbl;

    public GameObject noTips_go;

    public UILabel equipName_lbl;

    public Transform itemParent_tf;

    public GameObject redPoint_go;

    private int curPos;

    /// <summary>
    /// Created by the first InitData that finds an equipped item and reused on later renders.
    /// </summary>
    private PubItemView itemData;

    /// <summary>
    /// Bag position of the candidate found by CheckHasCanDressEquip. A value of 0 means no
    /// candidate, which makes DressEquipClick return without sending.
    /// </summary>
    private int dressPos;

    private int dressTypeID;

    public int systemId;

    /// <summary>
    /// 1-based part index, used both to pick the position name and to match a bag item's sub-type %
    /// 100.
    /// </summary>
    private int partPos;

    public int Position
    {
        get
        {
            return this.curPos;
        }
    }

    public int PartPos
    {
        get
        {
            return this.partPos;
        }
    }

    public bool Select
    {
        set
        {
        }
    }

    public void ItemClick()
    {
        MsgDispatch.SendMsg("GodPowerEquipPanelLogic_UpPanelClickLeftItem", this, true);
    }

    public void DressEquipClick()
    {
        if (this.dressPos <= 0)
        {
            return;
        }
        GodPowerEquip.C_S_DressEquip c_S_DressEquip = new GodPowerEquip.C_S_DressEquip();
        c_S_DressEquip.nSystemId = this.systemId;
        c_S_DressEquip.nEquipId = this.dressTypeID;
        c_S_DressEquip.nPos = this.dressPos;
        // Message 103 on GodPowerEquip carries the subsystem, the candidate's item id and its bag
        // position.
        Global.SendLuaMsg<GodPowerEquip.C_S_DressEquip>("GodPowerEquip", 103, c_S_DressEquip);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(int part_pos, int pos, int system_id)
    {
        this.curPos = pos;
        this.systemId = system_id;
        this.partPos = part_pos;
        // Position names come from the first public config row as one ';'-separated string.
        // part_pos 1 selects the first name, and a part_pos past the end leaves the label
        // unchanged.
        string[] array = JsonDB.Get_GodPowerEquipPublicDB(1)._equipPosName.Split(new char[]
        {
            ';'
        });
        if (part_pos - 1 < array.Length)
        {
            this.typeName_lbl.text = array[part_pos - 1];
        }
        // Empty-slot branch: the name label moves to y 10, and an existing pub item view is hidden
        // rather than destroyed.
        if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
        {
            this.equipName_lbl.transform.AFSetY(10f);
            this.noTips_go.AFShow();
            this.dressEquip_go.AFShow();
            this.equipName_lbl.text = Global.GetTip("P&G_P_E_U_I&2", new object[0]);
            if (this.itemData != null)
            {
                this.itemData.gameObject.AFHide();
            }
            this.dressFlag_go.SetActive(false);
            this.CheckHasCanDressEquip();
            return;
        }
        // The equipped branch resets the label to y 0 and hides the type name, which the empty
        // branch may have shown.
        this.equipName_lbl.transform.AFSetY(0f);
        this.noTips_go.AFHide();
        this.dressEquip_go.AFHide();
        this.typeName_lbl.gameObject.AFHide();
        InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
        this.bind_go.SetActive(InterItemDef.CheckItemFlag(interItem.mItemFlags, InterItemDef.ItemFlag.Bind));
        // Only parts 1 to 10 show the dress flag.
        if (part_pos <= 10)
        {
            this.dressFlag_go.SetActive(true);
        }
        else
        {
            this.dressFlag_go.SetActive(false);
        }
        itemdefDB itemdefDB = JsonDB.Get_itemdefDB(interItem.mTypeID);
        if (itemdefDB != null)
        {
            // Quality colour prefix followed by the item name. If the itemdef row is missing, the
            // label keeps its earlier text.
            this.equipName_lbl.text = StringHelper.BuildString(new object[]
            {
                ColorFormatHelper.GetHexColorByQuality(itemdefDB._quality, false, false),
                itemdefDB._name
            });
        }
        // A strengthen level of 3 appends "+3"; level 0 adds nothing.
        int strLevel = this.GetStrLevel();
        if (strLevel > 0)
        {
            this.equipName_lbl.text += StringHelper.BuildString(new object[]
            {
                "+",
                strLevel
            });
        }
        UtilItemParam utilItemParam = new UtilItemParam();
        utilItemParam.mParent = this.itemParent_tf;
        utilItemParam.mTypeID = interItem.mTypeID;
        utilItemParam.mLocalScale = new Vector3(0.95f, 0.95f, 0.95f);
        utilItemParam.CanClick = true;
        // The first equipped render creates the view under itemParent_tf at 0.95 scale. Later
        // renders show and rebuild the same view with the new type id.
        if (this.itemData == null)
        {
            this.itemData = Global.uiMsgReceive.CreatPubItem(utilItemParam);
        }
        else
        {
            this.itemData.gameObject.AFShow();
            this.itemData.Create(utilItemParam);
        }
    }

    /// <summary>
    /// Returns the level of the first Strengthenlist node matching systemId and curPos, or 0 when
    /// none matches or the panel data is absent.
    /// </summary>
    private int GetStrLevel()
    {
        GodPowerEquipPanelLogic godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null)
        {
            for (int i = 0; i < godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist.Count; i++)
            {
                GodPowerEquip.StrengthenNode strengthenNode = godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist[i];
                if (strengthenNode.nSystemId == this.systemId)
                {
                    if (strengthenNode.nPos == this.curPos)
                    {
                        return strengthenNode.nLevel;
                    }
                }
            }
        }
        return 0;
    }

    public void RefreshItem()
    {
        // Reuses the values stored by the last InitData, so it needs one to have run.
        this.InitData(this.partPos, this.curPos, this.systemId);
    }

    public void UpdateRedPoint(bool flag)
    {
        this.redPoint_go.SetActive(flag);
    }

    /// <summary>
    /// Scans the bag for items whose sub-type decodes to this subsystem and part. For example, 7703
    /// gives 7703 / 100 - 75 = 2 and 7703 % 100 = 3. It keeps the item with the highest _phase.
    /// </summary>
    private void CheckHasCanDressEquip()
    {
        InterItem interItem = null;
        itemdefDB itemdefDB = null;
        using (Dictionary<int, InterItem>.ValueCollection.Enumerator enumerator = Global.mInterClient.BagItemDic.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                InterItem current = enumerator.Current;
                itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(current.mTypeID);
                if (itemdefDB2 != null)
                {
                    if (itemdefDB2._sub_type / 100 - 75 == this.systemId)
                    {
                        if (itemdefDB2._sub_type % 100 == this.partPos)
                        {
                            if (interItem == null || (itemdefDB != null && itemdefDB2._phase > itemdefDB._phase))
                            {
                                interItem = current;
                                itemdefDB = itemdefDB2;
                            }
                        }
                    }
                }
            }
        }
        // With a candidate, the dress button replaces the type name. Without one, both ids reset
        // to 0, so an earlier candidate is not sent.
        if (interItem != null)
        {
            this.dressPos = interItem.mPosition;
            this.dressEquip_go.AFShow();
            this.typeName_lbl.gameObject.AFHide();
            if (itemdefDB != null)
            {
                this.dressTypeID = itemdefDB._item_id;
            }
        }
        else
        {
            this.dressPos = 0;
            this.dressTypeID = 0;
            this.dressEquip_go.AFHide();
            this.typeName_lbl.gameObject.AFShow();
        }
    }
}

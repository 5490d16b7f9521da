/*
 * Drives one subsystem tab of the god-power equipment panel. InitData stores the subsystem row and
 * a strengthen table owned by the caller, then sets the name, lock state, red point and icon.
 * ItemClick forwards the tab to GodPowerEquipPanelLogic through MsgDispatch unless the lock object
 * is active, in which case it shows a tip carrying the required player level. UpdateOpen
 * recomputes the lock from the panel logic's nOpenSystem list, and CheckRedPoint compares ten
 * slots against the bag, the equipped items and the strengthen and upgrade tables. Before
 * InitData, ItemClick, LoadIcon and UpdateOpen return at once, and CheckRedPoint does nothing
 * beyond hiding the red point.
 */
using DataLibrary;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
[Hotfix]
public class GodPowerEquipTypeItemData : MonoBehaviour
{
    public GameObject itemClick_go;

    public UITexture icon_tex;

    public GameObject lock_go;

    public GameObject redPoint_go;

    public UIButton itemClick_btn;

    public UILabel typeName_lbl;

    public UISprite bg_spr;

    private GodPowerSubSystemDB subSysDB;

    /// <summary>
    /// Keys combine subsystem id, slot and strengthen level with underscores. InitData replaces
    /// this empty default with the caller's dictionary, so lookups see whatever the caller holds.
    /// </summary>
    private Dictionary<string, GodPowerEquipStrengthenDB> strengthenDBDic = new Dictionary<string, GodPowerEquipStrengthenDB>();

    public int SubSystemId
    {
        get
        {
            if (this.subSysDB != null)
            {
                return this.subSysDB._subSystemId;
            }
            return 0;
        }
    }

    public bool Select
    {
        set
        {
        }
    }

    public GodPowerSubSystemDB SubSysDB
    {
        get
        {
            return this.subSysDB;
        }
    }

    public void ItemClick()
    {
        if (this.subSysDB == null)
        {
            return;
        }
        // The lock object's active state serves as the open check, so this relies on InitData or
        // UpdateOpen having set it.
        if (this.lock_go.activeSelf)
        {
            Global.Alert(Global.GetTip("P&G_P_E_P&5", new object[]
            {
                this.subSysDB._openNeedPlyLevel
            }), false, new object[0]);
            return;
        }
        // The tab itself is the payload, so the receiver can read SubSysDB or SubSystemId from it.
        MsgDispatch.SendMsg("GodPowerEquipPanelLogic_ClickTypeItem", this, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// open decides the lock directly. The red point is evaluated only for open tabs; closed tabs
    /// always hide it.
    /// </summary>
    public void InitData(GodPowerSubSystemDB db, bool open, Dictionary<string, GodPowerEquipStrengthenDB> str_dic)
    {
        this.strengthenDBDic = str_dic;
        this.subSysDB = db;
        this.typeName_lbl.text = db._name;
        if (open)
        {
            this.lock_go.AFHide();
            this.CheckRedPoint();
        }
        else
        {
            this.lock_go.AFShow();
            this.redPoint_go.AFHide();
        }
        // The icon is loaded whether or not the tab is open.
        this.LoadIcon();
    }

    private void LoadIcon()
    {
        if (this.subSysDB == null)
        {
            return;
        }
        UITextureParam uITextureParam = new UITextureParam(this.icon_tex.gameObject);
        uITextureParam.texture = this.icon_tex;
        uITextureParam.texturePath = AssetsManager.data_CommonTexPath + this.subSysDB._typeIcon;
        uITextureParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(uITextureParam, true);
    }

    public void UpdateOpen()
    {
        if (this.subSysDB == null)
        {
            return;
        }
        GodPowerEquipPanelLogic godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        // Any missing link in this chain falls to the locked branch, so a missing panel logic or
        // data object shows the tab as locked.
        if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null && godPowerEquipPanelLogic.godPowerEquipData.nOpenSystem.Contains(this.subSysDB._subSystemId))
        {
            this.lock_go.AFHide();
            this.CheckRedPoint();
        }
        else
        {
            this.lock_go.AFShow();
            this.redPoint_go.AFHide();
        }
    }

    public void CheckRedPoint()
    {
        // Hidden first, so the red point stays hidden unless some later check calls AFShow. The
        // method stops at the first slot that qualifies.
        this.redPoint_go.AFHide();
        if (this.subSysDB == null)
        {
            return;
        }
        GodPowerEquipPanelLogic godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        for (int i = 1; i <= 10; i++)
        {
            // Item sub-type for this subsystem and slot. For example, subsystem 2 and slot 3 give
            // (75 + 2) * 100 + 3 = 7703. GodPowerEquipUpItemData decodes the same form with / 100
            // - 75 and % 100.
            int subType = (75 + this.subSysDB._subSystemId) * 100 + i;
            InterItem interItem = null;
            // Finds the bag item of this sub-type with the highest _phase. On ties the first one
            // enumerated is kept, because only a strictly greater phase replaces it.
            using (Dictionary<int, InterItem>.ValueCollection.Enumerator enumerator = Global.mInterClient.BagItemDic.Values.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    InterItem current = enumerator.Current;
                    itemdefDB itemdefDB = JsonDB.Get_itemdefDB(current.mTypeID);
                    if (itemdefDB != null)
                    {
                        if (itemdefDB._sub_type == subType)
                        {
                            if (interItem == null)
                            {
                                interItem = current;
                            }
                            else
                            {
                                itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(interItem.mTypeID);
                                if (itemdefDB2 != null && itemdefDB2._phase < itemdefDB._phase)
                                {
                                    interItem = current;
                                }
                            }
                        }
                    }
                }
            }
            // Key under which the equipped item of this sub-type sits in the main character's item
            // map.
            int godPowerEquipPos = InterItemDef.GetGodPowerEquipPos(subType);
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(godPowerEquipPos))
            {
                InterItem interItem2 = (InterItem)Global.mInterClient.mMainCharacter.mItems[godPowerEquipPos];
                itemdefDB itemdefDB3 = JsonDB.Get_itemdefDB(interItem2.mTypeID);
                // Red point when the bag holds a higher-phase piece than the equipped one, or when
                // the equipped item has no itemdef row and any bag candidate exists.
                if (interItem != null)
                {
                    if (itemdefDB3 != null)
                    {
                        itemdefDB itemdefDB4 = JsonDB.Get_itemdefDB(interItem.mTypeID);
                        if (itemdefDB3._phase < itemdefDB4._phase)
                        {
                            this.redPoint_go.AFShow();
                            return;
                        }
                    }
                    else
                    {
                        this.redPoint_go.AFShow();
                        return;
                    }
                }
                // Strengthen level for this subsystem and position: the first matching node wins,
                // and it stays 0 if no node matches or the panel data is missing.
                int level = 0;
                if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null)
                {
                    for (int j = 0; j < godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist.Count; j++)
                    {
                        GodPowerEquip.StrengthenNode strengthenNode = godPowerEquipPanelLogic.godPowerEquipData.Strengthenlist[j];
                        if (strengthenNode != null && strengthenNode.nSystemId == this.subSysDB._subSystemId && strengthenNode.nPos == godPowerEquipPos)
                        {
                            level = strengthenNode.nLevel;
                            break;
                        }
                    }
                }
                string key = StringHelper.BuildString(new object[]
                {
                    this.subSysDB._subSystemId,
                    "_",
                    i,
                    "_",
                    level
                });
                // Both the current-level row and the next-level row must exist, so a slot at its
                // highest configured level never lights the red point here. For example, subsystem
                // 3, slot 2, level 4 needs the keys 3_2_4 and 3_2_5.
                if (this.strengthenDBDic.ContainsKey(key))
                {
                    string key2 = StringHelper.BuildString(new object[]
                    {
                        this.subSysDB._subSystemId,
                        "_",
                        i,
                        "_",
                        level + 1
                    });
                    if (this.strengthenDBDic.ContainsKey(key2))
                    {
                        GodPowerEquipStrengthenDB godPowerEquipStrengthenDB = this.strengthenDBDic[key];
                        // Strengthening is offered only when the equipped phase reaches the
                        // current row's _phaseLimit and, for every _consume entry, the bag count
                        // is at least its _value. An empty _consume array counts as affordable.
                        if (itemdefDB3 != null && itemdefDB3._phase >= godPowerEquipStrengthenDB._phaseLimit)
                        {
                            bool canStrengthen = true;
                            for (int k = 0; k < godPowerEquipStrengthenDB._consume.Length; k++)
                            {
                                if (InterItemDef.GetItemNumInBag(godPowerEquipStrengthenDB._consume[k]._key) < godPowerEquipStrengthenDB._consume[k]._value)
                                {
                                    canStrengthen = false;
                                    break;
                                }
                            }
                            if (canStrengthen)
                            {
                                this.redPoint_go.AFShow();
                                return;
                            }
                        }
                    }
                }
                // Upgrade check: the equipped item's config must have a positive _getEqpId,
                // nGodPowerValue must reach _upGradeNeedGodPowerVal, and the bag must cover every
                // _upGradeConsume entry.
                GodPowerEquipConfigDB godPowerEquipConfigDB = JsonDB.Get_GodPowerEquipConfigDB(interItem2.mTypeID);
                if (godPowerEquipConfigDB != null && godPowerEquipConfigDB._getEqpId > 0 && godPowerEquipPanelLogic.godPowerEquipData.nGodPowerValue >= godPowerEquipConfigDB._upGradeNeedGodPowerVal)
                {
                    bool canUpPhase = true;
                    for (int l = 0; l < godPowerEquipConfigDB._upGradeConsume.Length; l++)
                    {
                        if (InterItemDef.GetItemNumInBag(godPowerEquipConfigDB._upGradeConsume[l]._key) < godPowerEquipConfigDB._upGradeConsume[l]._value)
                        {
                            canUpPhase = false;
                            break;
                        }
                    }
                    if (canUpPhase)
                    {
                        this.redPoint_go.AFShow();
                        return;
                    }
                }
            }
            else
            {
                // Empty slot: any matching bag item lights the red point.
                if (interItem != null)
                {
                    this.redPoint_go.AFShow();
                    return;
                }
            }
        }
    }
}

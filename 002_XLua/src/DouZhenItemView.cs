/*
 * Shows one formation entry in a list, with its name, icon, level label, background and red point,
 * and works out the stat bonuses that entry grants. SetInfo stores the server's formation data,
 * which is null when the formation is not held, and its pet_embattleDB row, then refreshes every
 * part in turn. The per-level config rows gathered from pet_formationDB feed the base stats, the
 * per-slot bonus table and the red point check. A click is broadcast through MsgDispatch with this
 * view as the payload.
 */
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using System;

public class DouZhenItemView : MonoBehaviour
{

    public UILabel itemName_lbl;

    public UILabel itemLevel_lbl;

    public UILabel level_lbl;

    public UISprite icon_spr;

    public UISprite itemQue_spr;

    public UISprite itemBg_spr;

    public UISprite redPoint_spr;


    private Slave.FormationData formationData;

    private pet_embattleDB pet_EmbattleDB;

    /// <summary>
    /// Level to config row for this formation, filled by GetItemLevelInfo. It is not cleared on
    /// SetInfo, and a row for a level already present is overwritten.
    /// </summary>
    private Dictionary<int, pet_formationDB> itemLevels_Dic = new Dictionary<int, pet_formationDB>();

    /// <summary>
    /// Stat id to the formation's own bonus at the current level, written by GetItemBaseAttr. Keys
    /// in the new config are overwritten and any other keys are kept from earlier calls.
    /// </summary>
    public Dictionary<int, long> eabattleBaseAtt = new Dictionary<int, long>();

    /// <summary>
    /// Stat id to the extra each placed hero gets from its slot; rebuilt on each SetInfo.
    /// </summary>
    public Dictionary<int, long> slaveAddAtt = new Dictionary<int, long>();

    /// <summary>
    /// Slot number (starting at 1) to stat id to the summed bonus value read from _pos_attr.
    /// ZhenWeiAttr rebuilds it from scratch each time.
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> slaveAddDict = new Dictionary<int, Dictionary<int, int>>();

    private bool isShowRed;

    /// <summary>
    /// Setting this also shows or hides the red point sprite, so the flag and the sprite stay in
    /// step.
    /// </summary>
    public bool IsShowRed
    {
        get
        {
            return isShowRed;
        }

        set
        {
            isShowRed = value;
            redPoint_spr.gameObject.SetActive(isShowRed);
        }
    }


    //添加界面监听
    private void AddUIListeners()
    {

    }

    //添加监听
    private void AddListeners()
    {


    }

    //移除监听
    private void RemoveListeners()
    {


    }

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    public Slave.FormationData GetFormationData()
    {
        return formationData;
    }

    public pet_embattleDB GetPet_EmbattleDB()
    {
        return pet_EmbattleDB;
    }

    /// <summary>
    /// Row for the current level. With no formation data it uses level 0, else level 1. If the
    /// current level has no row, the row for the next level is stored under the current level and
    /// returned. The lookup throws KeyNotFoundException if neither exists, so GetItemLevelInfo must
    /// have run first.
    /// </summary>
    public pet_formationDB GetPet_LevelInfo()
    {
        if (formationData == null)
        {
            if (itemLevels_Dic.ContainsKey(0))
            {
                return itemLevels_Dic[0];
            }
            return itemLevels_Dic[1];
        }

        if (!itemLevels_Dic.ContainsKey(formationData.nLevel))
        {
            itemLevels_Dic.Add(formationData.nLevel, itemLevels_Dic[(formationData.nLevel + 1)]);

        }
        return itemLevels_Dic[formationData.nLevel];
    }

    /// <summary>
    /// Swaps the background sprite between the selected and the unselected look.
    /// </summary>
    public void ChangeItemBg(bool _isSelect)
    {
        if (_isSelect)
        {
            itemBg_spr.spriteName = "img_tianshen_rwdd_01";
        }
        else
        {
            itemBg_spr.spriteName = "img_tianshen_rwdd_02";
        }
    }


    /// <summary>
    /// Order matters: GetItemLevelInfo must fill the level rows before any step that calls
    /// GetPet_LevelInfo, and ZhenWeiAttr must build the slot table before GetSlaveAddAtt reads it
    /// by slot.
    /// </summary>
    public void SetInfo(Slave.FormationData _slav, pet_embattleDB _db)
    {
        formationData = _slav;
        pet_EmbattleDB = _db;
        ChangePanelInfo();
        ChangeItemType();
        GetItemLevelInfo();
        GetItemBaseAttr();
        ZhenWeiAttr();
        GetSlaveAddAtt();
        ChnageRedPoint();

        // The icon's parent is greyed when the formation is not held or is at level 0, and
        // restored otherwise.
        if (_slav == null || _slav.nLevel == 0)
        {
            Global.SetGreyRecursively(icon_spr.transform.parent.gameObject, true);
        }else
        {
            Global.SetGreyRecursively(icon_spr.transform.parent.gameObject, false);
        }
    }


    /// <summary>
    /// The point is reset first, then turned on if the bag holds strictly more than the needed
    /// count of any item in the current level's _consume. With 5 needed and 5 in the bag, the point
    /// stays off.
    /// </summary>
    private void ChnageRedPoint()
    {
        IsShowRed = false;
        List<Vector2> items = Global.SplitItemConfig(GetPet_LevelInfo()._consume);

        for (int i = 0; i < items.Count; i++)
        {
            if (InterMsg.InterItemDef.GetItemNumInBag((int)items[i].x) > (int)items[i].y && !redPoint_spr.gameObject.activeSelf)
            {
                IsShowRed = true;
            }
        }
    }

    /// <summary>
    /// Uses the icon from the sprite's current atlas when that atlas has it, and otherwise lets the
    /// dynamic atlas manager supply it.
    /// </summary>
    public void ChangePanelInfo()
    {
        itemName_lbl.text = pet_EmbattleDB._name;
        if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(pet_EmbattleDB._icon) != null)
        {
            icon_spr.spriteName = pet_EmbattleDB._icon;
        }
        else
        {
            DynamicIconAtlasManager._instance.SetSprite(pet_EmbattleDB._icon, icon_spr);
        }

    }


    /// <summary>
    /// Returns 0 when no formation data is set.
    /// </summary>
    public int GetItemLevel()
    {
        if (formationData == null)
        {
            return 0;
        }
        return formationData.nLevel;
    }

    /// <summary>
    /// A formation that is not held or is at level 0 shows the R_P_10 tip in one color. Otherwise
    /// the level text is formatted with nLevel in another color.
    /// </summary>
    public void ChangeItemType()
    {
        if (formationData == null || formationData.nLevel == 0)
        {
            itemLevel_lbl.text = StringHelper.BuildString(
            "[A34D2F]",
            Global.GetTip("R_P_10"));
        }
        else
        {
            itemLevel_lbl.text = StringHelper.BuildString(
            "[84675D]",
            Global.GetTip("PetEmbattleItemLua_level_lbl", formationData.nLevel));
        }
    }

    /// <summary>
    /// Scans every pet_formationDB row and keeps those whose _formation_id matches this formation's
    /// _id, keyed by _formation_lv. A later row with the same level replaces an earlier one.
    /// </summary>
    private void GetItemLevelInfo()
    {
        foreach (pet_formationDB db in JsonDB.pet_formationDBDict.Values)
        {
            if (db._formation_id == pet_EmbattleDB._id)
            {
                if (!itemLevels_Dic.ContainsKey(db._formation_lv))
                {
                    itemLevels_Dic.Add(db._formation_lv, db);
                }
                else
                {
                    itemLevels_Dic[db._formation_lv] = db;
                }
            }
        }
    }

    /// <summary>
    /// Parses the current level's _formation_attr into pairs of stat id (x cast to int) and value
    /// (y cast to long).
    /// </summary>
    private void GetItemBaseAttr()
    {
        List<Vector2> pet_formaionAttr = Global.SplitItemConfig(GetPet_LevelInfo()._formation_attr);

        for (int i = 0; i < pet_formaionAttr.Count; i++)
        {
            if (eabattleBaseAtt.ContainsKey((int)pet_formaionAttr[i].x))
            {
                eabattleBaseAtt[(int)pet_formaionAttr[i].x] = (long)pet_formaionAttr[i].y;
            }
            else
            {
                eabattleBaseAtt.Add((int)pet_formaionAttr[i].x, (long)pet_formaionAttr[i].y);
            }
        }
    }

    /// <summary>
    /// _pos_attr holds one group per slot separated by '#', and group index i maps to slot i+1.
    /// Within a slot, repeated stat ids are summed: two pairs for stat 3 worth 100 and 50 give 150.
    /// </summary>
    private void ZhenWeiAttr()
    {
        string[] zhenweiAtt = GetPet_LevelInfo()._pos_attr.Split('#');
        slaveAddDict.Clear();

        for (int i = 0; i < zhenweiAtt.Length; i++)
        {
            List<Vector2> zhenwei = Global.SplitItemConfig(zhenweiAtt[i]);

            for (int j = 0; j < zhenwei.Count; j++)
            {
                if (slaveAddDict.ContainsKey(i + 1))
                {
                    if (slaveAddDict[i + 1].ContainsKey((int)zhenwei[j].x))
                    {
                        slaveAddDict[(i + 1)][(int)zhenwei[j].x] = slaveAddDict[(i + 1)][(int)zhenwei[j].x] + (int)zhenwei[j].y;
                    }
                    else
                    {
                        slaveAddDict[i + 1].Add((int)zhenwei[j].x, (int)zhenwei[j].y);
                    }
                }
                else
                {
                    Dictionary<int, int> dic = new Dictionary<int, int>();
                    dic.Add((int)zhenwei[j].x, (int)zhenwei[j].y);
                    slaveAddDict.Add(i + 1, dic);
                }
            }
        }

    }

    /// <summary>
    /// Each nonzero hero id in nSlaveId adds its slot bonus, with list index i treated as slot i+1.
    /// An id of 0 is an empty slot and is skipped.
    /// </summary>
    private void GetSlaveAddAtt()
    {
        slaveAddAtt.Clear();
        if (formationData != null)
        {
            for (int i = 0; i < formationData.nSlaveId.Count; i++)
            {
                if (formationData.nSlaveId[i] != 0)
                {
                    GetSlaveBaseAtt(formationData.nSlaveId[i], i + 1);
                }
            }
        }
    }

    /// <summary>
    /// For each stat in the hero's _base_attr that the slot boosts, this adds floor(slot value /
    /// 10000 * base value). A slot value of 5000 on a base of 2001 gives floor(1000.5) = 1000. A
    /// stat the slot does not boost gets an entry of 0 if it has none yet. This throws if
    /// slaveAddDict has no group for _zhen, which happens when the hero list is longer than the
    /// groups in _pos_attr.
    /// </summary>
    private void GetSlaveBaseAtt(int _id, int _zhen)
    {
        pet_baseDB db = JsonDB.Get_pet_baseDB(_id);

        if (db != null)
        {
            List<Vector2> baseAtt = Global.SplitItemConfig(db._base_attr);
            for (int i = 0; i < baseAtt.Count; i++)
            {
                if (slaveAddAtt.ContainsKey((int)baseAtt[i].x))
                {
                    if (slaveAddDict[_zhen].ContainsKey((int)baseAtt[i].x))
                    {
                        slaveAddAtt[(int)baseAtt[i].x] = slaveAddAtt[(int)baseAtt[i].x] + (long)Math.Floor(slaveAddDict[_zhen][(int)baseAtt[i].x] / 10000f * (long)baseAtt[i].y);
                    }
                    else
                    {
                        slaveAddAtt[(int)baseAtt[i].x] = slaveAddAtt[(int)baseAtt[i].x];
                    }
                }
                else
                {
                    if (slaveAddDict[_zhen].ContainsKey((int)baseAtt[i].x))
                    {
                        slaveAddAtt.Add((int)baseAtt[i].x, (long)Math.Floor(slaveAddDict[_zhen][(int)baseAtt[i].x] / 10000f * (long)baseAtt[i].y));
                    }
                    else
                    {
                        slaveAddAtt.Add((int)baseAtt[i].x, 0);
                    }
                }
            }
        }
    }

    //播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Broadcasts ShenJiang_ClickDouZhenItem with this view, so listeners can read its formation
    /// data and level info.
    /// </summary>
    public void ClickDouZhenItem()
    {
        MsgDispatch.SendMsg("ShenJiang_ClickDouZhenItem", this);
    }

}

/*
 * Drives one hero card in a list of heroes: Init stores a ShenJiangData, fills the card from its
 * table row and server record, then collects the hero's skills. The card has two layouts, chosen
 * by whether sSlaveInfo is null: without it the card shows an item-count progress bar under a
 * mask, and with it the card shows level, power, stars and an awake suffix on the name. After
 * Awake registers for level and awake broadcasts, the card refreshes only the label that changed
 * when a message names its hero, re-reading the record from the ShenJiangSystemViewData model.
 * Clicks either show item tips, try activation, or forward the card itself as a message payload.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class DeityShogunItemView : MonoBehaviour
{
    public UIGrid star_grid;
    public UILabel awakeningNum_lbl;
    public UILabel itemName_lbl;
    public UILabel itemPower_lbl;
    public UISprite itemQuality_spr;
    public UILabel level_lbl;
    public UISprite itemBg_spr;
    public UISprite itemQualityBg_spr;
    public UITexture icon_tex;
    public GameObject weiYongY_go;
    public GameObject chuZhan_go;
    public GameObject redPoint_go;
    public UISprite itemType_spr;
    public GameObject Star_go;
    public UILabel StarLv_lbl;
    public UISprite powerBg_spr;
    public UILabel needNum_lbl;
    public GameObject Progress_bar_go;
    public UISprite Progress_bar_spr;
    public UISprite mask_spr;
    public ShenJiangData shenJiangData;
    /// <summary>
    /// Filled by GetItemSkill with this hero's skills, keyed by real skill id; public, so other
    /// code reads it after Init.
    /// </summary>
    public Dictionary<int, pet_skillDB> itemSkill_dic = new Dictionary<int, pet_skillDB>();

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        // Both handlers ignore messages for other heroes, so every card in a list can listen to
        // the same broadcasts.
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_LEVEL_DATA", new Action<object>(UpdateUpLevelData));
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_JUEXING_DATA", new Action<object>(UpdateAwakeData));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_LEVEL_DATA", new Action<object>(UpdateUpLevelData));
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_JUEXING_DATA", new Action<object>(UpdateAwakeData));
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        // The red point starts hidden; only ChangeRedPoint turns it on.
        GameObjectExpand.AFHide(redPoint_go.gameObject);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// shenJiangData must be assigned first because both following calls read it; calling Init
    /// again with another hero rebuilds the card and the skill dictionary from scratch.
    /// </summary>
    public void Init(ShenJiangData _shenJiangData)
    {
        shenJiangData = _shenJiangData;
        SetItemBaseInfo();
        GetItemSkill();
    }

    private void GetItemSkill()
    {
        itemSkill_dic.Clear();
        foreach (pet_skillDB skill in JsonDB.pet_skillDBDict.Values)
        {
            // Keyed by the real skill id, so a second table row mapping to the same real skill is
            // skipped rather than throwing on Add; the dictionary is cleared first, so a later
            // Init for another hero holds only that hero's skills.
            if (skill._belong_pet_id == shenJiangData.pet_baseDB._id && !itemSkill_dic.ContainsKey(skill._real_skill_id))
            {
                itemSkill_dic.Add(skill._real_skill_id, skill);
            }
        }
    }

    /// <summary>
    /// Overwrites the star count that SetItemBaseInfo writes for owned heroes.
    /// </summary>
    public void SetTrainLevel(int _level)
    {
        StarLv_lbl.text = _level.ToString();
    }

    /// <summary>
    /// Starts with the fields both layouts share, then branches on sSlaveInfo; each branch sets its
    /// own show/hide state for the power label, stars, progress bar and mask, so a reused card
    /// switches cleanly between layouts.
    /// </summary>
    public void SetItemBaseInfo()
    {
        itemName_lbl.text = shenJiangData.pet_baseDB._name;
        itemQuality_spr.spriteName = GetItemQuality(shenJiangData.pet_baseDB._quality);
        itemQuality_spr.MakePixelPerfect();
        EquipUtil.SetItemQua(itemQualityBg_spr, shenJiangData.pet_baseDB._quality, 68);
        SetIcon(shenJiangData.pet_baseDB._big_iconID);
        itemBg_spr.spriteName = GetBgType(shenJiangData.pet_baseDB._quality);
        itemType_spr.spriteName = GetItemType(shenJiangData.pet_baseDB._race_type);
        itemType_spr.MakePixelPerfect();
        // No server record: level is shown as Lv0 and the masked card instead shows how many of
        // the required items are in the bag.
        if (shenJiangData.sSlaveInfo == null)
        {
            GameObjectExpand.AFHide(weiYongY_go);
            GameObjectExpand.AFHide(itemPower_lbl.gameObject);
            level_lbl.text = "Lv0";
            GameObjectExpand.AFHide(chuZhan_go);
            GameObjectExpand.AFHide(Star_go);
            SetProgressBarInfo();
            GameObjectExpand.AFShow(mask_spr.gameObject);
            return;
        }
        GameObjectExpand.AFHide(weiYongY_go);
        GameObjectExpand.AFShow(itemPower_lbl.gameObject);
        level_lbl.text = "Lv" + shenJiangData.sSlaveInfo.slaveExtraDataList.nLevel.ToString();
        chuZhan_go.SetActive(shenJiangData.sSlaveInfo.slaveExtraDataList.nState == 2);
        itemPower_lbl.text = Global.GetTip("PetEmbattleSelectPanelLua_power", shenJiangData.sSlaveInfo.slaveExtraDataList.nCE);
        // Appends to the plain name set a few lines above, so repeated calls never stack suffixes;
        // the text after the name goes inside an NGUI colour tag, e.g. awake level 3 gives name
        // followed by the tag and "+3", while level 0 or less adds the tag with nothing after it.
        itemName_lbl.text = StringHelper.BuildString(itemName_lbl.text, "[-][EEC34E]", shenJiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel <= 0 ? "" : "+" + shenJiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel.ToString());
        GameObjectExpand.AFShow(Star_go);
        StarLv_lbl.text = shenJiangData.sSlaveInfo.slaveExtraDataList.nStar.ToString();
        powerBg_spr.spriteName = GetPowerBgType(shenJiangData.pet_baseDB._quality);
        GameObjectExpand.AFShow(powerBg_spr.gameObject);
        GameObjectExpand.AFHide(Progress_bar_go);
        GameObjectExpand.AFHide(mask_spr.gameObject);
    }

    /// <summary>
    /// Only called for heroes without a server record, where the power background gives way to the
    /// bar.
    /// </summary>
    private void SetProgressBarInfo()
    {
        GameObjectExpand.AFShow(Progress_bar_go);
        GameObjectExpand.AFHide(powerBg_spr.gameObject);
        int haveNum = InterMsg.InterItemDef.GetItemNumInBag(shenJiangData.pet_baseDB._egg_id);
        // The colour for the owned count depends on whether the bag already holds at least
        // _cost_egg_num.
        string colorHex = ColorFormatHelper.GetEnoughColorHex(haveNum >= shenJiangData.pet_baseDB._cost_egg_num, false);
        needNum_lbl.text = StringHelper.BuildString(colorHex, haveNum, "[-]/", shenJiangData.pet_baseDB._cost_egg_num);
        // Float division gives the fill fraction: 3 items held against a cost of 10 yields 0.3.
        Progress_bar_spr.fillAmount = (float)haveNum / (float)shenJiangData.pet_baseDB._cost_egg_num;
    }

    /// <summary>
    /// Replaces the quality background that SetItemBaseInfo picked with one of two fixed selection
    /// sprites.
    /// </summary>
    public void ChangeItemBg(bool _isSelect)
    {
        if (_isSelect)
        {
            itemBg_spr.spriteName = "img_tianshen_rwdd_01";
            return;
        }
        itemBg_spr.spriteName = "img_tianshen_rwdd_02";
    }

    public void ChangeRedPoint(bool _isShow)
    {
        redPoint_go.gameObject.SetActive(_isShow);
    }

    /// <summary>
    /// The texture object takes the icon name, and the load path is data_GoodIconPath with the name
    /// appended.
    /// </summary>
    private void SetIcon(string name)
    {
        icon_tex.name = name;
        UITextureParam texParam = new UITextureParam(icon_tex.gameObject);
        texParam.texturePath = string.Concat(AssetsManager.data_GoodIconPath, name);
        texParam.texture = icon_tex;
        UITextureManager.Instance.LoadTexture(texParam, true);
    }

    /// <summary>
    /// This and the three mappers below turn a table code into a sprite name and return an empty
    /// string for any value not listed.
    /// </summary>
    public string GetItemQuality(int _type)
    {
        string result = "";
        switch (_type)
        {
            case 1:
                result = "img_1C_1";
                break;
            case 2:
                result = "img_2A_1";
                break;
            case 3:
                result = "img_3B_1";
                break;
            case 4:
                result = "img_4s_1";
                break;
            case 5:
                result = "img_5S_1";
                break;
        }
        return result;
    }

    public string GetBgType(int _type)
    {
        string result = "";
        switch (_type)
        {
            case 1:
                result = "img_sj_kpzxcd_lv";
                break;
            case 2:
                result = "img_sj_kpzxcd_lan";
                break;
            case 3:
                result = "img_sj_kpzxcd_zi";
                break;
            case 4:
                result = "img_sj_kpzxcd_huang";
                break;
            case 5:
                result = "img_sj_kpzxcd_hong";
                break;
        }
        return result;
    }

    public string GetItemType(int _type)
    {
        string result = "";
        switch (_type)
        {
            case 1:
                result = "img_zjm_gjicon3";
                break;
            case 2:
                result = "img_zjm_gjicon1";
                break;
            case 3:
                result = "img_zjm_gjicon2";
                break;
        }
        return result;
    }

    public string GetPowerBgType(int _type)
    {
        string result = "";
        switch (_type)
        {
            case 1:
                result = "img_sj_kpxxd_lv";
                break;
            case 2:
                result = "img_sj_kpxxd_lan";
                break;
            case 3:
                result = "img_sj_kpxxd_zi";
                break;
            case 4:
                result = "img_sj_kpxxd_huang";
                break;
            case 5:
                result = "img_sj_kpxxd_hong";
                break;
        }
        return result;
    }

    /// <summary>
    /// Only the level label is refreshed here; the model entry replaces the stored data when
    /// present, otherwise the old reference is read.
    /// </summary>
    private void UpdateUpLevelData(object param)
    {
        Slave.S_C_ResSlaveUpLevelResult msg = param as Slave.S_C_ResSlaveUpLevelResult;
        if (msg != null && msg.nSlaveID == shenJiangData.pet_baseDB._id)
        {
            if (ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict.ContainsKey(msg.nSlaveID))
            {
                shenJiangData = ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict[msg.nSlaveID];
            }
            level_lbl.text = "Lv" + shenJiangData.sSlaveInfo.slaveExtraDataList.nLevel.ToString();
        }
    }

    private void UpdateAwakeData(object param)
    {
        Slave.s_c_slave_awake_data msg = param as Slave.s_c_slave_awake_data;
        if (msg != null && msg.slaveId == shenJiangData.pet_baseDB._id)
        {
            if (ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict.ContainsKey(msg.slaveId))
            {
                shenJiangData = ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict[msg.slaveId];
            }
            // Rebuilt from the table name rather than the current label text, so each awake update
            // replaces the old suffix instead of adding another.
            itemName_lbl.text = StringHelper.BuildString(shenJiangData.pet_baseDB._name, "[-][EEC34E]", shenJiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel <= 0 ? "" : "+" + shenJiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel.ToString());
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Unowned heroes act by _act_way: 1 shows tips for the required item, 2 tries activation, and
    /// any other value does nothing. Owned heroes send this card as the payload of a broadcast.
    /// </summary>
    public void ClickItem()
    {
        if (shenJiangData.sSlaveInfo == null)
        {
            if (shenJiangData.pet_baseDB._act_way == 1)
            {
                Global.ShowItemTips(shenJiangData.pet_baseDB._egg_id);
                return;
            }
            if (shenJiangData.pet_baseDB._act_way == 2)
            {
                CheckUseItem();
                return;
            }
        }
        else
        {
            MsgDispatch.SendMsg("PetSystemLogic_CLICK_INFO_ITEM", this, false);
        }
    }

    /// <summary>
    /// When the bag check passes, an activation request carrying the hero id goes out under "slave"
    /// with code 114; otherwise tips for the required item are shown instead.
    /// </summary>
    private void CheckUseItem()
    {
        int itemId = shenJiangData.pet_baseDB._egg_id;
        int itemCount = shenJiangData.pet_baseDB._cost_egg_num;
        if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, itemCount, true, true))
        {
            Slave.C_S_Slave_Active msg = new Slave.C_S_Slave_Active();
            msg.slaveId = shenJiangData.pet_baseDB._id;
            Global.SendLuaMsg<Slave.C_S_Slave_Active>("slave", 114, msg);
            return;
        }
        Global.ShowItemTips(shenJiangData.pet_baseDB._egg_id);
    }
}

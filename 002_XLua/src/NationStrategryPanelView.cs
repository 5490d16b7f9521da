/*
 * Shows the nation strategy (tech skill) panel: nation tech level and progress, feat, treasury,
 * and one item view per skill. Awake seeds ItemDic with every skill id from the skill table,
 * registers two messages and asks for the data. The "NationStrategy_OpneInfo" reply stores Info,
 * draws the labels and progress bar, and then merges the server's skills into ItemDic. Each merged
 * skill gets the table row whose level range holds its current level, and each entry is bound to
 * an item view. A "NationStrategy_Learn" reply updates only the item whose id matches, reusing the
 * permission flag read in CreateItem.
 */
using Country;
using DataLibrary;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class NationStrategryPanelView : MonoBehaviour
{
    private List<strategryItemView> itemList = new List<strategryItemView>();
    public GameObject strategryItem_pref;
    private s_c_country_tech_base_data Info;
    /// <summary>
    /// Keyed by skill id. The skill table can hold several rows for one id with different level
    /// ranges, and db holds the row in use.
    /// </summary>
    private Dictionary<int, UtilStrategryParam> ItemDic = new Dictionary<int, UtilStrategryParam>();
    /// <summary>
    /// Read from IsCanTech in CreateItem and reused by Result_LearnInfo without checking again.
    /// </summary>
    private bool can = false;
    public UISprite nation_spr;
    public Transform effect_tf;
    public UILabel lv_lbl;
    public UILabel bar_lbl;
    public UISprite bar_spr;
    public UILabel feat_lbl;
    public UILabel treasury_lbl;
    public UILabel downTip_lbl;
    public Transform item_tf;

    /// <summary>
    /// Keeps the first table row met for each id and skips later rows with that id. Info starts as
    /// an empty TechSkillInfo, so skills the server does not send still have an item.
    /// </summary>
    private void SetParam()
    {
        foreach (country_techSkillDB sdb in JsonDB.country_techSkillDBDict.Values)
        {
            if (!this.ItemDic.ContainsKey(sdb._id))
            {
                this.ItemDic.Add(sdb._id, new UtilStrategryParam());
                this.ItemDic[sdb._id].db = sdb;
                this.ItemDic[sdb._id].Info = new Country.TechSkillInfo();
            }
        }
    }

    private void CreateItem()
    {
        this.can = ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanTech();
        for (int i = 0; i < this.Info.list.Count; i++)
        {
            // Server skills whose id is not in the table are ignored.
            if (this.ItemDic.ContainsKey(this.Info.list[i].id))
            {
                this.ItemDic[this.Info.list[i].id].Info = this.Info.list[i];
                foreach (country_techSkillDB sdb in JsonDB.country_techSkillDBDict.Values)
                {
                    // Picks the row whose range holds curLevel. For example, with rows 1–10 and
                    // 11–20 for one id, level 12 picks the second. If no row matches, db keeps its
                    // earlier row.
                    if ((sdb._id == this.Info.list[i].id) && ((this.Info.list[i].curLevel <= sdb._level_max) && (this.Info.list[i].curLevel >= sdb._level_min)))
                    {
                        this.ItemDic[this.Info.list[i].id].db = sdb;
                        break;
                    }
                }
            }
        }
        // Item views are reused by position. New ones are parented under the itemIndex-th child of
        // item_tf, so item_tf needs at least as many children as there are skill ids.
        int itemIndex = 0;
        using (Dictionary<int, UtilStrategryParam>.ValueCollection.Enumerator enumerator2 = this.ItemDic.Values.GetEnumerator())
        {
            while (enumerator2.MoveNext())
            {
                UtilStrategryParam current = enumerator2.Current;
                strategryItemView item;
                if (itemIndex < this.itemList.Count)
                {
                    item = this.itemList[itemIndex];
                }
                else
                {
                    item = Global.AddWidget<strategryItemView>(this.item_tf.GetChild(itemIndex), this.strategryItem_pref);
                    this.itemList.Add(item);
                }
                item.SetInfo(current, this.can);
                itemIndex++;
            }
        }
    }

    private void SetUI()
    {
        // Feat comes from the main character's courage, in the short money format.
        this.feat_lbl.text = Global.GetTip("FEAT_N", new object[] { StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mCourage, 0L) });
        this.treasury_lbl.text = Global.GetTip("TREASURY_N", new object[] { this.Info.funds });
        this.lv_lbl.text = Global.GetTip("P_S_A_P_M_3", new object[] { this.Info.techLevel });
        country_techLevelDB db = JsonDB.Get_country_techLevelDB(this.Info.techLevel);
        int exp = 0;
        if (db != null)
        {
            exp = this.Info.techLevelExp;
        }
        // The fill amount is exp over needed exp; for example, 30 exp of 120 needed gives a fill
        // of 0.25. If db is null, exp and needExp stay 0 and the fill is 0.
        float needExp = (db != null) ? db._need_exp : 0f;
        float fill = (db != null) ? (((float) exp) / needExp) : 0f;
        this.bar_spr.fillAmount = fill;
        this.bar_lbl.text = StringHelper.BuildString(new object[] { exp, "/", needExp });
    }

    /// <summary>
    /// SetUI runs before CreateItem, and each reply rebinds every item.
    /// </summary>
    private void Update_OpenInfo(object param)
    {
        this.Info = param as s_c_country_tech_base_data;
        this.SetUI();
        this.CreateItem();
    }

    private void Result_LearnInfo(object param)
    {
        int i;
        s_c_country_learn_techSkill skill = param as s_c_country_learn_techSkill;
        this.feat_lbl.text = Global.GetTip("FEAT_N", new object[] { StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mCourage, 0L) });
        // Finds the item by the table id, updates it and returns, so only the first match changes.
        // A skill id with no item changes nothing.
        for (i = 0; i < this.itemList.Count; i++)
        {
            strategryItemView view = this.itemList[i];
            UtilStrategryParam param2 = view.GetParam();
            if (skill.newInfo.id == param2.db._id)
            {
                param2.Info = skill.newInfo;
                foreach (country_techSkillDB sdb in JsonDB.country_techSkillDBDict.Values)
                {
                    if ((sdb._id == param2.db._id) && ((skill.newInfo.curLevel <= sdb._level_max) && (skill.newInfo.curLevel >= sdb._level_min)))
                    {
                        param2.db = sdb;
                        break;
                    }
                }
                view.SetInfo(param2, this.can);
                return;
            }
        }
    }

    /// <summary>
    /// SetParam runs before the request is sent, so ItemDic holds every table skill before
    /// CreateItem merges the reply into it.
    /// </summary>
    private void Awake()
    {
        this.nation_spr.spriteName = Global.GetNationSprName((UtilCountryType) Global.mInterClient.mMainCharacter.mNation);
        this.SetParam();
        this.AddUIListeners();
        this.AddListeners();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_OpenStrategyInfo();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("NationStrategy_OpneInfo", new Action<object>(this.Update_OpenInfo));
        MsgDispatch.AddListener("NationStrategy_Learn", new Action<object>(this.Result_LearnInfo));
    }

    /// <summary>
    /// Removes the two handlers added in Awake.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("NationStrategy_OpneInfo", new Action<object>(this.Update_OpenInfo));
        MsgDispatch.RemoveListener("NationStrategy_Learn", new Action<object>(this.Result_LearnInfo));
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

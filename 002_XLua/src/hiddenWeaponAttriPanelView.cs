/*
 * Shows the detail panel for one hidden weapon. Init takes the weapon's info, loads its base
 * config by id, then fills the header, base attributes, superior attributes, suit tiers and button
 * red dots. The shared HiddenWeaponSystemViewData model supplies suit sprites, suit counts, tier
 * attributes and red-dot flags. Each of the three action buttons stores a target subsystem id in
 * goSystemId, closes the panel and broadcasts HiddenWeapon_ClickJump carrying the panel itself, so
 * the receiver can read that id.
 */
using System;
using UnityEngine;
using DataLibrary;


/// <summary>
/// 隐秘武器属性界面
/// </summary>
public class hiddenWeaponAttriPanelView : CustomBehavior
{
    private hiddenWeapon_baseDB DB;
    private HiddenWeapon.HiddenWeaponInfo Info;

    public int nId;
    public int goSystemId = 0;//要跳转去的子系统Id

    public GameObject refineAttriItem_pref;
    public GameObject noneSuitNum_go;//未激活炼化属性提示物体
    public UILabel refineLv_lbl;//隐秘武器等级
    public GameObject strengthRp_go;//强化
    public GameObject recastRp_go;//重塑
    public GameObject refineRp_go;//锻造红点
    public UISprite quaBg_spr;//背景框
    public UISprite icon_spr;//图片
    public UILabel power_lbl;//战力
    public UILabel name_lbl;//名字
    public Transform item_tf;
    public UIScrollView attri_sv;//滚动条
    public Transform baseAttri_tf;
    public UILabel baseAttri_lbl;//基础属性
    public UILabel highestAttri_lbl;//最高属性
    public UISprite tag_spr;//属性
    public UILabel suitNum_lbl;//套装数量
    public Transform refineAttri_tf;//套装
    public GameObject btnParent_go;//按钮父物体
    public GameObject strength_go;//强化按钮
    public GameObject recast_go;//重铸按钮
    public GameObject refine_go;//炼化按钮
    public UISprite bg_spr;//背景图片
    public GameObject mask_go;

    #region MyRegion
    public override void Init(object param)
    {
        // Init expects a HiddenWeaponInfo. Any other type gives null, and the next line then
        // throws.
        Info = param as HiddenWeapon.HiddenWeaponInfo;
        nId = Info.nId;
        // DB has to be set before SetUI, since the name, icon and base attribute parsing all read
        // it.
        DB = JsonDB.Get_hiddenWeapon_baseDB(Info.nId);
        SetUI();
        SetBtnRp();
    }

    void CreateHighestAttri()
    {
        string tempStr = "";
        for (int i=0;i<Info.superAttrNode.Count;i++)
        {
            HiddenWeapon.superAttr superAttr = Info.superAttrNode[i];

            // The config key packs the weapon id and slot. For weapon 12, slot 3 gives 1203, and
            // keys stay distinct only while nPos is below 100.
            hiddenWeapon_superAttrDB db = JsonDB.Get_hiddenWeapon_superAttrDB(Info.nId*100+superAttr.nPos);
            string color = "[87898F]";
            string limitStr = Global.GetTip("HWlimit_Tip1", db._active_level);
            // A slot whose unlock level is above the weapon's level is drawn grey with a
            // level-requirement tip. An unlocked slot uses the highlight color and has no tip.
            if (Info.nLevel >= db._active_level)
            {
                color = "[C98A57]";
                limitStr = "";
            }
            for (int j=0;j<Info.superAttrNode[i].attrNode.Count;j++)
            {
                int key = Info.superAttrNode[i].attrNode[j].key;
                long value = Info.superAttrNode[i].attrNode[j].value;
                string nameStr = Global.GetDBAttriTypeName(key);
                string valueStr = Global.GetAttributeNum(key, value);
                // Each row ends with [-] so its color does not leak into the next row.
                string str = StringHelper.BuildString(color,nameStr,"：",valueStr,limitStr,"[-]");
                if (string.IsNullOrEmpty(tempStr))
                    tempStr = str;
                else
                    tempStr = StringHelper.BuildString(tempStr, "\n", str);
            }
        }
        highestAttri_lbl.text = tempStr;
    }

    /// <summary>
    /// 创建基础属性
    /// </summary>
    void CreateBaseAttri()
    {
        float leveAdd = 0;
        // The strengthening bonus comes from public config entry 1, indexed directly by nLevel, so
        // that list needs an entry for every reachable level.
        leveAdd = JsonDB.Get_hiddenWeapon_publicDB(1)._strengthen_add_attr[Info.nLevel]._value / 10000;
        string tempStr = "";
        // _base_attr is split into groups by '#'. Each group is quality_attrs, attrs are split by
        // '|', and each attr is key;value. With "3_1;100|2;50#4_1;120" and quality 3, keys 1 and 2
        // are shown.
        string[] strs1 = DB._base_attr.Split('#');
        for (int k=0;k< strs1.Length;k++)
        {
            string[] ss = strs1[k].Split('_');
            if(Int32.Parse(ss[0]) == Info.nQuality)
            {
                string[] ss1 = ss[1].Split('|');
                for(int i = 0; i < ss1.Length; i++)
                {
                    string[] strlist3 = ss1[i].Split(';');
                    // An entry with no ';' part is skipped.
                    if(strlist3.Length > 1)
                    {
                        int key = int.Parse(strlist3[0]);
                        // The base value is scaled by the level bonus and truncated. 100 with a
                        // bonus of 0.5 gives 150.
                        int value = (int)(int.Parse(strlist3[1]) * (1+leveAdd));
                        string nameStr = Global.GetDBAttriTypeName(key);
                        string valueStr = Global.GetAttributeNum(key, (int)value);
                        string str = StringHelper.BuildString("[0B94CF]", nameStr, "：[-]","[C98A57]",valueStr,"[-]");
                        if (string.IsNullOrEmpty(tempStr))
                            tempStr = str;
                        else
                            tempStr = StringHelper.BuildString(tempStr, "\n", str);
                    }
                }
                // Only the first group with a matching quality is used. If no group matches, the
                // label ends up empty.
                break;
            }
        }
        baseAttri_lbl.text = tempStr;
    }
    /// <summary>
    /// 创建炼化回调
    /// </summary>
    void CreateRefine()
    {
    }

    void SetBtnRp()
    {
        // rpDic must already hold an entry for this weapon id; only the per-subsystem keys inside
        // it are checked. These keys are the same ids the buttons put in goSystemId.
        if(ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId].ContainsKey(222602))
        {
            strengthRp_go.SetActive(ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId][222602]);
        }
        if (ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId].ContainsKey(222603))
        {
            recastRp_go.SetActive(ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId][222603]);
        }
        if (ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId].ContainsKey(222604))
        {
            refineRp_go.SetActive(ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[Info.nId][222604]);
        }
    }

    void SetUI()
    {
        int level = Info.nLevel;
        //强化Lv
        string str = "";
        // A suit level of 0 or less leaves the level label empty.
        if(Info.nSuitLv > 0)
        {
            str = StringHelper.BuildString("Lv.",Info.nSuitLv);
        }
        refineLv_lbl.text = str;
        //名字带+
        str = "";
        if (level > 0)
        {
            str = "+" + level.ToString();
        }
        name_lbl.text = StringHelper.BuildString
            (
             ColorFormatHelper.GetHexColorByQuality(Info.nQuality, false, true),
             Global.GetTip("BaoQiPanel_Tip_25", Info.nQualityLv),
             DB._name,
             str
            );
        icon_spr.spriteName = DB._icon;
        quaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(Info.nQuality);
        power_lbl.text = Global.GetTip("P_S_A_P_8",Info.nCe);
        //基础属性
        CreateBaseAttri();
        //最大属性
        CreateHighestAttri();
        //隐秘武器属性
        tag_spr.spriteName = "";
        suitNum_lbl.text = "";
        // A suit type of 0 means no suit. The tag and count stay blank and the hint object is
        // shown.
        if (Info.nSuitType > 0)
        {
            tag_spr.spriteName = ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>().GetSuitType(Info.nSuitType);
            //炼化属性
            CreateSuitAttri();
            noneSuitNum_go.SetActive(false);
        }
        else
        {
            suitNum_lbl.text = "";
            noneSuitNum_go.SetActive(true);
        }
    }
    //隐秘武器属性
    void CreateSuitAttri()
    {
        int defaultCount = 0;
        // typeDic gives the count for this suit type, and it is compared with each tier threshold.
        // suitAttriDic maps each threshold to that tier's attribute key/value pairs.
        int allSuitCount = ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>().typeDic[Info.nSuitType];
        foreach (var v in ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>().suitAttriDic[Info.nSuitType])
        {
            // After the loop, defaultCount holds the last key enumerated, so the count label shows
            // count over that threshold. With tiers 2 and 4 and a count of 3, tier 4 is greyed and
            // the label reads 3/4.
            defaultCount = v.Key;
            string describe = "";
            foreach (var a in v.Value)
            {
                int key = a.Key;
                int value = a.Value;
                string attriName = StringHelper.AddAttributeNameWithSpace(Global.GetDBAttriTypeName(key));
                string attriValue = Global.GetAttributeNum(key, value);
                if(string.IsNullOrEmpty(describe))
                    describe = StringHelper.BuildString(attriName, " ", attriValue);
                else
                    describe = StringHelper.BuildString(describe,"\n", attriName, " ", attriValue);
            }
            refineAttriItemView view = Global.AddWidget<refineAttriItemView>(refineAttri_tf, refineAttriItem_pref);
            view.SetInfo(defaultCount, describe);
            view.SetPos(64);
            // A tier is greyed while the count is below its threshold.
            view.SetGrey(allSuitCount < defaultCount);
        }
        suitNum_lbl.text = StringHelper.BuildString(allSuitCount,"/",defaultCount);
    }
    #endregion

    #region 按钮回调
    void AddUIListeners()
    {
        UIEventListener.Get(strength_go).onClick = StrengthClick;
        UIEventListener.Get(recast_go).onClick = RecastClick;
        UIEventListener.Get(refine_go).onClick = RefineClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {

    }
    #endregion

    #region MonoBehaviour(生命周期等函数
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

    public void StrengthClick(GameObject go)
    {
        // goSystemId must be set before the message is sent, because the message passes this panel
        // and the receiver reads the field from it.
        goSystemId = 222602;
        UIManager.GetInstance().Close("hiddenweaponattripanel");
        AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickJump", this);
    }

    public void RecastClick(GameObject go)
    {
        goSystemId = 222603;
        UIManager.GetInstance().Close("hiddenweaponattripanel");
        AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickJump", this);
    }

    public void RefineClick(GameObject go)
    {
        goSystemId = 222604;
        UIManager.GetInstance().Close("hiddenweaponattripanel");
        AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickJump", this);
    }

    public void MaskClick(GameObject go)
    {
        // The mask only closes the panel and sends no jump message.
        UIManager.GetInstance().Close("hiddenweaponattripanel");
    }
    /// <summary>
    /// 开关界面音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}

/*
 * Runs a skill panel for the main character's job: it builds one item per skill slot, shows
 * details for the selected item, and sends learn, upgrade, forget and bar-change requests through
 * Global.SendLuaMsg. Server replies come back through MsgDispatch listeners, which refresh the
 * items and reselect an item. Awake must load the description lookups and fill the static
 * unlock-level list before building items, because MakeItem reads lockSkillLv by slot index. Every
 * selection goes through ClickSkillItem, which moves the highlight and calls FreshPanel to redraw
 * labels and buttons for the selected item's state. The static RotaryContrillerView.skillLists
 * array holds the skill-bar contents and is read and written by several handlers here. Costs and
 * limits are read from semicolon-separated _t_upgrade_limit strings through DataSplit.
 */
using InterMsg;
using LogicLibrary;
using Skillupgrade;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// The XLua Hotfix attribute marks this class so that Lua can replace its methods at runtime.
/// </summary>
[Hotfix]
public class SkillPanel3DData : MonoBehaviour
{
    /// <summary>
    /// Holds one parent transform per slot. MakeItem indexes it by slot index, and InitItem creates
    /// filler items until every parent has an item.
    /// </summary>
    public List<Transform> skillParentsList;
    public GameObject obj_selectEffect;
    public GameObject obj_UpMessage;
    public UILabel label_SkillName;
    public UILabel label_SkillEffect;
    public UILabel label_SkillNextDesp;
    public UILabel label_SkillNowDesp;
    public UILabel label_XiaoHaoYinBi;
    public UILabel label_SkillUp;
    public UILabel label_SkillUpTip;
    public UILabel label_RoleLeveLNum;
    public UILabel label_HaveNum;
    public UILabel label_DeleNum;
    public UISprite btn_Upgrade;
    public UISprite btn_Upgradezidai;
    public UISprite btn_Forget;
    public UILabel NoXueXiLock;
    public UILabel label_btnUpgrade;
    public UILabel label_btnForget;
    public UISprite sprite_PracticeRedPoint;
    /// <summary>
    /// Holds unlock levels sorted ascending, one per job skill. It is static, so it outlives any
    /// panel instance. MakeItem passes the entry at the slot index to each item, and SkillSort uses
    /// a copy of it as the template for slot order.
    /// </summary>
    public static List<int> lockSkillLv = new List<int>();
    public SkillPanelItem3DData itemPrefab;
    public GameObject mYimanjiObj, mYimanjiObj2;
    public UISprite sprite_SkillIcon;

    /// <summary>
    /// Its parity decides which bar group, LANS1 or LANS2, is shown. Because it is static, a
    /// recreated panel shows the same group again in Awake.
    /// </summary>
    public static int clickResetBtncount = 0;

    public UISprite XuexiButton;
    public UISprite sprite_skillType;
    public UISprite sprite_IsMiJI;
    public GameObject OpenSkillObj;
    public GameObject MijiWeiXXObj;
    public UILabel weixuexiTip;
    public UIButton AddMijiBtn;

    public GameObject LANS1, LANS2;
    public UILabel label_Lv;
    public UILabel label_yongy;             //勇毅
    public UILabel label_xiaoh;             //消耗
    public UILabel label_yinz;              //银子
    public UILabel label_dangqSkill;
    public UILabel label_nextSkill;
    public UITexture icon_tex;
    /// <summary>
    /// Bar slot widgets, index-aligned with RotaryContrillerView.skillLists. ClickSkillLanReset_Btn
    /// addresses indices 0 to 7.
    /// </summary>
    public List<JiNengLan> jinenglans;
    public List<int> skills;
    public UIButton mijiOpenButton;
    public GameObject AddMijiRedPoint;
    public GameObject XiDianPanelObj;
    public GameObject AddMiJIPanelObj;

    public GameObject zidaiShenjiButton;

    public SelectMiJiData miJisillData;

    /// <summary>
    /// Found once in Awake. It can be null when the scene has no rotary view, and the forget and
    /// learn handlers check for that before touching the bar.
    /// </summary>
    private RotaryContrillerView rotary;        //轮盘cs

    public string ZdSkill = "img_jn_zdtb";
    public string BdSkill = "img_jn_bdtb";
    private GameObject None_go;

    /// <summary>
    /// FreshPanel resets it to -1 on a type 1 refresh.
    /// </summary>
    int saveExp = -1;
    /// <summary>
    /// Set only in FreshPanel's learned-skill branch: true when no next-level definition exists.
    /// ClickPractice reads it to refuse upgrades at max level.
    /// </summary>
    bool isMaxLevel = false;

    /// <summary>
    /// The highlighted slot. It stays null until InitItem selects an item during Awake; most
    /// handlers read it without a null check after that.
    /// </summary>
    SkillPanelItem3DData curSelectItemData = null;
    /// <summary>
    /// Items in slot order, including the filler items with id 0.
    /// </summary>
    List<SkillPanelItem3DData> itemDataList = new List<SkillPanelItem3DData>();



    /// <summary>
    /// Registers the listeners, loads lookups, fills lockSkillLv, then builds the items. The order
    /// matters because InitItem and MakeItem read lockSkillLv and the description dictionaries.
    /// </summary>
    void Awake()
    {


        // Listeners are added here and removed in OnDestroy, so replies are still handled while
        // the panel is disabled.
        MsgDispatch.AddListener(SkillPanel3DorneVex.PracticeSkill_Data, Recieve_PracticeSkillData);
        MsgDispatch.AddListener(SkillPanel3DorneVex.UpdateForgetSkillData_Data, Recieve_SkillForget);
        MsgDispatch.AddListener(SkillPanel3DorneVex.XueXiSkill_Data, Recieve_SkillXueXi);
        MsgDispatch.AddListener(SkillPanel3DorneVex.XiDianSkill_Data, Recieve_XiDian);
        MsgDispatch.AddListener(SkillPanel3DorneVex.SkillLan_Data, Recieve_OnSkillChange);

        rotary = FindObjectOfType<RotaryContrillerView>();
        LoadJson();
        GetSkillLockLv();
        // Builds and selects the items only for the job the character has when the panel awakes.
        InitItem(Global.mInterClient.mMainCharacter.mJob);

        SetVietnamUI();

        GameObjectExpand.AFHide(XiDianPanelObj);
        GameObjectExpand.AFHide(AddMiJIPanelObj);

        // Restores the bar group that matches the stored click parity: even shows LANS1, odd shows
        // LANS2.
        if (clickResetBtncount % 2 == 0)
        {
            GameObjectExpand.AFShow(LANS1); GameObjectExpand.AFHide(LANS2);
        }
        else
        {
            GameObjectExpand.AFShow(LANS2); GameObjectExpand.AFHide(LANS1);
        }
    }



    /// <summary>
    /// Rebuilds the bar widgets from the shared static array each time the panel is shown, so
    /// changes made elsewhere while it was hidden appear.
    /// </summary>
    void OnEnable()
    {
        SetSkillLan();
    }
    /// <summary>
    /// 设置技能兰
    /// </summary>
    public void SetSkillLan()
    {
        // Index i addresses both lists, so skillLists must have at least as many entries as
        // jinenglans.
        for (int i = 0; i < jinenglans.Count; i++)
        {
            jinenglans[i].SetJiNengLan(RotaryContrillerView.skillLists[i]);
            jinenglans[i].SetIcon(RotaryContrillerView.skillLists[i]);
        }
    }

    public void YTime()
    {

    }


    /// <summary>
    /// Returns the first bar position that holds the id, or -1 when the id is not on the bar.
    /// </summary>
    public int GetIsHaveSkill(int _skillid)
    {
        for (int s = 0; s < RotaryContrillerView.skillLists.Count; s++)
        {
            if (RotaryContrillerView.skillLists[s] == _skillid)
            {
                return s;
            }

        }
        return -1;

    }


    public void CloseButton()
    {
        Global.CloseButtonSound();
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(SkillPanel3DorneVex.PracticeSkill_Data, Recieve_PracticeSkillData);
        MsgDispatch.RemoveListener(SkillPanel3DorneVex.UpdateForgetSkillData_Data, Recieve_SkillForget);
        MsgDispatch.RemoveListener(SkillPanel3DorneVex.SkillLan_Data, Recieve_OnSkillChange);
        MsgDispatch.RemoveListener(SkillPanel3DorneVex.XueXiSkill_Data, Recieve_SkillXueXi);
        MsgDispatch.RemoveListener(SkillPanel3DorneVex.XiDianSkill_Data, Recieve_XiDian);
    }


    /// <summary>
    /// In the Vietnam build, the two button labels are centred on their buttons.
    /// </summary>
    void SetVietnamUI()
    {
        if (true == Global.IsVietnam())
        {
            label_btnUpgrade.pivot = UIWidget.Pivot.Center;
            label_btnForget.pivot = UIWidget.Pivot.Center;

            label_btnUpgrade.transform.localPosition = Vector3.zero;
            label_btnForget.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Slides each child of the grid to a row 125 units below the previous one over 0.3 seconds;
    /// for example, the third child (i = 2) ends at (0, -250).
    /// </summary>
    void AddTween(Transform mGrid)
    {
        for (int i = 0; i < mGrid.childCount; i++)
        {
            TweenPosition.Begin(mGrid.GetChild(i).gameObject, 0.3f, new Vector2(0, -i * 125));
        }

    }

    /// <summary>
    /// Creates items in unlock-level order, pads the remaining parents with empty items, then
    /// selects the first item whose red point is active, or slot 0 when none is.
    /// </summary>
    void InitItem(int job)
    {
        List<int> skillIDList = GetSkillIDList(job);
        //转换解锁等级集合
        List<int> CircularSkillId = new List<int>();

        skillIDList.Sort();
        // SkillSort returns a new list ordered by unlock level, which replaces the id-sorted one.
        skillIDList = SkillSort(skillIDList);
        for (int i = 0; i < skillIDList.Count; i++)
        {
            int id = skillIDList[i];
            SkillPanelItem3DData itemData = MakeItem(id, i);
            itemDataList.Add(itemData);
        }


        // Slots beyond the job's skill count get id 0, which FreshPanel treats as an empty slot
        // that can take a miji.
        if (skillIDList.Count < skillParentsList.Count)
        {
            for (int k = skillIDList.Count; k < skillParentsList.Count; k++)
            {
                int id = 0;
                SkillPanelItem3DData itemData = MakeItem(id, k);
                itemDataList.Add(itemData);
            }
        }
        int index = -1;
        for (int i = 0; i < itemDataList.Count; i++)
        {
            if (itemDataList[i].redPoint.gameObject.activeSelf && i >= 0)
            {
                index = i;
                break;
            }
        }
        if (index == -1) index = 0;
        // Type 0 refreshes the panel without resetting saveExp.
        ClickSkillItem(itemDataList[index], 0);
    }


    /// <summary>
    /// Starts from a copy of the sorted unlock levels and replaces each level with the id of the
    /// skill whose level-1 unlock level equals it, giving ids ordered by unlock level. Example:
    /// levels [10,20,30], skill A unlocks at 20 and B at 10 → [B, A, 30] if no skill unlocks at 30.
    /// An entry already replaced holds an id, so later comparisons test the level against that id.
    /// </summary>
    public List<int> SkillSort(List<int> idList)
    {
        List<int> needs = new List<int>();//使用新集合存储所有需要排序的id

        var sr = idList;
        for (int i = 0; i < lockSkillLv.Count; i++)
        {
            needs.Add(lockSkillLv[i]);
        }

        for (int j = 0; j < sr.Count; j++)
        {
            for (int n = 0; n < needs.Count; n++)
            {
                // Field 0 of _t_upgrade_limit is read as the unlock level; int.Parse throws if it
                // is not numeric.
                if ((int.Parse(this.DataSplit(SkillUtil.GetDefByIDAndLevel(sr[j], 1)._t_upgrade_limit, 0))) == needs[n])
                {
                    needs[n] = sr[j];
                }
            }
        }
        return needs;
    }


    /// <summary>
    /// Instantiates the prefab under the slot's parent at local (0, 148) with unit scale, then
    /// passes the slot's unlock level and index to Init.
    /// </summary>
    SkillPanelItem3DData MakeItem(int skillId, int index)
    {
        SkillPanelItem3DData item = UnityEngine.Object.Instantiate(itemPrefab) as SkillPanelItem3DData;
        item.gameObject.transform.parent = skillParentsList[index];
        item.transform.AFSetXY(0, 148);
        item.transform.localScale = Vector3.one;
        item.Init(this, skillId, lockSkillLv[index], index);
        return item;
    }

    /// <summary>
    /// Keyed by skill id. FreshPanel, AddSkillBook and SetAttribute index these dictionaries
    /// directly, so a skill with no desc row throws KeyNotFoundException there.
    /// </summary>
    public Dictionary<int, string> skillReleaseLockDesc = new Dictionary<int, string>();
    public Dictionary<int, string> skillIncrease_desc = new Dictionary<int, string>();
    /// <summary>
    /// Ids of optional skills for the current job plus those with job type 0, which apply to every
    /// job.
    /// </summary>
    List<int> mijiId = new List<int>();
    /// <summary>
    /// Builds the two description lookups and the miji id list from the JSON tables; a later row
    /// with the same skill id overwrites an earlier one.
    /// </summary>
    void LoadJson()
    {
        foreach (var item in JsonDB.skilldef_descDBDict)
        {
            skillReleaseLockDesc[item.Value._skill_id] = item.Value._release_Lock_Desc;
        }

        foreach (var item in JsonDB.skilldef_descDBDict)
        {
            skillIncrease_desc[item.Value._skill_id] = item.Value._increase_desc;
        }

        var job = Global.mInterClient.mMainCharacter.mJob;

        foreach (var item in JsonDB.optional_skillDBDict)
        {
            if (job == item.Value._job_type)
            {
                mijiId.Add(item.Value._skill_id);
            }
            else if (item.Value._job_type == 0)
            {
                mijiId.Add(item.Value._skill_id);
            }
        }
        




        // Only logs when the job has no job skill table.
        if (JsonDB.Get_jobskilldefDB(job) == null)
        {
            LoggerHelper.Debug("没有职业技能表job:" + job);
            return;
        }
    }

    /// <summary>
    /// Fills the static unlock-level list, sorted ascending, from each job skill's level-1 unlock
    /// level. Being static, the list outlives this panel, so it is cleared and refilled for the
    /// current job each time.
    /// </summary>
    public void GetSkillLockLv()
    {
        var idArr = (GetSkillIDList(Global.mInterClient.mMainCharacter.mJob));
        lockSkillLv.Clear();
        if (lockSkillLv.Count < 10)
        {
            for (int i = 0; i < idArr.Count; i++)
            {
                // Field 0 of each skill's level-1 _t_upgrade_limit is its unlock level, parsed as
                // int.
                lockSkillLv.Add(int.Parse(this.DataSplit(SkillUtil.GetDefByIDAndLevel(idArr[i], 1)._t_upgrade_limit, 0)));

            }
            lockSkillLv.Sort();
        }
    }
    /// <summary>
    /// Redraws the detail area for the selected item in one of these states: empty slot (locked or
    /// open), missing definition, locked skill, learned at max level, or learned and upgradable.
    /// The type parameter matters only in the last case: 1 also resets saveExp.
    /// </summary>
    void FreshPanel(int type)
    {
        if (!curSelectItemData)
            return;
        // Id 0 means an empty slot. A locked one shows the open-slot tip with the slot's number
        // and disables the add button; an unlocked one enables the add button and asks for a miji.
        // Both return before any definition is read.
        if (curSelectItemData.GetSkillID() == 0)
        {
            if (curSelectItemData.IsLock())
            {
                NoXueXiLock.text = Global.GetTip("Skill_NoSkill");
                AddMijiBtn.isEnabled = false;
                GameObjectExpand.AFShow(MijiWeiXXObj);
                GameObjectExpand.AFHide(OpenSkillObj);
                weixuexiTip.text = Global.GetTip("Skill_OpenSkill", curSelectItemData.skillNumber);
                if (curSelectItemData.redPoint.gameObject.activeSelf)
                {
                    GameObjectExpand.AFShow(AddMijiRedPoint);
                }
                else
                {
                    GameObjectExpand.AFHide(AddMijiRedPoint);
                }
            }
            else
            {
                if (None_go != null) GameObjectExpand.AFHide(None_go);
                NoXueXiLock.text = Global.GetTip("Skill_NoSkillTips1");
                GameObjectExpand.AFShow(MijiWeiXXObj);
                if (curSelectItemData.redPoint.gameObject.activeSelf)
                {
                    GameObjectExpand.AFShow(AddMijiRedPoint);
                }
                else
                {
                    GameObjectExpand.AFHide(AddMijiRedPoint);
                }
                GameObjectExpand.AFHide(OpenSkillObj);
                AddMijiBtn.isEnabled = true;
                weixuexiTip.text = Global.GetTip("Skill_SelectMiJi");
            }
            return;
        }
        // Both max-level markers are hidden first; only the max-level branch shows one of them
        // again.
        GameObjectExpand.AFHide(mYimanjiObj);
        GameObjectExpand.AFHide(mYimanjiObj2);
        skilldefDB nowSkillDefDB = curSelectItemData.skillDefDB;
        // A null definition is what Recieve_SkillForget leaves on the item, so the panel falls
        // back to the not-learned view.
        if (nowSkillDefDB == null)
        {
            if (curSelectItemData.redPoint.gameObject.activeSelf)
            {
                GameObjectExpand.AFShow(AddMijiRedPoint);
            }
            else
            {
                GameObjectExpand.AFHide(AddMijiRedPoint);
            }
            GameObjectExpand.AFShow(MijiWeiXXObj);
            GameObjectExpand.AFHide(OpenSkillObj);
            return;
        }
        // Looks up the definition one grade higher; null means the skill is at max level.
        skilldefDB nextSkillDefDB = SkillUtil.GetDefByIDAndLevel(nowSkillDefDB._skill_id, nowSkillDefDB._t_grade + 1);

        var interSkill = GetInterSkill(nowSkillDefDB._skill_id);

        // NGUI colour tag prefix; the learned or not-learned tip is chosen by whether the
        // character's mSkills holds the id.
        string tipdespName = "[705446]";
        if (interSkill == null)
        {
            tipdespName +=
            Global.GetTip("S_P_DD_11694") + "[-]";//未学习
        }
        else
        {
            tipdespName +=
            Global.GetTip("S_P_DD_11695") + "[-]";//已学习
        }
        string skillstr = "";
        // The upgrade-effect text is built only when a base description exists; otherwise the
        // next-level label is cleared.
        if (SkillUtil.skillDescDic.ContainsKey(nowSkillDefDB._skill_id))
        {
            string[] dataArray = nowSkillDefDB._t_dec.Split(',');
            skillstr = StringHelper.ReplaceDesc(skillIncrease_desc[nowSkillDefDB._skill_id], dataArray, "[377B3B]");

        }
        else
        {
            label_SkillNextDesp.text = "";
        }


        // Locked slot. With skillType 0, the panel shows the skill greyed out with all action
        // buttons hidden, plus its release-lock text if there is one; any other type shows only
        // the not-learned object.
        if (curSelectItemData.IsLock())
        {
            //技能是否丢失在背包中
            if (curSelectItemData.skillType == 0)
            {
                if (curSelectItemData.GetSkillTrigger_Type(curSelectItemData.GetSkillID()) == 1)
                {
                    sprite_skillType.spriteName = "img_jn_zdtb";
                }
                else sprite_skillType.spriteName = "img_jn_bdtb";

                if (curSelectItemData.skillType == 0)
                {
                    GameObjectExpand.AFHide(sprite_IsMiJI.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(sprite_IsMiJI.gameObject);
                }

                GameObjectExpand.AFHide(MijiWeiXXObj);
                GameObjectExpand.AFShow(OpenSkillObj);
                label_SkillName.text = (nowSkillDefDB._t_name);
                sprite_SkillIcon.spriteName = (nowSkillDefDB._t_icon);
                Global.SetGrey(sprite_SkillIcon, true);
                label_SkillUp.text = Global.GetTip("I_S_P_D_11472");

                GameObjectExpand.AFShow(label_SkillNextDesp.gameObject);
                label_SkillNextDesp.text = skillstr;

                label_SkillNowDesp.text = (ColorFormatHelper.GetEnoughColorHex(false) + Global.GetTip("Skill_WeiJieSuo"));

                label_SkillEffect.text = tipdespName + StringHelper.ReplaceDesc(SkillUtil.skillDescDic[nowSkillDefDB._skill_id],
                  nowSkillDefDB._t_dec.Split(','), "");

                GameObjectExpand.AFHide(btn_Upgrade.gameObject);
                GameObjectExpand.AFHide(btn_Forget.gameObject);
                GameObjectExpand.AFHide(XuexiButton.gameObject);
                GameObjectExpand.AFHide(btn_Upgradezidai.gameObject);
                if (skillReleaseLockDesc.ContainsKey(nowSkillDefDB._skill_id))
                {
                    label_SkillUpTip.text = skillReleaseLockDesc[nowSkillDefDB._skill_id];
                    GameObjectExpand.AFShow(label_SkillUpTip.gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(label_SkillUpTip.gameObject);
                }
                GameObjectExpand.AFHide(obj_UpMessage);
            }
            else
            {
                if (curSelectItemData.GetSkillTrigger_Type(curSelectItemData.GetSkillID()) == 1)
                {
                    sprite_skillType.spriteName = "img_jn_zdtb";
                }
                else sprite_skillType.spriteName = "img_jn_bdtb";
                if (curSelectItemData.skillType == 0)
                {
                    GameObjectExpand.AFHide(sprite_IsMiJI.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(sprite_IsMiJI.gameObject);
                }
                GameObjectExpand.AFShow(MijiWeiXXObj);
                GameObjectExpand.AFHide(OpenSkillObj);
            }
        }
        else
        {
            // Unlocked and learned: the panel shows current and next-level text, costs, and the
            // action buttons that fit the skill's type.
            GameObjectExpand.AFHide(MijiWeiXXObj);

            GameObjectExpand.AFShow(OpenSkillObj);
            if (curSelectItemData.skillType == 0)
            {
                GameObjectExpand.AFHide(sprite_IsMiJI.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(sprite_IsMiJI.gameObject);
            }
            if (curSelectItemData.GetSkillTrigger_Type(curSelectItemData.GetSkillID()) == 1)
            {
                sprite_skillType.spriteName = "img_jn_zdtb";
            }
            else sprite_skillType.spriteName = "img_jn_bdtb";
            //技能已学习

            //显示类型  技能
            SetAttribute(nowSkillDefDB, nextSkillDefDB);
            label_SkillName.text = (nowSkillDefDB._t_name);
            label_SkillUp.text = Global.GetTip("D_C_L_10747");

            sprite_SkillIcon.spriteName = (nowSkillDefDB._t_icon);
            Global.SetGrey(sprite_SkillIcon, false);
            GameObjectExpand.AFHide(label_SkillUpTip.gameObject);
            GameObjectExpand.AFShow(obj_UpMessage);
            // Current skill potential shown in the game's short number form.
            label_HaveNum.text = (StringHelper.GetShortNum(Global.mInterClient.mMainCharacter.mSkillPotential)).ToString();
            // At max level, all three cost labels show the max-level tip. Type 0 skills show
            // mYimanjiObj2 with no buttons; other types show mYimanjiObj and keep the forget
            // button.
            if (nextSkillDefDB == null)
            {
                //已满级
                tipdespName = ("[705446]" + Global.GetTip("S_P_DD_11694") + "[-]");

                isMaxLevel = true;
                label_SkillNextDesp.text = Global.GetTip("Skill_YiManJi");
                GameObjectExpand.AFHide(label_SkillNextDesp.gameObject);
                label_SkillEffect.text = tipdespName + StringHelper.ReplaceDesc(SkillUtil.skillDescDic[nowSkillDefDB._skill_id],
                  nowSkillDefDB._t_dec.Split(','), "");
                label_SkillNowDesp.text = StringHelper.ReplaceDesc(skillIncrease_desc[nowSkillDefDB._skill_id],
                    nowSkillDefDB._t_dec.Split(','), "[A34D2F]");

                if (curSelectItemData.skillType == 0)
                {
                    GameObjectExpand.AFShow(mYimanjiObj2);
                    GameObjectExpand.AFHide(mYimanjiObj);
                    GameObjectExpand.AFHide(btn_Upgrade.gameObject);
                    GameObjectExpand.AFHide(XuexiButton.gameObject);
                    GameObjectExpand.AFHide(btn_Forget.gameObject);
                    GameObjectExpand.AFHide(btn_Upgradezidai.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(mYimanjiObj);
                    GameObjectExpand.AFHide(mYimanjiObj2);
                    GameObjectExpand.AFHide(btn_Upgrade.gameObject);
                    GameObjectExpand.AFHide(XuexiButton.gameObject);
                    GameObjectExpand.AFShow(btn_Forget.gameObject);
                    GameObjectExpand.AFHide(btn_Upgradezidai.gameObject);
                }

                label_DeleNum.text = ("0");
                GameObjectExpand.AFHide(sprite_PracticeRedPoint.gameObject);
                ColorFormatHelper.GetColor("gray");

                GameObjectExpand.AFShow(label_RoleLeveLNum.gameObject);
                GameObjectExpand.AFShow(label_XiaoHaoYinBi.gameObject);

                label_XiaoHaoYinBi.color = Color.white;
                label_DeleNum.color = Color.white;
                label_RoleLeveLNum.color = Color.white;
                label_XiaoHaoYinBi.text = "[CB0A05]" + Global.GetTip("TIP_GODSKILL_MAXLEVEL");
                label_DeleNum.text = ("[CB0A05]" + Global.GetTip("TIP_GODSKILL_MAXLEVEL"));
                GameObjectExpand.AFShow(label_DeleNum.gameObject);
                label_RoleLeveLNum.text = ("[CB0A05]" + Global.GetTip("TIP_GODSKILL_MAXLEVEL"));
            }
            else
            {
                // Type 0 skills upgrade through btn_Upgradezidai and cannot be forgotten; other
                // types get the normal upgrade and forget buttons.
                if (curSelectItemData.skillType == 0)
                {
                    GameObjectExpand.AFHide(btn_Upgrade.gameObject);
                    GameObjectExpand.AFHide(btn_Forget.gameObject);
                    Global.SetGrey(btn_Upgradezidai, false);
                    GameObjectExpand.AFShow(btn_Upgradezidai.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(btn_Upgrade.gameObject);
                    GameObjectExpand.AFShow(btn_Forget.gameObject);
                    Global.SetGrey(btn_Upgrade, false);
                    GameObjectExpand.AFHide(btn_Upgradezidai.gameObject);
                }

                GameObjectExpand.AFHide(XuexiButton.gameObject);
                isMaxLevel = false;

                GameObjectExpand.AFShow(label_RoleLeveLNum.gameObject);
                // Reads the next level's cost string by field: 0 is the required role level, 1 the
                // skill potential cost, 2 the silver cost. Example: "50;3;1000" shows level 50, 3
                // potential and 1000 silver, each coloured by whether the character's current
                // value is at least that amount.
                label_RoleLeveLNum.text = (Global.GetTotalLevelString(long.Parse(this.DataSplit(nextSkillDefDB._t_upgrade_limit, 0)), true, false));
                label_RoleLeveLNum.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mLevel >= long.Parse(this.DataSplit(nextSkillDefDB._t_upgrade_limit, 0))));
                GameObjectExpand.AFShow(label_XiaoHaoYinBi.gameObject);
                label_XiaoHaoYinBi.text = (this.DataSplit(nextSkillDefDB._t_upgrade_limit, 2));
                label_XiaoHaoYinBi.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mYinzi >= long.Parse(this.DataSplit(nextSkillDefDB._t_upgrade_limit, 2))));
                label_DeleNum.text = (this.DataSplit(nextSkillDefDB._t_upgrade_limit, 1));
                GameObjectExpand.AFShow(label_DeleNum.gameObject);
                label_DeleNum.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mSkillPotential >= long.Parse(this.DataSplit(nextSkillDefDB._t_upgrade_limit, 1))));
                // A running exp animation is always stopped; only a type 1 refresh also resets
                // saveExp.
                if (type == 1)
                {
                    if (expChangeCor != null)
                    {
                        StopCoroutine(expChangeCor);
                    }
                    saveExp = -1;
                }
                else
                {
                    if (expChangeCor != null)
                    {
                        StopCoroutine(expChangeCor);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Handle for PlayExpChangeAnimation, so FreshPanel can stop it.
    /// </summary>
    Coroutine expChangeCor;
    /// <summary>
    /// Moves a local value from saveExp towards targetInt in steps of one fifteenth of the gap (at
    /// least 1), one step per frame. When the value passes 100 it wraps to 0 and the target drops
    /// by 100. Example: 90 to 150 gives steps of 4: 94, 98, 102 → wraps to 0 with the target now
    /// 50.
    /// </summary>
    private IEnumerator PlayExpChangeAnimation(int saveExp, int targetInt)
    {
        float per = saveExp;
        float diff = (targetInt - saveExp) / 15f;
        if (diff < 1)
            diff = 1;
        while (per < targetInt)
        {

            per += diff;
            if (per > 100)
            {
                per = 0;
                targetInt -= 100;
            }
            yield return 1;


        }
        if (per == 100) per = 0;
    }

    /// <summary>
    /// Sends learn request 101 for the definition that AddSkillBook put on the selected item; the
    /// selected item must have a non-null skillDefDB.
    /// </summary>
    public void XueXiButton()
    {
        PlaySound_Btn();
        Skillupgrade.c_s_learn_skill sd = new Skillupgrade.c_s_learn_skill();
        sd.skillTypeId = this.curSelectItemData.skillDefDB._skill_id;

        Global.SendLuaMsg("SkillUpgrade", 101, sd);
    }

    /// <summary>
    /// Sorts the selected slot's jobMijis list in place, first by id and then with the most copies
    /// in the bag first. It then shows the add panel and makes one entry per miji, passing field 3
    /// of its level-1 limit string as the book's item id.
    /// </summary>
    public void OpenMiJIButton_Click()
    {
        var datalist = curSelectItemData.jobMijis;
        datalist.Sort(new Comparison<int>(Compared2));
        datalist.Sort(new Comparison<int>(Compared));
        GameObjectExpand.AFShow(AddMiJIPanelObj);

        for (int i = 0; i < datalist.Count; i++)
        {
            miJisillData.MakeItem(datalist[i], i, DataSplit(SkillUtil.GetDefByIDAndLevel(datalist[i], 1)._t_upgrade_limit, 3));
        }
    }

    /// <summary>
    /// Comparison that puts the skill whose book (field 3 of its level-1 limit) has more copies in
    /// the bag first. Example: 2 copies against 0 returns -1, so the left skill sorts earlier.
    /// </summary>
    public int Compared(int Liftid, int rightid)
    {
        int itemNum = InterItemDef.GetItemNumInBag(int.Parse(DataSplit(SkillUtil.GetDefByIDAndLevel(Liftid, 1)._t_upgrade_limit, 3)));
        int itemNum2 = InterItemDef.GetItemNumInBag(int.Parse(DataSplit(SkillUtil.GetDefByIDAndLevel(rightid, 1)._t_upgrade_limit, 3)));
        if (itemNum > itemNum2)
        {
            return -1;
        }
        else if (itemNum < itemNum2)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Plain ascending comparison of ids.
    /// </summary>
    public int Compared2(int Liftid, int rightid)
    {
        if (Liftid < rightid)
        {
            return -1;
        }
        else if (rightid < Liftid)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public void XiDianButton_Click()
    {
        GameObjectExpand.AFShow(AddMiJIPanelObj);
    }

    /// <summary>
    /// Returns the minimum role level of the first optional skill row with this id, or -1 when none
    /// matches.
    /// </summary>
    public int GetMiJIXueXiLv(int mijiId)
    {
        foreach (var item in JsonDB.optional_skillDBDict)
        {
            if (mijiId == item.Value._skill_id)
            {
                return item.Value._role_level_min;
            }
        }
        return -1;
    }


    /// <summary>
    /// Loads the item's icon, found through the item description table, from the goods icon path
    /// into icon_tex.
    /// </summary>
    public void SetSkillMiJITex(int id)
    {
        var db = InterClient.mItemDesp2[id];
        UITextureParam param = new UITextureParam(icon_tex.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + db._DB._icon_id;
        param.texture = icon_tex;

        UITextureManager.Instance.LoadTexture(param);
    }

    /// <summary>
    /// Called with the chosen miji's book item id; returns without change when the item table has
    /// no such id. When the book is held, the selected slot takes the miji's definition, the icon
    /// texture replaces the sprite, and the learn button and the costs from the miji's own limit
    /// string appear. Otherwise the panel goes back to the not-learned view.
    /// </summary>
    public void AddSkillBook(bool isHaveSkillBook, skilldefDB db, int mijiid)
    {

        itemdefDB itemdefDB = null;
        foreach (var item in JsonDB.itemdefDBDict)
        {
            if (item.Value._item_id == mijiid)
            {
                itemdefDB = item.Value;
                break;
            }
        }
        if (itemdefDB == null)
        {
            return;
        }
        // ClickSkillItem disables this button again on every selection.
        mijiOpenButton.enabled = true;
        if (isHaveSkillBook)
        {
            // XueXiButton sends the id of this definition as the learn request.
            curSelectItemData.skillDefDB = db;

            if (db._t_trigger_type == 1)
            {
                sprite_skillType.spriteName = "img_jn_zdtb";
            }
            else sprite_skillType.spriteName = "img_jn_bdtb";

            GameObjectExpand.AFShow(sprite_IsMiJI.gameObject);
            GameObjectExpand.AFHide(AddMiJIPanelObj);
            GameObjectExpand.AFHide(MijiWeiXXObj);
            GameObjectExpand.AFShow(XuexiButton.gameObject);
            GameObjectExpand.AFShow(obj_UpMessage);

            GameObjectExpand.AFShow(OpenSkillObj);
            GameObjectExpand.AFHide(btn_Forget.gameObject);
            GameObjectExpand.AFHide(btn_Upgrade.gameObject);
            GameObjectExpand.AFHide(sprite_SkillIcon.gameObject);

            GameObjectExpand.AFShow(icon_tex.gameObject);

            SetSkillMiJITex(mijiid);
            if (curSelectItemData != null)
            {
                var interSkill = GetInterSkill(db._skill_id);

                string tipdespName = "[705446]";
                if (interSkill == null)
                {
                    tipdespName +=
                    Global.GetTip("S_P_DD_11694") + "[-]";//未学习
                }
                else
                {
                    tipdespName +=
                    Global.GetTip("S_P_DD_11695") + "[-]";//已学习
                }

                label_SkillEffect.text = tipdespName + StringHelper.ReplaceDesc(SkillUtil.skillDescDic[db._skill_id], db._t_dec.Split(','), "");
            }

            GameObjectExpand.AFHide(zidaiShenjiButton);
            GameObjectExpand.AFHide(label_SkillUpTip.gameObject);
            label_SkillName.text = db._t_name;
            label_SkillNowDesp.text = ColorFormatHelper.GetEnoughColorHex(false) + Global.GetTip("Skill_WeiXueXiSkill");
            label_RoleLeveLNum.text = (Global.GetTotalLevelString(long.Parse(this.DataSplit(db._t_upgrade_limit, 0)), true, false));
            label_RoleLeveLNum.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mLevel >= int.Parse(this.DataSplit(db._t_upgrade_limit, 0))));
            label_DeleNum.text = (this.DataSplit(db._t_upgrade_limit, 1));
            label_DeleNum.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mSkillPotential >= int.Parse(this.DataSplit(db._t_upgrade_limit, 1))));
            label_HaveNum.text = (StringHelper.GetShortNum(Global.mInterClient.mMainCharacter.mSkillPotential)).ToString();

            label_XiaoHaoYinBi.text = (this.DataSplit(db._t_upgrade_limit, 2));
            label_XiaoHaoYinBi.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mYinzi >= long.Parse(this.DataSplit(db._t_upgrade_limit, 2))));
            GameObjectExpand.AFShow(label_SkillNextDesp.gameObject);
            label_SkillNextDesp.text = StringHelper.ReplaceDesc(skillIncrease_desc[db._skill_id], db._t_dec.Split(','), "[377B3B]");

            GameObjectExpand.AFHide(mYimanjiObj);
            GameObjectExpand.AFHide(mYimanjiObj2);


        }
        else
        {
            GameObjectExpand.AFHide(AddMiJIPanelObj);
            GameObjectExpand.AFShow(MijiWeiXXObj);
            GameObjectExpand.AFHide(obj_UpMessage);
            GameObjectExpand.AFHide(XuexiButton.gameObject);
        }


    }

    /// <summary>
    /// Returns field index of a semicolon-separated string, padding with "0" when the string has
    /// fewer fields. Example: "50;3" gives "3" for index 1 and "0" for index 2. A null string or a
    /// negative index throws.
    /// </summary>
    public string DataSplit(string _str, int index)
    {
        string[] s = _str.Split(';');
        if (index >= s.Length)
        {
            int oldLength = s.Length;
            Array.Resize(ref s, index + 1);
            for (int i = oldLength; i <= index; i++)
            {
                s[i] = "0";
            }
        }
        return s[index];

    }




    /// <summary>
    /// Handles the forget reply. If the forgotten id is the selected skill, the reply clears the
    /// skill's bar slot, sends a quick-position change, removes the skill from the character, and
    /// turns the slot back into an empty item. Otherwise it reselects the item with that id.
    /// </summary>
    public void Recieve_SkillForget(object param)
    {
        s_c_forget_skill data = (s_c_forget_skill)param;
        if (data == null)
            return;

        // Reads skillDefDB of the selection, so the selected item must still hold a definition.
        if (curSelectItemData.skillDefDB._skill_id == data.skillTypeId)
        {
            if (rotary != null)
            {
                // Returns -1 when the skill is not on the bar; only a real position is cleared.
                var data20 = rotary.GetTargetButtonPos(curSelectItemData.skillId);
                if (data20 != -1)
                {
                    RotaryContrillerView.skillLists[data20] = 0;
                    jinenglans[data20].SetJiNengLan(RotaryContrillerView.skillLists[data20]);
                    jinenglans[data20].SetIcon(RotaryContrillerView.skillLists[data20]);
                }

            }

            // Request 104 sends a single cell with position 0 for the forgotten skill id.
            Skillupgrade.SkillCell sc = new Skillupgrade.SkillCell();
            sc.pos = 0;
            sc.skillTypeId = data.skillTypeId;
            c_s_change_skill_quickPos ccbp = new Skillupgrade.c_s_change_skill_quickPos();
            ccbp.list.Add(sc);
            Global.SendLuaMsg("SkillUpgrade", 104, ccbp);


            curSelectItemData.skillDefDB = null;
            // Removed locally before reselecting, so GetInterSkill reports it as not learned
            // during the refresh.
            Global.mInterClient.mMainCharacter.mSkills.Remove(curSelectItemData.skillId);
            curSelectItemData.Init(this, 0, curSelectItemData.skillNumber, curSelectItemData.SkillIndex);
            ClickSkillItem(curSelectItemData, 0);

        }
        else
        {
            foreach (var item in itemDataList)
            {
                if (item.GetSkillID() == data.skillTypeId)
                {
                    ClickSkillItem(item, 0);
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Handles the learn reply. A null reply resets the selected slot to empty. Otherwise the slot
    /// takes the level-1 definition and is reselected with type 1. A skill with trigger type 1 is
    /// also placed into the empty bar position the rotary view reports.
    /// </summary>
    public void Recieve_SkillXueXi(object param)
    {
        s_c_learn_skill data = (s_c_learn_skill)param;
        if (data == null)
        {
            this.curSelectItemData.Init(this, 0, curSelectItemData.skillNumber, curSelectItemData.SkillIndex);
            ClickSkillItem(curSelectItemData, 0);
            return;
        }
        this.curSelectItemData.skillDefDB = SkillUtil.GetDefByIDAndLevel(data.skillTypeId, 1);

        this.curSelectItemData.Init(this, data.skillTypeId, curSelectItemData.skillNumber, curSelectItemData.SkillIndex);
        ClickSkillItem(curSelectItemData, 1);

        if (curSelectItemData.GetSkillTrigger_Type(curSelectItemData.skillId) == 1)
        {
            if (rotary != null)
            {
                var data20 = rotary.GetEmptyButtonPos();//获得轮盘中空的位置  

                // The position from GetEmptyButtonPos is used as an index directly, so it must
                // point into both skillLists and jinenglans.
                RotaryContrillerView.skillLists[(int)data20] = curSelectItemData.skillId;
                jinenglans[(int)data20].SetJiNengLan(RotaryContrillerView.skillLists[(int)data20]);
                jinenglans[(int)data20].SetIcon(RotaryContrillerView.skillLists[(int)data20]);
            }
        }
    }

    /// <summary>
    /// The reset reply rebuilds every learned item at level 1.
    /// </summary>
    public void Recieve_XiDian(object param)
    {
        ResSkill();
    }

    /// <summary>
    /// Opens the shared confirmation window through a local message; confirming runs
    /// SkillForget_Btn.
    /// </summary>
    public void ForgetBtn()
    {

        TipParam tp = new TipParam();

        tp.Title = Global.GetTip("Skill_forgetTitle");
        tp.Text = Global.GetTip("Skill_forgetPanelT");
        tp.RCallBack = () => SkillForget_Btn();
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp);

    }


    /// <summary>
    /// Type 0 skills are ignored, locked ones raise an alert, and other skills send forget request
    /// 102 and refresh the panel at once. Recieve_SkillForget then updates the slot and the bar
    /// when the reply arrives.
    /// </summary>
    public void SkillForget_Btn()
    {
        PlaySound_Btn();
        Debug.Log(curSelectItemData.skillType);
        if (curSelectItemData.skillType == 0)
        {
            return;
        }
        else if (curSelectItemData.IsLock())
        {
            Global.Alert(Global.GetTip("S_P_DD_11697"));
        }
        else
        {
            c_s_forget_skill sd = new c_s_forget_skill();
            sd.skillTypeId = curSelectItemData.skillDefDB._skill_id;
            Global.SendLuaMsg("SkillUpgrade", 102, sd);
            FreshPanel(0);

        }
    }



    /// <summary>
    /// Opens the reset window only when the reset would refund skill points or silver; otherwise it
    /// shows an alert.
    /// </summary>
    public void Xidian_Btn()
    {
        PlaySound_Btn();
        if (curSelectItemData == null)
        {
            return;
        }
        XiDianContent content = XiDianDataDispos();
        if (content.refundJinengdian <= 0 && content.refundYinbi <= 0)
        {
            Global.Alert(Global.GetTip("Skill3D_Tip_2"));
            return;
        }
        GameObjectExpand.AFShow(XiDianPanelObj);
        (XiDianPanelObj.GetComponent<XiDianTanChuang>()).Init(content);

    }


    /// <summary>
    /// Points every unlocked, non-empty item at its level-1 definition and refreshes it, then
    /// redraws the selection.
    /// </summary>
    public void ResSkill()
    {
        for (int i = 0; i < itemDataList.Count; i++)
        {
            if (!itemDataList[i].IsLock() && itemDataList[i].GetSkillID() != 0)
            {
                itemDataList[i].skillDefDB = SkillUtil.GetDefByIDAndLevel(itemDataList[i].skillDefDB._skill_id, 1);
                itemDataList[i].Fresh();
            }
        }
        ClickSkillItem(curSelectItemData, 0);
    }

    /// <summary>
    /// Totals silver and skill-point refunds over all items. The reset cost is refunded points
    /// times the global "skill_reset_cost_silver_scale"; for example, 12 points at scale 500 costs
    /// 6000. int.Parse throws if the config value is not numeric.
    /// </summary>
    public XiDianContent XiDianDataDispos()
    {

        XiDianContent xdc = new XiDianContent(0, 0, 0, 0);

        for (int i = 0; i < itemDataList.Count; i++)
        {
            xdc.refundYinbi += StatisticsYinBi(itemDataList[i]);
            xdc.refundJinengdian += StatisticsJiNengDian(itemDataList[i]);
        }


        xdc.Xidianxiaohao = xdc.refundJinengdian * int.Parse(Global.GetGlobalConfig("skill_reset_cost_silver_scale"));
        return xdc;
    }

    /// <summary>
    /// Adds field 1, the skill potential cost, of every level from the current grade down to 1.
    /// Example: grade 3 with costs 2, 3 and 5 returns 10. Locked or empty slots give 0.
    /// </summary>
    public int StatisticsJiNengDian(SkillPanelItem3DData _data)
    {
        int all = 0;
        if (!_data.IsLock() && _data.GetSkillID() > 0)
        {
            for (int i = _data.skillDefDB._t_grade; i > 0; i--)
            {
                var skillDefDB = SkillUtil.GetDefByIDAndLevel(_data.skillDefDB._skill_id, i);
                all += int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 1));
            }
        }
        return all;
    }

    /// <summary>
    /// Same walk as StatisticsJiNengDian, but it adds field 2, the silver cost.
    /// </summary>
    public int StatisticsYinBi(SkillPanelItem3DData _data)
    {
        int all = 0;
        if (!_data.IsLock() && _data.GetSkillID() > 0)
        {
            for (int i = _data.skillDefDB._t_grade; i > 0; i--)
            {
                var skillDefDB = SkillUtil.GetDefByIDAndLevel(_data.skillDefDB._skill_id, i);
                all += int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 2));
            }
        }
        return all;
    }

    /// <summary>
    /// Fills the current and next-level texts for an upgradable skill; it does nothing when there
    /// is no next level. Without a base description, it fills only the current text and the
    /// not-learned effect line, and hides the next-level label.
    /// </summary>
    void SetAttribute(skilldefDB nowSkillDefDB, skilldefDB nextSkillDefDB)
    {

        if (nextSkillDefDB != null)
        {
            if (SkillUtil.skillDescDic.ContainsKey(nextSkillDefDB._skill_id))
            {
                GameObjectExpand.AFShow(label_SkillNextDesp.gameObject);
                label_SkillNextDesp.text = StringHelper.ReplaceDesc(skillIncrease_desc[nextSkillDefDB._skill_id],
                    nextSkillDefDB._t_dec.Split(','), "[377B3B]");//下一级效果
                label_SkillNowDesp.text = StringHelper.ReplaceDesc(skillIncrease_desc[nowSkillDefDB._skill_id],
                    nowSkillDefDB._t_dec.Split(','), "[A34D2F]");//当前技能点


                string tipdespName = "[705446]";

                var interSkill = GetInterSkill(nowSkillDefDB._skill_id);

                if (interSkill == null)
                {
                    tipdespName +=
                    Global.GetTip("S_P_DD_11694") + "[-]";//未学习
                }
                else
                {
                    tipdespName +=
                    Global.GetTip("S_P_DD_11695") + "[-]";//已学习
                }

                label_SkillEffect.text = tipdespName + StringHelper.ReplaceDesc(SkillUtil.skillDescDic[nowSkillDefDB._skill_id],
                    nowSkillDefDB._t_dec.Split(','), "");
            }
            else
            {

                label_SkillNowDesp.text = StringHelper.ReplaceDesc(skillIncrease_desc[nowSkillDefDB._skill_id],
                    nowSkillDefDB._t_dec.Split(','), "[A34D2F]");//当前技能点

                label_SkillEffect.text = "[705446]" + Global.GetTip("S_P_DD_11694") + "[-]" + StringHelper.ReplaceDesc(SkillUtil.skillDescDic[nowSkillDefDB._skill_id],
                   nowSkillDefDB._t_dec.Split(','), "");
                GameObjectExpand.AFHide(label_SkillNextDesp.gameObject);
            }
        }

    }


    /// <summary>
    /// Checks run in order: max level first, then locked, then upgrade request 100 is sent for the
    /// selected definition.
    /// </summary>
    public void ClickPractice()
    {

        PlaySound_Btn();
        if (curSelectItemData == null)
        {
            return;
        }
        if (isMaxLevel)
        {
            Global.Alert(Global.GetTip("Skill_UpgradeMaxLevel"));
        }
        else if (curSelectItemData.IsLock())
        {
            Global.Alert(Global.GetTip("Skill_UnLock"));
        }
        else
        {
            c_s_upgrade_skill sus = new c_s_upgrade_skill();
            sus.skillTypeId = curSelectItemData.skillDefDB._skill_id;
            Global.SendLuaMsg("SkillUpgrade", 100, sus);

        }


    }

    /// <summary>
    /// Returns when the character has no skill potential. Otherwise it builds a list of ids, each
    /// followed by ";", for unlocked items not at max level (for example "101;102;"), and shows an
    /// alert when that list is empty.
    /// </summary>
    public void ClickOneKeyPractice()
    {

        PlaySound_Btn();
        if (curSelectItemData == null)
        {
            return;
        }
        if (Global.mInterClient.mMainCharacter.mSkillPotential <= 0)
        {
            return;
        }

        string skillIdss = string.Empty;
        foreach (var item in itemDataList)
        {
            if (!item.IsLock() && !item.IsMaxLevel())
            {
                skillIdss += item.skillDefDB._skill_id + ";";
            }
        }
        if (string.IsNullOrEmpty(skillIdss))
        {
            Global.Alert(Global.GetTip("S_P_DD_11698"));
            return;
        }
    }


    /// <summary>
    /// Every selection resets the miji preview from AddSkillBook: the sprite returns, the texture
    /// hides and the miji button is disabled. The highlight then moves to the new item before
    /// FreshPanel runs.
    /// </summary>
    public void ClickSkillItem(SkillPanelItem3DData itemData, int type)
    {
        mijiOpenButton.enabled = false;
        GameObjectExpand.AFShow(sprite_SkillIcon.gameObject);
        GameObjectExpand.AFHide(icon_tex.gameObject);
        PlaySound_Btn();
        if (curSelectItemData != null)
        {
            GameObjectExpand.AFHide(curSelectItemData.sprite_select.gameObject);
        }
        curSelectItemData = itemData;
        GameObjectExpand.AFShow(curSelectItemData.sprite_select.gameObject);
        FreshPanel(type);
    }


    /// <summary>
    /// After an upgrade reply, every item refreshes and the current selection redraws with type 1.
    /// The lookup by id runs only when nothing is selected.
    /// </summary>
    private void Recieve_PracticeSkillData(object param)
    {
        s_c_upgrade_skill data = (s_c_upgrade_skill)param;
        if (data == null)
            return;
        itemDataList.ForEach(x => x.Fresh());
        if (curSelectItemData != null)
        {
            ClickSkillItem(curSelectItemData, 1);
            return;
        }
        foreach (var item in itemDataList)
        {
            if (item.GetSkillID() == data.skillTypeId)
            {
                ClickSkillItem(item, 1);
                break;
            }
        }
    }

    private void Recieve_OneKeyPracticeSkillData(object param)
    {
    }

    /// <summary>
    /// Redraws the bar icons from their own stored state and lets each item update its bar marker.
    /// </summary>
    private void Recieve_OnSkillChange(object param)
    {
        for (int i = 0; i < jinenglans.Count; i++)
        {
            jinenglans[i].SetIcon(jinenglans[i].skillid, jinenglans[i].isZhuangbei);
        }

        for (int i = 0; i < itemDataList.Count; i++)
        {
            itemDataList[i].FreshSkillLan();

        }
    }

    void PlaySound_Btn()
    {
        Global.OpenCloseSound();
    }



    /// <summary>
    /// Splits the job's _skill_type into groups on "#" and ids on ";", and skips any part that is
    /// not an integer. Example: "101;102#201" gives [101, 102, 201]. It needs a job skill table for
    /// the job; a null table throws.
    /// </summary>
    List<int> GetSkillIDList(int job)
    {
        List<int> skillIDList = new List<int>();
        string[] lines = JsonDB.Get_jobskilldefDB(job)._skill_type.Split('#');
        foreach (var line in lines)
        {
            string[] items = line.Split(';');
            for (int i = 0; i < items.Length; i++)
            {
                int id = 0;
                if (int.TryParse(items[i], out id))
                {
                    skillIDList.Add(id);
                }
            }
        }
        return skillIDList;
    }

    /// <summary>
    /// Returns null when the skill is not learned, or when the stored entry is not an InterSkill,
    /// because of the as-cast.
    /// </summary>
    public InterSkill GetInterSkill(int skillID)
    {
        if (Global.mInterClient.mMainCharacter.mSkills.ContainsKey(skillID))
        {
            return Global.mInterClient.mMainCharacter.mSkills[skillID] as InterSkill;
        }
        return null;
    }

    /// <summary>
    /// Returns -1 for a skill the character has not learned.
    /// </summary>
    public int GetNowSkillLevel(int skillID)
    {
        var interSkill = GetInterSkill(skillID);
        if (interSkill != null)
        {
            return interSkill.mLevel;
        }
        return -1;
    }

    /// <summary>
    /// Each click flips the parity and redraws only the group it shows: even shows slots 0 to 3 in
    /// LANS1, odd shows slots 4 to 7 in LANS2.
    /// </summary>
    public void ClickSkillLanReset_Btn()
    {
        clickResetBtncount++;
        if (clickResetBtncount % 2 == 0)
        {
            GameObjectExpand.AFShow(LANS1); GameObjectExpand.AFHide(LANS2);
            for (int i = 0; i < 4; i++)
            {
                jinenglans[i].SetJiNengLan(RotaryContrillerView.skillLists[i], jinenglans[i].isZhuangbei);
            }
        }
        else
        {
            GameObjectExpand.AFShow(LANS2); GameObjectExpand.AFHide(LANS1);
            for (int i = 4; i < 8; i++)
            {
                jinenglans[i].SetJiNengLan(RotaryContrillerView.skillLists[i], jinenglans[i].isZhuangbei);
            }
        }
    }

    public void ClickHelp()
    {
        Global.ShowHelp(210);
    }

    public void Click_btn_GotoChallenge()
    {
        SystemOpenUtil.OpenPanel(1170);
    }

    public int TransformVipLevelCost(int input)
    {
        JsonDB.Get_vipfuncDB(Global.mInterClient.mMainCharacter.mVip);
        int totalCost = 0;
        return totalCost;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void MiJISelectPanelCancalBtn_Click()
    {
        GameObjectExpand.AFHide(AddMiJIPanelObj);
    }
}

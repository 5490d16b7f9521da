/*
 * Drives one slot of the 3D skill panel and the skill-point reset popup. Init works out which
 * skill the slot shows. For optional slots it picks the last unlock candidate the character
 * already knows, sets placeholder or trigger-type visuals, then calls Fresh. Fresh redraws the
 * slot: it reads the current level from the owning SkillPanel3DData, decides the lock state from
 * the role level, plays the upgrade effect when the level rose since the last redraw, and sets
 * labels, icon and red point from the skill definition table. Fresh runs again on item-change
 * messages that carry one of the slot's candidate ids, and after ForgetButton_Click.
 * XiDianTanChuang fills the reset popup with refund and cost values and sends the reset request on
 * confirm.
 */
using InterMsg;
using static GarteRel.StaticData;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

[XLua.LuaCallCSharp]
public class SkillPanelItem3DData : MonoBehaviour
{
    public Transform effectParent_tf;
    public UISprite sprite_icon;
    public UILabel label_skillLevel;
    public UILabel label_skillName;
    public UISprite redPoint;

    public UISprite sprite_skilltype;
    public UISprite yizhuanbei_spr;
    public UISprite sprite_select;
    public UISprite sprite_suo;
    public UISprite sprite_skillKong;

    /// <summary>
    /// Definition of the shown skill at the level last looked up; Fresh overwrites it, and
    /// IsMaxLevel and XidianButton_Click read it.
    /// </summary>
    public skilldefDB skillDefDB;
    public int skillId;
    private SkillPanel3DData panelData;
    /// <summary>
    /// Level seen by the previous Fresh; -1 means there is no baseline, so the next Fresh plays no
    /// upgrade effect.
    /// </summary>
    private int saveLevel = -1;
    /// <summary>
    /// Level-up effect instance, kept after its first asynchronous load and replayed on later
    /// upgrades.
    /// </summary>
    private GameObject upEffect;
    /// <summary>
    /// True while the role level is below skillNumber; Fresh sets it, and IsLock and
    /// XidianButton_Click read it.
    /// </summary>
    private bool isLock = false;
    /// <summary>
    /// Set to 1 in Init when the passed skillId has an optional-skill table entry; otherwise it
    /// keeps its previous value, 0 on a new component. It selects the lock, level and red point
    /// rules in Init and Fresh.
    /// </summary>
    public int skillType;
    /// <summary>
    /// Role level passed to Init as lv; it is both the unlock threshold and the _role_level_min
    /// used to pick the optional candidates.
    /// </summary>
    public int skillNumber;
    /// <summary>
    /// Skill ids of optional-table entries for the character's job, or job 0, whose minimum role
    /// level equals skillNumber.
    /// </summary>
    public List<int> jobMijis = new List<int>();
    public int SkillIndex;
    /// <summary>
    /// _miji_id values of the same entries, matched against ITEM_CHANGE payload values to trigger
    /// Fresh.
    /// </summary>
    public List<int> MiJiIds = new List<int>();
    /// <summary>
    /// Whether the shown skill is in RotaryContrillerView.skillLists; FreshSkillLan sets it.
    /// </summary>
    public bool isZhuanBei;
    public List<GameObject> mijiItems = new List<GameObject>();

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// Linear scan of the whole skill definition table that returns the trigger type of the first
    /// record, in enumeration order, whose _skill_id matches, and 0 when none matches. Init maps 2
    /// and 1 to two type icons.
    /// </summary>
    public int GetSkillTrigger_Type(int IDNum)
    {
        foreach (var item in JsonDB.skilldefDBDict)
        {
            if (item.Value._skill_id == IDNum)
            {
                return item.Value._t_trigger_type;
            }
        }
        return 0;
    }

    void Awake()
    {
        // Subscribed for the component's lifetime; OnDestroy removes the same handler so the
        // dispatcher keeps no reference to a destroyed slot.
        MsgDispatch.AddListener((int)InterClient.MsgReciveConst.ITEM_CHANGE, Process_Item_Change);
    }
    void OnDestroy()
    {

        MsgDispatch.RemoveListener((int)InterClient.MsgReciveConst.ITEM_CHANGE, Process_Item_Change);

    }

    /// <summary>
    /// Must run before Fresh, because Fresh dereferences panelData. lv is the role level that
    /// unlocks this slot, and index is stored as SkillIndex.
    /// </summary>
    public void Init(SkillPanel3DData panelData, int skillId, int lv, int index)
    {
        GameObjectExpand.AFHide(sprite_select.gameObject);
        GameObjectExpand.AFHide(sprite_suo.gameObject);
        skillNumber = lv;
        SkillIndex = index;
        this.panelData = panelData;
        this.skillId = skillId;

        optional_skillDB jidb = null;
        jobMijis.Clear();
        // One pass both collects the slot's candidates and finds the table entry for the passed
        // skillId.
        foreach (var item in JsonDB.optional_skillDBDict)
        {
            if (item.Value._job_type == Global.mInterClient.mMainCharacter.mJob || item.Value._job_type == 0)
            {
                if (item.Value._role_level_min == skillNumber)
                {
                    jobMijis.Add(item.Value._skill_id);
                    MiJiIds.Add(item.Value._miji_id);
                }
            }
            if (item.Value._skill_id == skillId)
            {
                jidb = item.Value;
            }
        }

        // jidb is only non-null when its _skill_id equals skillId, so this branch always sets
        // skillType to 1.
        if(jidb!=null)
        {

        if (jidb._skill_id == skillId)
        {
            skillType = 1;
        }
        else
        {
            skillType = 0;
        }
        }
        if (skillType == 1)
        {
            // Each known candidate overwrites skillId, so the last known one in jobMijis wins.
            // Both the field and the parameter are updated because the code below reads the
            // parameter.
            for (int i = 0; i < jobMijis.Count; i++)
            {
                if (Global.mInterClient.mMainCharacter.mSkills.ContainsKey(jobMijis[i]))
                {
                    this.skillId = jobMijis[i];
                    skillId = jobMijis[i];
                }
            }
            // If neither the passed id nor any candidate is known to the character, the slot
            // becomes empty (0).
            if (!Global.mInterClient.mMainCharacter.mSkills.ContainsKey(skillId))
            {
                this.skillId = 0;
                skillId = 0;
            }


            if (skillId == 0)
            {
                // Empty optional slot. At or above the unlock level it shows the can-learn tip
                // with a nearly invisible icon; below it, it shows the unlock-level tip with the
                // full icon. Both cases end with the mjicon type sprite, because the empty name
                // set first is overwritten.
                if (Global.mInterClient.mMainCharacter.mLevel >= skillNumber)
                {
                    sprite_skilltype.spriteName = "";
                    GameObjectExpand.AFShow(sprite_skillKong.gameObject);
                    Global.SetGrey(sprite_icon, true);
                    GameObjectExpand.AFShow(label_skillLevel.gameObject);
                    label_skillName.text = Global.GetTip("Skill_KeXuexi");
                    label_skillLevel.text = "0";
                    sprite_skilltype.spriteName = "img_jn_mjicon";
                    sprite_icon.alpha = 0.01f;
                }
                else
                {
                    sprite_skilltype.spriteName = "";
                    GameObjectExpand.AFHide(sprite_skillKong.gameObject);
                    Global.SetGrey(sprite_icon, true);
                    GameObjectExpand.AFShow(label_skillLevel.gameObject);
                    label_skillName.text = Global.GetTip("Skill_JieSuoJieNeng", skillNumber);
                    label_skillLevel.text = "0";
                    sprite_skilltype.spriteName = "img_jn_mjicon";
                    sprite_icon.alpha = 1;
                }
            }
            else
            {

                // Alpha 0.01 hides the icon until Fresh finds a definition and restores alpha 1.
                GameObjectExpand.AFShow(sprite_skillKong.gameObject);
                sprite_icon.alpha = 0.01f;
                GameObjectExpand.AFShow(label_skillLevel.gameObject);
                // Trigger type 2 maps to bdicon, 1 to zdicon, and any other value leaves no type
                // sprite; each check is a separate table scan.
                if (GetSkillTrigger_Type(skillId) == 2)
                {
                    sprite_skilltype.spriteName = "img_jn_bdicon";
                }
                else if (GetSkillTrigger_Type(skillId) == 1)
                {
                    sprite_skilltype.spriteName = "img_jn_zdicon";
                }
                else
                {
                    sprite_skilltype.spriteName = "";
                }
            }                     

        }
        else
        {
            if (skillId == 0)
            {
                sprite_skilltype.spriteName = "";
                GameObjectExpand.AFShow(sprite_skillKong.gameObject);
                sprite_icon.alpha = 0.01f;
                Global.SetGrey(sprite_icon, true);
                GameObjectExpand.AFShow(label_skillLevel.gameObject);
                label_skillName.text = Global.GetTip("Skill_JieSuoJieNeng", skillNumber);
                label_skillLevel.text = "0";
                sprite_skilltype.spriteName = "img_jn_mjicon";
            }
            else
            {
                GameObjectExpand.AFShow(label_skillLevel.gameObject);
                if (GetSkillTrigger_Type(skillId) == 2)
                {
                    sprite_skilltype.spriteName = "img_jn_bdicon";
                }
                else if (GetSkillTrigger_Type(skillId) == 1)
                {
                    sprite_skilltype.spriteName = "img_jn_zdicon";
                }
                else
                {
                    // Unlike the optional branch, fixed skills fall back to mjicon for other
                    // trigger types.
                    sprite_skilltype.spriteName = "img_jn_mjicon";
                }
            }
        }
        // Shifts the name label by whether a type sprite is shown. A known optional skill with
        // trigger type 0 gets no sprite and x = 4; every other path ends with a sprite name and x
        // = 6.5.
        if (sprite_skilltype.spriteName == "")
        {
            label_skillName.transform.AFSetX(4);
        }
        else
        {
            label_skillName.transform.AFSetX(6.5f);
        }        
        // Runs after skillId and skillType are final, so level, lock and red point are drawn for
        // the resolved skill.
        Fresh();
    }
    private void Process_Item_Change(object param)
    {
        // The payload is cast to Dictionary<string,int> and only its values are checked. One
        // redraw is enough however many ids match, hence the early return.
        if (param != null)
        {
            Dictionary<string, int> dic = (Dictionary<string, int>)param;
            for (int i = 0; i < MiJiIds.Count; i++)
            {
                if (dic.ContainsValue(MiJiIds[i]))
                {
                    Fresh();
                    return;
                }
            }
        }
    }
    /// <summary>
    /// For optional slots, clears the slot to skill 0 and resets saveLevel so the following Fresh
    /// plays no upgrade effect. Fresh then recomputes isLock from the role level.
    /// </summary>
    public void ForgetButton_Click()
    {
        if (skillType == 1)
        {
            saveLevel = -1;
            skillDefDB = SkillUtil.GetDefByIDAndLevel(skillId, -1);
            skillId = 0;
            isLock = true;
        }
        Fresh();
    }

    public void XidianButton_Click()
    {
        // When the slot is locked, the previous skillDefDB stays and its grade is logged.
        if (!isLock)
            skillDefDB = SkillUtil.GetDefByIDAndLevel(skillId, 1);
        Debug.Log(skillDefDB._t_grade);
    }

    public void FreshSkillLan()
    {
        // Marked equipped only for a real skill id found in RotaryContrillerView.skillLists; empty
        // slots are never marked.
        if (skillId > 0)
        {
            if (RotaryContrillerView.skillLists.Contains(skillId))
            {
                isZhuanBei = true;
            }
            else
            {
                isZhuanBei = false;
            }
        }
        else
        {
            isZhuanBei = false;
        }
        if (isZhuanBei)
            GameObjectExpand.AFShow(yizhuanbei_spr.gameObject);
        else
            GameObjectExpand.AFHide(yizhuanbei_spr.gameObject);
    }

    public void Fresh()
    {
        int nowLevel = panelData.GetNowSkillLevel(skillId);
        FreshSkillLan();
        // Below the unlock level both types lock. Fixed skills are drawn at level 1 so their
        // definition still shows, while optional skills use level 0.
        if (skillType == 0)
        {
            if (Global.mInterClient.mMainCharacter.mLevel >= skillNumber)
            {
                Global.SetGrey(sprite_icon, false);

                isLock = false;
            }
            else
            {
                Global.SetGrey(sprite_icon, true);
                nowLevel = 1;
                isLock = true;
            }
        }
        else
        {
            if (Global.mInterClient.mMainCharacter.mLevel >= skillNumber)
            {
                Global.SetGrey(sprite_icon, false);

                isLock = false;
            }
            else
            {
                Global.SetGrey(sprite_icon, true);
                nowLevel = 0;
                isLock = true;
            }
        }
        // Example: saveLevel 3 and nowLevel 4 trigger the effect. The first Fresh after Init or
        // ForgetButton_Click has saveLevel -1 and does not.
        if (saveLevel != -1 && nowLevel > saveLevel)
        {
            if (upEffect != null)
            {
                GameObjectExpand.AFHideShow(upEffect);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = "jinengshengji_success_effect";
                param.parentTf = effectParent_tf;
                param.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
                // The effect loads asynchronously. The callback stores it so later upgrades replay
                // it with AFHideShow instead of loading it again.
                param.loadDoneAction = (GameObject go) =>
                {
                    upEffect = go;
                    GameObjectExpand.AFHideShow(upEffect);
                };
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
            }
        }
        saveLevel = nowLevel;

        skillDefDB = SkillUtil.GetDefByIDAndLevel(skillId, nowLevel);
        // No definition exists at this id and level, for example for the empty slot 0. The level
        // label shows 0, the lock icon follows isLock, and when unlocked the red point depends on
        // whether any candidate can be learned.
        if (skillDefDB == null)
        {
            label_skillLevel.text = "0";
            if (isLock)
            {
                GameObjectExpand.AFShow(sprite_suo.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(sprite_suo.gameObject);
            }
            if (!isLock)
                redPoint.gameObject.SetActive(IsShowPoint(1));
        }
        else
        {
            if (isLock)
            {
                // The unlock-level tip replaces the name only for ids listed in
                // panelData.skillReleaseLockDesc.
                if (panelData.skillReleaseLockDesc.ContainsKey(skillDefDB._skill_id))
                {
                    label_skillName.text = Global.GetTip("Skill_JieSuoJieNeng", skillNumber);
                }
                label_skillLevel.text = "0";

                GameObjectExpand.AFShow(sprite_suo.gameObject);
            }
            else
            {
                label_skillLevel.text = skillDefDB._t_grade.ToString();
                label_skillName.text = skillDefDB._t_name;


                GameObjectExpand.AFHide(sprite_suo.gameObject);
            }
            GameObjectExpand.AFHide(sprite_skillKong.gameObject);
            sprite_icon.alpha = 1;

            sprite_icon.spriteName = skillDefDB._t_icon;

            // No next-level definition means the skill is at maximum level, so no red point is
            // shown.
            skilldefDB nextSkillDefDb = SkillUtil.GetDefByIDAndLevel(skillId, nowLevel + 1);
            if (nextSkillDefDb == null)
            {
                GameObjectExpand.AFHide(redPoint.gameObject);
            }
            else
            {
                // Without the character's runtime skill record, Fresh stops here and leaves the
                // red point as it was.
                if (panelData.GetInterSkill(skillId) == null)
                {
                    return;
                }
                panelData.TransformVipLevelCost(0);
                // _t_upgrade_limit is semicolon-separated: field 0 is role level, 1 skill
                // potential, 2 yinzi, and for learning 3 is the item id and 4 the item count.
                // Example: "30;5;1000" requires level 30, potential 5 and yinzi 1000.
                int skillPotential = int.Parse(DataSplit(nextSkillDefDb._t_upgrade_limit, 1));
                int roleLevel = int.Parse(DataSplit(nextSkillDefDb._t_upgrade_limit, 0));
                int yinzi = int.Parse(DataSplit(nextSkillDefDb._t_upgrade_limit, 2));

                if (isLock)
                {
                    GameObjectExpand.AFHide(redPoint.gameObject);
                }
                else
                {
                    if (skillType == 0)
                    {
                        redPoint.gameObject.SetActive(((Global.mInterClient.mMainCharacter.mSkillPotential >= skillPotential) && (Global.mInterClient.mMainCharacter.mLevel >= roleLevel) && (Global.mInterClient.mMainCharacter.mYinzi >= yinzi)) ? true : false);
                    }
                    else
                    {
                        // An optional skill at grade 1 or more upgrades like a fixed one. Below
                        // that it is still unlearned, so IsShowPoint checks the learning cost of
                        // the candidates instead.
                        if (skillDefDB._t_grade >= 1)
                        {
                            redPoint.gameObject.SetActive(((Global.mInterClient.mMainCharacter.mSkillPotential >= skillPotential) && (Global.mInterClient.mMainCharacter.mLevel >= roleLevel) && (Global.mInterClient.mMainCharacter.mYinzi >= yinzi)) ? true : false);
                        }
                        else
                        {
                            int itemID = int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 3));
                            int ItemNum = int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 4));
                            redPoint.gameObject.SetActive(IsShowPoint(ItemNum));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true as soon as any candidate's level-1 definition is affordable: enough of the
    /// field-3 item in the bag, enough skill potential and enough yinzi. The role level field is
    /// not checked, and an empty jobMijis gives false.
    /// </summary>
    bool IsShowPoint(int count)
    {
        foreach(int jobId in jobMijis)
        {
            skilldefDB skillDefDB= SkillUtil.GetDefByIDAndLevel(jobId, 1);

            int diplicatesCount = InterItemDef.GetItemNumInBag(int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 3)));
            int targetCount = int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 4));

            int skillPotential = int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 1));
            int yinzi = int.Parse(DataSplit(skillDefDB._t_upgrade_limit, 2));
            if (diplicatesCount >= targetCount && skillPotential <= Global.mInterClient.mMainCharacter.mSkillPotential && Global.mInterClient.mMainCharacter.mYinzi >= yinzi)
            {
                
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// An index past the last field returns "0", so missing trailing fields parse as a zero
    /// requirement: "30;5" at index 2 gives "0". A non-numeric field makes the callers' int.Parse
    /// throw.
    /// </summary>
    public string DataSplit(string _str, int index)
    {
        string[] split = _str.Split(';');
        if (index >= split.Length)
        {
            return "0";
        }
        return split[index];
    }

    public bool IsLock()
    {
        return isLock;
    }

    public bool IsMaxLevel()
    {
        // Treats the skill as maxed when no definition record exists at the next _id, which relies
        // on a skill's levels having consecutive ids.
        return (JsonDB.Get_skilldefDB(skillDefDB._id + 1) == null);
    }

    public void ClickSkill()
    {
        // Hands this slot to the panel with 0 as the second argument.
        panelData.ClickSkillItem(this, 0);
    }
    public int GetSkillID()
    {
        return skillId;
    }
}


/// <summary>
/// Skill-point reset popup; Init shows the refunded skill points, the refunded yinbi and the reset
/// cost from a XiDianContent.
/// </summary>
public class XiDianTanChuang : MonoBehaviour
{
    public UILabel RefundJiNengDian_lbl;
    public UILabel RefundYinBi_lbl;
    public UILabel XiDianHuaFei_lbl;

    public SkillPanel3DData data;
    public void Init(XiDianContent xiDian)
    {
        RefundJiNengDian_lbl.text = xiDian.refundJinengdian.ToString();
        RefundYinBi_lbl.text = xiDian.refundYinbi.ToString();
        XiDianHuaFei_lbl.text = xiDian.Xidianxiaohao.ToString();
    }

    public void CancelButton_Click()
    {
        GameObjectExpand.AFHide(data.XiDianPanelObj);
    }

    public void ConfirmButton_Click()
    {
        GameObjectExpand.AFHide(data.XiDianPanelObj);
        // Closes the popup, then sends the reset request to the Lua side with an empty payload.
        Global.SendLuaMsg("SkillUpgrade", (int)InterClient.SkillMessage.ADD_SKILLRETURNPONIT, "");
    }
}

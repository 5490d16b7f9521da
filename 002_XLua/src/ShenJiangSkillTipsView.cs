/*
 * Fills a skill tip popup in one of three modes, chosen by the SetInfo overload: a fetter row with
 * a level, a skill slot view, or a formation row with a level. Each mode sets the name, icon,
 * level label and current description. It then either shows the next-level section with a 500-high
 * background, or hides it with a 300-high background, and writes the upgrade or unlock condition.
 * Awake registers the popup as an extra panel layer, and OnDestroy removes that registration.
 * Fields set by one mode are not cleared when another mode is used.
 */
using UnityEngine;

public class ShenJiangSkillTipsView : MonoBehaviour
{
    [HideInInspector]
    public UILabel skillName_lbl;
    [HideInInspector]
    public UILabel skillLv_lbl;
    [HideInInspector]
    public UISprite skillIcon_spr;
    [HideInInspector]
    public UILabel nowSkillDes_lbl;
    [HideInInspector]
    public UISprite bg_spr;
    [HideInInspector]
    public GameObject nextInfo_go;
    [HideInInspector]
    public UILabel nextSkillDes_lbl;
    [HideInInspector]
    public UILabel upCondition_lbl;

    /// <summary>
    /// Only the field belonging to the mode last used is refreshed; values from other modes stay as
    /// they were.
    /// </summary>
    skilldefDB skilldef;
    bufftriggerDB bufftrigger;
    pet_fetterDB fetterDB;
    pet_formationDB formationDB;

    ShenJiangSkillItemView skillItemData;
    //技能类型
    int skillType;
    /// <summary>
    /// In the fetter and formation modes, 0 means not yet active and selects the locked layout.
    /// </summary>
    int level;
    //技能Id
    int skillId;

    private void AddUIListeners()
    {
        // Paired with RemoveOtherPanelLayer in OnDestroy, so the registration lasts for the
        // object's whole lifetime, not just while it is shown.
        UIManager.GetInstance().AddOtherPanelLayer(gameObject);
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void SetInfo(pet_fetterDB _dB, int _lv)
    {
        fetterDB = _dB;
        level = _lv;

        ChangeShowInfo();
    }

    /// <summary>
    /// Reads everything from the slot view's getters, so that view's SetInfo must already have run.
    /// </summary>
    public void SetInfo(ShenJiangSkillItemView _skillItemView)
    {
        skillItemData = _skillItemView;

        ChangeShowInfo2();
    }

    public void SetInfo(pet_formationDB _formationDB, int lv)
    {
        level = lv;
        formationDB = _formationDB;
        ChangeShowInfo3();
    }

    void ChangeShowInfo3()
    {
        // An inactive formation previews its level 1 trigger and has no next-level section.
        if(level == 0)
        {
            bufftrigger = DisplayGround.GetBufftriggerDB(formationDB._skill_id,1);
            skillName_lbl.text = bufftrigger._name;

            nextInfo_go.AFHide();
            bg_spr.height = 300;

            DynamicIconAtlasManager._instance.SetSprite(bufftrigger._icon, skillIcon_spr);

            // A locked formation always shows the red "not active" tip.
            skillLv_lbl.text = "[B73527]" + Global.GetTip("R_P_10");

            buffdef_descDB buffdef_DescDB = JsonDB.Get_buffdef_descDB(bufftrigger._buff_type_id);

            if (buffdef_DescDB != null)
            {
                nowSkillDes_lbl.text = StringHelper.ReplaceDesc(buffdef_DescDB._desc, bufftrigger._desc.Split(','));
            }

            // The unlock condition is built from the formation's own name.
            upCondition_lbl.text = "[DECEB4]" + Global.GetTip("L_C_P_D_11424") + ":[B73527]" + Global.GetTip("LW_NONE_TIP", formationDB._name);
        }
        else
        {
            bufftrigger = DisplayGround.GetBufftriggerDB(formationDB._skill_id, level);
            skillName_lbl.text = bufftrigger._name;

            DynamicIconAtlasManager._instance.SetSprite(bufftrigger._icon, skillIcon_spr);
            // The label follows the trigger's _buff_level, not the level argument, so a trigger at
            // buff level 0 shows the not-active tag even when level is nonzero.
            skillLv_lbl.text = bufftrigger._buff_level == 0 
                ? "[B73527]" + Global.GetTip("R_P_10") 
                : "[33BF28]" + Global.GetTip("JiShouHang_LevelTip", bufftrigger._buff_level);

            buffdef_descDB buffdef_DescDB = JsonDB.Get_buffdef_descDB(bufftrigger._buff_type_id);

            if (buffdef_DescDB != null)
            {
                nowSkillDes_lbl.text = StringHelper.ReplaceDesc(buffdef_DescDB._desc, bufftrigger._desc.Split(','));
            }

            // The next formation row is taken to be id + 1. A null result means this is the last
            // one, so the next section is hidden.
            pet_formationDB nextformationDB = JsonDB.Get_pet_formationDB(formationDB._id + 1);

            if(nextformationDB == null)
            {
                nextInfo_go.AFHide();
                bg_spr.height = 300;
                upCondition_lbl.text = "";
            }
            else
            {
                nextInfo_go.AFShow();
                bg_spr.height = 500;
                // The next description uses the next row's skill id at level + 1. For example,
                // level 2 looks up level 3.
                bufftriggerDB nextbuff = DisplayGround.GetBufftriggerDB(nextformationDB._skill_id,level+1);
                buffdef_descDB nextdef = JsonDB.Get_buffdef_descDB(nextbuff._buff_type_id);

                if(nextdef != null)
                {
                    nextSkillDes_lbl.text = StringHelper.ReplaceDesc(nextdef._desc, nextbuff._desc.Split(','));
                }

                // The condition shows the current formation's name and the next row's required
                // _skill_level.
                upCondition_lbl.text = "[DECEB4]" 
                    + Global.GetTip("G_S_P_2") + ":[B73527]" 
                    + Global.GetTip("CONDITION_TEXT", formationDB._name, nextformationDB._skill_level);
            }


        }
    }

    void ChangeShowInfo2()
    {
        skillName_lbl.text = skillItemData.GetSkillName();

        DynamicIconAtlasManager._instance.SetSprite(skillItemData.GetIconName(), skillIcon_spr);

        skillLv_lbl.text = skillItemData.GetSkillLevel() == 0 
            ? "[B73527]" + Global.GetTip("R_P_10") 
            : "[33BF28]" + Global.GetTip("JiShouHang_LevelTip", skillItemData.GetSkillLevel());

        nowSkillDes_lbl.text = skillItemData.GetNowSkillDes();

        // Probes row id + 1 for the next level, using the same shared-_real_skill_id rule as the
        // slot view.
        pet_skillDB _petSkillDB = JsonDB.Get_pet_skillDB(skillItemData.GetPetSkillDB()._id + 1);


        //没学加这个技能
        if (skillItemData.GetSkillLevel() == 0)
        {
            nextInfo_go.AFHide();
            bg_spr.height = 300;
            // A required awake level of 0 shows the activation condition; a larger value shows
            // that awake level.
            if (skillItemData.GetPetSkillDB()._need_awake_level == 0)
            {
                upCondition_lbl.text = "[DECEB4]" + Global.GetTip("G_S_P_2") + ":[B73527]" + Global.GetTip("Active_pet");
            }
            else
            {
                upCondition_lbl.text = "[DECEB4]" + Global.GetTip("L_C_P_D_11424") + ":[B73527]"
                    + Global.GetTip("ShenJiangSkill_tips2", skillItemData.GetPetSkillDB()._need_awake_level);
            }
        }
        else//已经学加了这个技能
        {
            //如果下级技能存在
            if (_petSkillDB != null && skillItemData.GetPetSkillDB()._real_skill_id == _petSkillDB._real_skill_id)
            {
                nextInfo_go.AFShow();
                bg_spr.height = 500;

                // The condition shown comes from the next level's row, because it describes what
                // the upgrade needs.
                if(_petSkillDB._need_awake_level == 0)
                {
                    upCondition_lbl.text = "[DECEB4]" + Global.GetTip("G_S_P_2") + ":[B73527]" + Global.GetTip("Active_pet");
                }
                else
                {
                    upCondition_lbl.text = "[DECEB4]" + Global.GetTip("G_S_P_2") + ":[B73527]"
                        + Global.GetTip("ShenJiangSkill_tips2", _petSkillDB._need_awake_level);
                }

                nextSkillDes_lbl.text = skillItemData.GetNextSkillDes();
            }
            else//下级技能不存在
            {
                upCondition_lbl.text = "";
                bg_spr.height = 300;
                nextInfo_go.AFHide();
            }
        }
    }

    void ChangeShowInfo()
    {
        // Fetter mode takes its name, icon and descriptions straight from the fetter row rather
        // than from skill tables.
        skillName_lbl.text = fetterDB._start_name;

        DynamicIconAtlasManager._instance.SetSprite(fetterDB._skill_iconID, skillIcon_spr);


        if (level == 0)
        {
            skillLv_lbl.text = "[B73527]" + Global.GetTip("R_P_10");
            bg_spr.height = 300;

            nextInfo_go.AFHide();
            upCondition_lbl.text = "[B73527]" + Global.GetTip("ShenJiangSkillActive", fetterDB._start_name);

        }
        else
        {
            skillLv_lbl.text = "[33BF28]" + Global.GetTip("JiShouHang_LevelTip", level);

            //没有技能了
            if (fetterDB._next_id <= 0)
            {
                bg_spr.height = 300;
                nextInfo_go.AFHide();
                upCondition_lbl.text = "";
            }
            else
            {
                bg_spr.height = 500;
                nextInfo_go.AFShow();

                // The next stage's required _pet_star goes into the condition, and its _skill_desc
                // fills the next section.
                pet_fetterDB nextData = JsonDB.Get_pet_fetterDB(fetterDB._next_id);

                upCondition_lbl.text = "[DECEB4]" 
                    + Global.GetTip("G_S_P_2") + ":[B73527]" 
                    + Global.GetTip("ShenJiangSkillTips", nextData._pet_star);

                nextSkillDes_lbl.text = nextData._skill_desc;
            }
        }

        // Set after both branches, so the current description is filled for locked and active
        // fetters alike.
        nowSkillDes_lbl.text = fetterDB._skill_desc;


    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickClose()
    {
        // Closing only hides the object, so OnDestroy, and with it the layer removal, does not run
        // here.
        gameObject.AFHide();
    }
}

/*
 * Displays one skill slot and serves as the data source for the skill tips popup. SetInfo stores
 * the skill table row, the optional learned-skill info and the panel type. It then resolves either
 * an active skill definition or a passive buff trigger, and only after that calls SetItemUI to
 * draw the slot. The getter methods read these same fields, so SetInfo must run before any of
 * them. ClickItem broadcasts the view itself, and receivers then pull name, level, icon and
 * descriptions through the getters.
 */
using UnityEngine;

public class ShenJiangSkillItemView : MonoBehaviour
{
    [HideInInspector]
    public UISprite shenJiangSkillType_spr;

    [HideInInspector]
    public UISprite shenJiangSkillIcon_spr;

    [HideInInspector]
    public UILabel skillLevel_lbl;

    [HideInInspector]
    public GameObject skillLevel_go;

    [HideInInspector]
    public GameObject skillLock_go;

    /// <summary>
    /// Every getter and SetItemUI dereference this row, so none of them can be called before
    /// SetInfo.
    /// </summary>
    pet_skillDB pet_SkillDB;
    /// <summary>
    /// Null means the skill has not been learned: GetSkillLevel returns 0, the level badge is
    /// hidden, and next-level descriptions come back empty.
    /// </summary>
    Slave.sSlaveSkillInfo sSlaveSkillInfo;

    /// <summary>
    /// Only the lookup matching _skill_type is assigned and read. A miss leaves the value from an
    /// earlier SetInfo call in place.
    /// </summary>
    bufftriggerDB bufftriggerDB;
    skilldefDB skilldefDB;
    int skillID;
    /// <summary>
    /// Compared against SHENJIANGPANELTYPE values. It decides both the lock overlay and which
    /// message ClickItem sends.
    /// </summary>
    int panelType;
    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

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

    public void SetInfo(pet_skillDB _pet_SkillDB, Slave.sSlaveSkillInfo _sSlaveSkillInfo = null, int _panelType = 0)
    {
        pet_SkillDB = _pet_SkillDB;
        sSlaveSkillInfo = _sSlaveSkillInfo;
        // The row id is kept so SetItemUI can probe row id + 1 for a further level of the same
        // skill.
        skillID = pet_SkillDB._id;
        panelType = _panelType;

        if (pet_SkillDB._skill_type == (int)SKILL_TYPE.BATTLE_SKILL)
        {
            string stringKey = "";
            if (sSlaveSkillInfo != null)
            {
                // The key has the form id_level_0. For example, learned skill 1001 at level 3
                // gives "1001_3_0".
                stringKey = sSlaveSkillInfo.nSkillID + "_" + sSlaveSkillInfo.nSkillLevel + "_" + 0;
            }
            else
            {
                // An unlearned skill previews level 1 of its real skill id. For example, real id
                // 2005 gives "2005_1_0".
                stringKey = pet_SkillDB._real_skill_id + "_" + 1 + "_" + 0;
            }

            // If the key is missing, skilldefDB keeps its previous value (null on a first call),
            // so no icon is set.
            if (pet_SkillDB != null && SkillUtil.skillDefDicString.ContainsKey(stringKey))
            {
                skilldefDB = SkillUtil.skillDefDicString[stringKey];
            }
        }
        else
        {
            if (sSlaveSkillInfo != null)
            {
                // Passive skills resolve their trigger by id and level: the learned level when
                // known, otherwise level 1.
                bufftriggerDB = DisplayGround.GetBufftriggerDB(sSlaveSkillInfo.nSkillID, sSlaveSkillInfo.nSkillLevel);
            }
            else
            {
                bufftriggerDB = DisplayGround.GetBufftriggerDB(pet_SkillDB._real_skill_id, 1);
            }
        }

        // Drawing must come after the lookups above, because SetItemUI reads skilldefDB or
        // bufftriggerDB.
        SetItemUI();
    }

    /// <summary>
    /// When the skill is unlearned and panelType is neither HAVESKILL nor SELECTSKILL, skillLock_go
    /// keeps whatever active state it already had.
    /// </summary>
    void SetItemUI()
    {
        shenJiangSkillType_spr.spriteName = GetSkillTypeIcon(pet_SkillDB._skill_type);

        if (pet_SkillDB._skill_type == (int)SKILL_TYPE.BATTLE_SKILL)
        {
            if (skilldefDB != null)
            {
                //主动技能
                DynamicIconAtlasManager._instance.SetSprite(skilldefDB._t_icon, shenJiangSkillIcon_spr);
            }
        }
        else
        {
            //被动技能
            if (bufftriggerDB != null)
            {
                DynamicIconAtlasManager._instance.SetSprite(bufftriggerDB._icon, shenJiangSkillIcon_spr);
            }
        }

        //未解锁的技能
        if (sSlaveSkillInfo == null)
        {
            //不用显示等级
            skillLevel_go.AFHide();

            //判断是不是属于已经选中的技能
            if (panelType == (int)SHENJIANGPANELTYPE.HAVESKILL)
            {
                //置灰
                skillLock_go.AFShow();
            }
            else if(panelType == (int)SHENJIANGPANELTYPE.SELECTSKILL)
            {
                //已点亮
                skillLock_go.AFHide();
            }
        }
        else
        {
            //技能等级
            skillLevel_go.AFShow();
            skillLock_go.AFHide();

            // Consecutive row ids that share a _real_skill_id are treated as successive levels.
            // For example, if row 501 and row 502 both have real id 9001, the slot shows "Lv"; if
            // row 502 is missing or has another real id, it shows the max-level tip.
            pet_skillDB nextPetSkill = JsonDB.Get_pet_skillDB(skillID + 1);

            //该技能已经满级
            if (nextPetSkill == null || nextPetSkill._real_skill_id != pet_SkillDB._real_skill_id)
            {
                //满级
                skillLevel_lbl.text = Global.GetTip("TIP_GODSKILL_MAXLEVEL");
            }
            else
            {
                //显示等级
                skillLevel_lbl.text = "Lv" + sSlaveSkillInfo.nSkillLevel;
            }
        }
    }
    // 获取技能名称
    public string GetSkillName()
    {
        // Returns an empty string when the lookup for the skill's type found nothing.
        if (pet_SkillDB._skill_type == (int)SKILL_TYPE.BATTLE_SKILL)
        {
            if (skilldefDB != null)
            {
                //主动技能
                return skilldefDB._t_name;
            }
        }
        else
        {
            //被动技能
            if (this.bufftriggerDB != null)
            {
                return bufftriggerDB._name;
            }
        }

        return "";
    }

    // 获取技能等级
    public int GetSkillLevel()
    {
        // A return of 0 means unlearned. The tips view relies on this to choose its locked layout.
        if (sSlaveSkillInfo != null)
        {
            return sSlaveSkillInfo.nSkillLevel;
        }
        else
        {
            return 0;
        }
    }

    //当前等级的技能描述
    public string GetNowSkillDes()
    {
        // For passive skills, the template text from buffdef_descDB is filled with the
        // comma-separated values stored in the trigger's _desc.
        if (pet_SkillDB._skill_type == (int)SKILL_TYPE.BATTLE_SKILL)
        {
            if (skilldefDB != null)
            {
                //主动技能
                return SkillUtil.GetSkillDesc(skilldefDB._skill_id, skilldefDB._t_dec);
            }
        }
        else
        {
            //被动技能
            if (bufftriggerDB != null)
            {
                buffdef_descDB buffdef_DescDB = JsonDB.Get_buffdef_descDB(bufftriggerDB._buff_type_id);

                if (buffdef_DescDB != null)
                {
                    return StringHelper.ReplaceDesc(buffdef_DescDB._desc, bufftriggerDB._desc.Split(','));
                }
            }
        }

        return "";
    }
    //当前icon
    public string GetIconName()
    {
        // Returns the sprite name that SetItemUI assigned, so the tips view can show the same
        // icon.
        return shenJiangSkillIcon_spr.spriteName;
    }
    //下一级技能描述
    public string GetNextSkillDes()
    {
        if (pet_SkillDB._skill_type == (int)SKILL_TYPE.BATTLE_SKILL)
        {
            if (sSlaveSkillInfo != null)
            {
                // The next level's key is built the same way with level + 1. For example,
                // "1001_3_0" becomes "1001_4_0". An unlearned active skill falls through and
                // returns "".
                string stringKey = sSlaveSkillInfo.nSkillID + "_" + (sSlaveSkillInfo.nSkillLevel + 1) + "_" + 0;

                if (SkillUtil.skillDefDicString.ContainsKey(stringKey))
                {
                    skilldefDB nextSkillDB = SkillUtil.skillDefDicString[stringKey];
                    //主动技能
                    return SkillUtil.GetSkillDesc(nextSkillDB._skill_id, nextSkillDB._t_dec);
                }
            }
        }
        else
        {
            //被动技能
            if (sSlaveSkillInfo != null)
            {
                // nextBufftriggerDB is null at max level, and the description is then empty.
                bufftriggerDB nextBufftriggerDB = DisplayGround.GetBufftriggerDB(sSlaveSkillInfo.nSkillID, sSlaveSkillInfo.nSkillLevel + 1);

                buffdef_descDB buffdef_DescDB = nextBufftriggerDB != null ? JsonDB.Get_buffdef_descDB(nextBufftriggerDB._buff_type_id) : null;

                if (buffdef_DescDB != null)
                {
                    return StringHelper.ReplaceDesc(buffdef_DescDB._desc, nextBufftriggerDB._desc.Split(','));
                }

            }
        }

        return "";
    }

    public pet_skillDB GetPetSkillDB()
    {
        return pet_SkillDB;
    }

    /// <summary>
    /// Maps a skill type to its type badge sprite. Any type not listed here yields "".
    /// </summary>
    public string GetSkillTypeIcon(int _type)
    {
        string icon = "";
        switch (_type)
        {
            case (int)SKILL_TYPE.BATTLE_SKILL:
                icon = "img_jn_zdicon";
                break;
            // Types 2, 3 and 4 share the passive badge.
            case 2:
            case 3:
            case 4:
                icon = "img_jn_bdicon";
                break;
            case (int)SKILL_TYPE.GOLD_GODSKILL_CONST:
                icon = "img_jn_zsiicon";
                break;
        }
        return icon;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickItem()
    {
        // Both messages carry this view, so the receiver reads skill data through the public
        // getters.
        if (panelType == (int)SHENJIANGPANELTYPE.HAVESKILL)
        {
            AllaNor.MsgDispatch.SendMsg("ClickItem_ShenJiangSkill", this);
        }
        else
        {
            AllaNor.MsgDispatch.SendMsg("ClickItem_ShenJiangSkill_Tips", this);
        }
    }
}

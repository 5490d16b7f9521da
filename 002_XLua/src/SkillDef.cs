/*
 * Holds one skill definition row read from a JSON dictionary, with its description fetched on
 * demand. Some fields come from keys with different names, such as job from t_pro_type and desc
 * from t_dec.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public class SkillDef{
    public int id;
    public int skillID;
    public string name;
    public int combotIndex;
    public int job;
    public int grade;
    public string upgradeLimit;
    public int mpCost;
    public int triggerType;
    public int t_pos_change;

    public int cd;
    private string desc;

    public string icon;
    public int t_sort;
    public int t_trigger_tar;
    public int t_range_limit;
    public int t_auto_select_target;

    public string t_attack_addition1;

    public SkillDef(IDictionary jd)
    {
        this.id = AFJsonUtil.GetInt(jd, "id");
        this.skillID = AFJsonUtil.GetInt(jd, "skill_id");
        this.name = AFJsonUtil.GetString(jd, "t_name");
        this.combotIndex = AFJsonUtil.GetInt(jd, "combot_index");
        this.job = AFJsonUtil.GetInt(jd, "t_pro_type");
        this.grade = AFJsonUtil.GetInt(jd, "t_grade");
        this.upgradeLimit = AFJsonUtil.GetString(jd, "t_upgrade_limit");
        this.mpCost = AFJsonUtil.GetInt(jd, "mp_cost");
        this.triggerType = AFJsonUtil.GetInt(jd, "t_trigger_type");
        this.t_pos_change = AFJsonUtil.GetInt(jd, "t_pos_change");
        this.cd = AFJsonUtil.GetInt(jd, "t_cd");
        this.desc = AFJsonUtil.GetString(jd, "t_dec");
        this.icon = AFJsonUtil.GetString(jd, "t_icon");
        this.t_sort = AFJsonUtil.GetInt(jd, "t_sort");
        this.t_trigger_tar = AFJsonUtil.GetInt(jd, "t_trigger_tar");
        this.t_range_limit = AFJsonUtil.GetInt(jd, "t_range_limit");
        this.t_auto_select_target = AFJsonUtil.GetInt(jd, "t_auto_select_target");
        this.t_attack_addition1 = AFJsonUtil.GetString(jd, "t_attack_addition1");
    }

    /// <summary>
    /// Looks up the description by skillID in SkillUtil.skillDescDic. If the lookup throws, the
    /// error message is logged at debug level and the tip text for G_10444 is returned instead.
    /// </summary>
    public string GetSkillDesc()
    {
        try
        {
            return SkillUtil.skillDescDic[this.skillID];
        }
        catch (Exception ex)
        {
            LoggerHelper.Debug("技能描述生成失败 e:" + ex.Message);
        }

        return Global.GetTip("G_10444");
    }
}

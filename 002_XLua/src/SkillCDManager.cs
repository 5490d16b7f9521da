/*
 * Tracks per-skill cooldowns on a MonoBehaviour singleton. BeginCD or OnSkillEnterCd stores a
 * remaining time for each skill ID. Every frame, Update subtracts Time.deltaTime from each entry
 * and drops the ones that reach zero. IsCDIng and GetCD read this table. Either of the two
 * listened events empties the table through BackLogin; the listeners are added in Awake and
 * removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 技能CD管理器
/// </summary>
public class SkillCDManager : MonoBehaviour
{
    private class CDEntry
    {
        public int skillID;//技能ID
        public float time;//技能时间

        public CDEntry(int skillID, float time)
        {
            this.skillID = skillID;
            this.time = time;
        }

        /// <summary>
        /// Subtracts value and reports expiry. With 0.5 s left and frames of 0.2 s, it returns
        /// false, false, then true at -0.1.
        /// </summary>
        public bool CutTime(float value)
        {
            time -= value;
            return time <= 0;
        }
    }

    private const int EVENT_ENTERMAIN = 100074;
    private const int EVENT_SERVER = 100075;
    private const int EVENT_UPDATE_SKILL_COOLING_TIME = 100144;

    public static SkillCDManager Instance;//单例

    Dictionary<int, CDEntry> cdDic = new Dictionary<int, CDEntry>();//技能CD表

    /// <summary>
    /// Reused each frame to collect expired keys, because removing from cdDic while enumerating it
    /// would invalidate the enumerator.
    /// </summary>
    List<int> removeList = new List<int>();//CD删除表

    void Awake()
    {
        MsgDispatch.AddListener(EVENT_ENTERMAIN, BackLogin);
        MsgDispatch.AddListener(EVENT_SERVER, BackLogin);
        Instance = this;
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(EVENT_ENTERMAIN, BackLogin);
        MsgDispatch.RemoveListener(EVENT_SERVER, BackLogin);
    }

    void Update()
    {
        //更新CD时间
        CutCD();
    }

    //CD减少
    void CutCD()
    {
        if (cdDic.Count == 0) { return; }
        removeList.Clear();

        var iter = cdDic.GetEnumerator();

        while (iter.MoveNext())
        {
            CDEntry entry = iter.Current.Value;
            if (entry.CutTime(Time.deltaTime))
            {
                removeList.Add(iter.Current.Key);
            }
        }

        iter.Dispose();

        for (int i = 0; i < removeList.Count; ++i)
        {
            cdDic.Remove(removeList[i]);
        }
    }

    /// <summary>
    /// 开始技能CD
    /// </summary>
    public void BeginCD(int skillID, float time)
    {
        CDEntry entry = new CDEntry(skillID, time);

        // Calling BeginCD again for the same skill restarts its cooldown with the new time instead
        // of throwing on Add.
        if (cdDic.ContainsKey(skillID))
        {
            cdDic.Remove(skillID);
        }
        cdDic.Add(skillID, entry);
    }

    /// <summary>
    /// 移除技能CD
    /// </summary>
    public void RemoveCD(int skillID)
    {
        if (cdDic.ContainsKey(skillID))
        {
            cdDic.Remove(skillID);
        }
    }

    /// <summary>
    /// 检查技能是否CD中
    /// </summary>
    public bool IsCDIng(int skillID)
    {
        if (cdDic.Count == 0) { return false; }
        // Presence in the table is the whole test. An entry started with time at or below zero
        // still counts until the next CutCD removes it.
        if (!cdDic.ContainsKey(skillID)) { return false; }
        return true;
    }

    /// <summary>
    /// 获取技能剩余CD
    /// </summary>
    public float GetCD(int skillID)
    {
        if (cdDic.Count == 0) { return 0; }
        if (!cdDic.ContainsKey(skillID)) { return 0; }
        if (cdDic[skillID].time <= 0) { return 0; }
        return cdDic[skillID].time;
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void Clear()
    {
        cdDic.Clear();
        removeList.Clear();
    }

    /// <summary>
    /// 监听返回登录方法
    /// </summary>
    void BackLogin(System.Object param)
    {
        Clear();
    }

    public void OnSkillEnterCd(int skillid)
    {
        // Looks the definition up with level -1. A non-positive _t_cd means no cooldown, so
        // nothing is stored or sent. Otherwise the value is divided by 1000 before storing, so
        // 3000 becomes 3, which CutCD then counts down by Time.deltaTime.
        skilldefDB skilldef = SkillUtil.GetDefByIDAndLevel(skillid, -1);
        if (skilldef._t_cd <= 0)
        {
            return;
        }
        BeginCD(skillid, skilldef._t_cd / 1000);
        MsgDispatch.SendMsg(EVENT_UPDATE_SKILL_COOLING_TIME, skillid,true);//刷新技能CD时间
    }
}

/*
 * Pools 3D skill effects per skillID and hands them out through callbacks. GetSkill pops a pooled
 * instance if one exists, shows it again, runs Init and Play when usp carries an eff, and calls
 * back at once. Otherwise it loads the asset asynchronously, and LoadSkillAssetDone instantiates
 * it, stamps the skillID and calls back. RecycleSkill hides an effect, parents it under this
 * object and pushes it onto its stack. Instance is set in Awake, so this object must be awake
 * before any effect recycles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;

public class SkillEffect3DLoader : MonoBehaviour {
    public static SkillEffect3DLoader Instance;

    /// <summary>
    /// Keeps one stack per skillID, so the most recently recycled instance is reused first.
    /// </summary>
    private Dictionary<string, Stack<SkillEffect3D>> skillEffectCache = new Dictionary<string, Stack<SkillEffect3D>>();

    public void RecycleSkill(SkillEffect3D effect)
    {
        effect.transform.parent = this.transform;
        effect.gameObject.AFHide();

        string skillID = effect.skillID;
        if (!skillEffectCache.ContainsKey(skillID))
        {
            skillEffectCache.Add(skillID, new Stack<SkillEffect3D>());
        }
        skillEffectCache[skillID].Push(effect);
    }

    private SkillEffect3D GetSkillFromCache(string skillID)
    {
        if (skillEffectCache.ContainsKey(skillID))
        {
            Stack<SkillEffect3D> effectStack = skillEffectCache[skillID];
            if (effectStack.Count > 0)
            {
                return effectStack.Pop();
            }
        }
        return null;
    }

    void Awake()
    {
        Instance = this;
    }

    class LoadSkillParam
    {
        public LoadCallback callBack;
        public string skillID;
        public UtilUseSkillParam useSkillParam;
    }

    public void GetSkill(string skillID, LoadCallback callBack, UtilUseSkillParam usp = null, bool DontDestroy = false)
    {
        SkillEffect3D skillEffect3D = GetSkillFromCache(skillID);
        if (skillEffect3D != null)
        {
            skillEffect3D.gameObject.AFHideShow();
            // Init and Play run only for a pooled instance; a newly loaded one reaches the
            // callback without them.
            if (usp != null && usp.eff != null)
            {
                skillEffect3D.Init(usp.eff);
                skillEffect3D.Play();
            }
            callBack(skillEffect3D.gameObject, usp);
            return;
        }

        LoadSkillParam loadSKillParam = new LoadSkillParam();
        loadSKillParam.callBack = callBack;
        loadSKillParam.skillID = skillID;
        loadSKillParam.useSkillParam = usp;

        Global.netload.LoadGameAsset(skillID, LoadSkillAssetDone, loadSKillParam, "skill3d", DontDestroy, true, GarteRel.StaticData.SourceLoderType.AFASSET);
    }

    void LoadSkillAssetDone(object ret, object param)
    {
        LoadSkillParam loadSKillParam = (LoadSkillParam)param;
        GameObject skillEffectResource = (GameObject)ret;
        GameObject skillEffect = Instantiate<GameObject>(skillEffectResource);
        // The skillID is stored here so RecycleSkill later files the instance under the key it was
        // loaded by; the prefab root must carry a SkillEffect3D.
        skillEffect.GetComponent<SkillEffect3D>().skillID = loadSKillParam.skillID;
        loadSKillParam.callBack(skillEffect, loadSKillParam.useSkillParam);
    }

    /// <summary>
    /// Loads any asset by url with no pooling and passes the result straight to callBack.
    /// </summary>
    public void LoadEffect(string url, LoadCallback callBack, object param = null, bool DontDestroy = false)
    {
        Global.netload.LoadGameAsset(url, callBack, param, "", DontDestroy, true, GarteRel.StaticData.SourceLoderType.AFASSET);
    }
}

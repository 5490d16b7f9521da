/*
 * Loads 3D models by id through Global.netload and hands each one to the caller's callback when
 * done. LoadCloth, LoadWeapon and LoadOther turn game ids into resource id strings and pass them
 * to BeginLoadModel. For cloth and weapons, base items stand in for 0 or -1, and job and gender
 * are folded into the id. When a request carries a nonzero animator-controller key,
 * OnLoadModelDone starts a second load for the controller, and OnLoadAnimatorControllerDone
 * attaches it before calling back. Every callback goes through SafeCallBack, which drops it when
 * its target or a Unity-object param has been destroyed. Clone instantiates a prefab onto a named
 * layer, using the layerMask table that Awake fills.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine.Events;
using UnityEngine.UI;
using AllaNor;


public class Model3DLoader : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so it refers to whichever loader woke last.
    /// </summary>
    public static Model3DLoader Instance;

    private int defaultClothId;
    /// <summary>
    /// Clone looks up the layer name here. A ModelLayer with no entry makes the indexer throw
    /// KeyNotFoundException.
    /// </summary>
    private static Dictionary<ModelLayer, string> layerDic = new Dictionary<ModelLayer, string>()
    {
        {ModelLayer.Game, "Game"},
        {ModelLayer.NGUI, "NGUI"},
        {ModelLayer.UIMODE, "UIMODE"},
        {ModelLayer.NGUITOP, "NGUITOP"},
        {ModelLayer.Temporary, "Temporary"},
        {ModelLayer.MODEREF, "MODEREF"},
        {ModelLayer.MASKEFFECT, "MASKEFFECT"},
        {ModelLayer.STORY, "Story"},
        {ModelLayer.NPC, "Npc"},
        {ModelLayer.BodyShadow, "BodyShadow"},
        {ModelLayer.MapCollider, "MapCollider"},
        {ModelLayer.Effect, "Effect"},
        {ModelLayer.CreateRole, "CreateRole"}
    };

    /// <summary>
    /// Empty until Awake fills it. Clone reads its Effect entry, so Clone needs Awake to have run
    /// first.
    /// </summary>
    public static Dictionary<ModelLayer, int> layerMask = new Dictionary<ModelLayer, int>();

    /// <summary>
    /// When true, a model with no Animator on its root can still get its controller through the
    /// animator of a Player3DAnimator component.
    /// </summary>
    public static bool aniCheckPlayer3DAnimator = true;

    public delegate void LoadModelCallBack(GameObject model, object param);

    /// <summary>
    /// Carries one model request through the asynchronous load into OnLoadModelDone. An
    /// aniControlKey of 0 means no controller is loaded.
    /// </summary>
    private class LoadModelParam
    {
        public LoadModelCallBack callBack;
        public object callBackParam;
        public ModelLayer layer;
        public string idStr;
        public bool DontDestroy;
        public int aniControlKey;
        public GarteRel.StaticData.SourceLoderType sourceLoderType;
    }

    /// <summary>
    /// State for the second-stage controller load. cullingMode keeps CullUpdateTransforms unless an
    /// ani_dic row overrides it.
    /// </summary>
    private class LoadAnimatorControllerParam
    {
        public LoadModelCallBack callBack;
        public object callBackParam;
        public GameObject modelGameObject;
        public string controllerName;
        public int cullingMode = (int)AnimatorCullingMode.CullUpdateTransforms;
    }

    [DoNotGen]
    void Awake()
    {
        Instance = this;

        // Layer indices are resolved once here. Unlike layerDic, there is no CreateRole entry.
        layerMask = new Dictionary<ModelLayer, int>()
        {
            {ModelLayer.Game, LayerMask.NameToLayer("Game")},
            {ModelLayer.NGUI, LayerMask.NameToLayer("NGUI")},
            {ModelLayer.UIMODE, LayerMask.NameToLayer("UIMODE")},
            {ModelLayer.NGUITOP, LayerMask.NameToLayer("NGUITOP")},
            {ModelLayer.Temporary, LayerMask.NameToLayer("Temporary")},
            {ModelLayer.MODEREF, LayerMask.NameToLayer("MODEREF")},
            {ModelLayer.MASKEFFECT, LayerMask.NameToLayer("MASKEFFECT")},
            {ModelLayer.STORY, LayerMask.NameToLayer("Story")},
            {ModelLayer.NPC, LayerMask.NameToLayer("Npc")},
            {ModelLayer.BodyShadow, LayerMask.NameToLayer("BodyShadow")},
            {ModelLayer.MapCollider, LayerMask.NameToLayer("MapCollider")},
            {ModelLayer.Effect, LayerMask.NameToLayer("Effect")}
        };
    }

    [DoNotGen]
    public static int GetClothResID(int id, int sex, int job = 0)
    {
        // Example: id 12, sex 2, job 0 gives 120000 + (2 % 200) + 1 = 120003. With job 3 and sex 1
        // it gives 120000 + 30 + 2 = 120032. Sex 0 adds nothing.
        int retID = id * 10000;
        if (job != 0)
        {
            retID += job * 10;
        }
        if (sex != 0)                     
        {
            retID = retID + sex % 200 + 1;
        }
        return retID;
    }

    [DoNotGen]
    public static int GetWeaponResID(int id, int weaponHand, int job)
    {
        // Example: id 5, job 3, hand 2 gives 50000 + 30 + 2 = 50032.
        int retID = id * 10000;
        if (job != 0)
        {
            retID += job * 10;
        }
        if(weaponHand!=0)
        {
            retID += weaponHand;
        }
        return retID;
    }

    [DoNotGen]
    // 获取动画控制器资源ID
    public static int GetAniControlKey(int sex, int job)
    {
        // Example: sex 2 and job 3 give key 3002.
        return job * 1000 + sex;
    }

    [DoNotGen]
    public void LoadOther(int id, ModelLayer layer, LoadModelCallBack callBack, object param = null, bool DontDestroy = false , int sourceLoderType = 5)
    {
        // An id of -2 loads nothing and never calls the callback.
        if (id == -2) return;
        GarteRel.StaticData.SourceLoderType SourceType = (GarteRel.StaticData.SourceLoderType)sourceLoderType;
        // A result of -1 means no extra controller, so the key stays 0. Any other value is used
        // directly as the controller key.
        int controlId = UtilGameHelper.CheckNeedAddOtherAnimator(id);
        if(controlId != -1)
        {
            BeginLoadModel(id.ToString(), callBack, layer, param, DontDestroy, controlId , SourceType);
        }
        else
        {
            BeginLoadModel(id.ToString(), callBack, layer, param, DontDestroy , 0 , SourceType);
        }

    }

    [DoNotGen]
    public void LoadCloth(int id, int job, int gender, ModelLayer layer, LoadModelCallBack callBack, object param = null, bool DontDestroy = false, int createAniPre = 0 , int sourceLoderType = 5)
    {
        if (id == -2) return;
        // For 0 or -1, the call recurses once with the job's base cloth. With job 0 it uses the
        // monster base cloth, and job and gender are cleared.
        if(id == 0 || id == -1)
        {
            if (job > 0)
            {
                int baseClothID = UtilPlayer3DHelper.GetJobBaseClothID(job);
                LoadCloth(baseClothID, job, gender, layer, callBack, param, DontDestroy, createAniPre, sourceLoderType);
            }
            else // if job = 0
            {
                int baseClothID = UtilPlayer3DHelper.GetMonsterBaseClothID();
                LoadCloth(baseClothID, 0, 0, layer, callBack, param, DontDestroy, createAniPre, sourceLoderType);
            }
            return;
        }

        int aniControlKey = 0;

        string idStr;
        // job=0时，说明是怪物。怪物和NPC的装载与职业性别无关。
        if (job > 0 && gender > 0)
        {
            // The job is not passed here, so the id is only id * 10000 + gender % 200 + 1. The job
            // goes into the controller key, offset by createAniPre. For example, gender 1, job 2
            // and createAniPre 0 give key 2001.
            int nId = GetClothResID(id, gender);
            idStr = nId.ToString();
            aniControlKey = GetAniControlKey(gender, job) + createAniPre;
        }
        else
        {
            idStr = id.ToString();
        }
        GarteRel.StaticData.SourceLoderType SourceType = (GarteRel.StaticData.SourceLoderType)sourceLoderType;
        BeginLoadModel(idStr, callBack, layer, param, DontDestroy, aniControlKey , SourceType);
    }

    [DoNotGen]
    public void LoadWeapon(int id, int job, ModelLayer layer, LoadModelCallBack callBack, object param = null, bool DontDestroy = false , int sourceLoderType = 5)
    {
        // An id of -100 skips loading entirely.
        if (id == -100) return;
        // With -2, a player job loads the base weapon only when IS_SHOW_PLAYER_BASE_WEAPON is 0. A
        // missing or unparsable value is logged and leaves state at 0, so the base weapon still
        // loads. A job of 0 or less returns with no load.
        if(id == -2)
        {
            if (job > 0)
            {
                int state = 0;
                var globalConfig = JsonDB.Get_global_configDB("IS_SHOW_PLAYER_BASE_WEAPON");
                if (globalConfig != null)
                {
                    if (!int.TryParse(globalConfig._var, out state))
                    {
                        LoggerHelper.Error("杂项表IS_SHOW_PLAYER_BASE_WEAPON格式错误");
                    }
                }
                else
                {
                    LoggerHelper.Error("杂项表缺少Key为IS_SHOW_PLAYER_BASE_WEAPON的配置");
                }
                if (state != 0)
                {
                    return;
                }
            }
            else
                return;
        }
        // 0, -1 and a surviving -2 are swapped for the job's base weapon. A base id of 0 ends the
        // request without a callback.
        if(id == 0 || id == -1 || id == -2)
        {
            int baseId = UtilPlayer3DHelper.GetBaseWeaponID(job);
            if(baseId != 0) 
            {
                LoadWeapon(baseId, job, layer, callBack, param, DontDestroy, sourceLoderType);
            }

            return;
        }
        string idStr = id.ToString();
        // Monster or NPC weapons (job 0) keep their raw id; player weapons get hand and job folded
        // in through GetWeaponResID.
        if(job != 0)
        {
            int hand = UtilPlayer3DHelper.GetBaseWeaponHand(job);
            int nId = GetWeaponResID(id, hand, job);
            idStr = nId.ToString();
        }
        GarteRel.StaticData.SourceLoderType SourceType = (GarteRel.StaticData.SourceLoderType)sourceLoderType;
        // Weapons always pass key 0, so they never get an animator controller.
        BeginLoadModel(idStr, callBack, layer, param, DontDestroy, 0 , SourceType);
    }

    [DoNotGen]
    private void BeginLoadModel(string idStr, LoadModelCallBack callBack, ModelLayer layer, object param = null, bool DontDestroy = false ,
        int aniControlKey = 0 , GarteRel.StaticData.SourceLoderType sourceLoderType = GarteRel.StaticData.SourceLoderType.AFASSET)
    {
        LoadModelParam loadParam = new LoadModelParam();
        loadParam.callBack = callBack;
        loadParam.callBackParam = param;
        loadParam.idStr = idStr;
        loadParam.layer = layer;
        loadParam.DontDestroy = DontDestroy;
        loadParam.aniControlKey = aniControlKey;
        loadParam.sourceLoderType = sourceLoderType;

        // Everything the completion step needs travels in loadParam, because OnLoadModelDone gets
        // no other context.
        Global.netload.LoadGameAsset(idStr, OnLoadModelDone, loadParam, "model3d",DontDestroy,true, sourceLoderType);
    }

    [DoNotGen]
    private void OnLoadModelDone(object retVal, object param)
    {
        LoadModelParam loadParam = param as LoadModelParam;
        // On a failed load the error is logged and the callback is never called, so callers get no
        // failure notice.
        if (retVal == null)
        {
            LoggerHelper.Error("加载模型:" + loadParam.idStr + "失败");
            return;
        }

        GameObject model = retVal as GameObject;

        // With no controller to attach, the model goes straight to the callback.
        if (loadParam.aniControlKey == 0)
        {
            if (loadParam.callBack != null)
                SafeCallBack(loadParam.callBack, model, loadParam.callBackParam);
        }
        else
        {
            LoadAnimatorControllerParam animatorLoadParam = new LoadAnimatorControllerParam();
            animatorLoadParam.callBack = loadParam.callBack;
            animatorLoadParam.callBackParam = loadParam.callBackParam;
            animatorLoadParam.modelGameObject = model;

            // The controller name comes from the ani_dic table first, then from
            // DisplayGround.createCharacterAniContr. If neither has the key, the model is dropped
            // without a callback.
            var aniTable = JsonDB.Get_ani_dicDB(loadParam.aniControlKey);
            if (aniTable == null)
            {
                if (DisplayGround.createCharacterAniContr.ContainsKey(loadParam.aniControlKey))
                {
                    animatorLoadParam.controllerName = DisplayGround.createCharacterAniContr[loadParam.aniControlKey];
                }
                else
                {
                    LoggerHelper.Error("找不到动画控制器: " + loadParam.aniControlKey);
                    return;
                }
            }
            else
            {
                // Only a table row sets the culling mode; the fallback keeps the default.
                animatorLoadParam.cullingMode = aniTable._aniCull;
                animatorLoadParam.controllerName = aniTable._controller_name;
            }
            // The controller load reuses the model request's DontDestroy flag and source type.
            Global.netload.LoadGameAsset(animatorLoadParam.controllerName, OnLoadAnimatorControllerDone, animatorLoadParam,
                "model3d", loadParam.DontDestroy,true, loadParam.sourceLoderType);
        }
    }

    [DoNotGen]
    private void OnLoadAnimatorControllerDone(object retVal, object param)
    {
        LoadAnimatorControllerParam loadParam = param as LoadAnimatorControllerParam;
        if (retVal == null)
        {
            LoggerHelper.Error("加载动画控制器:" + loadParam.controllerName + "失败");
            return;
        }

        RuntimeAnimatorController controller = retVal as RuntimeAnimatorController;
        Animator animator = loadParam.modelGameObject.GetComponent<Animator>();

        // The fallback is tried only when the flag is set and the root has no Animator.
        if (aniCheckPlayer3DAnimator && animator == null)
        {
            var p3d = loadParam.modelGameObject.GetComponent<Player3DAnimator>();
            if (p3d != null)
            {
                animator = p3d.animator;
            }
        }
                   
        // Without an Animator the error is logged, but the model is still passed to the callback
        // below.
        if (animator != null)
        {
            animator.runtimeAnimatorController = controller;
            animator.cullingMode = (AnimatorCullingMode)loadParam.cullingMode;
        }
        else
        {
            LoggerHelper.Error("加载动画控制器:" + loadParam.controllerName + "失败");
        }

        if (loadParam.callBack != null)
            SafeCallBack(loadParam.callBack, loadParam.modelGameObject, loadParam.callBackParam);
    }

    [DoNotGen]
    private void SafeCallBack(LoadModelCallBack callback, GameObject obj, object param)
    {
        // SafeCallBack drops the call when the callback or model is null, when an instance
        // callback's target is gone, or when a Unity-object param has been destroyed.
        if (callback == null) return;
        if (obj == null) return;
        if (!ShouldCallbackBeCalled(callback)) return;
        if (!ShouldParamNotBeDestroyed(param)) return;

        callback(obj, param);
    }

    [DoNotGen]
    private bool ShouldCallbackBeCalled(LoadModelCallBack callback)
    {
        // Target.Equals(null) is true for a destroyed UnityEngine.Object whose C# reference is
        // still non-null, so callbacks on destroyed components are skipped. Static methods always
        // pass.
        if (callback.Method.IsStatic || (callback.Target != null && (!callback.Target.Equals(null))))
        {
            return true;
        }
        return false;
    }

    [DoNotGen]
    private bool ShouldParamNotBeDestroyed(object param)
    {
        // Only UnityEngine.Object params are checked. Other params, including null, always pass.
        if(param is UnityEngine.Object)
        {
            UnityEngine.Object tarObj = param as UnityEngine.Object;
            if(tarObj == null || ( (tarObj != null) && (tarObj.Equals(null)) ) )
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        return true;
    }

    [DoNotGen]
    public static GameObject Clone(GameObject cloneSource, ModelLayer layer, Transform parent = null)
    {
        if (cloneSource == null)
            return null;

        GameObject go = GameObject.Instantiate(cloneSource, parent);
        // The root gets the named layer. Children then follow the rule in the loop below.
        string layerName = layerDic[layer];
        go.layer = LayerMask.NameToLayer(layerName);
        // Inactive children are included. A child already on the Effect layer keeps it, except
        // when the target layer is NGUI, UIMODE or Temporary, where every child is moved.
        foreach (var item in go.GetComponentsInChildren<Transform>(true))
        {
            var needSetLayer = item.gameObject;
            if (layer == ModelLayer.NGUI
                || layer == ModelLayer.UIMODE
                || layer == ModelLayer.Temporary
                || needSetLayer.layer != layerMask[ModelLayer.Effect])
            {
                needSetLayer.layer = go.layer;
            }

        }
        return go;
    }
}

/*
 * Shows a character or other 3D model inside an NGUI panel. Bind builds a ModelBase/ModelScale
 * node pair under this object. LoadClothModel or LoadOtherModel then applies layout values from
 * PlayerSculptParam and the DisplayGround settings tables, releases the parts that changed, and
 * starts async loads. Each load callback clones the prefab, attaches it to the cloth instance,
 * scales its particles and refreshes the render queue. cacheUIModelData is the state every
 * callback checks: a load whose id no longer matches it is dropped. UnBind and OnDestroy tear the
 * model down.
 */
using UnityEngine;
using XLua;

/// <summary>
/// XLua's Hotfix attribute marks this class so its methods can be patched from Lua at runtime.
/// </summary>
[Hotfix]
public class UI3DModel : MonoBehaviour
{
    /// <summary>
    /// Slot index stored by Bind; stays -1 until the component is bound.
    /// </summary>
    public int index = -1;

    /// <summary>
    /// 【ui的模型根节点, 用于给模型加转动脚本以及设置位置】
    /// </summary>
    public GameObject modelBaseObj;

    /// <summary>
    /// 【ui的模型节点, 用于控制模型放大缩小】
    /// </summary>
    public GameObject modelScaleObj;

    /// <summary>
    /// 服装模型实例【挂在modelScaleObj节点下】
    /// </summary>
    public GameObject modelInstance;

    /// <summary>
    /// Each part field holds a clone made in its load callback and is null when the part is absent.
    /// In OnLoadClothDone, null means a fresh load is issued, while a non-null clone is reused and
    /// re-attached through its callback.
    /// </summary>
    public GameObject mountModel;
    public GameObject wingModel;
    public GameObject weaponModel;
    public GameObject magicCircleModel;
    public GameObject footprintModel;
    public GameObject haloModel;
    public GameObject hardenSuitModel;
    public GameObject cloakModel;
    /// <summary>
    /// Object handed to Bind; AddRotateScript puts the drag-rotate script and its BoxCollider on
    /// it.
    /// </summary>
    public GameObject goParent;
    public GameObject hunHuanModel;
    public GameObject hunGuModel;
    public GameObject raiseDragonModel;
    /// <summary>
    /// Last param given to a Load method. Callbacks compare their id against it, so replacing it
    /// invalidates loads still in flight. ReleaseBaseModelObj sets it back to null.
    /// </summary>
    private PlayerSculptParam cacheUIModelData = null;
    public PlayerSculptParam GetCacheUIModelData
    {
        get
        {
            return cacheUIModelData;
        }
    }
    /// <summary>
    /// UISprite on this same object, fetched in CreateBaseObj; ForceRenderQueue does nothing while
    /// it or its panel is null.
    /// </summary>
    private UISprite centerSprite;

    /// <summary>
    /// Default collider center and size used by AddRotateScript: a 300 by 400 box centered 200
    /// units up and 20 toward the camera side on z.
    /// </summary>
    private Vector3 _defaultBoxColliderPos = new Vector3(0, 200, -20);
    private Vector3 _defaultBoxColliderSize = new Vector3(300, 400, 1);
    /// <summary>
    /// Collider found or added on goParent by AddRotateScript; SetRotateStatus toggles it and
    /// SetRotateColliderPos reshapes it.
    /// </summary>
    private BoxCollider DragRotaCollider;

    /// <summary>
    /// Scale from the last layout: param.scale, or a settings scale divided by 100.
    /// SetEffectScale(GameObject) passes it to each part's particle control.
    /// </summary>
    private float finalScale = 1.0f;

    /// <summary>
    /// Set once ForceRenderQueue gets past its sprite check, so the delayed refresh from Start is
    /// skipped when a load already refreshed.
    /// </summary>
    private bool isRefresh = false;
    /// <summary>
    /// Render-queue helper added to this GameObject on first use in ForceRenderQueue and reused
    /// afterwards.
    /// </summary>
    private RenderQueueBySprite modelRenderQueue;

    private void OnDestroy()
    {
        // Hands this component to UI3DModelMgr.UnPool when Unity destroys it.
        UI3DModelMgr.UnPool(this);
    }

    #region 加载roleUI模型

    /// <summary>
    /// 加载角色模型
    /// </summary>
    public void LoadClothModel(PlayerSculptParam param)
    {
        // A null param only logs and returns, so the current model and cache stay as they were.
        if (param == null)
        {
            LoggerHelper.Debug("UI3DModel.LoadClothModel，param为空)");
            return;
        }

        // Runs before ResetRotateStatus because SetPanelDbInfo may overwrite param.modelRotate
        // from the settings table, and ResetRotateStatus then applies that value.
        SetPanelDbInfo(param);

        ResetRotateStatus(param);

        // Every flag starts true, so every part is released unless the same-cloth check below
        // clears its flag.
        bool desInstance = true;
        bool desWing = true;
        bool desWeapon = true;
        bool desMount = true;
        bool desMagicCircle = true;
        bool desFootprint = true;
        bool desHalo = true;
        bool desHardenSuit = true;
        bool desHunHuan = true;
        bool desRaiseDragon = true;
        // The cloth instance is kept only when cloth id, gender and job all match the cached
        // param; inside that case each part is kept only when its own id is unchanged. Example:
        // same cloth with wingID going from 5 to 7 keeps the body, sets desWing true, destroys the
        // old wing, and OnLoadClothDone loads wing 7.
        if (this.cacheUIModelData != null && this.cacheUIModelData.clothID == param.clothID && this.cacheUIModelData.gender == param.gender && this.cacheUIModelData.job == param.job)
        {
            //如果服装不变释放内存优化，因为有时候只是换武器或者翅膀，不用释放服装内存
            desInstance = false;

            if (this.cacheUIModelData != null && this.cacheUIModelData.wingID == param.wingID)
                desWing = false;

            //武器ID相同，并且职业也匹配才能跳过加载和释放
            if (this.cacheUIModelData != null && this.cacheUIModelData.lWeaponID == param.lWeaponID && this.cacheUIModelData.job == param.job)
                desWeapon = false;

            //坐骑ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.mountID == param.mountID)
                desMount = false;

            //魔法阵ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.magicCircleID == param.magicCircleID)
                desMagicCircle = false;

            //脚印ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.footprintID == param.footprintID)
                desFootprint = false;

            //光环ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.haloID == param.haloID)
                desHalo = false;

            //硬化特效ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.hardenSuitEffectId == param.hardenSuitEffectId)
                desHardenSuit = false;

            //魂环ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.hunHuanId == param.hunHuanId)
                desHunHuan = false;

            //驯养龙ID相同
            if (this.cacheUIModelData != null && this.cacheUIModelData.RaiseDragon == param.RaiseDragon)
                desRaiseDragon = false;
        }
        // The final true is desCloak, so the cloak is always destroyed here. ReleaseResModel also
        // destroys hunGuModel whatever the flags say.
        ReleaseResModel(desInstance, desWing, desWeapon, desMount, desMagicCircle, desFootprint, desHalo, desHardenSuit, desHunHuan, desRaiseDragon, true);

        // The cache is replaced after the release and before any load starts, so every callback
        // compares against the new param.
        this.cacheUIModelData = param;
        // resId goes to the loader as user data, and OnLoadClothDone reads it back as its param to
        // detect a stale load.
        int resId = Model3DLoader.GetClothResID(param.clothID, param.gender);
        // When the instance was kept, no load is needed and the callback runs at once with a null
        // model. That is fine because the callback only clones when modelInstance is null.
        if (modelInstance == null)
        {
            Model3DLoader.Instance.LoadCloth(
                  param.clothID,
                  param.job,
                  param.gender,
                  (ModelLayer)this.cacheUIModelData.objlayer,
                  OnLoadClothDone,
                  resId, false,
                  param.createAniPre,
                  param.sourceLoderType
                  );
        }
        else
        {
            OnLoadClothDone(null, resId);
        }
    }

    /// <summary>
    /// 加载角色模型完成回调
    /// </summary>
    private void OnLoadClothDone(GameObject model, object param)
    {
        // Cast assumes param is the int id given to the load call.
        var modelNameId = (int)param;
        if (cacheUIModelData == null)
            return;
        // resId is recomputed from the current cache. If another LoadClothModel changed cloth or
        // gender while this load was pending, the ids differ and the result is dropped.
        int resId = Model3DLoader.GetClothResID(cacheUIModelData.clothID, cacheUIModelData.gender);
        if (resId != modelNameId)
            return;

        // Clones only when no body exists, parents it under modelScaleObj so the layout scale
        // applies, and resets its local transform.
        if (modelInstance == null)
        {
            modelInstance = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);
            modelInstance.transform.parent = modelScaleObj.transform;
            modelInstance.transform.localPosition = Vector3.zero;
            modelInstance.transform.localRotation = Quaternion.identity;
            modelInstance.transform.localScale = Vector3.one;
            // AFHideShow runs on both the new and the reused instance.
            GameObjectExpand.AFHideShow(modelInstance);
        }
        else
        {
            GameObjectExpand.AFHideShow(modelInstance);
        }

        // Refreshes the render queue for the body now; each part callback refreshes again after it
        // attaches.
        ForceRenderQueue();

        #region 武器加载（防止重复加载，判断索引进行加载）
        // Part loads are issued only from here, after modelInstance exists, so every part callback
        // has a body to attach to.
        if (weaponModel == null)
        {
            // Stays 0 when the config row is missing or unparsable, because TryParse writes 0 on
            // failure.
            int IsShowPlayerBaseWeapon = 0;

            global_configDB IsShowPlayerBaseWeaponDB = JsonDB.Get_global_configDB("IS_SHOW_PLAYER_BASE_WEAPON");
            if (IsShowPlayerBaseWeaponDB != null)
            {
                if (int.TryParse(IsShowPlayerBaseWeaponDB._var, out IsShowPlayerBaseWeapon) == false)
                    LoggerHelper.Error("杂项表IS_SHOW_PLAYER_BASE_WEAPON格式错误");
            }
            else
                LoggerHelper.Error("杂项表缺少Key为IS_SHOW_PLAYER_BASE_WEAPON的配置");

            // Placeholder ids are swapped for the job's base weapon. Ids 0 and -1 are always
            // replaced, and -2 is replaced only when the config flag is 0. With the flag at 1, -2
            // stays and the check below skips the load. The new id is written into the cache, so
            // OnLoadWeapon matches against it.
            if (cacheUIModelData.lWeaponID == 0 || cacheUIModelData.lWeaponID == -1 ||
                (cacheUIModelData.lWeaponID == -2 && IsShowPlayerBaseWeapon == 0))
                cacheUIModelData.lWeaponID = UtilPlayer3DHelper.GetBaseWeaponID(cacheUIModelData.job);

            // Only positive ids load; the id is the user data OnLoadWeapon checks.
            if (cacheUIModelData.lWeaponID > 0 && weaponModel == null)
                Model3DLoader.Instance.LoadWeapon(
                    cacheUIModelData.lWeaponID,
                    cacheUIModelData.job,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadWeapon,
                    cacheUIModelData.lWeaponID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );
        }
        else
            OnLoadWeapon(weaponModel, cacheUIModelData.lWeaponID);
        #endregion

        #region 倚天神器加载（防止重复加载，判断索引进行加载）
        // Same pattern for every part below: load when the id is positive, otherwise reuse an
        // existing clone by calling its callback directly.
        if (cloakModel == null)
        {
            if (cacheUIModelData.cloakId > 0 && cloakModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.cloakId,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadCloakDone,
                    cacheUIModelData.cloakId,
                    false,
                    cacheUIModelData.sourceLoderType
                );
        }
        else
        {
            // Passing the part's own current id makes the callback's id check pass, so the clone
            // is re-attached to the current body.
            OnLoadCloakDone(cloakModel, cacheUIModelData.cloakId);
        }
        #endregion

        #region 翅膀加载（防止重复加载，判断索引进行加载）
        // Wing follows the same load-or-reattach rule.
        if (wingModel == null)
        {
            if (cacheUIModelData.wingID > 0 && wingModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.wingID,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadWingDone,
                    cacheUIModelData.wingID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );
        }
        else
            OnLoadWingDone(wingModel, cacheUIModelData.wingID);
        #endregion 

        #region 魂幻加载（防止重复加载，判断索引进行加载）
        // Hun huan follows the same load-or-reattach rule.
        if (hunHuanModel == null)
        {
            if (cacheUIModelData.hunHuanId > 0 && hunHuanModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.hunHuanId,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadHunHuanDone,
                    cacheUIModelData.hunHuanId,
                    false,
                    cacheUIModelData.sourceLoderType
                    );
        }
        else
            OnLoadHunHuanDone(hunHuanModel, cacheUIModelData.hunHuanId);
        #endregion

        #region 魂骨加载（防止重复加载，判断索引进行加载）
        // Hun gu follows the same rule, but ReleaseResModel always destroys it first, so here it
        // always loads fresh when its id is positive.
        if (hunGuModel == null)
        {
            if (cacheUIModelData.hunGuId > 0 && hunGuModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.hunGuId,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadHunGuDone,
                    cacheUIModelData.hunGuId,
                    false,
                    cacheUIModelData.sourceLoderType
                    );
        }
        else
            OnLoadHunGuDone(hunGuModel, cacheUIModelData.hunGuId);
        #endregion


        #region 驯养龙加载（防止重复加载，判断索引进行加载）
        // Any existing dragon is destroyed here whatever desRaiseDragon was, so a positive
        // RaiseDragon id always starts a new load.
        if (raiseDragonModel != null)
        {
            GameObject.Destroy(raiseDragonModel.gameObject);
            raiseDragonModel = null;
        }
        if (raiseDragonModel == null)
        {
            if (cacheUIModelData.RaiseDragon > 0 && raiseDragonModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.RaiseDragon,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadRaiseDragonDone,
                    cacheUIModelData.RaiseDragon,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadRaiseDragonDone(raiseDragonModel, cacheUIModelData.RaiseDragon);
        #endregion

        #region 坐骑加载（防止重复加载，判断索引进行加载）
        // Mount follows the same load-or-reattach rule.
        if (mountModel == null)
        {
            if (cacheUIModelData.mountID > 0 && mountModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.mountID,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadMountDone,
                    cacheUIModelData.mountID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadMountDone(mountModel, cacheUIModelData.mountID);
        #endregion

        #region 魔法阵加载（防止重复加载，判断索引进行加载）
        // Magic circle follows the same load-or-reattach rule.
        if (magicCircleModel == null)
        {
            if (cacheUIModelData.magicCircleID > 0 && magicCircleModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.magicCircleID,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadMagicCircleDone,
                    cacheUIModelData.magicCircleID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadMagicCircleDone(magicCircleModel, cacheUIModelData.magicCircleID);
        #endregion

        #region 脚印加载（防止重复加载，判断索引进行加载）
        // Footprint follows the same load-or-reattach rule.
        if (footprintModel == null)
        {
            if (cacheUIModelData.footprintID > 0 && footprintModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.footprintID,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadFootprintDone,
                    cacheUIModelData.footprintID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadFootprintDone(footprintModel, cacheUIModelData.footprintID);
        #endregion

        #region 光环加载（防止重复加载，判断索引进行加载）
        // Halo follows the same load-or-reattach rule.
        if (haloModel == null)
        {
            if (cacheUIModelData.haloID > 0 && haloModel == null)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.haloID,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadHaloDone,
                    cacheUIModelData.haloID,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadHaloDone(haloModel, cacheUIModelData.haloID);
        #endregion

        #region 硬化特效（防止重复加载，判断索引进行加载）
        // Harden-suit effect follows the same rule; only a positive id loads.
        if (hardenSuitModel == null)
        {
            if (cacheUIModelData.hardenSuitEffectId > 0)
                Model3DLoader.Instance.LoadOther(
                    cacheUIModelData.hardenSuitEffectId,
                    (ModelLayer)this.cacheUIModelData.objlayer,
                    OnLoadHardenSuitEffectDone,
                    cacheUIModelData.hardenSuitEffectId,
                    false,
                    cacheUIModelData.sourceLoderType
                    );

        }
        else
            OnLoadHardenSuitEffectDone(hardenSuitModel, cacheUIModelData.hardenSuitEffectId);

        #endregion

        // Invoked with the cloth resId once the body is placed and part loads are issued, not when
        // those loads finish.
        if (cacheUIModelData.modelLoadAction != null)
        {
            cacheUIModelData.modelLoadAction(modelNameId);
        }

        // Plays the action in defaultAni, which SetPanelDbInfo may have set from the settings
        // table.
        PlayDefaultAni();
    }

    /// <summary>
    /// 加载武器模型
    /// </summary>
    private void OnLoadWeapon(GameObject model, object param)
    {
        // The cache check drops the result when the weapon id changed, or the cache was cleared,
        // while the load was pending.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.lWeaponID != modelNameId)
            return;

        // Clones only when no weapon exists, so the reuse path re-attaches without duplicating.
        if (weaponModel == null)
            weaponModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        // Attaches the weapon to the body for the cached job, then applies the layout particle
        // scale and refreshes the render queue.
        Player3DModelUtil.SetWeapon(weaponModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(weaponModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载翅膀完成回调
    /// </summary>
    private void OnLoadWingDone(GameObject model, object param)
    {
        // Same id check, clone-once, attach, scale and refresh sequence as the weapon callback.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.wingID != modelNameId)
            return;

        if (wingModel == null)
            wingModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetWing(wingModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(wingModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载魂环完成回调
    /// </summary>
    private void OnLoadHunHuanDone(GameObject model, object param)
    {
        // Same id check and clone-once step as the other part callbacks.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.hunHuanId != modelNameId)
            return;

        if (hunHuanModel == null)
            hunHuanModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetHunHuan(hunHuanModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(hunHuanModel);

        ForceRenderQueue();

        // A non-negative objHunHuanLayer moves the hun huan onto the MASKEFFECT layer after the
        // render queue refresh.
        if (cacheUIModelData.objHunHuanLayer >= 0)
            Global.SetLayer(hunHuanModel, "MASKEFFECT");
    }

    /// <summary>
    /// 驯养龙加载完成回调
    /// </summary>
    private void OnLoadRaiseDragonDone(GameObject model, object param)
    {
        // Same id check and clone-once step; the dragon is attached to the body for the cached
        // job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.RaiseDragon != modelNameId)
            return;

        if (raiseDragonModel == null)
            raiseDragonModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetRaiseDragon(raiseDragonModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(raiseDragonModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载魂骨完成回调
    /// </summary>
    private void OnLoadHunGuDone(GameObject model, object param)
    {
        
        // Same id check and clone-once step; the hun gu is attached to the body for the cached
        // job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.hunGuId != modelNameId)
            return;

        if (hunGuModel == null)
            hunGuModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetHunGu(hunGuModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(hunGuModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载倚天神器完成回调
    /// </summary>
    private void OnLoadCloakDone(GameObject model, object param)
    {
        // Same id check and clone-once step; the cloak is attached to the body for the cached job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.cloakId != modelNameId)
            return;

        if (cloakModel == null)
            cloakModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetCloak(cloakModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(cloakModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载坐骑完成回调
    /// </summary>
    private void OnLoadMountDone(GameObject model, object param)
    {
        // Same id check and clone-once step; the mount is attached to the body for the cached job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.mountID != modelNameId)
            return;

        if (mountModel == null)
            mountModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetMount(mountModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(mountModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载魔法阵完成回调
    /// </summary>
    private void OnLoadMagicCircleDone(GameObject model, object param)
    {
        // Same id check and clone-once step; the magic circle is attached to the body for the
        // cached job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.magicCircleID != modelNameId)
            return;

        if (magicCircleModel == null)
            magicCircleModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetMagicCircle(magicCircleModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(magicCircleModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载脚印完成回调
    /// </summary>
    private void OnLoadFootprintDone(GameObject model, object param)
    {
        // Same id check and clone-once step as the other part callbacks.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.footprintID != modelNameId)
            return;

        if (footprintModel == null)
            footprintModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetMagicCircle(footprintModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(footprintModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载光环完成回调
    /// </summary>
    private void OnLoadHaloDone(GameObject model, object param)
    {
        // Same id check and clone-once step as the other part callbacks.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.haloID != modelNameId)
            return;

        if (haloModel == null)
            haloModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetMagicCircle(haloModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(haloModel);

        ForceRenderQueue();
    }

    /// <summary>
    /// 加载硬化特效完成回调
    /// </summary>
    private void OnLoadHardenSuitEffectDone(GameObject model, object param)
    {
        // Same id check and clone-once step; the effect is attached to the body for the cached
        // job.
        int modelNameId = (int)param;
        if (cacheUIModelData == null || cacheUIModelData.hardenSuitEffectId != modelNameId)
            return;

        if (hardenSuitModel == null)
            hardenSuitModel = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, null);

        Player3DModelUtil.SetHardenSuitEffect(hardenSuitModel, modelInstance, cacheUIModelData.job);

        SetEffectScale(hardenSuitModel);

        ForceRenderQueue();
    }

    #endregion

    #region 加载通用UI模型

    /// <summary>
    /// 加载通用模型
    /// </summary>
    public void LoadOtherModel(PlayerSculptParam param)
    {
        // A null param only logs and returns.
        if (param == null)
        {
            LoggerHelper.Debug("UI3DModel.LoadOtherModel，param为空)");
            return;
        }

        SetPanelDbInfo(param);

        bool desInstance = true;
        // As in LoadClothModel, this comes after SetPanelDbInfo so it applies the rotation the
        // settings table may have written.
        ResetRotateStatus(param);

        // Called with all defaults, so everything is destroyed, including the body. A generic
        // model never reuses the previous one.
        ReleaseResModel(desInstance);

        cacheUIModelData = param;
        // GetModelType picks the loader: 0 loads it as cloth, 1 as a weapon, anything else through
        // LoadOther. Each path passes instanceID as user data and OnLoadOtherDone as the callback.
        if (UtilGameHelper.GetModelType(param.instanceID) == 0) //LoaderPlayer
            Model3DLoader.Instance.LoadCloth(cacheUIModelData.instanceID, param.job, param.gender, (ModelLayer)this.cacheUIModelData.objlayer, OnLoadOtherDone, cacheUIModelData.instanceID, false, 0, cacheUIModelData.sourceLoderType);
        else if (UtilGameHelper.GetModelType(param.instanceID) == 1) //LoadSword
            Model3DLoader.Instance.LoadWeapon(cacheUIModelData.instanceID, cacheUIModelData.job, (ModelLayer)this.cacheUIModelData.objlayer, OnLoadOtherDone, cacheUIModelData.instanceID, false, cacheUIModelData.sourceLoderType);
        else
            Model3DLoader.Instance.LoadOther(cacheUIModelData.instanceID, (ModelLayer)this.cacheUIModelData.objlayer, OnLoadOtherDone, cacheUIModelData.instanceID, false, cacheUIModelData.sourceLoderType);

    }

    /// <summary>
    /// 加载通用模型完成回调
    /// </summary>
    private void OnLoadOtherDone(GameObject model, object param)
    {
        // Validation here is by the loaded object's name rather than by the param id.
        if (!OnLoadOtherDoneLua(model, param))
            return;
        // Only the first matching result is used; a later completion while a body exists is
        // ignored.
        if (modelInstance == null)
        {
            // Unlike the cloth path, the clone is parented to modelScaleObj during the Clone call
            // itself.
            modelInstance = Model3DLoader.Clone(model, (ModelLayer)this.cacheUIModelData.objlayer, modelScaleObj.transform);
            modelInstance.transform.localPosition = new Vector3(0, 0, 0);
            modelInstance.transform.localRotation = Quaternion.identity;
            modelInstance.transform.localScale = Vector3.one;

            SetEffectScale(modelInstance);
            // modelLoadAction receives instanceID here, not a cloth resId.
            if (cacheUIModelData.modelLoadAction != null)
            {
                cacheUIModelData.modelLoadAction(cacheUIModelData.instanceID);
            }
            // Resets to idle first; after AFHideShow, PlayDefaultAni switches to the configured
            // action.
            PlayDefaultIdleAni();

            #region 功能显示再播放动作-UIPartPlayerInfo
            GameObjectExpand.AFHideShow(modelInstance);
            #endregion

            //动作控制
            PlayDefaultAni();

            // Refreshes last so the render queue covers the placed and scaled model.
            ForceRenderQueue();
        }
    }

    /// <summary>
    /// Returns true only when the cache exists and the model name matches instanceID as text. With
    /// job above 0 only the first five characters count. Example: instanceID 10234, job 1 and name
    /// "10234_a" gives "10234" and passes; with job 0 the whole name must be exactly "10234".
    /// </summary>
    private bool OnLoadOtherDoneLua(GameObject model, object param)
    {
        if (cacheUIModelData != null)
        {
            string modelName = model.name;
            if (cacheUIModelData.job > 0)
            {
                modelName = modelName.Substring(0, 5);
                if (GameConfigManager.IS_AF_DEMO())
                    LoggerHelper.Debug("modelName:" + modelName + "     model.name:" + model.name);
            }
            if (cacheUIModelData.instanceID.ToString() != modelName)
                return false;
        }
        else
            return false;
        return true;
    }
    #endregion

    /// <summary>
    /// 延迟刷新一次（解决加载后无法第一时间刷新的问题）
    /// </summary>
    private void Start()
    {
        // Invoke finds the method by its string name, so renaming DelayRefresh silently stops this
        // call.
        Invoke("DelayRefresh", 0.1f);
    }

    /// <summary>
    /// 强制渲染队列
    /// </summary>
    private void ForceRenderQueue()
    {
        // Without a sprite or panel it returns before setting isRefresh, so the delayed refresh
        // will still try.
        if (centerSprite == null || centerSprite.panel == null)
            return;
        if (modelRenderQueue == null)
        {
            // Created once and bound to centerSprite; later calls only update and force it.
            modelRenderQueue = gameObject.AddComponent<RenderQueueBySprite>();
            modelRenderQueue.useSharedMaterial = false;
            modelRenderQueue.SetRenderAction(centerSprite);
        }

        if (modelRenderQueue != null && cacheUIModelData != null)
            modelRenderQueue._controlShowByRenderQ = cacheUIModelData.controlShowByRenderQ;

        modelRenderQueue.ForeceUpdate();
        isRefresh = true;
    }

    /// <summary>
    /// 延迟刷新
    /// </summary>
    void DelayRefresh()
    {
        // Skipped when a load callback has already refreshed before the 0.1 second delay ran.
        if (isRefresh)
            return;

        ForceRenderQueue();
    }

    #region 模型自身节点相关
    /// <summary>
    /// Must run before either Load method. SetPanelDbInfo and AddRotateScript use modelBaseObj and
    /// modelScaleObj without null checks.
    /// </summary>
    public void Bind(int index, GameObject go)
    {
        this.index = index;
        goParent = go;
        CreateBaseObj(index);
    }

    public void UnBind()
    {
        // Disables rotation, then destroys every part and the body, then the base nodes, leaving
        // no field pointing at a destroyed object.
        SetRotateStatus(false);
        ReleaseResModel();
        ReleaseBaseModelObj();
    }

    /// <summary>
    /// 创建背景和模型节点
    /// 作用1：框架缩小时不影响模型的大小
    /// 作用2：方便修改模型的缩放
    /// </summary>
    private void CreateBaseObj(int index)
    {
        // ModelBase sits under this object, turned 180 degrees about Y and scaled 240 on each
        // axis. ResetRotateStatus and SetPanelDbInfo later overwrite its rotation and position,
        // but not this scale. ModelScale's layout scale multiplies with it, so finalScale 1.5
        // gives an effective 360.
        modelBaseObj = new GameObject("ModelBase");
        modelBaseObj.transform.parent = this.transform;
        modelBaseObj.transform.localPosition = Vector3.zero;
        modelBaseObj.transform.localEulerAngles = new Vector3(0, 180f, 0);
        modelBaseObj.transform.localScale = new Vector3(240f, 240f, 240f);

        // All per-model scaling goes on this child, so the base node's fixed scale and the drag
        // rotation are left alone.
        modelScaleObj = new GameObject("ModelScale");
        modelScaleObj.transform.parent = modelBaseObj.transform;
        modelScaleObj.transform.localPosition = Vector3.zero;
        modelScaleObj.transform.localRotation = Quaternion.identity;
        modelScaleObj.transform.localScale = Vector3.one;

        // May be null when this object has no UISprite; ForceRenderQueue checks for that.
        centerSprite = this.gameObject.GetComponent<UISprite>();
    }

    /// <summary>
    /// 销毁根节点和模型节点
    /// </summary>
    private void ReleaseBaseModelObj()
    {
        // Destroying the base also removes its children. Clearing the cache makes any load still
        // in flight fail its id check.
        if (modelBaseObj != null)
        {
            Destroy(modelBaseObj);
            modelBaseObj = null;
            modelScaleObj = null;
            cacheUIModelData = null;
        }
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    private void ReleaseResModel(bool desInstance = true, bool desWing = true, bool desWeapon = true, bool desMount = true,
        bool desMagicCircle = true, bool desFootprint = true, bool desHalo = true, bool desHardenSuit = true, bool desHunHuan = true, bool desRaiseDragon = true,
        bool desCloak = true)
    {
        // The weapon gets DestroyWeapons on its Player3DWeapon component before the object itself
        // is destroyed.
        if (desWeapon && weaponModel != null)
        {
            Player3DWeapon wp = weaponModel.GetComponent<Player3DWeapon>();
            if (wp != null)
            {
                wp.DestroyWeapons();
            }
            Destroy(weaponModel);
            weaponModel = null;
        }
        if (desCloak && cloakModel != null)
        {
            Destroy(cloakModel);
            cloakModel = null;
        }
        if (desWing && wingModel != null)
        {
            Destroy(wingModel);
            wingModel = null;
        }
        if (desMount && mountModel != null)
        {
            Destroy(mountModel);
            mountModel = null;
        }
        if (desInstance && modelInstance != null)
        {
            Destroy(modelInstance);
            modelInstance = null;
        }
        if (desMagicCircle && magicCircleModel != null)
        {
            Destroy(magicCircleModel);
            magicCircleModel = null;
        }
        if (desFootprint && footprintModel != null)
        {
            Destroy(footprintModel);
            footprintModel = null;
        }
        if (desHalo && haloModel != null)
        {
            Destroy(haloModel);
            haloModel = null;
        }
        if (desHardenSuit && hardenSuitModel != null)
        {
            Destroy(hardenSuitModel);
            hardenSuitModel = null;
        }
        if (desHunHuan && hunHuanModel != null)
        {
            Destroy(hunHuanModel);
            hunHuanModel = null;
        }
        if (desRaiseDragon && raiseDragonModel != null)
        {
            Destroy(raiseDragonModel);
            raiseDragonModel = null;
        }
        // This part has no flag and is destroyed on every call.
        if (hunGuModel != null)
        {
            Destroy(hunGuModel);
            hunGuModel = null;
        }
    }

    /// <summary>
    /// 设置模型是否可旋转
    /// </summary>
    public void SetRotateStatus(bool isAllowRotate)
    {
        // Adds or removes the drag script, then enables the collider only when rotation is
        // allowed.
        if (isAllowRotate)
            AddRotateScript();
        else
            RemoveRotateScript();

        if (DragRotaCollider != null)
            DragRotaCollider.enabled = isAllowRotate;
    }

    /// <summary>
    /// 添加模型旋转脚本
    /// </summary>
    void AddRotateScript()
    {
        // Without goParent nothing is added and DragRotaCollider keeps whatever it held.
        if (goParent == null)
        {
            return;
        }
        AFDragRota tDrag = goParent.GetComponent<AFDragRota>();

        if (tDrag == null)
        {
            tDrag = goParent.AddComponent<AFDragRota>();
        }
        // The collider is added only when missing, and NGUI sizes it to the widget. The default
        // center and size applied next replace that size. When this runs from SetPanelDbInfo, its
        // final SetRotateColliderPos overrides these defaults again.
        DragRotaCollider = goParent.GetComponent<BoxCollider>();
        if (DragRotaCollider == null)
        {
            DragRotaCollider = goParent.AddComponent<BoxCollider>();
            NGUITools.UpdateWidgetCollider(goParent);
        }

        SetRotateColliderPos(_defaultBoxColliderPos, _defaultBoxColliderSize);

        // Dragging turns modelBaseObj, so the body and every attached part rotate together; this
        // needs Bind to have run.
        tDrag.mTran = modelBaseObj.transform;
        tDrag.respondCollider = DragRotaCollider;
        tDrag.enabled = true;
    }

    /// <summary>
    /// 设置可旋转空间的位置和大小
    /// </summary>
    void SetRotateColliderPos(Vector3 centerPos, Vector3 colliderSize)
    {
        if (DragRotaCollider != null)
        {
            DragRotaCollider.center = centerPos;
            DragRotaCollider.size = colliderSize;
        }
    }

    /// <summary>
    /// 移除模型旋转脚本
    /// </summary>
    void RemoveRotateScript()
    {
        if (modelInstance == null)
        {
            return;
        }
        AFDragRota tDrag = modelInstance.GetComponent<AFDragRota>();
        if (tDrag != null)
        {
            tDrag.enabled = false;
        }
    }

    /// <summary>
    /// 重设旋转（模型晃动）
    /// </summary>
    void ResetRotateStatus(PlayerSculptParam param)
    {
        // Applies the param's rotation to the base node, replacing both the 180 degree default and
        // any rotation left from dragging.
        if (modelBaseObj != null && param != null)
            modelBaseObj.transform.localEulerAngles = param.modelRotate;
    }

    /// <summary>
    ///  设置界面模型的一些设计师数据信息
    /// </summary>
    void SetPanelDbInfo(PlayerSculptParam param)
    {
        // Starts from the param's own values. A settings row under param.systemUId replaces them:
        // first the row keyed by instanceID, otherwise the row keyed 0. Example: a row with
        // _modelScale 150 and no per-job table gives finalScale 1.5.
        Vector3 scaleVector3 = new Vector3(param.scale, param.scale, param.scale);
        Vector3 posVector3 = param.pos;
        Vector3 boxColliderPos = param.boxColliderPos;
        Vector3 boxColliderSize = param.boxColliderSize;

        finalScale = param.scale;
        if (DisplayGround.systemModelSettingDic.ContainsKey(param.systemUId))
        {
            ui_model_settingDB modelSetting = null;
            if (DisplayGround.systemModelSettingDic[param.systemUId].TryGetValue(param.instanceID, out modelSetting))
            {
                // The settings table stores scale in hundredths; GetModelScale returns a float, so
                // the division keeps fractions.
                finalScale = (GetModelScale(modelSetting) / 100);
                scaleVector3 = new Vector3(finalScale, finalScale, finalScale);
                posVector3 = GetModelPos(modelSetting);
                boxColliderPos = modelSetting._boxColliderPos;
                boxColliderSize = modelSetting._boxColliderSize;
                // Writes defaultAni and modelRotate back into param, and the callers later read
                // them from there.
                param.defaultAni = modelSetting._defaultAni;
                param.modelRotate = GetModelRotate(modelSetting);
                // Rotation is toggled only when a settings row is found; otherwise the previous
                // rotate state stays.
                SetRotateStatus(modelSetting._canRotate == 1);
            }
            else if (DisplayGround.systemModelSettingDic[param.systemUId].TryGetValue(0, out modelSetting))
            {
                finalScale = (GetModelScale(modelSetting) / 100);
                scaleVector3 = new Vector3(finalScale, finalScale, finalScale);
                posVector3 = GetModelPos(modelSetting);
                boxColliderPos = modelSetting._boxColliderPos;
                boxColliderSize = modelSetting._boxColliderSize;
                param.defaultAni = modelSetting._defaultAni;
                param.modelRotate = GetModelRotate(modelSetting);
                SetRotateStatus(modelSetting._canRotate == 1);
            }
        }

        // Uniform scale on the scale node and position on the base node; both nodes must exist.
        modelScaleObj.transform.localScale = scaleVector3;
        modelBaseObj.transform.localPosition = posVector3;

        // Applied last, so the settings or param collider wins over AddRotateScript's defaults.
        SetRotateColliderPos(boxColliderPos, boxColliderSize);
    }

    //根据职业获取特殊缩放值
    float GetModelScale(ui_model_settingDB modelSetting)
    {
        // Job comes from the main character's mJob modulo 100, so 203 gives 3; it stays -1 when
        // there is no main character.
        int job = -1;
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
            job = Global.mInterClient.mMainCharacter.mJob % 100;

        // The per-job table is used only when its first entry is nonzero, and is indexed by job.
        // Example: table [120, 110, 90, 130] with job 3 returns 130, which the caller turns into
        // 1.3; job 5 is past the end, so _modelScale is used.
        if (job != -1 && modelSetting._jobModelSpecialScale != null && modelSetting._jobModelSpecialScale.Length != 0 && modelSetting._jobModelSpecialScale[0] != 0)
        {
            if (modelSetting._jobModelSpecialScale.Length > job)
                return modelSetting._jobModelSpecialScale[job];
            else
                return modelSetting._modelScale;
        }
        else
        {
            return modelSetting._modelScale;
        }
    }

    //根据职业获取特殊旋转值
    Vector3 GetModelRotate(ui_model_settingDB modelSetting)
    {
        int job = -1;
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
            job = Global.mInterClient.mMainCharacter.mJob % 100;

        // A first entry whose x is 999 turns off the per-job rotations; otherwise the job's entry
        // is used when in range, with _modelRotate as the fallback.
        if (job != -1 && modelSetting._jobModelSpecialRotate != null && modelSetting._jobModelSpecialRotate.Length != 0 && modelSetting._jobModelSpecialRotate[0].x != 999)
        {
            if (modelSetting._jobModelSpecialRotate.Length > job)
                return modelSetting._jobModelSpecialRotate[job];
            else
                return modelSetting._modelRotate;
        }
        else
        {
            return modelSetting._modelRotate;
        }
    }
    //根据职业获取特殊位移值
    Vector3 GetModelPos(ui_model_settingDB modelSetting)
    {
        int job = -1;
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
            job = Global.mInterClient.mMainCharacter.mJob % 100;

        // Same rule as the rotation table: x of 999 in the first entry ignores the table, and
        // out-of-range jobs fall back to _modelPos.
        if (job != -1 && modelSetting._jobModelSpecialPos != null && modelSetting._jobModelSpecialPos.Length != 0 && modelSetting._jobModelSpecialPos[0].x != 999)
        {
            if (modelSetting._jobModelSpecialPos.Length > job)
                return modelSetting._jobModelSpecialPos[job];
            else
                return modelSetting._modelPos;
        }
        else
        {
            return modelSetting._modelPos;
        }
    }

    #endregion

    /// <summary>
    /// 设置模型特效缩放
    /// </summary>
    /// <param name="scaleObj"></param>
    private void SetEffectScale(GameObject scaleObj)
    {
        // Skipped until a body exists; scales the given part's particle control by the layout
        // finalScale field.
        if (modelInstance != null)
        {
            ParticleEffectControl ec = scaleObj.GetComponent<ParticleEffectControl>();
            if (ec != null)
            {
                ec.SetScale(finalScale);
            }
        }
    }

    /// <summary>
    /// 设置模型特效缩放
    /// </summary>
    private void SetEffectScale(float finalScale = 1.0f)
    {
        // The parameter hides the field of the same name, so this overload applies its argument
        // (1.0 when omitted) to the body's particle control.
        if (modelInstance != null)
        {
            ParticleEffectControl ec = modelInstance.GetComponent<ParticleEffectControl>();
            if (ec != null)
            {
                ec.SetScale(finalScale);
            }
        }
    }
    
    #region 播放模型动作

    /// <summary>
    /// 播放待机动作
    /// </summary>
    private void PlayDefaultIdleAni()
    {
        // Needs both a body and a cache; it does nothing when the body has no Player3DAnimator.
        if (modelInstance != null && cacheUIModelData != null)
        {
            Player3DAnimator playerAni = modelInstance.GetComponent<Player3DAnimator>();
            if (playerAni != null)
            {
                playerAni.ResetToIdle();
            }
        }
    }

    /// <summary>
    /// 播放默认动作
    /// </summary>
    public void PlayDefaultAni()
    {
        if (modelInstance != null && cacheUIModelData != null)
        {
            Player3DAnimator playerAni = modelInstance.GetComponent<Player3DAnimator>();
            if (playerAni != null)
            {
                // defaultAni is cast to UIAniType. Skill1 to Skill8 run AttackOrSkill with null
                // targets, and any value not listed falls back to idle.
                switch ((UI3DModelMgr.UIAniType)cacheUIModelData.defaultAni)
                {
                    case UI3DModelMgr.UIAniType.Idle:
                        playerAni.ResetToIdle();
                        break;
                    case UI3DModelMgr.UIAniType.Greet:
                        playerAni.Greet();
                        break;
                    case UI3DModelMgr.UIAniType.Sitdown:
                        playerAni.SitDown();
                        break;
                    case UI3DModelMgr.UIAniType.Anishow:
                        playerAni.UIAniShow();
                        break;
                    case UI3DModelMgr.UIAniType.Attack:
                        playerAni.UIShowAttack();
                        break;
                    case UI3DModelMgr.UIAniType.Skill1:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill1);
                        break;
                    case UI3DModelMgr.UIAniType.Skill2:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill2);
                        break;
                    case UI3DModelMgr.UIAniType.Skill3:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill3);
                        break;
                    case UI3DModelMgr.UIAniType.Skill4:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill4);
                        break;
                    case UI3DModelMgr.UIAniType.Skill5:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill5);
                        break;
                    case UI3DModelMgr.UIAniType.Skill6:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill6);
                        break;
                    case UI3DModelMgr.UIAniType.Skill7:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill7);
                        break;
                    case UI3DModelMgr.UIAniType.Skill8:
                        playerAni.AttackOrSkill(null, null, AniStateMachineEnum.AniStateSkillIndex.Skill8);
                        break;
                    case UI3DModelMgr.UIAniType.Run:
                        playerAni.Run();
                        break;
                    default:
                        playerAni.ResetToIdle();
                        break;
                }
            }
        }
    }

    #endregion
}

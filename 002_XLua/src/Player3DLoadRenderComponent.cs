/*
 * Builds and maintains the 3D appearance of one scene character and its attachments. Dress takes a
 * slot type and id, checks it against the cached dressing id for that slot, and starts an
 * asynchronous model load. The load callback clones the prefab, replaces the previous instance and
 * attaches it to bone points on the current body animator. Since weapon, wing, cloak and soul ring
 * hang off the body, the cloth callback carries them over to each new body, and accessory
 * callbacks park them under the root when no body exists yet. Visibility methods combine their
 * argument with state on the owning Player3D, with escort status from the global client, and with
 * settings messages registered in Awake. A second "mirror" body, weapon and wing fills the mount's
 * second seat during double mounting, and pooled effects are spawned on demand and returned to
 * their pools in OnDestroy.
 */
using AllaNor;
using UnityEngine;
using InterMsg;
using System.Collections.Generic;
using static Item;
using MessageLibrary;
using DG.Tweening;

/// <summary>
/// One component per character object. Init must assign mPlayer3d before Start runs, because Start
/// and almost every method below read its state flags without a null check.
/// </summary>
public class Player3DLoadRenderComponent : MonoBehaviour
{
    /// <summary>
    /// Owning character. Its flags (isHide, isSwim, isDie, mIsMain, mIsSitting, mGhostJob, mGender,
    /// mParam) decide how models are loaded and whether attachments are shown, so visibility
    /// results depend on that state at the time of each call.
    /// </summary>
    public Player3D mPlayer3d;

    /// <summary>
    /// Root used as the parent for the loading substitute, the gravestone, the raise-dragon effect,
    /// the sit effect and any weapon that has no hand point. SetDoubleMount shows or hides the
    /// whole character through this object.
    /// </summary>
    public GameObject playerRoot;                       //角色根点
    /// <summary>
    /// Parent of the mount model, the boss foot circle, the plant collect effects and the jump-down
    /// effect. ShowBaokaiEffect hides this whole subtree.
    /// </summary>
    public Transform playerModelTransform;
    /// <summary>
    /// First seat transform. It parents the main body, the halo and the god-power effect, so all
    /// three follow the seat. UpdateMountPos moves it onto the mount point, and DownMount sets it
    /// back to local zero.
    /// </summary>
    public Transform playerMountTf;
    /// <summary>
    /// Second seat transform that parents the mirror body during double mounting. It is placed on
    /// mountPoint2 in double-mount mode and on the same point as the first seat otherwise.
    /// </summary>
    public Transform playerMountTf2;

    private GameObject drinkWan;                        //吃药丸物体
    private GameObject sitEffect;                       //打坐特效
    private int activePetId;

    /// <summary>
    /// Per-slot cache of the last id given to Dress. Dress compares against it to skip reloading an
    /// unchanged id. The id is written before the asynchronous load finishes, so a value here does
    /// not prove that the matching model is already on screen.
    /// </summary>
    public int dressingClothId;                         //当前是否正在穿戴衣服
    public int dressingWeaponId;                        //当前是否正在穿戴武器
    public int dressingWingId;                          //当前是否正在穿戴翅膀
    public int dressingMountId;                         //当前是否正在穿戴坐骑
    public int dressingEquipHardenID;                   //当前是否正在穿戴装备特效
    public int dressingHousepetId;                      //当前是否正在穿戴图腾模型
    public int dressingCloakId;                         //当前是否正在穿戴披风
    public int dressingTreasureId;                      //当前是否正在穿戴宝物
    public int dressingHunHuanId;                       //当前是否正在穿戴魂环
    public int dressingHunGuId;                         //当前是否正在穿戴魂骨
    public int dressHardenSuitId;                       //当前是否正在穿戴套装

    /// <summary>
    /// These three caches are also re-dressed when their object is null, so an unchanged id is
    /// tried again whenever no instance exists.
    /// </summary>
    [HideInInspector]
    public int dressingHaloId;                          //当前是否正在穿戴外光圈
    [HideInInspector]
    public int dressingGodPowerId;                      //当前是否正在穿戴领土霸主魂环特效
    [HideInInspector]
    public int dressingRaiseDragon;                     //当前是否正在穿戴御龙术特效

    //animator
    public Player3DAnimator playerAnimator;             //角色动画
    /// <summary>
    /// Animator on the cloned mount model. DressMount with id 0 or less only dismounts and keeps
    /// this instance, so re-dressing the same mount id can reuse it without another clone.
    /// </summary>
    [HideInInspector]
    public Player3DAnimator mountAnimator;              //坐骑动画
    /// <summary>
    /// Seat lift in world units, equal to DisplayGround.GetMountingY divided by 100. A value of 150
    /// gives 1.5, and UpdateMountPos then raises the seats by 1.5 - 0.8 = 0.7.
    /// </summary>
    private float mountHeight = 0;                      //坐骑高度
    /// <summary>
    /// Mount animation type from mounting_yDB._cutscene_type, or 0 when the mount has no row. It is
    /// passed to SetMountAniIndex.
    /// </summary>
    private int mountAniType = 0;                       //坐骑动画类型
    /// <summary>
    /// Flying animation type from mounting_yDB._mount_fly_type, or 0 when there is no row.
    /// UpMountAni passes it only for control-triggered mounting and passes -1 otherwise.
    /// </summary>
    private int mountAniFlyType = 0;                    //坐骑飞行动画类型
    /// <summary>
    /// Duration in seconds of the DOTween slides in DownMount and MountFlyAnim. isOnMounting stays
    /// true until the slide completes.
    /// </summary>
    private float moutFlyTime = 1f;                     //飞行上去or下来的时间
    /// <summary>
    /// Id of the model currently held by mountAnimator. OnLoadMountDone compares it with the loaded
    /// id to decide between reusing the existing instance and destroying it before cloning.
    /// </summary>
    private int curMountID;                             //当前穿戴的坐骑id

    //weapon
    private Player3DWeapon playerWeapon;                //角色武器

    //wing
    private GameObject objWing;                         //角色翅膀
    /// <summary>
    /// Animator component of objWing. OnLoadWingDone sets the two together and clears them
    /// together.
    /// </summary>
    private Player3DAnimator wingAnimator;              //角色翅膀动画

    //harden_suit
    private GameObject hardenSuitModel;                 //装备特效

    //pet
    public GameObject objHousePet;                      //图腾模型

    //hunhuan
    private GameObject objHuHuan;                       //魂环

    //hungu
    private GameObject objHuGu;                         //魂骨

    //halo
    private GameObject objHalo;                         //光圈

    //cloak
    public Player3DAnimator cloakAniAnimator;           //角色披风动画
    /// <summary>
    /// Cloak instance. OnDestroy destroys it explicitly along with the house pet, treasure and
    /// equip-harden objects.
    /// </summary>
    private GameObject objCloak;                        //披风

    //treasure
    private GameObject objTreasure;                     //宝物

    //equiphard
    private GameObject objEquipHarden;                  //装备特效

    //godpower
    private GameObject objGodPower;                     //神力霸主魂环特效
    /// <summary>
    /// Raise-dragon effect. It is parented under playerRoot rather than the seat, so it does not
    /// follow the mount offset.
    /// </summary>
    private GameObject objRaiseDragon;                  //御龙术特效

    //other
    private GameObject objSubstitute;                   //遮盖
    /// <summary>
    /// Capsule sized from model_colliderDB each time the cloth id changes, with fixed defaults when
    /// no row exists.
    /// </summary>
    private CapsuleCollider capCollider;                //角色碰撞
    /// <summary>
    /// Pooled banner. At most one exists at a time, and DressBanner and RecycleBanner also set the
    /// main character's ThreeBoundaryFlag.
    /// </summary>
    private GameObject objBanner;                       //平推标志
    /// <summary>
    /// Pool name taken from the map config when the effect spawns. It is kept so the recycle
    /// returns the object to the same pool it came from.
    /// </summary>
    private string refreshMonsterPoolName = "";         //刷新怪物特效的对象池名称
    private GameObject refreshMonsterEffect;            //刷新怪物特效
    /// <summary>
    /// Pooled boss foot circle. It is spawned once and then only toggled until OnDestroy recycles
    /// it.
    /// </summary>
    private GameObject bossEffect;                      //boss脚底圈特效
    /// <summary>
    /// Pooled gravestone. It is spawned once in ShowBossGravestone and recycled in OnDestroy.
    /// </summary>
    private GameObject objGravestone;                   //墓碑

    //swimEffect
    private GameObject SwimEffectObj;                   //游泳特效
    /// <summary>
    /// Controller component of SwimEffectObj. The two are assigned and cleared together, so either
    /// one being null means no swim effect is held.
    /// </summary>
    private SwimEffectControl swimEffectControl;

    //baopi
    private GameObject baokaiEffect;                    //爆开特效

    //bone
    public List<SkillEffectBoneBase> SkillBoneCache = new List<SkillEffectBoneBase>();
    /// <summary>
    /// These three effects are instantiated rather than pooled. Each is created once by its load
    /// callback and afterwards only shown or hidden.
    /// </summary>
    private GameObject collectingEffect;                //采集道具特效
    private GameObject collectingPlantEffect;           //采集植物特效
    private GameObject jumpDownEffect;                  //跳下特效

    //double_mount
    [HideInInspector]
    public Player3DAnimator playerMirrorAnimator;       //副主角动画
    [HideInInspector]
    public Player3DWeapon playerMirrorWeapon;           //副主角武器
    [HideInInspector]
    public Player3DAnimator wingMirrorAnimator;         //副主角翅膀动画

    /// <summary>
    /// Mirror caches compared in DressMirrorModel against the double-mount follow info.
    /// SetDoubleMount resets them to 0 when the double mount ends, so the next double mount loads
    /// every part again.
    /// </summary>
    [HideInInspector]
    public int dressingMirrorClothId;                   //当前副主角穿戴的衣服
    [HideInInspector]
    public int dressingMirrorWeaponId;                  //当前副主角穿戴的武器
    [HideInInspector]
    public int dressingMirrorWingId;                    //当前副主角穿戴的翅膀
    /// <summary>
    /// True until the first SetLeapTrailEffect(true). On that first call the trail is activated
    /// only through the delayed Invoke; later calls also activate it immediately.
    /// </summary>
    private bool isFirstLoadTrailEffect = true;
    /// <summary>
    /// Latest requested trail state. The delayed ActivateLeapTrailEffect checks it, so a hide
    /// request that arrives within the 0.4 second delay prevents the trail from showing.
    /// </summary>
    private bool isNeedShowTrailEffect;
    private GameObject LeapTrailEffectObj;
    /// <summary>
    /// Component of the pooled trail object. It is cleared in RelycleLeapTrailEffect together with
    /// the object.
    /// </summary>
    Player3DHandPointBase Player3DHandPointBaseScript;

    /// <summary>
    /// Must run before Start and before any Dress or Show call, since those dereference mPlayer3d.
    /// </summary>
    public void Init(Player3D player3d)
    {
        this.mPlayer3d = player3d;
    }

    /// <summary>
    /// Listeners are added here and removed in OnDestroy using the same method-group delegates.
    /// Keeping the two lists identical keeps a destroyed component from receiving settings
    /// messages.
    /// </summary>
    void Awake()
    {
        AddSettingListener();
    }

    // Use this for initialization
    void Start()
    {
        // The substitute placeholder stays visible until OnLoadClothDone hides it, and the
        // collider gets the default size for cloth id 0 before any cloth loads.
        InitObjSubstitute();
        InitCollider();
    }

    /// <summary>
    /// The house pet, cloak, treasure and equip-harden objects are destroyed explicitly. Pooled
    /// effects are recycled rather than destroyed so their pools can reuse them, and skill bones
    /// are reset and cleared.
    /// </summary>
    void OnDestroy()
    {
        RemoveSettingListener();
        if (this.objHousePet)
        {
            Destroy(this.objHousePet);
        }
        if (this.objCloak)
        {
            Destroy(this.objCloak);
        }
        if (this.objTreasure)
        {
            Destroy(this.objTreasure);
        }
        if (this.objEquipHarden)
        {
            Destroy(this.objEquipHarden);
        }
        RecycleObjSubstitute();
        RecycleBossGravestone();
        RelycleRefershMonsterEff();
        RelycleBossFootCricle();
        RelycleBaokaiEffect();
        RelycleLeapTrailEffect();
        RelycleSwimEffect();
        ResetSkillBone();
    }

    /// <summary>
    /// Called after every body, weapon or wing load. While mSittingState is above 0 it replays the
    /// drink pose and returns, so idle never overrides sitting. Otherwise it resets the body, wing
    /// and cloak to idle and replays the mount pose if the character is mounted.
    /// </summary>
    private void ResetModelAnimation()
    {
        if (mPlayer3d.mSittingState > 0)
        {
            Drink(true);
            return;
        }
        if (this.playerAnimator)
        {
            this.playerAnimator.ResetToIdle();
        }
        if (this.wingAnimator)
        {
            this.wingAnimator.ResetToIdle();
        }
        if (this.cloakAniAnimator)
        {
            this.cloakAniAnimator.ResetToIdle();
        }
        if (this.mountAnimator && mPlayer3d.IsOnMount())
        {
            ModelUpMount();
        }
    }

    /************************************************************************************/
    /*                                外观穿戴
    /************************************************************************************/
    public void Dress(int type, int id = 0)
    {
        if (UtilPlayer3DHelper.IsHideInMap(type))
        {
            return;
        }

        switch (type)
        {
            case FashionHelper.FASHION_CLOTHID_TYPE:
                {
                    // In a map whose id contains "sauna", an id of -1 is replaced by the default
                    // fashion id in row 1 of sauna_miscDB when that row exists.
                    if (Global.mInterClient.mMap.mMap_ID.Contains("sauna") && id == -1)
                    {
                        sauna_miscDB _data = JsonDB.Get_sauna_miscDB(1);
                        if (_data != null)
                        {
                            id = _data._fashion_id_df;
                        }
                    }

                    // In a map whose id contains "calbevo", the main player's cloth is forced to the
                    // base cloth for the current job. The config value is a '|' list of
                    // "job;clothId" pairs, for example "1;1001|2;2001" gives cloth 2001 to job 2;
                    // entries with fewer than two fields are skipped, and int.Parse throws on a
                    // non-numeric field.
                    if (Global.mInterClient.mMap.mMap_ID.Contains("calbevo") && mPlayer3d.mIsMain)
                    {
                        string[] _temp = Global.GetGlobalConfig("PLAYER_BASE_CLOTH_ID").Split('|');
                        foreach (string _item in _temp)
                        {
                            string[] _items = _item.Split(';');
                            if (_items.Length >= 2 && Global.mInterClient.mMainCharacter.mJob == int.Parse(_items[0]))
                            {
                                id = int.Parse(_items[1]);
                                break;
                            }
                        }
                    }

                    // The king NPC reloads its cloth even for an unchanged id. The collider is
                    // resized only when a reload happens.
                    bool isChange = this.dressingClothId != id || IsKingNPC();
                    this.dressingClothId = id;
                    if (isChange)
                    {
                        DressCloth(id);
                        SetCollider(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_WEAPONID_TYPE:
                {
                    bool isChange = this.dressingWeaponId != id;
                    this.dressingWeaponId = id;
                    if (isChange)
                    {
                        DressWeapon(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_WINGID_TYPE:
                {
                    if (IsKingNPC())
                    {
                        LoggerHelper.Debug($"时装显示==国王NPC==111==显示翅膀==Id-->{id}");
                    }

                    bool isChange = this.dressingWingId != id;
                    this.dressingWingId = id;
                    if (isChange)
                    {
                        DressWing(id);
                    }

                    //判司令令牌（领土霸主）
                    if (IsKingNPC())
                    {
                        ShowHardenSuitEffect();
                        ShowHunHuanEffect_King();
                        ShowSuitHalo_King();
                    }
                    break;
                }

            case FashionHelper.FASHION_MOUNTID_TYPE:
                {
                    // CheckInSwim refreshes isSwim first. While swimming, any id other than
                    // mShipId is dropped without updating dressingMountId, so that mount is
                    // applied only by a later Dress call.
                    mPlayer3d.CheckInSwim();
                    if (mPlayer3d.isSwim && id != mPlayer3d.mShipId)
                    {
                        break;
                    }
                    bool isChange = this.dressingMountId != id;
                    this.dressingMountId = id;
                    if (isChange)
                    {
                        DressMount(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_HOUSEPETID_TYPE:
                {
                    bool isChange = this.dressingHousepetId != id;
                    this.dressingHousepetId = id;
                    if (isChange)
                    {
                        DressHousepet(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_CLOAKID_TYPE:
                {
                    bool isChange = this.dressingCloakId != id;
                    this.dressingCloakId = id;
                    if (isChange)
                    {
                        DressCloak(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_TREASUREID_TYPE:
                {
                    bool isChange = this.dressingTreasureId != id;
                    this.dressingTreasureId = id;
                    if (isChange)
                    {
                        DressTreasure(id);
                    }
                    break;
                }

            case FashionHelper.FASHION_EQUIPHARDENID_TYPE:
                {
                    // Logs only for non-king main characters; logging does not change the flow.
                    if (!IsKingNPC() && mPlayer3d.mIsMain)
                    {
                        LoggerHelper.Debug("场景穿戴==装备特效==Id-->" + id + "==name-->" + mPlayer3d.mName);
                    }
                    bool isChange = this.dressingEquipHardenID != id;
                    this.dressingEquipHardenID = id;
                    if (isChange)
                    {
                        DressEquipHarden(id);
                    }

                    //判司令令牌（领土霸主）
                    if (IsKingNPC())
                    {
                        ShowHardenSuitEffect();
                    }
                    break;
                }
            case FashionHelper.FASHION_HUNHUAN_TYPE:
                {
                    // The cache is written after DressHunHuan runs, so DressHunHuan's own same-id
                    // check still compares against the previous id and does not return early here.
                    if (dressingHunHuanId != id)
                    {
                        DressHunHuan(id);
                        dressingHunHuanId = id;
                    }

                    //判司令令牌（领土霸主）  计划取消此装饰位
                    if (IsKingNPC())
                    {
                        ShowHunHuanEffect_King();
                    }
                    break;
                }
            case FashionHelper.FASHION_SUITHALO_TYPE:
                {
                    if (!IsKingNPC() && mPlayer3d.mIsMain)
                    {
                        LoggerHelper.Debug("场景穿戴==时装套装==Id-->" + id + "==name-->" + mPlayer3d.mName);
                    }

                    // An id of 0 goes through DressHalo, which only destroys the existing halo. A
                    // positive id with no live halo starts another load even when the cache
                    // already matches.
                    if (dressingHaloId != id || objHalo == null)
                    {
                        DressHalo(id);
                        dressingHaloId = id;
                    }

                    //领土霸主
                    if (IsKingNPC())
                    {
                        ShowSuitHalo_King();
                    }
                    break;
                }
            case FashionHelper.FASHION_MAGICSOUL_TYPE:
                {
                    // Same rule as the halo: reload on an id change or when no god-power object
                    // exists. An id of 0 only clears it.
                    if (dressingGodPowerId != id || objGodPower == null)
                    {
                        DressGodPower(id);
                        dressingGodPowerId = id;
                    }

                    //判司令令牌（领土霸主）
                    if (IsKingNPC())
                    {
                        ShowGodPowerQuipEffect_King();
                    }
                    break;
                }
            case FashionHelper.FASHION_RAISE_DRAGON:
                {
                    // Same rule as the halo for the raise-dragon effect. The result is then shown
                    // or hidden by ShowRaiseDragonEffect inside the load callback.
                    if (dressingRaiseDragon != id || objRaiseDragon == null)
                    {
                        DressRaiseDragon(id);
                        dressingRaiseDragon = id;
                    }

                    //判司令令牌（领土霸主）
                    if (IsKingNPC())
                    {
                        ShowRaiseDragonQuipEffect_King();
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// An id of 0 returns without touching the current body. Job and gender for the king NPC come
    /// from the king node of the map's county. When that county has no king, they come from the
    /// "KingDefaultModel" config as "job|gender", where "2|1" gives job 2 and gender 1; fewer than
    /// two fields loads nothing.
    /// </summary>
    private void DressCloth(int id)
    {
        if (id == 0)
        {
            return;
        }

        mapinfoDB _mapData = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (IsKingNPC())
        {
            LoggerHelper.Debug($"时装显示==国王NPC==显示衣服==Id-->{id}");
            if (Global.mInterClient.countryKingDic.ContainsKey(_mapData._county))
            {
                Country.king_data_node node = Global.mInterClient.countryKingDic[_mapData._county];

                int job = node.nCareer;
                int gender = node.nGender;

                Model3DLoader.Instance.LoadCloth(id, job, gender, ModelLayer.Game, OnLoadClothDone, null, false, 0, 5);
            }
            else
            {
                string strUser = Global.GetGlobalConfig("KingDefaultModel");
                if (!string.IsNullOrEmpty(strUser))
                {
                    string[] _arrayUser = strUser.Split('|');
                    if (_arrayUser.Length > 1)
                    {
                        int job = StringExpand.AFToInt(_arrayUser[0]);
                        int gender = StringExpand.AFToInt(_arrayUser[1]);

                        Model3DLoader.Instance.LoadCloth(id, job, gender, ModelLayer.Game, OnLoadClothDone, null, false, 0, 5);
                    }
                }
            }
        }
        else
        {
            // Characters with no ghost job, and any id used as an escort-car model, load through
            // LoadOther without job or gender. Every other character loads cloth for its ghost job
            // and gender.
            if (mPlayer3d.mGhostJob <= 0 || IsBiaoCheModel(id))
            {
                Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadClothDone, null, mPlayer3d.mIsMain, 5);
                return;
            }

            Model3DLoader.Instance.LoadCloth(id, mPlayer3d.mGhostJob, mPlayer3d.mGender, ModelLayer.Game, OnLoadClothDone, null, mPlayer3d.mIsMain, 0, 5);
        }
    }

    /// <summary>
    /// Compares the integer value of mUniqueID against two fixed ids. Many methods use the result
    /// to switch to country-king appearance data.
    /// </summary>
    private bool IsKingNPC()
    {
        return mPlayer3d != null
            && (StringExpand.AFToInt(mPlayer3d.mUniqueID) == 10401 || StringExpand.AFToInt(mPlayer3d.mUniqueID) == 10421);
    }

    /// <summary>
    /// Linear scan over every escort car config row; returns true as soon as one row's model equals
    /// the id. It runs on each non-king cloth load where the character has a ghost job.
    /// </summary>
    private bool IsBiaoCheModel(int model_id)
    {
        foreach (EscortCarCfgDB _itemdb in JsonDB.EscortCarCfgDBDict.Values)
        {
            if (_itemdb._model == model_id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Replaces the body model and moves every attachment from the old body onto the new one. The
    /// same escort-status check appears in several Show methods: the main character reads its own
    /// status, and other characters read their ghost entry keyed by mID, defaulting to false when
    /// no entry exists.
    /// </summary>
    private void OnLoadClothDone(GameObject modelBody, object param)
    {
        if (modelBody == null)
        {
            return;
        }

        var isBiaoche = false;
        if (mPlayer3d != null)
        {
            if (mPlayer3d.mIsMain)
            {
                isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
            }
            else
            {
                if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                {
                    isBiaoche = ghost.escortCarStatus == 2;
                }
            }
        }

        // The loading placeholder is hidden as soon as any cloth arrives, even if the clone turns
        // out to lack an animator.
        ShowSubstituteObj(false);

        modelBody = Model3DLoader.Clone(modelBody, ModelLayer.Game);
        // Before the old body is destroyed, the wing and soul ring are moved under this transform
        // and the weapon's hand is reset so they are not destroyed with it. The trail, skill bones
        // and swim effect are recycled because they are bound to the old body's bones. During
        // escort status 2 the accessories are not moved.
        if (this.playerAnimator != null)
        {
            if (objWing != null && !isBiaoche)
            {
                objWing.transform.parent = this.transform;
            }
            if (playerWeapon != null && !isBiaoche)
            {
                playerWeapon.ResetHand();
            }
            if (objHuHuan != null && !isBiaoche)
            {
                objHuHuan.transform.parent = this.transform;
            }
            RelycleLeapTrailEffect();
            ResetSkillBone();
            RelycleSwimEffect();
            Destroy(this.playerAnimator.gameObject);
            this.playerAnimator = null;
        }

        // The new body sits under the first seat, so mount placement moves it too. Scale, height
        // offset and facing angle come from helpers keyed by object type and mParam.
        modelBody.transform.parent = this.playerMountTf;
        modelBody.transform.localScale = UtilPlayer3DHelper.GetClothScale(mPlayer3d.mObjectType, mPlayer3d.mParam);
        modelBody.transform.localPosition = UtilPlayer3DHelper.GetModelForceHeight(mPlayer3d.mParam);
        mPlayer3d.ClothModleForceAngel = UtilPlayer3DHelper.GetModelForceAngle(mPlayer3d.mParam);

        // Without a Player3DAnimator the method logs and returns. The clone stays under the seat,
        // playerAnimator stays null, and the accessories remain detached until a later cloth load.
        this.playerAnimator = modelBody.GetComponent<Player3DAnimator>();
        if (this.playerAnimator == null)
        {
            LoggerHelper.Error(">>>>>衣服外观:" + modelBody.name + " 没有设置Player3DAnimator脚本");
            return;
        }

        this.playerAnimator.Init(mPlayer3d);
        this.playerAnimator.SetBodyShadow(true);
        this.playerAnimator.SetMainShader(mPlayer3d.mIsMain);

        // The wing, weapon, cloak and soul ring are attached to the new body's points. Wing, cloak
        // and soul ring are skipped when they already sit on the target point.
        if (wingAnimator != null && wingAnimator.transform.parent != this.playerAnimator.wingPoint)
        {
            SetWingTransform(wingAnimator.gameObject, this.playerAnimator);
            ShowWing(true);
        }

        if (this.playerWeapon)
        {
            SetWeaponTransform(this.playerWeapon, this.playerAnimator);
            ShowWeaponActive(true);
        }

        if (this.objCloak && objCloak.transform.parent != this.playerAnimator.wingPoint)
        {
            SetCloakTransform(this.objCloak, this.playerAnimator);
            ShowCloak(true);
        }

        if (this.objHuHuan && this.objHuHuan.transform.parent != this.playerAnimator.waistPoint)
        {
            Player3DModelUtil.SetHunHuan(this.objHuHuan, this.playerAnimator, mPlayer3d.mGhostJob);
        }

        SetBannerPos();

        mPlayer3d.AdjustAngle();
        // A dead boss with a countdown still running has its body hidden, matching
        // ShowBossGravestone. Any other dead character snaps to the death pose through QuickDie
        // followed by Die.
        if (this.mPlayer3d.isDie)
        {
            if (this.mPlayer3d.mBossDieCountDown > 0)
            {
                this.playerAnimator.gameObject.AFHide();
            }
            else
            {
                this.playerAnimator.QuickDie();
                this.playerAnimator.Die();
            }
        }

        // The equip-harden effect is moved onto the new body's waist point and its local transform
        // is reset with yaw and roll zeroed.
        if (objEquipHarden != null && playerAnimator != null && playerAnimator.wingPoint != null)
        {
            objEquipHarden.transform.parent = this.playerAnimator.waistPoint;
            objEquipHarden.transform.AFReset();
            objEquipHarden.transform.AFSetEulerAnglesY(0);
            objEquipHarden.transform.AFSetEulerAnglesZ(0);
        }

        // Animation is reset only after all attachments are in place, and then the settings
        // handlers re-evaluate the body and the four follower-type attachments.
        ResetModelAnimation();

        OnSettingPlayerActive();
        OnSettingPetLingchongActive(null);

        // A pet whose owner is swimming hides its name and model without showing the placeholder.
        // The owner is reached through the ghost keyed by mParam and then its mOwnerID in the mid
        // layer.
        if (mPlayer3d.mObjectType == GlobalDefine.GHOST_TYPE_PET)
        {
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mParam.ToString(), out var ghost))
            {
                var ownerObj = DisplayMap.mLayerMid.find_object((uint)ghost.mOwnerID);
                if (ownerObj != null)
                {
                    var owner = ownerObj.GetComponent<Player3D>();
                    if (owner != null && owner.isSwim)
                    {
                        SetNameInfoShow(false);
                        this.HideModel(false);
                    }
                }
            }
        }
        else
        {
            // Characters other than pets hide the wing, halo and god-power effect while their
            // ghost entry has escort status 2, and show them again otherwise.
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out var ghost))
            {
                ShowWing(ghost.escortCarStatus != 2);
                ShowHaloEffect(ghost.escortCarStatus != 2);
                ShowGodPowerEffect(ghost.escortCarStatus != 2);
            }
        }

        if (IsKingNPC())
        {
            ShowHardenSuitEffect();
            ShowHunHuanEffect_King();
            ShowGodPowerQuipEffect_King();
            ShowSuitHalo_King();
        }
    }

    /// <summary>
    /// An id of 0 or less dismounts but keeps the mount instance. A positive id is passed as the
    /// load parameter so the callback can drop a result that no longer matches the cache.
    /// </summary>
    private void DressMount(int id)
    {
        if (id <= 0)
        {
            mPlayer3d.DownMount3D();
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadMountDone, id, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// Applies a loaded mount and then decides whether the character should ride it.
    /// </summary>
    private void OnLoadMountDone(GameObject mountModel, object param)
    {
        if (mountModel == null)
        {
            return;
        }

        int modelid = (int)param;
        // Drops stale loads: after Dress(mount, A) then Dress(mount, B), the callback for A finds
        // dressingMountId equal to B and returns without changing anything.
        if (this.dressingMountId != modelid)
        {
            return;
        }

        // The existing mount instance is reused when it already holds this model id. A different
        // id destroys it and clones the new one under the model transform with a reset local
        // transform.
        bool bload = false;
        if (this.mountAnimator == null)
        {
            bload = true;
        }
        else if (this.curMountID != modelid)
        {
            Destroy(this.mountAnimator.gameObject);
            this.mountAnimator = null;
            bload = true;
        }
        if (bload)
        {
            mountModel = Model3DLoader.Clone(mountModel, ModelLayer.Game);
            mountModel.transform.parent = this.playerModelTransform;
            mountModel.transform.AFReset();

            this.mountAnimator = mountModel.GetComponent<Player3DAnimator>();
            this.mountAnimator.Init(mPlayer3d);
            this.mountAnimator.SetBodyShadow(true);
            this.mountAnimator.SetMainShader(mPlayer3d.mIsMain);
        }

        if (this.playerAnimator)
        {
            // The mount copies the body's current local yaw so both face the same way.
            mountAnimator.transform.AFSetEulerAnglesY(this.playerAnimator.transform.localEulerAngles.y);
        }

        this.curMountID = modelid;
        this.mountHeight = DisplayGround.GetMountingY(modelid, mPlayer3d.mGender) / 100f;

        //飞行坐骑动画
        mounting_yDB data = JsonDB.Get_mounting_yDB(modelid);
        if (data != null)
        {
            this.mountAniType = data._cutscene_type;
            this.mountAniFlyType = data._mount_fly_type;
        }
        else//飞行坐骑不动画
        {
            this.mountAniType = 0;
            this.mountAniFlyType = 0;
        }

        // The character rides only when the map has mNotmount equal to 0, CheckCanMount passes and
        // the id is non-zero. Every other branch, including a missing client or map, dismounts.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            if (Global.mInterClient.mMap.mNotmount == 0)                                //场景是否做限制
            {
                if (mPlayer3d.CheckCanMount() && modelid != 0)		                    //没有进入副本才允许
                {
                    mPlayer3d.UpMount3D();                                              //上坐骑
                }
                else
                {
                    mPlayer3d.DownMount3D();
                }
            }
            else
            {
                mPlayer3d.DownMount3D();
            }
        }
        else
        {
            mPlayer3d.DownMount3D();
        }

        OnSettingPlayerActive();
        OnSettingPetLingchongActive(null);
    }

    /// <summary>
    /// Puts the body and mirror body into the mount pose, shows the mount and switches the cloak to
    /// its mount pose. The weapon visibility is recomputed, which hides it while mounted, and the
    /// halo and god-power effect are hidden.
    /// </summary>
    public void ModelUpMount()
    {
        if (this.playerAnimator != null)
        {
            UpMountAni(this.playerAnimator);
        }
        if (this.playerMirrorAnimator != null)
        {
            UpMountAni(this.playerMirrorAnimator);
        }
        if (this.mountAnimator != null)
        {
            this.mountAnimator.gameObject.AFShow();
        }
        if (this.cloakAniAnimator != null)
        {
            this.cloakAniAnimator.UpMount();
        }
        ShowWeaponActive(true);
        if (objHalo != null)
        {
            objHalo.AFHide();
        }

        if (objGodPower != null)
        {
            objGodPower.AFHide();
        }
    }

    /// <summary>
    /// The flying index is passed only when mounting was triggered by the player's mount control;
    /// otherwise -1 is passed with the mount animation type.
    /// </summary>
    private void UpMountAni(Player3DAnimator playeraniItem)
    {
        if (playeraniItem)
        {
            if (UIMsgReceive.instance != null && UIMsgReceive.instance.isClickHandleCtrlMount)
            {
                playeraniItem.SetMountAniIndex(this.mountAniType, this.mountAniFlyType);
            }
            else
            {
                playeraniItem.SetMountAniIndex(this.mountAniType, -1);
            }
            playeraniItem.UpMount();
        }
    }

    /// <summary>
    /// Plays only for the main character, where mParam equals the main character's id. The pooled
    /// effect is given an Eff whose owner is that id before it plays.
    /// </summary>
    public void UpMountEffect()
    {
        if (this.mPlayer3d.mParam == Global.mInterClient.mMainCharacter.mID)
        {
            Eff eff = new Eff();
            eff.ownerID = this.mPlayer3d.mParam;
            GameObject effectObj = PoolManager.Instance().Spawn(PoolConstants.UP_MOUNT_EFFECT_POOL);
            if (effectObj != null)
            {
                SkillEffect3D skillEffect3D = effectObj.GetComponent<SkillEffect3D>();
                if (skillEffect3D != null)
                {
                    skillEffect3D.Init(eff);
                    skillEffect3D.Play();
                }
            }
        }
    }

    /// <summary>
    /// With a body present, it cancels any double mount and takes the character off the mount. Halo
    /// and god-power effects are shown at the end whether or not a body exists.
    /// </summary>
    public void DownMount()
    {
        if (this.playerAnimator)
        {
            Global.CancelDoubleMount();
            // When dismounting comes from the mount control, the mount's first child runs and
            // slides 10 units along local z over moutFlyTime. It is then hidden and put back at
            // its captured position, with isOnMounting true during the slide. The control flag is
            // cleared so the next dismount is immediate.
            if (UIMsgReceive.instance != null && UIMsgReceive.instance.isClickHandleCtrlMount)
            {
                if (this.mountAnimator)
                {
                    mPlayer3d.isOnMounting = true;
                    Transform trans = mountAnimator.transform.GetChild(0);
                    if (trans != null)
                    {
                        if (this.mountAnimator.animator != null)
                        {
                            this.mountAnimator.animator.SetBool(Player3DAnimator.RUN_HASH, true);
                        }
                        Vector3 v3 = trans.localPosition;
                        trans.DOLocalMove(v3 + new Vector3(0, 0, 10), moutFlyTime).OnComplete(() =>
                        {
                            mountAnimator.gameObject.AFHide();
                            trans.localPosition = v3;

                            if (this.mountAnimator.animator != null)
                            {
                                this.mountAnimator.animator.SetBool(Player3DAnimator.RUN_HASH, false);
                            }
                            mPlayer3d.isOnMounting = false;
                        });
                    }
                }
                UIMsgReceive.instance.isClickHandleCtrlMount = false;
            }
            else
            {
                if (this.mountAnimator != null)
                {
                    this.mountAnimator.gameObject.AFHide();
                }
            }
            // The fly index is cleared and the first seat returns to local zero before the idle
            // and dismount poses play, and the swim effect is re-evaluated for the new state.
            this.playerAnimator.animator.SetInteger(Player3DAnimator.MOUNT_FLY_INDEX_HASH, -1);
            this.playerMountTf.transform.localPosition = Vector3.zero;
            ShowWeaponActive(true);
            playerAnimator.ResetToIdle();
            playerAnimator.DownMount();
            SetSwimEffect(true, 0);
            if (cloakAniAnimator != null)
            {
                cloakAniAnimator.DownMount();
            }
        }
        if (objHalo != null)
        {
            objHalo.AFShow();
        }

        if (objGodPower != null)
        {
            objGodPower.AFShow();
        }
    }

    /// <summary>
    /// Places the seats on the mount point when the character is mounted. playerMount2Transform is
    /// never offset, so the second seat is set to local zero.
    /// </summary>
    public void MountFlyAnim()
    {
        if (this.mPlayer3d.OnMount && this.mountAnimator != null && this.mountAnimator.mountPoint != null)
        {
            Vector3 playerMountTransform = Vector3.zero;
            Vector3 playerMount2Transform = Vector3.zero;
            if (playerMountTf != null)
            {
                playerMountTransform += playerMountTf.InverseTransformPoint(this.mountAnimator.mountPoint.position);
            }

            // With neither seat transform present, there is nothing to move, and only the mounting
            // flag is cleared.
            if (playerMountTf == null && playerMountTf2 == null)
            {
                mPlayer3d.isOnMounting = false;
                return;
            }
            // On control-triggered mounting, the seat tweens into place while the mount's first
            // child starts 10 units back on local z and runs forward to its original spot.
            // isOnMounting clears when the seat tween completes. Without the control flag both
            // seats snap into place.
            if (UIMsgReceive.instance != null && UIMsgReceive.instance.isClickHandleCtrlMount)
            {
                mPlayer3d.isOnMounting = true;
                if (playerMountTf != null)
                {
                    playerMountTf.DOLocalMove(playerMountTransform, moutFlyTime).OnComplete(() =>
                    {
                        mPlayer3d.isOnMounting = false;
                    });
                }
                Transform trans = mountAnimator.transform.GetChild(0);
                if (trans != null)
                {
                    var worldPos = trans.localPosition;
                    trans.AFSetZ(trans.localPosition.z - 10);
                    this.mountAnimator.animator.SetBool(Player3DAnimator.RUN_HASH, true);
                    trans.DOLocalMove(worldPos, moutFlyTime).OnComplete(() =>
                    {
                        this.mountAnimator.animator.SetBool(Player3DAnimator.RUN_HASH, false);
                    });
                }

                UIMsgReceive.instance.isClickHandleCtrlMount = false;
            }
            else
            {
                if (playerMountTf != null)
                {
                    playerMountTf.localPosition = playerMountTransform;
                }
                if (playerMountTf2 != null)
                {
                    playerMountTf2.localPosition = playerMount2Transform;
                }
            }
        }
    }

    // 更新角色在坐骑身上的位置
    public void UpdateMountPos()
    {
        // Runs only while mounted with a mount point and a body that is not in a mounting
        // transition. Single mode puts both seats on mountPoint; double mode uses mountPoint1 and
        // mountPoint2.
        if (this.mPlayer3d.OnMount && this.mountAnimator != null && this.mountAnimator.mountPoint != null && this.playerAnimator != null && !this.playerAnimator.mIsMounting)
        {
            if (!this.mPlayer3d.IsDoubleMountMode())
            {
                if (playerMountTf != null)
                {
                    playerMountTf.position = this.mountAnimator.mountPoint.position;
                }
                if (playerMountTf2 != null)
                {
                    playerMountTf2.position = this.mountAnimator.mountPoint.position;
                }
            }
            else
            {
                if (this.playerMountTf != null)
                {
                    this.playerMountTf.position = this.mountAnimator.mountPoint1.position;
                }
                if (playerMountTf2 != null)
                {
                    playerMountTf2.position = this.mountAnimator.mountPoint2.position;
                }
            }
            // The lift is applied after the world position is set, so it does not build up across
            // calls. A mountHeight of 1.5 raises the seats by 0.7; a value of 0.5 moves them 0.3
            // lower.
            if (mountHeight > 0)
            {
                if (playerMountTf != null)
                {
                    playerMountTf.localPosition += new Vector3(0, mountHeight - 0.8f, 0);
                }

                if (playerMountTf2 != null)
                {
                    playerMountTf2.localPosition += new Vector3(0, mountHeight - 0.8f, 0);
                }
            }
        }
    }

    /// <summary>
    /// A monster given INVALID_ID keeps its current weapon. An id of -100 only hides the weapon and
    /// does not unload it. Any other id shows the existing weapon again and loads the new one,
    /// which replaces it in the callback.
    /// </summary>
    private void DressWeapon(int id)
    {
        if (this.mPlayer3d.mObjectType == GlobalDefine.GHOST_TYPE_MONSTER && id == GlobalDefine.INVALID_ID)
        {
            return;
        }

        if (id == -100)//到资源服下载完毕再进行此步骤
        {
            ShowWeaponActive(false);
        }
        else
        {
            if (this.playerWeapon != null)
            {
                this.playerWeapon.gameObject.AFShow();
            }
            Model3DLoader.Instance.LoadWeapon(id, mPlayer3d.mGhostJob, ModelLayer.Game, OnLoadWeaponDone, null, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// The old weapon's DestroyWeapons runs before its object is destroyed, then the new weapon is
    /// attached to the current body. SetWeaponTransform returns at once if the clone has no
    /// Player3DWeapon, and the error branch then hides through ShowWeaponActive.
    /// </summary>
    private void OnLoadWeaponDone(GameObject modelWeapon, object param)
    {
        if (!modelWeapon)
        {
            return;
        }

        modelWeapon = Model3DLoader.Clone(modelWeapon, ModelLayer.Game);

        if (this.playerWeapon != null)
        {
            this.playerWeapon.DestroyWeapons();
            Destroy(this.playerWeapon.gameObject);
            this.playerWeapon = null;
        }

        playerWeapon = modelWeapon.GetComponent<Player3DWeapon>();
        SetWeaponTransform(playerWeapon, this.playerAnimator);

        if (playerWeapon == null)
        {
            LoggerHelper.Error(">>>>>武器物体:" + modelWeapon.name + " 没有设置Player3DWeapon脚本");
            ShowWeaponActive(false);
            return;
        }
        playerWeapon.SetMainShader(mPlayer3d.mIsMain);
        playerWeapon.SetBodyShadow(true);
        playerWeapon.InitSetIsMain(mPlayer3d.mIsMain);

        mPlayer3d.AdjustAngle();

        ResetModelAnimation();
        ShowWeaponActive(true);
    }

    /// <summary>
    /// Shared by the main and mirror weapons. If the host object is gone, the weapon is destroyed
    /// instead of attached. A missing animator, or one with neither hand point, parks the weapon
    /// hidden under the root.
    /// </summary>
    private void SetWeaponTransform(Player3DWeapon weaponModelSc, Player3DAnimator playerAnimatorItem)
    {
        if (weaponModelSc == null)
        {
            return;
        }

        var weaponModel = weaponModelSc.gameObject;

        if (this.gameObject == null || this.transform == null)
        {
            if(weaponModelSc != null) { weaponModelSc.DestroyWeapons(); }
            Destroy(weaponModel);
            return;
        }

        if (playerAnimatorItem == null || playerAnimatorItem.weaponLPoint == null && playerAnimatorItem.weaponRPoint == null)
        {
            weaponModel.transform.parent = this.playerRoot.transform;
            weaponModel.transform.AFReset();
            weaponModel.AFHide();
            return;
        }
        Player3DModelUtil.SetWeapon(weaponModel, playerAnimatorItem.gameObject, mPlayer3d.mGhostJob);
        weaponModel.transform.AFReset();
    }

    /// <summary>
    /// With isShow true the result is recomputed from state, so callers use ShowWeaponActive(true)
    /// as a refresh. The weapon is hidden during escort status 2, or when hidden, sitting, dead,
    /// swimming or mounted.
    /// </summary>
    public void ShowWeaponActive(bool isShow = true)
    {
        var isBiaoche = false;
        if (mPlayer3d != null)
        {
            if (mPlayer3d.mIsMain)
            {
                isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
            }
            else
            {
                if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                {
                    isBiaoche = ghost.escortCarStatus == 2;
                }
            }
        }

        if (isBiaoche || !isShow || this.mPlayer3d.isHide || this.mPlayer3d.mIsSitting || this.mPlayer3d.isDie
            || this.mPlayer3d.isSwim || this.mPlayer3d.IsOnMount())
        {
            if (playerWeapon != null)
            {
                playerWeapon.SetShow(false);
                playerWeapon.ToHide();
            }
        }
        else
        {
            if (this.playerWeapon != null)
            {
                this.playerWeapon.SetShow(true);
                this.playerWeapon.ToShow();
            }
        }
    }

    /// <summary>
    /// An id of 0 or less hides the wing but keeps the object. Dressing a positive id later always
    /// differs from the cached 0 or less and loads again.
    /// </summary>
    private void DressWing(int id)
    {
        if (id <= 0)
        {
            ShowWing(false);
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadWingDone, null, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// The previous wing is destroyed before the clone. No id travels with the load, so with
    /// overlapping loads the last callback to arrive sets the wing.
    /// </summary>
    private void OnLoadWingDone(GameObject wingModel, object param)
    {
        if (wingModel == null)
        {
            return;
        }

        if (this.objWing)
        {
            Destroy(this.objWing);
            objWing = null;
            this.wingAnimator = null;
        }
        wingModel = Model3DLoader.Clone(wingModel, ModelLayer.Game);
        if (wingModel != null)
        {
            objWing = wingModel;
        }

        // The wing is attached first, then checked for an animator; without one the error is
        // logged and the wing is hidden.
        this.wingAnimator = wingModel.GetComponent<Player3DAnimator>();
        SetWingTransform(wingModel, this.playerAnimator);

        if (this.wingAnimator == null)
        {
            LoggerHelper.Error(">>>>>翅膀物体:" + wingModel.name + " 没有设置控制器");
            ShowWing(false);
            return;
        }
        this.wingAnimator.Init(mPlayer3d);
        this.wingAnimator.SetBodyShadow(true);
        this.wingAnimator.SetMainShader(mPlayer3d.mIsMain);

        // Escort-based visibility is applied here only when a ghost entry exists for mID.
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
        {
            ShowWing(ghost.escortCarStatus != 2);
        }

        ResetModelAnimation();
    }

    /// <summary>
    /// With no body animator, the wing is parked hidden under this transform until OnLoadClothDone
    /// attaches it to the new body's wing point.
    /// </summary>
    private void SetWingTransform(GameObject wingModel, Player3DAnimator playerAnimatorItem)
    {
        if (wingModel == null)
        {
            return;
        }

        if (playerAnimatorItem == null)
        {
            wingModel.transform.parent = this.transform;
            wingModel.transform.AFReset();
            wingModel.AFHide();
        }
        else
        {
            Player3DModelUtil.SetWing(wingModel, playerAnimatorItem, mPlayer3d.mGhostJob);
        }
    }

    /// <summary>
    /// Shows the wing only when asked and the character is not in escort status 2, hidden, swimming
    /// or dead.
    /// </summary>
    public void ShowWing(bool isShow)
    {
        if (objWing != null)
        {
            var isBiaoche = false;
            if (mPlayer3d != null)
            {
                if (mPlayer3d.mIsMain)
                {
                    isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
                }
                else
                {
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                    {
                        isBiaoche = ghost.escortCarStatus == 2;
                    }
                }
            }

            if (isBiaoche || !isShow || mPlayer3d.isHide || mPlayer3d.isSwim || mPlayer3d.isDie)
            {
                this.objWing.AFHide();
            }
            else
            {
                this.objWing.AFShow();
            }
        }
    }

    /// <summary>
    /// King NPC only. The equip-harden id from the county's king node is written to the cache and
    /// dressed directly, bypassing Dress's change check, so each call starts another load.
    /// </summary>
    private void ShowHardenSuitEffect()
    {
        mapinfoDB _mapData = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (Global.mInterClient.countryKingDic.ContainsKey(_mapData._county))
        {
            //装备
            int _icon = Global.mInterClient.countryKingDic[_mapData._county].nEquipHardenSuit;
            dressingEquipHardenID = _icon;
            DressEquipHarden(_icon);
        }
    }

    /// <summary>
    /// Replaces hardenSuitModel with the clone and attaches it to the body. With no body, it
    /// attaches to the wing animator, fetching that from objWing when wingAnimator is unset.
    /// </summary>
    private void OnLoadHardenSuitEffectDone(GameObject model, object param)
    {
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (model != null)
        {
            if (hardenSuitModel != null)
            {
                Destroy(hardenSuitModel);
                hardenSuitModel = null;
            }
            hardenSuitModel = model;
        }

        if (playerAnimator != null)
        {
            SetHardenSuitModelTransform(hardenSuitModel, playerAnimator);
        }
        else
        {
            if (wingAnimator == null)
            {
                wingAnimator = objWing.GetComponent<Player3DAnimator>();
            }
            SetHardenSuitModelTransform(hardenSuitModel, wingAnimator);
        }
    }

    /// <summary>
    /// Same fallback as the wing: with no animator, the suit effect is parked hidden under this
    /// transform.
    /// </summary>
    private void SetHardenSuitModelTransform(GameObject hardenSuit, Player3DAnimator playerAnimatorItem)
    {
        if (hardenSuit == null)
        {
            return;
        }

        if (playerAnimatorItem == null)
        {
            hardenSuit.transform.parent = this.transform;
            hardenSuit.transform.AFReset();
            hardenSuit.AFHide();
        }
        else
        {
            Player3DModelUtil.SetHardenSuitModel(hardenSuit, playerAnimatorItem, mPlayer3d.mGhostJob);
        }
    }

    /// <summary>
    /// Reads the halo id from the king data. A result of 0 clears the halo through DressHalo.
    /// </summary>
    private void ShowSuitHalo_King()
    {
        int _icon = GetOtherId_KingNPC(FashionHelper.FASHION_SUITHALO_TYPE);

        LoggerHelper.Debug($"时装显示==国王NPC==时装套装==Id-->{_icon}");
        if (dressingHaloId != _icon || objHalo == null)
        {
            DressHalo(_icon);
            dressingHaloId = _icon;
        }
    }

    /// <summary>
    /// Reads the god-power id from the king data, where the magic-soul slot maps to mGodPower.
    /// </summary>
    private void ShowGodPowerQuipEffect_King()
    {
        int _icon = GetOtherId_KingNPC(FashionHelper.FASHION_MAGICSOUL_TYPE);

        LoggerHelper.Debug($"时装显示==国王NPC==魂骨==Id-->{_icon}");
        if (dressingGodPowerId != _icon || (bool)objGodPower)
        {
            DressGodPower(_icon);
            dressingGodPowerId = _icon;
        }
    }

    /// <summary>
    /// Reads the raise-dragon id from the king data and dresses the effect with it.
    /// </summary>
    private void ShowRaiseDragonQuipEffect_King()
    {
        int _icon = GetOtherId_KingNPC(FashionHelper.FASHION_RAISE_DRAGON);

        LoggerHelper.Debug($"时装显示==国王NPC==魂骨==Id-->{_icon}");
        if (dressingRaiseDragon != _icon || (bool)objRaiseDragon)
        {
            DressRaiseDragon(_icon);
            dressingRaiseDragon = _icon;
        }
    }

    /// <summary>
    /// Reloads the soul ring only when the king's mJade value differs from the cache.
    /// </summary>
    private void ShowHunHuanEffect_King()
    {
        int _icon = GetOtherId_KingNPC(FashionHelper.FASHION_HUNHUAN_TYPE);

        LoggerHelper.Debug($"时装显示==国王NPC==魂环==Id-->{_icon}");
        if (dressingHunHuanId != _icon)
        {
            DressHunHuan(_icon);
            dressingHunHuanId = _icon;
        }
    }

    /// <summary>
    /// Returns 0 when the map row is missing, the county has no king, or the type is not in the
    /// switch. The Dress helpers treat 0 as clearing the slot.
    /// </summary>
    private int GetOtherId_KingNPC(int type)
    {
        int id = 0;

        mapinfoDB _mapData = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (_mapData != null && Global.mInterClient.countryKingDic.ContainsKey(_mapData._county))
        {
            Country.king_data_node node = Global.mInterClient.countryKingDic[_mapData._county];
            switch (type)
            {
                case FashionHelper.FASHION_SUITHALO_TYPE:
                    //套装光圈
                    id = node.mSuitHalo;
                    break;
                case FashionHelper.FASHION_HUNHUAN_TYPE:
                    //魂环
                    id = node.mJade;
                    break;
                case FashionHelper.FASHION_MAGICSOUL_TYPE:
                    id = node.mGodPower;
                    break;
            }
        }

        return id;
    }

    /// <summary>
    /// An id of 0 or less hides the house pet. A positive id is passed through the load so the
    /// follower component knows which model it drives.
    /// </summary>
    private void DressHousepet(int id)
    {
        if (id <= 0)
        {
            ShowHousePet(false);
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadHousepetDone, id, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// Each load adds a new PlayerTuTeng to the fresh clone, binds it to the owning character with
    /// the id, and lets AutoFly position it. The clone starts at unit scale and world origin before
    /// that.
    /// </summary>
    private void OnLoadHousepetDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }

        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objHousePet != null)
        {
            Destroy(this.objHousePet);
            objHousePet = null;
        }

        model.transform.AFSetScaleAll(1);
        model.transform.position = Vector3.zero;
        PlayerTuTeng tuteng = model.AddComponent<PlayerTuTeng>();
        tuteng.SetPlayer(mPlayer3d, (int)param);
        tuteng.AutoFly();

        Player3DAnimator player3DAnimator = model.GetComponent<Player3DAnimator>();
        if (player3DAnimator != null)
        {
            player3DAnimator.SetBodyShadow(true);
        }

        if (model != null)
        {
            objHousePet = model;
        }
        ShowHousePet(true);
    }

    /// <summary>
    /// Besides the argument, the house pet is hidden while the character is hidden or swimming,
    /// when the hide-other-attendants setting is on, or while the main character's escort status is
    /// CARSTATUS_IN_CAR. That last check reads the main character for every character.
    /// </summary>
    public void ShowHousePet(bool isShow)
    {
        if (objHousePet != null)
        {
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Setting3DStatic.hideOtherAttendants || Global.mInterClient.mMainCharacter.escortCarStatus == Global.CARSTATUS_IN_CAR)
            {
                this.objHousePet.AFHide();
            }
            else
            {
                this.objHousePet.AFShow();
            }
        }
    }

    /// <summary>
    /// Re-runs AutoFly on the house pet and the treasure so both followers snap back to their
    /// places around the character.
    /// </summary>
    public void forceUpdateTf()
    {
        if (this.objHousePet != null)
        {
            var _playTeng = this.objHousePet.GetComponent<PlayerTuTeng>();
            if (_playTeng != null)
            {
                _playTeng.AutoFly();
            }
        }

        if (this.objTreasure != null)
        {
            var _playTeng = this.objTreasure.GetComponent<PlayerTuTeng>();
            if (_playTeng != null)
            {
                _playTeng.AutoFly();
            }
        }
    }

    /// <summary>
    /// The house pet faces opposite to the player: a player yaw of 30 sets the pet's yaw to -150.
    /// </summary>
    public void SetTutengRotatev(float playerAngleY)
    {
        if (this.objHousePet != null)
        {
            objHousePet.transform.AFSetEulerAnglesY(playerAngleY - 180);
        }
    }

    /// <summary>
    /// An id of 0 destroys the ring. Re-dressing the id that is already shown does nothing, and any
    /// other id starts a load.
    /// </summary>
    private void DressHunHuan(int id = 0)
    {
        if (id == 0)
        {
            if (objHuHuan != null)
            {
                Destroy(objHuHuan);
                objHuHuan = null;
            }
            return;
        }
        if (objHuHuan != null && dressingHunHuanId == id)
        {
            return;
        }

        LoggerHelper.Debug("设置外观状态==穿戴魂环==id-->" + id);
        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadHunHuanDone, id, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// The old ring is destroyed before the clone is attached to the current body.
    /// </summary>
    private void OnLoadHunHuanDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }

        if (objHuHuan != null)
        {
            Destroy(objHuHuan);
            objHuHuan = null;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        SetHunHuanTransform(model, playerAnimator);
        objHuHuan = model;
    }

    /// <summary>
    /// Unlike the wing and cloak, a ring without a body is parked under this transform with a reset
    /// transform but is not hidden.
    /// </summary>
    private void SetHunHuanTransform(GameObject hunHuanModel, Player3DAnimator playerAnimatorItem)
    {
        if (hunHuanModel == null)
        {
            return;
        }

        if (this.gameObject == null || this.transform == null)
        {
            Destroy(hunHuanModel);
            hunHuanModel = null;
            return;
        }

        if (playerAnimatorItem == null)
        {
            hunHuanModel.transform.parent = this.transform;
            hunHuanModel.transform.AFReset();
        }
        else
        {
            Player3DModelUtil.SetHunHuan(hunHuanModel, playerAnimatorItem, mPlayer3d.mGhostJob);
        }
    }

    /// <summary>
    /// Hidden when not asked, or when the character is hidden or swimming, or while the main
    /// character's escort status is CARSTATUS_IN_CAR.
    /// </summary>
    public void ShowHunHuan(bool isShow)
    {
        if (objHuHuan != null)
        {
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Global.mInterClient.mMainCharacter.escortCarStatus == Global.CARSTATUS_IN_CAR)
            {
                LoggerHelper.Debug("设置外观状态==魂环==隐藏");
                this.objHuHuan.AFHide();
            }
            else
            {
                LoggerHelper.Debug("设置外观状态==魂环==显示");
                this.objHuHuan.AFShow();
            }
        }
    }

    /// <summary>
    /// Same pattern as the soul ring: 0 destroys, an unchanged id with a live object returns, and
    /// anything else loads.
    /// </summary>
    private void DressHunGu(int id = 0)
    {
        if (id == 0)
        {
            if (objHuGu != null)
            {
                Destroy(objHuGu);
                objHuGu = null;
            }
            return;
        }
        if (objHuGu != null && dressingHunGuId == id)
        {
            return;
        }

        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadHunGuDone, id, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// Destroys the old object, clones the new one and attaches it to the current body through
    /// SetHunGuTransform.
    /// </summary>
    private void OnLoadHunGuDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }

        if (objHuGu != null)
        {
            Destroy(objHuGu);
            objHuGu = null;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        SetHunGuTransform(model, playerAnimator);
        objHuGu = model;
    }

    private void SetHunGuTransform(GameObject hunGuModel, Player3DAnimator playerAnimatorItem)
    {
        if (hunGuModel == null)
        {
            return;
        }

        if (this.gameObject == null || this.transform == null)
        {
            Destroy(hunGuModel);
            hunGuModel = null;
            return;
        }

        if (playerAnimatorItem == null)
        {
            hunGuModel.transform.parent = this.transform;
            hunGuModel.transform.AFReset();
        }
        else
        {
            Player3DModelUtil.SetHunGu(hunGuModel, playerAnimatorItem, mPlayer3d.mGhostJob);
        }
    }

    /// <summary>
    /// Hidden when not asked, or when the character is hidden or swimming, or while the main
    /// character's escort status is CARSTATUS_IN_CAR.
    /// </summary>
    public void ShowHunGu(bool isShow)
    {
        if (objHuGu != null)
        {
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Global.mInterClient.mMainCharacter.escortCarStatus == Global.CARSTATUS_IN_CAR)
            {
                this.objHuGu.AFHide();
            }
            else
            {
                this.objHuGu.AFShow();
            }
        }
    }

    /// <summary>
    /// An id of 0 destroys the halo, and any other id loads. The callback replaces whatever
    /// instance exists.
    /// </summary>
    private void DressHalo(int id)
    {
        if (id == 0)
        {
            if (objHalo != null)
            {
                Destroy(objHalo);
                objHalo = null;
            }
            return;
        }

        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadHaloDone, id, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// The halo hangs under the first seat so it moves with the character. It is then shown or
    /// hidden by the usual rules through ShowHaloEffect(true).
    /// </summary>
    private void OnLoadHaloDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objHalo != null)
        {
            Destroy(this.objHalo);
            objHalo = null;
        }

        model.transform.parent = this.playerMountTf;
        model.transform.AFReset();

        if (model != null)
        {
            objHalo = model;
        }

        ShowHaloEffect(true);
    }

    /// <summary>
    /// With show true, the halo stays hidden while mounted, in escort status 2, hidden, swimming or
    /// dead. Passing false always hides it.
    /// </summary>
    public void ShowHaloEffect(bool show)
    {
        if (objHalo == null)
        {
            return;
        }
        if (show)
        {
            var isBiaoche = false;
            if (mPlayer3d != null)
            {
                if (mPlayer3d.mIsMain)
                {
                    isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
                }
                else
                {
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                    {
                        isBiaoche = ghost.escortCarStatus == 2;
                    }
                }
            }

            if (mPlayer3d.IsOnMount() || isBiaoche || mPlayer3d.isHide || mPlayer3d.isSwim || mPlayer3d.isDie)
            {
                this.objHalo.AFHide();
            }
            else
            {
                this.objHalo.AFShow();
            }
        }
        else
        {
            this.objHalo.AFHide();
        }
    }

    private void DressCloak(int id)
    {
        if (id <= 0)
        {
            ShowCloak(false);
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadCloakDone, id, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// Replaces the cloak and its animator; cloakAniAnimator becomes null if the new cloak has
    /// none. A cloak that arrives while mounted is switched to its mount pose.
    /// </summary>
    private void OnLoadCloakDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }

        model = Model3DLoader.Clone(model, ModelLayer.Game);
        if (this.objCloak != null)
        {
            Destroy(this.objCloak);
            objCloak = null;
        }
        if (model != null)
        {
            objCloak = model;
        }

        SetCloakTransform(model, this.playerAnimator);
        cloakAniAnimator = model.GetComponent<Player3DAnimator>();
        if (cloakAniAnimator != null)
        {
            this.cloakAniAnimator.SetBodyShadow(true);
        }

        ShowCloak(true);

        if (mPlayer3d != null && mPlayer3d.IsOnMount() && cloakAniAnimator)
        {
            cloakAniAnimator.UpMount();
        }
    }

    private void SetCloakTransform(GameObject CloakModel, Player3DAnimator playerAnimatorItem)
    {
        if (CloakModel == null)
        {
            return;
        }

        if (playerAnimatorItem == null)
        {
            CloakModel.transform.parent = this.transform;
            CloakModel.transform.AFReset();
            CloakModel.AFHide();
        }
        else
        {
            Player3DModelUtil.SetCloak(CloakModel, playerAnimatorItem, mPlayer3d.mGhostJob);
        }
    }

    /// <summary>
    /// Also hidden while the hide-other-attendants setting is on, but unlike the halo it is not
    /// hidden for mounting or death.
    /// </summary>
    public void ShowCloak(bool isShow)
    {
        if (objCloak != null)
        {
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Setting3DStatic.hideOtherAttendants)
            {
                this.objCloak.AFHide();
            }
            else
            {
                this.objCloak.AFShow();
            }
        }
    }

    /// <summary>
    /// An id of 0 or less hides the treasure. A positive id is loaded and passed to its follower
    /// component.
    /// </summary>
    private void DressTreasure(int id)
    {
        if (id <= 0)
        {
            ShowTreasure(false);
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadTreasureDone, id, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// Set up like the house pet follower, but at half scale and with an offsetWidth of -1 given to
    /// its PlayerTuTeng.
    /// </summary>
    private void OnLoadTreasureDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objTreasure != null)
        {
            Destroy(this.objTreasure);
            objTreasure = null;
        }

        model.transform.AFSetScaleAll(0.5f);
        model.transform.position = Vector3.zero;
        PlayerTuTeng tuteng = model.AddComponent<PlayerTuTeng>();
        tuteng.offsetWidth = 1f * -1f;
        tuteng.SetPlayer(mPlayer3d, (int)param);
        tuteng.AutoFly();

        if (model != null)
        {
            objTreasure = model;
        }

        Player3DAnimator player3DAnimator = model.GetComponent<Player3DAnimator>();
        if (player3DAnimator != null)
        {
            player3DAnimator.SetBodyShadow(true);
        }

        ShowTreasure(true);
    }

    public void ShowTreasure(bool isShow)
    {
        if (objTreasure != null)
        {
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Setting3DStatic.hideOtherAttendants || Global.mInterClient.mMainCharacter.escortCarStatus == Global.CARSTATUS_IN_CAR)
            {
                this.objTreasure.AFHide();
            }
            else
            {
                this.objTreasure.AFShow();
            }
        }
    }

    /// <summary>
    /// An id of 0 or less hides the effect but keeps the object, which ShowEquipHarden keeps hidden
    /// while the cache is 0 or less.
    /// </summary>
    private void DressEquipHarden(int id)
    {
        if (id <= 0)
        {
            ShowEquipHarden(false);
        }
        else
        {
            Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadEquipHardenDone, id, mPlayer3d.mIsMain, 5);
        }
    }

    /// <summary>
    /// The effect goes onto the body's waist point when a body exists. Its yaw and roll are zeroed
    /// before AFReset resets the local transform.
    /// </summary>
    private void OnLoadEquipHardenDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objEquipHarden != null)
        {
            Destroy(this.objEquipHarden);
            objEquipHarden = null;
        }

        if (this.playerAnimator != null)
        {
            model.transform.parent = this.playerAnimator.waistPoint;
        }

        model.transform.AFSetEulerAnglesY(0);
        model.transform.AFSetEulerAnglesZ(0);
        model.transform.AFReset();

        if (model != null)
        {
            objEquipHarden = model;
        }

        ShowEquipHarden(true);
    }

    /// <summary>
    /// Even when allowed to show, the effect stays hidden while dressingEquipHardenID is 0 or less,
    /// which covers a slot cleared after its object was loaded.
    /// </summary>
    public void ShowEquipHarden(bool isShow)
    {
        if (objEquipHarden != null)
        {
            LoggerHelper.Debug("场景穿戴==装备特效==isShow-->" + isShow);
            if (!isShow || mPlayer3d.isHide || mPlayer3d.isSwim || Setting3DStatic.hideOtherAttendants)
            {
                this.objEquipHarden.AFHide();
            }
            else
            {
                if (dressingEquipHardenID <= 0)
                {
                    objEquipHarden.AFHide();
                    return;
                }
                this.objEquipHarden.AFShow();
            }
        }
    }

    /// <summary>
    /// An id of 0 destroys the god-power effect, and any other id loads.
    /// </summary>
    private void DressGodPower(int id)
    {
        if (id == 0)
        {
            if (objGodPower != null)
            {
                Destroy(objGodPower);
                objGodPower = null;
            }
            return;
        }
        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnGodPowerDone, id, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// Parented under the first seat like the halo, then shown or hidden through
    /// ShowGodPowerEffect(true).
    /// </summary>
    private void OnGodPowerDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objGodPower != null)
        {
            Destroy(this.objGodPower);
            objGodPower = null;
        }

        model.transform.parent = this.playerMountTf;
        model.transform.AFReset();

        if (model != null)
        {
            objGodPower = model;
        }

        ShowGodPowerEffect(true);
    }

    /// <summary>
    /// Uses the same hide rules as the halo: mounted, escort status 2, hidden, swimming or dead.
    /// </summary>
    public void ShowGodPowerEffect(bool show)
    {
        if (objGodPower == null)
        {
            return;
        }
        if (show)
        {
            var isBiaoche = false;
            if (mPlayer3d != null)
            {
                if (mPlayer3d.mIsMain)
                {
                    isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
                }
                else
                {
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                    {
                        isBiaoche = ghost.escortCarStatus == 2;
                    }
                }
            }

            if (mPlayer3d.IsOnMount() || isBiaoche || mPlayer3d.isHide || mPlayer3d.isSwim || mPlayer3d.isDie)
            {
                this.objGodPower.AFHide();
            }
            else
            {
                this.objGodPower.AFShow();
            }
        }
        else
        {
            this.objGodPower.AFHide();
        }
    }

    /// <summary>
    /// An id of 0 destroys the raise-dragon effect, and any other id loads.
    /// </summary>
    private void DressRaiseDragon(int id)
    {
        if (id == 0)
        {
            if (objRaiseDragon != null)
            {
                Destroy(objRaiseDragon);
                objRaiseDragon = null;
            }
            return;
        }
        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnRaiseDragonDone, id, mPlayer3d.mIsMain, 5);
    }
    /// <summary>
    /// Parented under playerRoot, then shown or hidden by the usual rules.
    /// </summary>
    private void OnRaiseDragonDone(GameObject model, object param)
    {
        if (model == null)
        {
            return;
        }
        model = Model3DLoader.Clone(model, ModelLayer.Game);

        if (this.objRaiseDragon != null)
        {
            Destroy(this.objRaiseDragon);
            objRaiseDragon = null;
        }

        model.transform.parent = playerRoot.transform;
        model.transform.AFReset();
        if (model != null)
        {
            objRaiseDragon = model;
        }

        ShowRaiseDragonEffect(true);
    }
    /// <summary>
    /// Characters other than the main one also hide this effect when the hide-other-raise-dragon
    /// setting is on. For every character it hides during escort status 2, hidden, swimming or
    /// dead.
    /// </summary>
    public void ShowRaiseDragonEffect(bool show)
    {
        if (objRaiseDragon == null)
        {
            return;
        }
        if (show)
        {
            var isBiaoche = false;
            if (mPlayer3d != null)
            {
                if (mPlayer3d.mIsMain)
                {
                    isBiaoche = Global.mInterClient.mMainCharacter.escortCarStatus == 2;
                }
                else
                {
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
                    {
                        isBiaoche = ghost.escortCarStatus == 2;
                    }
                }
            }
            if ((!mPlayer3d.mIsMain && Setting3DStatic.hideOtherRaiseDragonEffect) || isBiaoche || 
                mPlayer3d.isHide || mPlayer3d.isSwim || mPlayer3d.isDie)
            {
                this.objRaiseDragon.AFHide();
            }
            else
            {
                this.objRaiseDragon.AFShow();
            }
        }
        else
        {
            this.objRaiseDragon.AFHide();
        }
    }

    /// <summary>
    /// The player setting re-runs the show-count check, the pet/lingchong setting refreshes the
    /// cloak, treasure, equip harden and house pet, and the effects setting refreshes only the
    /// raise-dragon effect.
    /// </summary>
    private void AddSettingListener()
    {
        MsgDispatch.AddListener(DisplayMsg.SETTING_PLAYER, this.OnSettingPlayerActive);
        MsgDispatch.AddListener(DisplayMsg.SETTING_PETLINGCHONG, this.OnSettingPetLingchongActive);
        MsgDispatch.AddListener(DisplayMsg.SETTING_EFFECTS, this.SettingEffectsAvtive);
    }

    private void RemoveSettingListener()
    {
        MsgDispatch.RemoveListener(DisplayMsg.SETTING_PLAYER, this.OnSettingPlayerActive);
        MsgDispatch.RemoveListener(DisplayMsg.SETTING_PETLINGCHONG, this.OnSettingPetLingchongActive);
        MsgDispatch.RemoveListener(DisplayMsg.SETTING_EFFECTS, this.SettingEffectsAvtive);
    }
    /// <summary>
    /// Handler for the effects setting message; the parameter is ignored.
    /// </summary>
    private void SettingEffectsAvtive(object param)
    {
        ShowRaiseDragonEffect(true);
    }

    /// <summary>
    /// Finds this character's pet through the ghost entry's mPetID and shows or hides the pet's
    /// name plate and model. Hiding passes false so the pet gets no placeholder.
    /// </summary>
    public void OnSettingPetActive(bool show)
    {
        //是否宠物
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(mPlayer3d.mID.ToString(), out InterGhost ghost))
        {
            //宠物主角
            var gm = DisplayMap.mLayerMid.find_object(ghost.mPetID);
            if (gm != null)
            {
                var renderComp = gm.GetComponent<Player3DLoadRenderComponent>();
                if (renderComp != null)
                {
                    renderComp.SetNameInfoShow(show);
                    if (show)
                    {
                        renderComp.ShowModel();
                    }
                    else
                    {
                        renderComp.HideModel(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each Show call with true re-applies that attachment's own hide rules, so this works as a
    /// refresh after a setting change.
    /// </summary>
    private void OnSettingPetLingchongActive(object param = null)
    {
        this.ShowCloak(true);
        this.ShowTreasure(true);
        this.ShowEquipHarden(true);
        this.ShowHousePet(true);
    }

    /// <summary>
    /// Does nothing while the low-FPS flag is set. isHide is cleared first because the weapon,
    /// mirror and follower checks that follow read it.
    /// </summary>
    public void ShowModel()
    {
        if (FPSDisplayer.lowFPS)
        {
            return;
        }
        this.mPlayer3d.isHide = false;
        if (this.playerAnimator != null)
        {
            this.OnSettingPlayerActive(true);
        }
        if (this.mountAnimator != null)
        {
            this.OnSettingMountActive(true);
        }
        if (this.wingAnimator != null)
        {
            this.OnSettingWingActive(true);
        }

        this.ShowSubstituteObj(false);
        this.ShowWeaponActive(true);
        this.OnSettingMirrorWeaponActive();

        // Objects listed in the body's needHideObjList are toggled together with the body.
        if (this.playerAnimator != null)
        {
            for (int i = 0; i < playerAnimator.needHideObjList.Count; i++)
            {
                playerAnimator.needHideObjList[i].AFShow();
            }
        }
    }

    /// <summary>
    /// isHide is set first, so the ShowWeaponActive(true) call below hides the weapon. The loading
    /// placeholder is shown in place of the body unless the caller passes false.
    /// </summary>
    public void HideModel(bool show_substitute = true)
    {
        this.mPlayer3d.isHide = true;
        if (this.playerAnimator != null)
        {
            this.OnSettingPlayerActive(false);
        }
        if (this.mountAnimator != null)
        {
            this.OnSettingMountActive(false);
        }
        if (this.wingAnimator != null)
        {
            this.OnSettingWingActive(false);
        }

        if (show_substitute)
        {
            this.ShowSubstituteObj(true);
        }
        this.ShowWeaponActive(true);
        this.OnSettingMirrorWeaponActive();

        if (this.playerAnimator != null)
        {
            for (int i = 0; i < playerAnimator.needHideObjList.Count; i++)
            {
                playerAnimator.needHideObjList[i].AFHide();
            }
        }
    }

    /// <summary>
    /// Only player characters take part. Players with a green bar are always shown while the
    /// can-attack setting is on and the map supports it. Otherwise the shared showPlayer3D set caps
    /// how many players are shown. With a limit of 10, a new player arriving at 10 entries is still
    /// added, making 11, and the next is hidden. A limit of 0 hides them all.
    /// </summary>
    private void OnSettingPlayerActive(object param = null)
    {
        if (mPlayer3d.mObjectType != GlobalDefine.GHOST_TYPE_PLAYER)
        {
            return;
        }
        if (Setting3DStatic.showCanAttack && mPlayer3d.hpBarColor == HpBar.HPBarColor.STATUE_GREEN && UtilPlayer3DHelper.IsMapSupportShowCanAttack())
        {
            this.ShowModel();
        }
        else
        {
            Dictionary<uint, Player3D> showPlayers = DisplayMap.mLayerMid.showPlayer3D;

            if (showPlayers.Count <= Setting3DStatic.showPlayerNumber && Setting3DStatic.showPlayerNumber != 0)
            {
                if (!showPlayers.ContainsKey(mPlayer3d.mParam))
                {
                    showPlayers.Add(mPlayer3d.mParam, mPlayer3d);
                }
                this.ShowModel();
            }
            else
            {
                if (showPlayers.ContainsKey(mPlayer3d.mParam))
                {
                    showPlayers.Remove(mPlayer3d.mParam);
                }
                this.HideModel();
            }
        }
    }

    /// <summary>
    /// Precondition: mountAnimator must be non-null. ShowModel and HideModel check it before
    /// calling.
    /// </summary>
    public void OnSettingMountActive(bool isShow)
    {
        if (!isShow)
        {
            this.mountAnimator.ToHide();
        }
        else
        {
            this.mountAnimator.ToShow();
        }
        this.OnSettingMirrorWeaponActive();
    }

    /// <summary>
    /// Overload taking a bool. Calls with no argument bind to the object overload above, which
    /// applies the show-count rules instead.
    /// </summary>
    public void OnSettingPlayerActive(bool isShow)
    {
        if (!isShow)
        {
            this.playerAnimator.ToHide();
        }
        else
        {
            this.playerAnimator.ToShow();
        }

        this.OnSettingMirrorPlayerActive();
    }

    /// <summary>
    /// Precondition: wingAnimator must be non-null; ShowModel and HideModel check it. Afterwards
    /// the mirror wing is re-evaluated.
    /// </summary>
    public void OnSettingWingActive(bool isShow)
    {
        if (!isShow)
        {
            this.wingAnimator.ToHide();
        }
        else
        {
            this.wingAnimator.ToShow();
        }

        this.OnSettingMirrorWingActive();
    }

    /// <summary>
    /// Sends the flag with this object's instance id so the receiver can find the matching name
    /// plate.
    /// </summary>
    public void SetNameInfoShow(bool isShow)
    {
        var dict = new Dictionary<string, object>();
        dict["show"] = isShow;
        dict["instanceID"] = this.gameObject.GetInstanceID();
        MsgDispatch.SendMsg(DisplayMsg.CHANGE_NAMEINFO_SHOW, dict);
    }
    /// <summary>
    /// Every child of the placeholder, including inactive ones, is moved to the game layer. The
    /// placeholder is hidden at once if a body has already loaded or the character is dead.
    /// </summary>
    private void InitObjSubstitute()
    {
        this.objSubstitute = PoolManager.Instance().Spawn(GlobalDefine.POOL_MODEL_LOADING);
        if (this.objSubstitute != null)
        {
            Transform[] trans = objSubstitute.gameObject.GetComponentsInChildren<Transform>(true);
            foreach (Transform tran in trans)
            {
                tran.gameObject.layer = Model3DLoader.layerMask[ModelLayer.Game];
            }
            this.objSubstitute.transform.parent = this.playerRoot.transform;
            this.objSubstitute.transform.localPosition = Vector3.zero;
            this.objSubstitute.transform.localRotation = Quaternion.identity;
            this.objSubstitute.transform.localScale = Vector3.one;
            if (this.playerAnimator != null || mPlayer3d.isDie)
            {
                ShowSubstituteObj(false);
            }
        }
    }

    /// <summary>
    /// Returns the placeholder to its pool; the field is left set because this runs only from
    /// OnDestroy.
    /// </summary>
    private void RecycleObjSubstitute()
    {
        if (this.objSubstitute != null)
        {
            PoolManager.Instance().Recycle(GlobalDefine.POOL_MODEL_LOADING, this.objSubstitute.gameObject);
        }
    }

    private void ShowSubstituteObj(bool isshow)
    {
        if (this.objSubstitute != null)
        {
            if (isshow)
            {
                this.objSubstitute.AFShow();
            }
            else
            {
                this.objSubstitute.AFHide();
            }
        }
    }

    /// <summary>
    /// Reuses an existing capsule or adds one, then sizes it from the row for cloth id 0, falling
    /// back to the defaults when that row is missing.
    /// </summary>
    private void InitCollider()
    {
        this.capCollider = this.gameObject.GetComponent<CapsuleCollider>();
        if (this.capCollider == null)
        {
            this.capCollider = this.gameObject.AddComponent<CapsuleCollider>();
        }
        this.SetCollider(0);
    }

    /// <summary>
    /// Config values are in hundredths of a unit: a radius of 80 becomes 0.8 and a centerY of 150
    /// becomes 1.5. Without a row, the capsule is 0.8 wide, 3 high and centered at 1.5.
    /// </summary>
    private void SetCollider(int clothId)
    {
        if (this.capCollider != null)
        {
            model_colliderDB db = JsonDB.Get_model_colliderDB(clothId);
            if (db != null)
            {
                this.capCollider.radius = db._radius / 100f;
                this.capCollider.height = db._height / 100f;
                this.capCollider.center = new Vector3(0, db._centerY / 100f, 0);
            }
            else
            {
                capCollider.radius = 0.8f;
                capCollider.height = 3f;
                capCollider.center = new Vector3(0, 1.5f, 0);
            }
        }
    }

    /// <summary>
    /// Only plant objects get the effect; other types return without loading.
    /// </summary>
    public void ShowPlantEffect()
    {
        if (this.mPlayer3d.mObjectType == GlobalDefine.GHOST_TYPE_PLANT)
        {
            SkillEffect3DLoader.Instance.LoadEffect("collectitem_effect", OnLoadCollectItemEffectDone);
        }
    }

    public void ShowSpecialPlantEffect()
    {
        if (this.mPlayer3d.mObjectType == GlobalDefine.GHOST_TYPE_PLANT)
        {
            SkillEffect3DLoader.Instance.LoadEffect("scene_orange", OnLoadCollectItemEffectDone);
        }
    }

    /// <summary>
    /// The this == null check uses Unity's destroyed-object comparison, so a callback arriving
    /// after destruction is ignored. The effect is instantiated, not pooled, and goes under the
    /// model transform when present.
    /// </summary>
    private void OnLoadCollectItemEffectDone(object retValue, object param)
    {
        if (retValue == null || this == null)
        {
            return;
        }

        GameObject go = GameObject.Instantiate(retValue as GameObject);
        if (playerModelTransform != null)
        {
            go.transform.parent = playerModelTransform;
        }
        else
        {
            go.transform.parent = this.transform;
        }

        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = Vector3.zero;

        // The plant config scale is a percentage applied to every transform in the effect. A value
        // of 150 sets each child to 1.5, after which the root alone is reset to 1.
        var scale = Global.GetPlantIDByName(StringExpand.AFToInt(mPlayer3d.mUniqueID));
        if (scale > 0)
        {
            var value = scale / 100f;
            var trans = go.GetComponentsInChildren<Transform>();
            foreach (var item in trans)
            {
                item.localScale = new Vector3(value, value, value);
            }
        }
        go.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Only one banner exists at a time. It goes to the body's wing point when a body exists,
    /// otherwise under this transform, and spawning sets the main character's ThreeBoundaryFlag to
    /// 1 whichever character carries it.
    /// </summary>
    public void DressBanner()
    {
        if (this.objBanner != null)
        {
            return;
        }

        this.objBanner = PoolManager.Instance().Spawn(GlobalDefine.POOL_BANNER);
        if (this.objBanner != null)
        {
            if (this.playerAnimator != null)
            {
                this.SetBannerPos();
            }
            else
            {
                this.objBanner.transform.parent = this.transform;
            }

            Global.mInterClient.mMainCharacter.ThreeBoundaryFlag = 1;
        }
    }

    /// <summary>
    /// Moves the banner onto the body's wing point unless it is already there. Precondition:
    /// playerAnimator is non-null, as both callers ensure.
    /// </summary>
    void SetBannerPos()
    {
        if (this.objBanner == null || this.objBanner.transform.parent == this.playerAnimator.wingPoint)
        {
            return;
        }

        this.objBanner.transform.parent = this.playerAnimator.wingPoint;
        this.objBanner.transform.AFReset();
    }

    /// <summary>
    /// Returns the banner to its pool and clears the main character's ThreeBoundaryFlag.
    /// </summary>
    public void RecycleBanner()
    {
        if (this.objBanner)
        {
            PoolManager.Instance().Recycle(GlobalDefine.POOL_BANNER, this.objBanner);
            Global.mInterClient.mMainCharacter.ThreeBoundaryFlag = 0;
            this.objBanner = null;
        }
    }

    /// <summary>
    /// Any previous refresh effect is recycled first. A new one spawns only when CheckBinary on
    /// mTeXiao with 1 is false and the map row names an effect pool.
    /// </summary>
    public void PlayRefreshMonsterEffect()
    {
        RelycleRefershMonsterEff();
        if (!CheckFuncHelper.CheckBinary(this.mPlayer3d.mTeXiao, 1))
        {
            mapinfoDB _mapdb = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (_mapdb != null && (!string.IsNullOrEmpty(_mapdb._refresh_monster_efffect_id)))
            {
                this.refreshMonsterPoolName = _mapdb._refresh_monster_efffect_id;
                this.refreshMonsterEffect = PoolManager.Instance().Spawn(refreshMonsterPoolName);
                if (this.refreshMonsterEffect != null)
                {
                    this.refreshMonsterEffect.transform.parent = this.transform;
                    // Placed at a fixed local offset from this transform. AutoRecyclePool returns
                    // it after 2 seconds and calls back to clear the field, so
                    // RelycleRefershMonsterEff does not recycle it a second time.
                    this.refreshMonsterEffect.transform.localPosition = new Vector3(20.0f, -16.0f, 4.0f);

                    AutoRecyclePool recyclePool = refreshMonsterEffect.GetComponent<AutoRecyclePool>();
                    if (recyclePool != null)
                    {
                        recyclePool.SetAutoRecycle(this.refreshMonsterPoolName, 2.0f, this.RelycleRefMonCallback);
                    }
                }
            }
        }
    }

    private void RelycleRefMonCallback()
    {
        this.refreshMonsterEffect = null;
    }

    /// <summary>
    /// Uses the stored pool name so the object returns to the pool it was spawned from.
    /// </summary>
    private void RelycleRefershMonsterEff()
    {
        if (this.refreshMonsterEffect != null)
        {
            PoolManager.Instance().Recycle(this.refreshMonsterPoolName, this.refreshMonsterEffect);
            this.refreshMonsterEffect = null;
        }
    }

    //受击
    public void ShowInjureEffect()
    {
    }

    /// <summary>
    /// Applies only to boss monsters. The foot circle is spawned on the first show and afterwards
    /// only toggled.
    /// </summary>
    public void SetBossEffectShow(bool show)
    {
        if (this.mPlayer3d.mObjectType == GlobalDefine.GHOST_TYPE_MONSTER && this.mPlayer3d.IsBoss())
        {
            if (show)
            {
                if (bossEffect == null)
                {
                    bossEffect = PoolManager.Instance().Spawn(PoolConstants.BOSS_FOOT_CIRCLE_POOL);
                    if (bossEffect != null)
                    {
                        bossEffect.transform.parent = this.playerModelTransform;
                        bossEffect.transform.localPosition = Vector3.zero;
                    }
                }
                bossEffect.AFShow();
            }
            else
            {
                if (bossEffect != null)
                {
                    bossEffect.AFHide();
                }
            }
        }

    }

    private void RelycleBossFootCricle()
    {
        if (bossEffect != null)
        {
            PoolManager.Instance().Recycle(PoolConstants.BOSS_FOOT_CIRCLE_POOL, bossEffect);
            bossEffect = null;
        }
    }

    /// <summary>
    /// Hides the body and spawns the gravestone once under the root, moving all its children to the
    /// game layer and resetting its local transform.
    /// </summary>
    public void ShowBossGravestone()
    {
        if (this.playerAnimator != null)
        {
            this.playerAnimator.gameObject.AFHide();
        }

        if (this.objGravestone == null)
        {
            this.objGravestone = PoolManager.Instance().Spawn(GlobalDefine.POOL_BOSS_GRAVESTONE);
            if (this.objGravestone != null)
            {
                Transform[] trans = objGravestone.gameObject.GetComponentsInChildren<Transform>(true);
                foreach (Transform tran in trans)
                {
                    tran.gameObject.layer = Model3DLoader.layerMask[ModelLayer.Game];
                }
                this.objGravestone.transform.parent = this.playerRoot.transform;
                this.objGravestone.transform.localPosition = Vector3.zero;
                this.objGravestone.transform.localRotation = Quaternion.identity;
                this.objGravestone.transform.localScale = Vector3.one;
            }
        }
    }

    private void RecycleBossGravestone()
    {
        if (this.objGravestone != null)
        {
            PoolManager.Instance().Recycle(GlobalDefine.POOL_BOSS_GRAVESTONE, this.objGravestone.gameObject);
        }
    }

    /// <summary>
    /// Showing requires swimming while not mounted; otherwise any existing swim effect is hidden.
    /// The pooled effect is spawned once, bound to the current body's bones, and shown with the
    /// given animation index.
    /// </summary>
    public void SetSwimEffect(bool isShow, int aniIndex)
    {
        if (isShow)
        {
            if (!this.mPlayer3d.isSwim || this.mPlayer3d.IsOnMount())
            {
                if (this.swimEffectControl != null)
                {
                    swimEffectControl.ToHide();
                }
                return;
            }

            if (this.SwimEffectObj == null)
            {
                this.SwimEffectObj = PoolManager.Instance().Spawn(GlobalDefine.SWIM_EFFECT_POOL);
                if (this.SwimEffectObj != null)
                {
                    this.swimEffectControl = this.SwimEffectObj.GetComponent<SwimEffectControl>();
                    swimEffectControl.BindBone(this.playerAnimator);
                }
            }

            if (swimEffectControl != null)
            {
                swimEffectControl.ToShow(aniIndex);
            }
        }
        else
        {
            if (this.swimEffectControl != null)
            {
                swimEffectControl.ToHide();
            }
        }
    }

    /// <summary>
    /// The controller returns its own object to the pool. Both fields are cleared so the next show
    /// spawns a fresh effect bound to the new body, which is why OnLoadClothDone calls this before
    /// destroying the old body.
    /// </summary>
    private void RelycleSwimEffect()
    {
        if (this.SwimEffectObj != null)
        {
            this.swimEffectControl.Relycle();
            this.SwimEffectObj = null;
            this.swimEffectControl = null;
        }
    }

    /// <summary>
    /// Hides the whole model transform and spawns the burst effect under this transform. The effect
    /// is recycled only in OnDestroy.
    /// </summary>
    public void ShowBaokaiEffect()
    {
        this.playerModelTransform.gameObject.AFHide();
        this.baokaiEffect = PoolManager.Instance().Spawn(GlobalDefine.BAOKAI_EFFECT_POOL);
        if (this.baokaiEffect != null)
        {
            this.baokaiEffect.transform.parent = this.transform;
            this.baokaiEffect.transform.AFReset();
        }
    }

    private void RelycleBaokaiEffect()
    {
        if (this.baokaiEffect != null)
        {
            PoolManager.Instance().Recycle(GlobalDefine.BAOKAI_EFFECT_POOL, this.baokaiEffect);
            this.baokaiEffect = null;
        }
    }

    /// <summary>
    /// Ignores null and duplicates, so each bone effect is reset once in ResetSkillBone.
    /// </summary>
    public void AddSkillBoneCache(SkillEffectBoneBase item)
    {
        if (item == null)
        {
            return;
        }
        if (!this.SkillBoneCache.Contains(item))
        {
            this.SkillBoneCache.Add(item);
        }
    }

    public void RemoveSkillBoneCache(SkillEffectBoneBase item)
    {
        if (item == null)
        {
            return;
        }
        if (this.SkillBoneCache.Contains(item))
        {
            this.SkillBoneCache.Remove(item);
        }
    }

    /// <summary>
    /// Hides and resets every cached bone effect, then empties the list. It runs before the body is
    /// replaced and on destroy, because the effects are bound to the old body's bones.
    /// </summary>
    private void ResetSkillBone()
    {
        for (int i = 0; i < this.SkillBoneCache.Count; i++)
        {
            if (this.SkillBoneCache[i] != null)
            {
                this.SkillBoneCache[i].ToHide();
                this.SkillBoneCache[i].ResetBone(false);
            }
        }
        this.SkillBoneCache.Clear();
    }

    /// <summary>
    /// The effect is loaded once; after that, showing or hiding only toggles the existing object.
    /// </summary>
    public void ShowCollectingEffect(bool isShow)
    {
        if (isShow)
        {
            if (this.collectingEffect != null)
            {
                this.collectingEffect.AFShow();
                return;
            }

            SkillEffect3DLoader.Instance.LoadEffect("playercollect_effect", LoadCollectEffectDone);
        }
        else
        {
            if (this.collectingEffect != null)
            {
                this.collectingEffect.AFHide();
            }
        }
    }

    /// <summary>
    /// A second callback from overlapping loads is ignored once the effect exists. While swimming
    /// the effect uses a fixed lowered local offset; otherwise it sits at the parent's origin.
    /// </summary>
    private void LoadCollectEffectDone(object retValue, object param)
    {
        if (retValue == null || this.collectingEffect != null)
        {
            return;
        }

        this.collectingEffect = GameObject.Instantiate(retValue as GameObject);
        if (this.playerAnimator != null && this.playerAnimator.weaponRPoint != null)
        {
            this.collectingEffect.transform.parent = this.playerAnimator.weaponLPoint;
        }
        else
        {
            this.collectingEffect.transform.parent = this.playerModelTransform;
        }
        if (mPlayer3d.isSwim)
        {
            this.collectingEffect.transform.localPosition = new Vector3(0, -68, -12);
        }
        else
        {
            this.collectingEffect.transform.localPosition = Vector3.zero;
        }
        this.collectingEffect.transform.localEulerAngles = Vector3.zero;
        this.collectingEffect.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Nothing loads when the helper returns no effect name for this mParam; the effect is created
    /// once and then toggled.
    /// </summary>
    public void ShowPlantCollectingEffect(bool isShow)
    {
        if (isShow)
        {
            if (this.collectingPlantEffect != null)
            {
                this.collectingPlantEffect.AFShow();
                return;
            }

            string strCollectingEffect = UtilPlayer3DHelper.GetModelPlantCollectingEffectName(mPlayer3d.mParam);
            if (string.IsNullOrEmpty(strCollectingEffect))
            {
                return;
            }

            SkillEffect3DLoader.Instance.LoadEffect(strCollectingEffect, LoadCollectingEffectDone);
        }
        else
        {
            if (this.collectingPlantEffect != null)
            {
                this.collectingPlantEffect.AFHide();
            }
        }
    }

    /// <summary>
    /// Placed with the same height, angle and scale helpers used for the body of this mParam, so
    /// the effect lines up with the model.
    /// </summary>
    private void LoadCollectingEffectDone(object retValue, object param)
    {
        if (retValue == null || this.collectingPlantEffect != null)
        {
            return;
        }

        this.collectingPlantEffect = GameObject.Instantiate(retValue as GameObject);
        this.collectingPlantEffect.transform.parent = this.playerModelTransform;
        this.collectingPlantEffect.transform.localPosition = UtilPlayer3DHelper.GetModelForceHeight(this.mPlayer3d.mParam);
        this.collectingPlantEffect.transform.localEulerAngles = new Vector3(0, UtilPlayer3DHelper.GetModelForceAngle(mPlayer3d.mParam));
        this.collectingPlantEffect.transform.localScale = UtilPlayer3DHelper.GetMonsterClothScale(mPlayer3d.mParam);
    }

    /// <summary>
    /// An existing effect is re-triggered through AFHideShow instead of being loaded again.
    /// </summary>
    public void ShowLeapDownEffect()
    {
        if (this.jumpDownEffect != null)
        {
            this.jumpDownEffect.AFHideShow();
        }
        else
        {
            SkillEffect3DLoader.Instance.LoadEffect("jumpdown_effect", LoadJumpDownEffectDone);
        }
    }

    /// <summary>
    /// A second callback is ignored once the effect exists; the new effect sits at the model
    /// transform's origin at unit scale.
    /// </summary>
    private void LoadJumpDownEffectDone(object retValue, object param)
    {
        if (retValue == null || this.jumpDownEffect != null)
        {
            return;
        }

        this.jumpDownEffect = GameObject.Instantiate(retValue as GameObject);
        this.jumpDownEffect.transform.parent = this.playerModelTransform;
        this.jumpDownEffect.transform.localPosition = Vector3.zero;
        this.jumpDownEffect.transform.localScale = Vector3.one;
    }

    #region 副主角相关
    /// <summary>
    /// The mirror body uses the follower's job and gender from the double-mount follow info. An id
    /// of 0 keeps the current mirror body.
    /// </summary>
    private void DressMirrorCloth(int id)
    {
        if (id == 0)
        {
            return;
        }
        Model3DLoader.Instance.LoadCloth(id, mPlayer3d.mDoubleMountFollowInfo.nTJob, mPlayer3d.mDoubleMountFollowInfo.nTGender,
            ModelLayer.Game, OnLoadMirrorClothDone, null, mPlayer3d.mIsMain, 0, 5);
    }

    /// <summary>
    /// The mirror wing is moved to the root and the mirror weapon's hand is reset before the old
    /// mirror body is destroyed, the same carry-over as the main body.
    /// </summary>
    private void OnLoadMirrorClothDone(GameObject modelBody, object param)
    {
        if (modelBody == null)
        {
            return;
        }

        modelBody = Model3DLoader.Clone(modelBody, ModelLayer.Game);

        if (this.playerMirrorAnimator != null)
        {
            if (wingMirrorAnimator != null)
            {
                this.wingMirrorAnimator.transform.parent = this.playerRoot.transform;
            }
            if (playerMirrorWeapon != null)
            {
                playerMirrorWeapon.ResetHand();
            }
            Destroy(this.playerMirrorAnimator.gameObject);
            this.playerMirrorAnimator = null;
        }

        modelBody.transform.parent = this.playerMountTf2;
        modelBody.transform.localScale = UtilPlayer3DHelper.GetClothScale(mPlayer3d.mObjectType, mPlayer3d.mParam);
        modelBody.transform.localPosition = UtilPlayer3DHelper.GetModelForceHeight(mPlayer3d.mParam);


        this.playerMirrorAnimator = modelBody.GetComponent<Player3DAnimator>();
        if (this.playerMirrorAnimator == null)
        {
            return;
        }

        this.playerMirrorAnimator.Init(mPlayer3d);
        this.playerMirrorAnimator.SetBodyShadow(true);


        if (wingMirrorAnimator && wingMirrorAnimator.transform.parent != this.playerMirrorAnimator.wingPoint)
        {
            SetWingTransform(this.wingMirrorAnimator.gameObject, playerMirrorAnimator);
            if (this.mPlayer3d.isDie)
            {
                this.wingMirrorAnimator.gameObject.AFHide();
            }
        }

        if (this.playerMirrorWeapon)
        {
            SetWeaponTransform(this.playerMirrorWeapon, this.playerMirrorAnimator);
        }

        mPlayer3d.AdjustAngle();
        // While dead, the new mirror body is destroyed right after it is built. Otherwise it takes
        // the mount pose, since the mirror exists only on the mount.
        if (this.mPlayer3d.isDie)
        {
            Destroy(this.playerMirrorAnimator.gameObject);
        }
        else
        {
            UpMountAni(this.playerMirrorAnimator);
        }

        OnSettingMirrorPlayerActive();
    }

    /// <summary>
    /// Loads the follower's weapon for the follower's job; an id of 0 keeps the current one.
    /// </summary>
    private void DressMirrorWeapon(int id)
    {
        if (id == 0)
        {
            return;
        }

        Model3DLoader.Instance.LoadWeapon(id, mPlayer3d.mDoubleMountFollowInfo.nTJob, ModelLayer.Game, OnLoadMirrorWeaponDone, null, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// Destroys the old mirror weapon through DestroyWeapons and the object, then attaches the new
    /// one to the mirror body and applies the mirror visibility rules.
    /// </summary>
    private void OnLoadMirrorWeaponDone(GameObject modelWeapon, object param)
    {
        if (!modelWeapon)
        {
            return;
        }

        modelWeapon = Model3DLoader.Clone(modelWeapon, ModelLayer.Game);

        if (this.playerMirrorWeapon != null)
        {
            this.playerMirrorWeapon.DestroyWeapons();
            Destroy(this.playerMirrorWeapon.gameObject);
            this.playerMirrorWeapon = null;
        }

        this.playerMirrorWeapon = modelWeapon.GetComponent<Player3DWeapon>();
        SetWeaponTransform(this.playerMirrorWeapon, this.playerMirrorAnimator);
        this.playerMirrorWeapon.SetBodyShadow(true);

        this.mPlayer3d.AdjustAngle();
        playerMirrorWeapon.InitSetIsMain(mPlayer3d.mIsMain);

        OnSettingMirrorWeaponActive();
    }

    /// <summary>
    /// An id of 0 or less keeps the current mirror wing.
    /// </summary>
    private void DressMirrorWing(int id)
    {
        if (id <= 0)
        {
            return;
        }

        Model3DLoader.Instance.LoadOther(id, ModelLayer.Game, OnLoadMirrorWingDone, null, mPlayer3d.mIsMain, 5);
    }

    /// <summary>
    /// The old mirror wing is destroyed before the clone. The new wing is hidden while dead and
    /// otherwise reset to idle.
    /// </summary>
    private void OnLoadMirrorWingDone(GameObject wingModel, object param)
    {
        if (wingModel == null)
        {
            return;
        }

        if (this.wingMirrorAnimator)
        {
            Destroy(this.wingMirrorAnimator.gameObject);
            this.wingMirrorAnimator = null;
        }

        wingModel = Model3DLoader.Clone(wingModel, ModelLayer.Game);
        SetWingTransform(wingModel, this.playerMirrorAnimator);

        this.wingMirrorAnimator = wingModel.GetComponent<Player3DAnimator>();
        if (this.wingMirrorAnimator == null)
        {
            LoggerHelper.Debug(">>>>>翅膀物体:" + wingModel.name + " 没有设置控制器");
            return;
        }
        this.wingMirrorAnimator.Init(mPlayer3d);
        this.wingMirrorAnimator.SetBodyShadow(true);
        this.wingMirrorAnimator.SetMainShader(mPlayer3d.mIsMain);
        if (mPlayer3d.isDie)
        {
            this.wingMirrorAnimator.gameObject.AFHide();
        }
        else
        {
            this.wingMirrorAnimator.ResetToIdle();
        }
        OnSettingMirrorWingActive();
    }

    /// <summary>
    /// The mirror weapon is hidden when hidden, sitting, collecting, mounted or dead. Because the
    /// mirror only appears while double mounting, it is normally hidden.
    /// </summary>
    private void OnSettingMirrorWeaponActive()
    {
        if (this.playerMirrorWeapon == null)
        {
            return;
        }

        if (this.mPlayer3d.isHide || this.mPlayer3d.mIsSitting || this.mPlayer3d.mIsCollect || this.mPlayer3d.OnMount || this.mPlayer3d.isDie)
        {
            if (playerMirrorWeapon != null)
            {
                playerMirrorWeapon.SetShow(false);
                playerMirrorWeapon.ToHide();
            }
        }
        else
        {
            if (this.playerMirrorWeapon != null)
            {
                this.playerMirrorWeapon.SetShow(true);
                this.playerMirrorWeapon.ToShow();
            }
        }
    }

    /// <summary>
    /// The mirror body follows only the hide flag.
    /// </summary>
    public void OnSettingMirrorPlayerActive()
    {
        if (this.playerMirrorAnimator == null)
        {
            return;
        }

        if (this.mPlayer3d.isHide)
        {
            this.playerMirrorAnimator.ToHide();
        }
        else
        {
            this.playerMirrorAnimator.ToShow();
        }
    }

    /// <summary>
    /// The mirror wing follows only the hide flag.
    /// </summary>
    public void OnSettingMirrorWingActive()
    {
        if (this.wingMirrorAnimator == null)
        {
            return;
        }

        if (this.mPlayer3d.isHide)
        {
            this.wingMirrorAnimator.ToHide();
        }
        else
        {
            this.wingMirrorAnimator.ToShow();
        }
    }

    /// <summary>
    /// For the main character, follow states 0 and 1 clear the target's double-mount leader. Other
    /// states record the target id once and resolve its Player3D through the ghost map. For any
    /// other character, it registers itself as leader when its mParam equals the recorded
    /// controlling id and no leader is set.
    /// </summary>
    public void SetMainPlayerFollow()
    {
        if (mPlayer3d.mIsMain)
        {
            if (mPlayer3d.mDoubleMountFollowInfo.nState == 0 || mPlayer3d.mDoubleMountFollowInfo.nState == 1)
            {
                DisplayMap.mTarget.mDoubleMountMain = null;
                DisplayMap.mTarget.mControlMainPlayerId = 0;
            }
            else
            {
                if (mPlayer3d.mDoubleMountFollowInfo.nTargetID != 0 && DisplayMap.mTarget.mControlMainPlayerId == 0)
                {
                    DisplayMap.mTarget.mControlMainPlayerId = mPlayer3d.mDoubleMountFollowInfo.nTargetID;
                    string key = DisplayMap.mTarget.mControlMainPlayerId.ToString();
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(key, out InterGhost ghost))
                    {
                        Player3D player = (Player3D)DisplayMap.mLayerMid.find_object(ghost.mID);
                        if (player != null)
                        {
                            DisplayMap.mTarget.mDoubleMountMain = player;
                        }
                    }
                }
            }
        }
        else
        {
            if (DisplayMap.mTarget.mControlMainPlayerId == mPlayer3d.mParam && DisplayMap.mTarget.mDoubleMountMain == null)
            {
                DisplayMap.mTarget.mDoubleMountMain = mPlayer3d;
            }
        }
    }

    /// <summary>
    /// State 1 shows the character, dresses the source mount when one is given, and loads the
    /// mirror parts. State 2 hides the whole root.
    /// </summary>
    public void SetDoubleMount()
    {
        UtilPlayer3DHelper.ForceSetMirrorID(mPlayer3d);
        SetMainPlayerFollow();
        if (mPlayer3d.mDoubleMountFollowInfo.nState == 1)
        {
            this.playerRoot.AFShow();
            if (mPlayer3d.mDoubleMountFollowInfo.nSrcMountID != 0)
            {
                UtilPlayer3DHelper.ForceRenderChangeByMap(mPlayer3d);
                mPlayer3d.Dress(FashionHelper.FASHION_MOUNTID_TYPE, mPlayer3d.mDoubleMountFollowInfo.nSrcMountID);
            }
            DressMirrorModel();
            return;
        }
        else if (mPlayer3d.mDoubleMountFollowInfo.nState == 2)
        {
            this.playerRoot.AFHide();
            return;
        }

        // Any other state tears down the mirror weapon, wing and body, shows the root, resets
        // animation and zeroes the mirror caches so the next double mount reloads every part.
        if (playerMirrorWeapon != null)
        {
            this.playerMirrorWeapon.DestroyWeapons();
            Destroy(this.playerMirrorWeapon.gameObject);
            this.playerMirrorWeapon = null;
        }
        if (wingMirrorAnimator != null)
        {
            Destroy(this.wingMirrorAnimator.gameObject);
            this.wingMirrorAnimator = null;
        }
        if (playerMirrorAnimator != null)
        {
            Destroy(this.playerMirrorAnimator.gameObject);
            this.playerMirrorAnimator = null;
        }

        this.playerRoot.AFShow();
        this.ResetModelAnimation();
        this.dressingMirrorClothId = 0;
        this.dressingMirrorWingId = 0;
        this.dressingMirrorWeaponId = 0;
    }

    /// <summary>
    /// Each mirror part loads only when the follow info differs from its cache, and the cache is
    /// updated right after the request.
    /// </summary>
    private void DressMirrorModel()
    {
        if (this.dressingMirrorClothId != mPlayer3d.mDoubleMountFollowInfo.nTCloth)
        {
            this.DressMirrorCloth(mPlayer3d.mDoubleMountFollowInfo.nTCloth);
            this.dressingMirrorClothId = mPlayer3d.mDoubleMountFollowInfo.nTCloth;
        }

        if (this.dressingMirrorWeaponId != mPlayer3d.mDoubleMountFollowInfo.nTWeapon)
        {
            this.DressMirrorWeapon(mPlayer3d.mDoubleMountFollowInfo.nTWeapon);
            this.dressingMirrorWeaponId = mPlayer3d.mDoubleMountFollowInfo.nTWeapon;
        }

        if (this.dressingMirrorWingId != mPlayer3d.mDoubleMountFollowInfo.nTWing)
        {
            this.DressMirrorWing(mPlayer3d.mDoubleMountFollowInfo.nTWing);
            this.dressingMirrorWingId = mPlayer3d.mDoubleMountFollowInfo.nTWing;
        }
    }
    #endregion

    /********************************传送跳跃轨迹***********************************/
    public void SetLeapTrailEffect(bool isShow)
    {
        // On show, the pooled trail is spawned once and activation is scheduled 0.4 seconds later.
        // The very first call relies on that delay alone; later calls activate at once, as when a
        // second show finds the trail already spawned.
        isNeedShowTrailEffect = isShow;
        if (isShow)
        {
            if (this.LeapTrailEffectObj == null)
            {
                LeapTrailEffectObj = PoolManager.Instance().Spawn(PoolConstants.JUMP_TRAIL_EFFECT_POOL);
                if (this.LeapTrailEffectObj != null)
                {
                    Player3DHandPointBaseScript = LeapTrailEffectObj.GetComponent<Player3DHandPointBase>();
                    Player3DModelUtil.SetLeapTrailEffect(this.LeapTrailEffectObj, this.playerAnimator);
                    Invoke("ActivateLeapTrailEffect", 0.4f);
                }
            }
            if (!isFirstLoadTrailEffect)
            {
                ActivateLeapTrailEffect();
            }
            else
            {
                isFirstLoadTrailEffect = false;
            }
            // While leaping, the cloak, treasure, equip-harden effect, house pet and name plate
            // are hidden. Hiding the trail shows them again, subject to their usual rules.
            this.ShowCloak(false);
            this.ShowTreasure(false);
            this.ShowEquipHarden(false);
            this.ShowHousePet(false);
            this.SetNameInfoShow(false);
        }
        else
        {
            if (Player3DHandPointBaseScript != null)
            {
                Player3DHandPointBaseScript.ToHide();
            }
            this.ShowCloak(true);
            this.ShowTreasure(true);
            this.ShowEquipHarden(true);
            this.ShowHousePet(true);
            this.SetNameInfoShow(true);
        }
    }

    /// <summary>
    /// Target of the delayed Invoke by name. It shows the trail only if a show is still wanted when
    /// it runs.
    /// </summary>
    private void ActivateLeapTrailEffect()
    {
        if (Player3DHandPointBaseScript != null && isNeedShowTrailEffect)
        {
            Player3DHandPointBaseScript.ToShow();
        }
    }

    /// <summary>
    /// Resets the trail's hand binding and returns it to the pool. The fields are cleared even when
    /// nothing was spawned.
    /// </summary>
    private void RelycleLeapTrailEffect()
    {
        if (this.LeapTrailEffectObj != null)
        {
            Player3DHandPointBaseScript.ResetHand();
            PoolManager.Instance().Recycle(PoolConstants.JUMP_TRAIL_EFFECT_POOL, this.LeapTrailEffectObj);
        }
        this.LeapTrailEffectObj = null;
        Player3DHandPointBaseScript = null;
    }

    /// <summary>
    /// Needs a body, and the weapon visibility is refreshed first. The pill and sit-effect assets
    /// are loaded on first use and afterwards only toggled.
    /// </summary>
    public void Drink(bool drink)
    {
        if (this.playerAnimator != null)
        {
            ShowWeaponActive(true);
            this.playerAnimator.Drink(drink);
            if (drink)
            {
                if (this.drinkWan == null)
                {
                    Global.netload.LoadGameAsset("k6_drink_wan", LoadDrinkWanDone);
                }
                else
                {
                    this.drinkWan.AFShow();
                }
                if (this.sitEffect == null)
                {
                    Global.netload.LoadGameAsset("dazuo_effect", LoadSitEffectDone);
                }
                else
                {
                    this.sitEffect.AFShow();
                }
            }
            else
            {
                if (this.drinkWan != null)
                {
                    this.drinkWan.AFHide();
                }
                if (this.sitEffect != null)
                {
                    this.sitEffect.AFHide();
                }
            }
        }
    }

    /// <summary>
    /// The pill attaches to the body's right-hand point. If the body is missing when the asset
    /// arrives, nothing is created.
    /// </summary>
    private void LoadDrinkWanDone(object retValue, object param)
    {
        if (retValue == null || this.playerAnimator == null)
        {
            return;
        }
        if (this.drinkWan != null)
        {
            this.drinkWan.AFShow();
        }
        else
        {
            this.drinkWan = Model3DLoader.Clone(retValue as GameObject, ModelLayer.Game);
            if (this.playerAnimator != null)
            {
                this.drinkWan.transform.parent = this.playerAnimator.weaponRPoint;
                this.drinkWan.transform.AFReset();
            }
        }
    }

    /// <summary>
    /// The sit effect goes under the root rather than the body, so it stays in place while the body
    /// animates.
    /// </summary>
    private void LoadSitEffectDone(object retValue, object param)
    {
        if (retValue == null || this.playerAnimator == null)
        {
            return;
        }
        if (this.sitEffect != null)
        {
            this.sitEffect.AFShow();
        }
        else
        {
            this.sitEffect = Model3DLoader.Clone(retValue as GameObject, ModelLayer.Game);
            if (this.playerAnimator != null)
            {
                this.sitEffect.transform.parent = this.playerRoot.transform;
                this.sitEffect.transform.AFReset();
            }
        }
    }

    /// <summary>
    /// Returns false when no body is loaded.
    /// </summary>
    public bool IsDrinking()
    {
        var ret = false;
        if (this.playerAnimator != null)
        {
            ret = this.playerAnimator.IsDrinking();
        }
        return ret;
    }
}

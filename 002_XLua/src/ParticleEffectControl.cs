/*
 * Controls a group of effect objects. It moves them between their default layer and the
 * mask-effect layer according to quality level and display settings. It also spawns timed copies
 * of attack and skill effects. EffectLayerControl picks a level and hands it to
 * SetEffectShowAndHide; it runs from Start and as the SETTING_EFFECTS_ACTIVE listener, which
 * OnEnable adds and OnDisable removes. PlayAttack and PlaySkill clone configured objects through
 * CopyEffect, which records each copy in a list so OnDestroy can destroy any still alive.
 * SetRotate and SetScale change the start rotation and size-related values of the systems listed
 * in MyParticleEffects.
 */
using UnityEngine;
using AllaNor;
using XLua;
using System.Collections.Generic;
using DG.Tweening;

public class ParticleEffectControl : MonoBehaviour
{

    /// <summary>
    /// Selects which display setting can hide a non-main effect: Default follows only the quality
    /// level, SelfEffect also obeys hideOtherBodyEffect, and Skill also obeys hideOtherSkillEffect.
    /// </summary>
    public enum ParticleEffectType
    {
        Default,
        SelfEffect,
        Skill,
    }

    /// <summary>
    /// Read only when IsMainEffect is false and isShow is true.
    /// </summary>
    public ParticleEffectType _EffectType= ParticleEffectType.Default;

    /// <summary>
    /// SetRotate and SetScale touch only the entries whose _controlRotate or _controlScale flag is
    /// set.
    /// </summary>
    public MyParticleEffectParameter[] MyParticleEffects;


    /// <summary>
    /// 低质量显示的特效，由高到低
    /// </summary>

    public GameObject[] EffectsLayer0;
    /// <summary>
    /// 中质量显示的特效，如果LayerIndex为1，那么EffectLayer1的特效就不显示了
    /// </summary>
    public GameObject[] EffectsLayer1;
    /// <summary>
    /// 高质量显示的特效，如果LayerIndex为2，那么EffectLayer2的特效就不显示了
    /// </summary>
    public GameObject[] EffectsLayer2;
    /// <summary>
    /// 豪华质量显示的特效
    /// </summary>
    public GameObject[] EffectsLayer3;

    public GameObject[] IdleEffects;            //默认播放的特效
    /// <summary>
    /// RunEffects and ExhibitionEffects are switched as whole groups by PlayRunEffect and
    /// PlayExhibitionEffect.
    /// </summary>
    public GameObject[] RunEffects;
    public GameObject[] ExhibitionEffects;
    /// <summary>
    /// Sources copied on each attack or skill; copies from the Bind arrays stay under the source's
    /// own parent, while the others are moved under Global.mGameReceive.
    /// </summary>
    public GameObject[] objAttackSelf;
    public GameObject[] objSkillSelf;
    public GameObject[] objAttackSelfBind;
    public GameObject[] objSkillSelfBind;

    [HideInInspector]
    public int EffectLayerIndex = 3;            //所有特效显示等级

    /// <summary>
    /// Recomputed from EffectLayerIndex on every SetEffectShowAndHide call.
    /// </summary>
    private bool IsShowEffect0 = true;
    private bool IsShowEffect1 = true;
    private bool IsShowEffect2 = true;
    private bool IsShowEffect3 = true;

    /// <summary>
    /// Layer given back to entries that stay shown; Start copies it from this object unless InitSet
    /// has already supplied it.
    /// </summary>
    public int DefaultLayer = 0;                //特效以前的层级

    /// <summary>
    /// When true, EffectLayerControl always applies level 3, ignoring isShow and every setting.
    /// </summary>
    public bool IsMainEffect = true;            //是主特效，特效显示开关，需要跟随设置的特效，显示之后与主角路径绑定

    /// <summary>
    /// Read by PlaySkill to decide whether skill copies are positioned at a target player.
    /// </summary>
    public bool isTarget = false;
    public float attackContinueTime = 3;
    public float skillContinueTime = 3;

    /// <summary>
    /// Lets Start know whether InitSet has already set DefaultLayer.
    /// </summary>
    private bool isFirstStart = true;

    /// <summary>
    /// Last visibility flag, set by SetRelateEffect or by a non-null message parameter.
    /// </summary>
    private bool isShow = true;

    /// <summary>
    /// Copies spawned by CopyEffect, kept so OnDestroy can remove any whose timer has not yet
    /// fired.
    /// </summary>
    List<GameObject> list = new List<GameObject>();
    /// <summary>
    /// Total factor SetScale has applied so far; starting at 1 means the authored sizes.
    /// </summary>
    float lastScale = 1f;
    void Start()
    {
        // Unity calls OnEnable before Start, so InitSet must run between them to stop Start from
        // overwriting DefaultLayer with this object's own layer.
        if (isFirstStart)
        {
            DefaultLayer = this.gameObject.layer;
            EffectLayerControl(isShow);
        }
    }

    public void InitSet(bool isMainEfect, int objlayer, bool callUpdate = true)
    {
        // Clearing the flag stops Start from recapturing DefaultLayer; a later OnEnable sets it
        // again.
        isFirstStart = false;
        IsMainEffect = isMainEfect;
        DefaultLayer = objlayer;
        if (callUpdate)
            EffectLayerControl(isShow);
    }

    void OnEnable()
    {
        isFirstStart = true;
        MsgDispatch.AddListener(LocalMsgType.SETTING_EFFECTS_ACTIVE, EffectLayerControl);
    }

    void OnDisable()
    {
        MsgDispatch.RemoveListener(LocalMsgType.SETTING_EFFECTS_ACTIVE, EffectLayerControl);
    }

    public void SetRelateEffect(bool isShowEff)
    {
        // Only stores the flag; nothing changes until the next EffectLayerControl call.
        isShow = isShowEff;
    }

    public void EffectLayerControl(object param) 
    {
        // A null parameter keeps the stored isShow, so Start and InitSet reapply the current
        // state.
        if ( param != null )
            isShow = (bool)param;

        // A main effect always receives level 3 and so keeps DefaultLayer on all four groups.
        if (IsMainEffect)
        {
            SetEffectShowAndHide(3);
            return;
        }
        if (!isShow)
        {
            // Level -1 makes every IsShowEffect flag false, so every group goes to the mask-effect
            // layer.
            SetEffectShowAndHide(-1);
            return;
        }
        switch(_EffectType)
        {
            case ParticleEffectType.Default:
                // Example: a quality level of 1 leaves only EffectsLayer0 on DefaultLayer.
                SetEffectShowAndHide(Setting3DStatic.mQualityLevel);
                break;
            case ParticleEffectType.SelfEffect:
                // This setting overrides the quality level for SelfEffect only.
                if( Setting3DStatic.hideOtherBodyEffect )
                {
                    SetEffectShowAndHide(-1);
                    break;
                }
                SetEffectShowAndHide(Setting3DStatic.mQualityLevel);
                break;
            case ParticleEffectType.Skill:
                if (Setting3DStatic.hideOtherSkillEffect)
                {
                    SetEffectShowAndHide(-1);
                    break;
                }
                SetEffectShowAndHide(Setting3DStatic.mQualityLevel);
                break;
        }
    }

    /// <summary>
    /// Calls AFHideShow on each non-null entry when isShow is true and AFHide otherwise; a null
    /// array does nothing.
    /// </summary>
    public void PlayIdleEffect(bool isShow)
    {
        if (IdleEffects != null)
        {
            for (int i = 0; i < IdleEffects.Length; i++)
            {
                if (IdleEffects[i] != null)
                {
                    if (isShow)
                    {
                        IdleEffects[i].AFHideShow();
                    }
                    else
                    {
                        IdleEffects[i].AFHide();
                    }
                }
            }
        }
    }

    public void PlayRunEffect(bool isShow)
    {
        if (RunEffects != null)
        {
            for (int i = 0; i < RunEffects.Length; i++)
            {
                if (RunEffects[i] != null)
                {
                    if (isShow)
                    {
                        RunEffects[i].AFHideShow();
                    }
                    else
                    {
                        RunEffects[i].AFHide();
                    }
                }
            }
        }
    }

    public void PlayExhibitionEffect(bool isShow)
    {
        if (ExhibitionEffects != null)
        {
            for (int i = 0; i < ExhibitionEffects.Length; i++)
            {
                if (ExhibitionEffects[i] != null)
                {
                    if (isShow)
                    {
                        ExhibitionEffects[i].AFHideShow();
                    }
                    else
                    {
                        ExhibitionEffects[i].AFHide();
                    }
                }
            }
        }
    }

    public void CopyEffect( GameObject clone, bool needBind = false, bool isTarget = false, Transform target = null,float continue_time = 3 )
    {
        // Prunes copies already destroyed by their timer first; Unity's == null is true for
        // destroyed objects, so the list stays bounded.
        TryRemoveList();
        // The copy starts as a sibling of the source, and that is where it stays when needBind is
        // true.
        GameObject go = GameObject.Instantiate<GameObject>(clone, clone.transform.parent);
        if (!needBind)
        {
            // The parent setter keeps world position, so zeroing the local position under the
            // target and then reparenting below leaves the copy at the target's position and
            // scale.
            if( isTarget && target != null )
            {
                go.transform.parent = target;
                go.transform.AFSetScaleAll(1);
                go.transform.AFSetXYZ(0, 0, 0);
                go.AFHideShow();
            }
            
            // Runs in both branches, so every unbound copy ends under Global.mGameReceive.
            go.transform.parent = Global.mGameReceive.transform;
            
        }
        go.AFShow();
        // Each copy is destroyed continue_time seconds after spawning; its list entry is cleared
        // later by TryRemoveList.
        GameObject.Destroy(go, continue_time);
        list.Add(go);
    }

    void TryRemoveList()
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if( list[i] == null )
            {
                list.RemoveAt(i);
            }
        }
    }

    void OnDestroy()
    {
        // Destroys copies whose timers have not fired, so they do not outlive this component.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            var node = list[i];
            list.RemoveAt(i);
            GameObject.Destroy(node);
        }
    }

    /// <summary>
    /// Uses attackContinueTime for both arrays; copies never use a target.
    /// </summary>
    public void PlayAttack()
    {
        //释放技能
        for (int i = 0; i < objAttackSelfBind.Length; i++)
        {
            if (objAttackSelfBind[i] != null)
            {
                CopyEffect( objAttackSelfBind[i], true, false,null, attackContinueTime);
            }
        }
        for (int i = 0; i < objAttackSelf.Length; i++)
        {
            if (objAttackSelf[i] != null)
            {
                CopyEffect(objAttackSelf[i],false,false,null, attackContinueTime);
            }
        }
    }

    /// <summary>
    /// eff is only read for paramID, and only when isTarget is true.
    /// </summary>
    public void PlaySkill(Eff eff)
    {
        //技能特效 objSkillSelfBind 
        for (int i = 0; i < objSkillSelfBind.Length; i++)
        {
            if (objSkillSelfBind[i] != null)
            {
                // Bound skill copies always last 3 seconds rather than skillContinueTime.
                CopyEffect(objSkillSelfBind[i], true,false,null, 3);
            }
        }
        Transform trans;
        Player3D mObj = null;
        for (int i = 0; i < objSkillSelf.Length; i++)
        {
            if (objSkillSelf[i] != null)
            {
                // Reset on each iteration so a failed lookup does not reuse the previous target.
                trans = null;
                if (isTarget && eff.paramID > 0)
                {
                    // The as cast yields null when the found object is not a Player3D, and the
                    // copy then goes under Global.mGameReceive with no target placement.
                    mObj = DisplayMap.mLayerMid.find_object(eff.paramID) as Player3D;
                    if (mObj != null)
                    {
                        trans = mObj.mPlayer3DRenderComponent.transform;
                    }
                }
                // Passes the isTarget field; CopyEffect's own isTarget parameter has the same
                // name.
                CopyEffect(objSkillSelf[i], false,isTarget,trans, skillContinueTime);
            }
        }
    }

    /// <summary>
    /// 当前置1，置2的时候，置3是关闭后置的。
    /// </summary>
    /// <param name="layerIndex"></param>
    public void SetEffectShowAndHide(int layerIndex)
    {
        this.EffectLayerIndex = layerIndex;
        // Example: layerIndex 2 sets flags 0–2 true and flag 3 false.
        this.IsShowEffect0 = EffectLayerIndex >= 0;
        this.IsShowEffect1 = EffectLayerIndex >= 1;
        this.IsShowEffect2 = EffectLayerIndex >= 2;
        this.IsShowEffect3 = EffectLayerIndex >= 3;

        // Entries whose group is turned off are moved to this layer.
        int effectLayer = Model3DLoader.layerMask[ModelLayer.MASKEFFECT];

        if (EffectsLayer0 != null)
        {
            for (int i = 0; i < EffectsLayer0.Length; i++)
            {
                if (EffectsLayer0[i] != null)
                {
                    // Either flag being true amounts to layerIndex >= 0, so this group keeps
                    // DefaultLayer at every level except -1.
                    if (this.IsShowEffect0 || this.IsShowEffect1)
                    {
                        if (EffectsLayer0[i].layer != this.DefaultLayer)
                            EffectsLayer0[i].layer = this.DefaultLayer;
                    }
                    else if (EffectsLayer0[i].layer != effectLayer)
                        EffectsLayer0[i].layer = effectLayer;
                }
            }
        }

        if (EffectsLayer1 != null)
        {
            for (int i = 0; i < EffectsLayer1.Length; i++)
            {
                if (EffectsLayer1[i] != null)
                {
                    // EffectsLayer1 keeps DefaultLayer only from level 2 up.
                    if (this.IsShowEffect2)
                    {
                        if (EffectsLayer1[i].layer != this.DefaultLayer)
                            EffectsLayer1[i].layer = this.DefaultLayer;
                    }
                    else if (EffectsLayer1[i].layer != effectLayer)
                        EffectsLayer1[i].layer = effectLayer;
                }
            }
        }

        if (EffectsLayer2 != null)
        {
            for (int i = 0; i < EffectsLayer2.Length; i++)
            {
                if (EffectsLayer2[i] != null)
                {
                    // EffectsLayer2 and EffectsLayer3 both depend on IsShowEffect3, so they keep
                    // DefaultLayer only at level 3.
                    if (this.IsShowEffect3)
                    {
                        if (EffectsLayer2[i].layer != this.DefaultLayer)
                            EffectsLayer2[i].layer = this.DefaultLayer;
                    }
                    else if (EffectsLayer2[i].layer != effectLayer)
                        EffectsLayer2[i].layer = effectLayer;
                }
            }
        }

        if (EffectsLayer3 != null)
        {
            for (int i = 0; i < EffectsLayer3.Length; i++)
            {
                if (EffectsLayer3[i] != null)
                {
                    if (this.IsShowEffect3)
                    {
                        if (EffectsLayer3[i].layer != this.DefaultLayer)
                            EffectsLayer3[i].layer = this.DefaultLayer;
                    }
                    else if (EffectsLayer3[i].layer != effectLayer)
                        EffectsLayer3[i].layer = effectLayer;
                }
            }
        }

        LuaExtendEffectShowAndHide();
    }

    private void LuaExtendEffectShowAndHide()
    {
        //do nothing 
    }

    /// <summary>
    /// Static form that skips a null component.
    /// </summary>
    public static void SetEffectShowAndHide(ParticleEffectControl particleEffectControl, int layerIndex)
    {
        if (particleEffectControl != null)
        {
            particleEffectControl.SetEffectShowAndHide(layerIndex);
        }
    }

    /// <summary>
    /// Adds each entry's _startRotationAngle offset to angle before converting with
    /// MathCastHelper.AngleToRad; angle is not accumulated between calls.
    /// </summary>
    public void SetRotate(Vector3 angle)
    {
        if (MyParticleEffects == null) return;

        int effectCount = MyParticleEffects.Length;
        for (int i = 0; i < effectCount; i++)
        {
            if (MyParticleEffects[i] != null && MyParticleEffects[i]._particleSystem != null && MyParticleEffects[i]._controlRotate)
            {
                var main = MyParticleEffects[i]._particleSystem.main;
                // With 3D start rotation the x, y and z sums go to the X, Y and Z multipliers in
                // that order, whatever the local variable names say.
                if (main.startRotation3D)
                {
                    float rotationZ = MathCastHelper.AngleToRad(angle.x + MyParticleEffects[i]._startRotationAngle.x);
                    float rotationX = MathCastHelper.AngleToRad(angle.y + MyParticleEffects[i]._startRotationAngle.y);
                    float rotationY = MathCastHelper.AngleToRad(angle.z + MyParticleEffects[i]._startRotationAngle.z);
                    // MainModule is a struct that writes through to the particle system, so
                    // setting values on this local copy changes the system.
                    var main_ = MyParticleEffects[i]._particleSystem.main;
                    main_.startRotationXMultiplier = rotationZ;//设置x的旋转角度
                    main_.startRotationYMultiplier = rotationX; //设置y的旋转角度
                    main_.startRotationZMultiplier = rotationY; //设置z的旋转角度
                }
                else
                {
                    // Without 3D start rotation only the y components are used.
                    float rotationRad = MathCastHelper.AngleToRad(angle.y + MyParticleEffects[i]._startRotationAngle.y);
                    var main_ = MyParticleEffects[i]._particleSystem.main;
                    main_.startRotationMultiplier = rotationRad;
                }
            }
        }
    }

    /// <summary>
    /// 设置特效的缩放
    /// </summary>
    /// <param name="scale"></param>
    public void SetScale(float scale)
    {
        if (MyParticleEffects == null) return;

        // Dividing out the previous factor makes each call relative to the authored size: going
        // from 1 to 2 gives s = 2, and then to 3 gives s = 1.5, for a total of 3.
        float s = (1/lastScale) * scale; //先变回原来大小

        // A repeated value returns before anything is applied, so it is not scaled twice.
        if (lastScale == scale)
        {
            return;
        }


        lastScale = scale;

        int effectCount = MyParticleEffects.Length;
        for (int i = 0; i < effectCount; i++)
        {
            if (MyParticleEffects[i] != null && MyParticleEffects[i]._particleSystem != null && MyParticleEffects[i]._controlScale)
            {
                // Local positions are scaled too, but child particle systems are not touched here.
                ScaleSystem(MyParticleEffects[i]._particleSystem, s, true);
            }
        }

    }

    #region scale
    /// <summary>
    /// The root keeps its position while child systems also have their positions scaled.
    /// </summary>
    public static void Scale(ParticleSystem particles, float scale, bool includeChildren = true)
    {
        ScaleSystem(particles, scale, false);
        if (includeChildren)
        {
            var childParticles = particles.GetComponentsInChildren<ParticleSystem>();
            int childCount = childParticles.Length;
            while (childCount-- > 0)
            {
                // GetComponentsInChildren also returns the root itself, which must be skipped to
                // avoid scaling it twice.
                if (childParticles[childCount] != particles)
                    ScaleSystem(childParticles[childCount], scale, true);
            }
        }
    }

    static void ScaleSystem(ParticleSystem particles, float scale, bool scalePosition)
    {
        // Scaling moves the system relative to its parent.
        if (scalePosition)
            particles.transform.localPosition *= scale;
        var main = particles.main;
        // Factors multiply onto the current values, so repeated calls compound.
        main.startSizeMultiplier *= scale;
        main.gravityModifierMultiplier *= scale;
        main.startSpeedMultiplier *= scale;

        var shape = particles.shape;
        shape.radius *= scale;
        shape.scale *= scale;


        var velocity = particles.velocityOverLifetime;
        // MinMaxCurve is a struct, so the scaled copy must be assigned back to the module.
        velocity.x = ScaleMinMaxCurve(velocity.x, scale);
        velocity.y = ScaleMinMaxCurve(velocity.y, scale);
        velocity.z = ScaleMinMaxCurve(velocity.z, scale);

        var limitVelocity = particles.limitVelocityOverLifetime;
        limitVelocity.limitX = ScaleMinMaxCurve(limitVelocity.limitX, scale);
        limitVelocity.limitY = ScaleMinMaxCurve(limitVelocity.limitY, scale);
        limitVelocity.limitZ = ScaleMinMaxCurve(limitVelocity.limitZ, scale);

        var ForceOverLifetime = particles.forceOverLifetime;
        ForceOverLifetime.x = ScaleMinMaxCurve(ForceOverLifetime.x, scale);
        ForceOverLifetime.y = ScaleMinMaxCurve(ForceOverLifetime.y, scale);
        ForceOverLifetime.z = ScaleMinMaxCurve(ForceOverLifetime.z, scale);
    }

    static ParticleSystem.MinMaxCurve ScaleMinMaxCurve(ParticleSystem.MinMaxCurve curve, float scale)
    {
        // Scales both the curve multiplier and the constant bounds, so whichever one the curve's
        // mode reads is affected.
        curve.curveMultiplier *= scale;
        curve.constantMin *= scale;
        curve.constantMax *= scale;
        ScaleCurve(curve.curveMin, scale);
        ScaleCurve(curve.curveMax, scale);
        return curve;
    }

    static void ScaleCurve(AnimationCurve curve, float scale)
    {
        // Curves are null in the constant modes, so they are skipped.
        if (curve == null) return;
        for (int keyIndex = 0; keyIndex < curve.keys.Length; keyIndex++)
        {
            curve.keys[keyIndex].value *= scale;
        }
    }
    #endregion
}

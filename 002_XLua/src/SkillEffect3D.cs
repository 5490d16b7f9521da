/*
 * A skill effect instance that configures its particles for its owner in Init. On Play, it either
 * schedules its return to SkillEffect3DLoader's pool after playTime or destroys itself at that
 * time. sceneSkillEffectCount is a global count of the currently enabled effects, raised in
 * OnEnable and lowered in OnDisable. The loader files a recycled effect under its skillID, so that
 * field must match the asset key it was loaded by.
 */
using UnityEngine;
using AllaNor;

public class SkillEffect3D : MonoBehaviour
{
    public GameObject objEffect;
    public GameObject objEffect2;
    public GameObject objEffect3;
    public float playTime = 3f;
    protected Eff eff;
    public Eff EFF
    {
        get
        {
            return eff;
        }
    }

    [HideInInspector]
    public string skillID = "";
    public ParticleEffectControl particleEffectControl;

    public static int sceneSkillEffectCount = 0;
    public static bool recycleSkill = true;

    void Awake()
    {
        if (particleEffectControl == null)
        {
            particleEffectControl = GetComponent<ParticleEffectControl>();
        }
    }

    void OnEnable()
    {
        ++sceneSkillEffectCount;
    }
	
    void OnDisable()
    {
        --sceneSkillEffectCount;
    }
	
    public virtual void Init(Eff eff)
    {
        this.eff = eff;
        // The first InitSet argument is true only for effects owned by the main character.
        if (this.eff.ownerID == Global.mInterClient.mMainCharacter.mID)
        { 
            if (particleEffectControl != null)
            {
                particleEffectControl.InitSet(true, this.gameObject.layer, true);
            }
        }
        else
        {
            if (particleEffectControl != null)
            {
                particleEffectControl.InitSet(false, this.gameObject.layer, true);
            }
        }
    }
	
    public virtual void Play()
    {
        if (this.gameObject != null)
        {
            // Pooling needs a non-empty skillID, which is the pool key, and the global
            // recycleSkill switch; otherwise the object is destroyed after playTime.
            if (skillID != ""&&recycleSkill)
            {
                // Cancelling first stops a replay from leaving an earlier timer that would recycle
                // the effect too soon.
                CancelInvoke("RecycleSelf");
                Invoke("RecycleSelf", playTime);
            }
            else
            {
                Destroy(this.gameObject, playTime);
            }
        }
    }
	
    public virtual void RecycleSelf()
    {
        if (objEffect)
        {
            objEffect.AFHide();
            // Reparenting the child effects under this object keeps them with it while it sits in
            // the pool.
            objEffect.transform.parent = transform;
        }

        if (objEffect2)
        {
            objEffect2.AFHide();
            objEffect2.transform.parent = transform;
        }

        if (objEffect3)
        {
            objEffect3.AFHide();
            objEffect3.transform.parent = transform;
        }

        SkillEffect3DLoader.Instance.RecycleSkill(this);
   
    }

}

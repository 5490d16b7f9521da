/*
 * Holds the attachment points of a character's weapon model: left hand, right hand and a centre
 * point, plus its particle effect control and renderers. SetHand moves these points under the
 * given skeleton bones, and ResetHand brings them back under this object. ToShow and ToHide switch
 * their visibility together with the effect layer. DestroyWeapons removes them when equipment
 * changes; after that, the other methods skip them as null.
 */
using UnityEngine;

public class Player3DHandPointBase : MonoBehaviour
{
    public Transform _LHand;
    public Transform _RHand;
    public Transform _CenterPoint;
    public ParticleEffectControl _EffctControl;
    public Renderer[] renders;
    /// <summary>
    /// When this is false, ToShow does nothing, while ToHide still hides.
    /// </summary>
    public bool isOpenShow = true;

    public bool isMain = true;

    void Awake()
    {
        // Falls back to a ParticleEffectControl on the same object when none is assigned in the
        // inspector.
        if (_EffctControl == null)
        {
            _EffctControl = this.GetComponent<ParticleEffectControl>();
        }
        // Starts every renderer in the non-main occlusion state; InitSetIsMain does not change it.
        SetMainShader(false);   
    }

    public void SetShow(bool isshow)
    {
        isOpenShow = isshow;
    }
    /// <summary>
    /// 设置留影
    /// </summary>
    public void InitSetIsMain(bool mIsMain)
    {
        isMain = mIsMain;
        if (_EffctControl != null)
        { 
            _EffctControl.InitSet(mIsMain, this.gameObject.layer,false); 
        }
    }

    public void SetHand(Transform LParent, Transform RParent, Transform CenterPoint = null)
    {
        // Each point is reparented only when both the point and its new parent exist; otherwise it
        // stays where it was.
        if (_LHand != null && LParent != null)
        {
            _LHand.parent = LParent;
            _LHand.AFReset();

        }
        if (_RHand != null && RParent != null)
        {
            _RHand.parent = RParent;
            _RHand.AFReset();
        }

        if (_CenterPoint != null && CenterPoint != null)
        {
            _CenterPoint.parent = CenterPoint;
            _CenterPoint.AFReset();
        }
    }


    public void ResetHand()
    {

        if (_LHand != null)
        {
            _LHand.parent = this.transform;
            _LHand.AFReset();

        }
        if (_RHand != null)
        {
            _RHand.parent = this.transform;
            _RHand.AFReset();
        }
        if (_CenterPoint != null)
        {
            _CenterPoint.parent = this.transform;
            _CenterPoint.AFReset();
        }
    }


    //切换装备时，先把之前的模型摧毁，在生成新的
    public void DestroyWeapons()
    {
        if (_LHand != null)
        {
            GameObject.Destroy(_LHand.gameObject);
        }
        if (_RHand != null)
        {
            GameObject.Destroy(_RHand.gameObject);
        }
        if (_CenterPoint != null)
        {
            GameObject.Destroy(_CenterPoint.gameObject);
        }
        // The fields are cleared because Destroy takes effect later in the frame, and later calls
        // must not touch the dying objects.
        _LHand = null;
        _RHand = null;
        _CenterPoint = null;
    }

    public void ToShow()
    {
        if (isOpenShow == false)
        {
            return;
        }
        if (_LHand != null)
        {
            _LHand.gameObject.AFShow();
        }
        if (_RHand != null)
        {
            _RHand.gameObject.AFShow();
        }
        if (_CenterPoint != null)
        {
            _CenterPoint.gameObject.AFShow();
        }
        OnSettingEffectActive(true);
    }
    public void ToHide()
    {
        if (_LHand != null)
        {
            _LHand.gameObject.AFHide();
        }
        if (_RHand != null)
        {
            _RHand.gameObject.AFHide();
        }
        if (_CenterPoint != null)
        {
            _CenterPoint.gameObject.AFHide();
        }
        OnSettingEffectActive(false);
    }
    public void OnSettingEffectActive(bool ishow)
    {
        if (_EffctControl != null)
        {
            _EffctControl.EffectLayerControl(ishow);
        }
    }

    public void SetMainShader(bool ismain)
    {
        if (renders != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                // Reading Renderer.material gives this renderer its own material instance, so the
                // change does not reach other objects that share the material.
                if (renders[i] != null && renders[i].material != null)
                {
                    UtilGameShaderManager.SetMainOcclusion(renders[i].material, ismain, true);
                }
            }
        }
        
    }
}

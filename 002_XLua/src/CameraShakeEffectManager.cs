/*
 * Keeps one lazily created manager that maps camera names to CameraShakeEffect components and
 * turns a shake config id into calls on the right component. Start registers the game camera under
 * mainCamera, adding the component if the camera lacks one. DoShake reads the id's _shake_type
 * bits (1 scale, 2 vertical, 4 horizontal) and starts each flagged effect. The other Init and End
 * methods look up the camera and do nothing when no component is registered under its name.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine.Events;

public class CameraShakeEffectManager : MonoBehaviour
{
    private static CameraShakeEffectManager instance;
    public Dictionary<string, CameraShakeEffect> shakeCameraDic = new Dictionary<string, CameraShakeEffect>();
    /// <summary>
    /// First access creates a GameObject that carries the manager. Its Start, and with it the main
    /// camera registration, runs later under Unity's lifecycle, not inside this getter, so calls
    /// made before then find no camera and do nothing.
    /// </summary>
    public static CameraShakeEffectManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("CameraShakeEffectManager").AddComponent<CameraShakeEffectManager>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Key for the game camera. Scaling is applied only under this name, and under it axis shakes
    /// only publish their values instead of moving the transform.
    /// </summary>
    public const string mainCamera = "MainGame";
    public const string createCharacterCamera = "CreateCharacter";

    void Start()
    {
        // Requires Global.mGameMsgReceive.GameCamera to exist when Start runs.
        CameraShakeEffect cse = Global.mGameMsgReceive.GameCamera.gameObject.GetComponent<CameraShakeEffect>();
        if (cse == null)
        {
            cse = Global.mGameMsgReceive.GameCamera.gameObject.AddComponent<CameraShakeEffect>();
        }
        // Indexer assignment replaces any earlier entry under the same key.
        shakeCameraDic[mainCamera] = cse;
    }

    /// <summary>
    /// 获取当前镜头的震动类型
    /// </summary>
    /// <param name="cameraName"></param>
    /// <returns></returns>
    public int CheckIsShaking(string cameraName)
    {
        // Returns the axis bit mask from CheckShakingType, or 0 when no component is registered
        // under the name.
        CameraShakeEffect cse = GetCameraShakeEffect(cameraName);
        if (cse != null)
        {
            return cse.CheckShakingType();
        }
        else
        {
            return 0;
        }
    }

    public bool CheckIsScaling(string cameraName)
    {
        CameraShakeEffect cse = GetCameraShakeEffect(cameraName);
        return cse != null && cse.CheckIsScaling();
    }

    /// <summary>
    /// 执行镜头震动
    /// </summary>
    /// <param name="shakeId">震动配置ID，在camera_shake_eff_configDB表中配置</param>
    /// <param name="cameraName">需要震动效果的镜头名称</param>
    public void DoShake(int shakeId, string cameraName = mainCamera)
    {
        // An unknown id or a null entry makes the call do nothing.
        camera_shake_eff_configDB camera_shake_eff_config = null;
        if (JsonDB.camera_shake_eff_configDBDict.TryGetValue(shakeId, out camera_shake_eff_config))
        {
            if (camera_shake_eff_config != null)
            {
                // Bits are tested independently, so a _shake_type of 7 starts the zoom, vertical
                // and horizontal shakes together.
                if ((camera_shake_eff_config._shake_type & (1 << 0)) > 0)   //震动类型：屏幕远近缩放抖动
                {
                    Instance.InitScale(cameraName, camera_shake_eff_config._id);
                }
                if ((camera_shake_eff_config._shake_type & (1 << 1)) > 0)   //震动类型：垂直抖动
                {
                    Instance.InitVerticalShake(cameraName, camera_shake_eff_config._id);
                }
                if ((camera_shake_eff_config._shake_type & (1 << 2)) > 0)   //震动类型：水平抖动
                {
                    Instance.InitHorizontalShake(cameraName, camera_shake_eff_config._id);
                }
            }
        }
    }

    #region --水平震动
    /// <summary>
    /// 执行镜头震动--水平震动
    /// </summary>
    /// <param name="cameraName">震动镜头</param>
    /// <param name="shakeId">震动配置ID</param>
    public void InitHorizontalShake(string cameraName, int shakeId)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        // isGame is true only for mainCamera, so on that camera the component computes offsets
        // without writing the transform.
        cameraShellEffect.InitHorizontalShake(shakeId, cameraName == mainCamera);
    }

    /// <summary>
    /// 震动结束--水平震动
    /// </summary>
    /// <param name="cameraName"></param>
    public void EndHorizontalShake(string cameraName)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        cameraShellEffect.EndHorizontalShake();
    }
    #endregion

    #region --垂直震动
    /// <summary>
    /// 执行镜头震动--垂直震动
    /// </summary>
    /// <param name="cameraName">震动镜头</param>
    /// <param name="shakeId">震动配置ID</param>
    public void InitVerticalShake(string cameraName, int shakeId)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        cameraShellEffect.InitVerticalShake(shakeId, cameraName == mainCamera);
    }

    /// <summary>
    /// 垂直震动结束
    /// </summary>
    /// <param name="cameraName"></param>
    public void EndVerticalShake(string cameraName)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        cameraShellEffect.EndVerticalShake();
    }
    #endregion

    #region --缩放效果
    /// <summary>
    /// 执行镜头震动--缩放
    /// </summary>
    /// <param name="cameraName">震动镜头</param>
    /// <param name="shakeId">震动配置ID</param>
    public void InitScale(string cameraName, int shakeId)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        // Other cameras are ignored for scaling even when registered.
        if (cameraName == mainCamera)
        {
            cameraShellEffect.InitScale(shakeId);
        }
    }

    /// <summary>
    /// 缩放效果结束
    /// </summary>
    /// <param name="cameraName"></param>
    public void EndScale(string cameraName)
    {
        CameraShakeEffect cameraShellEffect = GetCameraShakeEffect(cameraName);
        if (cameraShellEffect == null)
        {
            return;
        }
        if (cameraName == mainCamera)
        {
            cameraShellEffect.EndScale();
        }
    }
    #endregion

    /// <summary>
    /// 获取镜头的震动、缩放处理脚本组件CameraShakeEffect
    /// </summary>
    /// <param name="cameraName"></param>
    /// <returns></returns>
    public CameraShakeEffect GetCameraShakeEffect(string cameraName)
    {
        // A destroyed component compares equal to null under Unity's overloaded equality, so stale
        // entries also yield null.
        if (shakeCameraDic.ContainsKey(cameraName) && shakeCameraDic[cameraName] != null)
        {
            return shakeCameraDic[cameraName];
        }
        return null;
    }
}

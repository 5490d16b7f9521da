/*
 * Drives three camera effects, each in its own coroutine, with parameters read per shake id from
 * JsonDB.camera_shake_eff_configDBDict. Two are sine-wave offsets, one horizontal and one
 * vertical; the third is a zoom that moves the camera toward or away from CameraController's
 * target and back. The two axis shakes share isShaking and cameraBasePos, and each End method
 * clears its own axis but returns the camera to cameraBasePos only once neither axis is active.
 * While the zoom is moving the camera, playingScale is true, and both shakes pause their offsets
 * and rebase cameraBasePos on the current position.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CameraShakeEffect : MonoBehaviour
{
    //#region 水平震动需要的参数
    private Vector3 cameraBasePos;
    /// <summary>
    /// Transform moved by the shakes; Awake falls back to this component's own transform when none
    /// is assigned.
    /// </summary>
    public Transform cameraTrans = null;
    bool horizontal = false;
    /// <summary>
    /// These defaults are replaced by ResetHorizontalValue when a shake loads its config. Speed
    /// scales elapsed seconds into radians, so at 50 one sine cycle lasts 2π/50 ≈ 0.126 s, and a
    /// count of 5 gives about 0.63 s of shaking.
    /// </summary>
    int horizontalSpeed = 50;
    /// <summary>
    /// Remaining cycles; the coroutine counts it down to zero, and only a new config load refills
    /// it.
    /// </summary>
    int horizontalCount = 5;
    float horizontalStrengh = 20;
    /// <summary>
    /// Multiplied into the amplitude and squared after each cycle, so 0.8 gives amplitude factors
    /// 0.8, 0.64 and 0.41 on successive cycles.
    /// </summary>
    float horizontalDecay = 0.8f;
    float horizontalDelayTime = 0.2f;//延迟时间 
    private float horizontalStartTime;
    /// <summary>
    /// Handle of the running horizontal coroutine; while it is non-null, InitHorizontalShake does
    /// not start another.
    /// </summary>
    Coroutine horizontalCor;
    private float horizontalCurTime;//当前的震动时间

    // #region 垂直震动需要的参数
    bool vertical = false;
    int verticalSpeed = 30;
    int verticalCount = 5;
    float verticalStrengh = 10;
    float verticalDecay = 0.8f;
    private float verticalStartTime;
    float verticalDelayTime = 0.2f;//延迟时间
    Coroutine verticalCor;
    private float verticalCurTime;//当前的震动时间

    // #region 缩放镜头震动需要的参数
    int scaleSpeed = 2;
    /// <summary>
    /// Multiplier on the current camera distance: below 1 pulls in, above 1 pushes out, and exactly
    /// 1 makes BeginScale end without moving the camera.
    /// </summary>
    float scaleValue = 1.2f;
    float scaleWaitTime = 1.0f;
    float scaleDelayTime;
    Coroutine scaleCor;
    /// <summary>
    /// Set once either axis shake passes its delay; it is cleared only when the End methods find
    /// both axes off.
    /// </summary>
    bool isShaking = false;
    bool isScaling = false;
    float delayTime = 0.2f;

    /// <summary>
    /// One full sine period in radians; a shake counts a cycle each time its scaled time reaches
    /// this value.
    /// </summary>
    const float cycle = Mathf.PI * 2f;

    /// <summary>
    /// Camera distance from CameraController's target as stepped by ScaleCamera; EndScale resyncs
    /// it to the controller's value.
    /// </summary>
    float curCameraDistance;

    /// <summary>
    /// 是否正在播放缩小效果
    /// </summary>
    bool playingScale = false;

    public float lastHorizontalValue = 0f;  //上一次的震动的最大值
    public float curHorizontalValue = 0f;   //当前的震动值

    public float lastVerticalValue = 0f;  //上一次的震动的最大值
    public float curVerticalValue = 0f;   //当前的震动值

    public bool CheckIsShaking()
    {
        return isShaking;
    }

    /// <summary>
    /// Returns a bit mask that uses the same bits as the config _shake_type read by
    /// CameraShakeEffectManager.DoShake: 4 for horizontal and 2 for vertical, so 6 means both. It
    /// returns 0 whenever isShaking is false.
    /// </summary>
    public int CheckShakingType()
    {
        int shakeType = 0;
        if (isShaking)
        {
            if (horizontal)
            {
                shakeType |= 4;
            }
            if (vertical)
            {
                shakeType |= 2;
            }
        }
        return shakeType;
    }

    public bool CheckIsScaling()
    {
        return isScaling;
    }

    /// <summary>
    /// 在Awake阶段保存相机的基础数据
    /// </summary>
    void Awake()
    {
        if (cameraTrans == null)
        {
            cameraTrans = transform;
        }
        // Initial rest position; the Init methods recapture it whenever no shake is running.
        cameraBasePos = cameraTrans.localPosition;    //基础位置
    }

    #region --水平震动相关
    /// <summary>
    /// 初始化水平震动
    /// </summary>
    public void InitHorizontalShake(int shakeId, bool isGame = true)
    {
        // The base is captured only when idle, so a shake started during another keeps the first
        // one's rest position rather than adopting an already offset one.
        if (!CheckIsShaking())
        {
            if (cameraTrans != null)
            {
                cameraBasePos = cameraTrans.localPosition;
            }
        }

        //扰动速度 。。 ， 扰动此时 。。。，振幅大小， 衰减因子， 延迟播放时间 
        horizontal = true;
        if (horizontalCurTime >= cycle)
        {
            horizontalCurTime = 0;
        }
        // A call made while the coroutine runs only keeps horizontal set; its shakeId is never
        // read, so the running shake keeps its parameters.
        if (horizontalCor == null)
        {
            horizontalCor = StartCoroutine(BeginHorizontalShake(shakeId, isGame));
        }
    }

    /// <summary>
    /// 重置水平移动随机数据
    /// </summary>
    /// <param name="shakeId">抖动配置表的id</param>
    /// <returns></returns>
    private bool ResetHorizontalValue(int shakeId)
    {
        camera_shake_eff_configDB camera_shake_eff_config = null;
        // An unknown id or a null entry returns false and leaves the previous parameters
        // untouched.
        if (JsonDB.camera_shake_eff_configDBDict.TryGetValue(shakeId, out camera_shake_eff_config))
        {
            if (camera_shake_eff_config != null)
            {
                horizontalSpeed = camera_shake_eff_config._horizontal_speed;
                horizontalCount = camera_shake_eff_config._horizontal_count;
                horizontalStrengh = camera_shake_eff_config._horizontal_strength;
                horizontalDecay = camera_shake_eff_config._horizontal_decay;
                horizontalDelayTime = camera_shake_eff_config._horizontal_delay;
                lastHorizontalValue = 0f;
                curHorizontalValue = 0f;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 开始水平震动
    /// </summary>
    /// <returns></returns>
    IEnumerator BeginHorizontalShake(int shakeId, bool isGame = true)
    {
        // The config is read only after the coroutine starts; an unknown id or missing config ends
        // it on the next frame, once horizontalCor is set, so that EndHorizontalShake clears it.
        if (!horizontal || cameraTrans == null || !ResetHorizontalValue(shakeId))
        {
            yield return null;
            EndHorizontalShake();
            yield break;
        }

        //等待水平延时时间
        if (horizontalDelayTime > 0f)
        {
            // During this delay isShaking stays false unless the vertical shake has already set
            // it.
            yield return new WaitForSeconds(horizontalDelayTime);
        }

        //水平震动开始   
        isShaking = true;
        horizontalCurTime = 0;
        horizontalStartTime = Time.time;
        lastHorizontalValue = 0f;
        curHorizontalValue = 0f;
        // Starts from the current position; only x is rewritten below.
        Vector3 resultPos = cameraTrans.localPosition;
        while (horizontalCount > 0)
        {
            if (playingScale)   //若缩小镜头的震动同时播放，则同步cameraBasePos位置
            {
                // No cycles are counted while paused, and the shake resumes around wherever the
                // zoom leaves the camera.
                resultPos = cameraBasePos = cameraTrans.localPosition;
            }
            else
            {
                // Example with speed 50, strength 20 and decay 0.8: 0.03 s after the start the
                // phase is 1.5 rad, and the offset is 20·sin(1.5)·0.8 ≈ 15.96.
                horizontalCurTime = (Time.time - horizontalStartTime) * horizontalSpeed;
                curHorizontalValue = horizontalStrengh * Mathf.Sin(horizontalCurTime) * horizontalDecay;
                // When isGame is true the offset is only published in curHorizontalValue for other
                // code to read; the transform is moved here only for non-game cameras.
                if (!isGame)
                {
                    resultPos.x = cameraBasePos.x + curHorizontalValue;
                    cameraTrans.localPosition = resultPos;
                }
                // A phase of 2π or more closes a cycle, and the clock restarts from now, so the
                // next phase begins near zero instead of carrying the overshoot.
                if (horizontalCurTime >= cycle)
                {
                    //一次震动的快速次数到了就结束  
                    horizontalStartTime = Time.time;
                    horizontalCurTime = 0;
                    horizontalCount -= 1;
                    horizontalDecay = horizontalDecay * Mathf.Clamp01(horizontalDecay);//快速震动衰减 
                }
            }
            yield return null;
        }

        //水平震动结束
        EndHorizontalShake();
    }

    //移动相机坐标震动的方式--结束
    public void EndHorizontalShake()
    {
        // Also reached from inside the coroutine when it finishes; nulling the handle lets the
        // next Init start a fresh coroutine.
        if (horizontalCor != null)
        {
            StopCoroutine(horizontalCor);
            horizontalCor = null;
        }
        lastHorizontalValue = 0f;
        curHorizontalValue = 0f;
        horizontal = false;
        // Recomputed from both axes, so ending this axis leaves a still-running vertical shake
        // marked as shaking.
        isShaking = horizontal || vertical;
        //当水平轴和垂直轴  抖动都结束的时候重置相机位置   
        if (!isShaking)
        {
            // Restores the rest position captured at start, or the one last rebased during a zoom.
            cameraTrans.localPosition = cameraBasePos;
        }
    }
    #endregion

    #region --垂直震动相关
    /// <summary>扰动速度 ， 扰动时间， 振幅大小， 衰减因子， 延迟播放时间，
    /// 初始化垂直震动
    /// </summary>
    public void InitVerticalShake(int shakeId, bool isGame = true)
    {
        // Mirrors InitHorizontalShake for the y axis and shares cameraBasePos and isShaking with
        // it.
        if (!CheckIsShaking())
        {
            if (cameraTrans != null)
            {
                cameraBasePos = cameraTrans.localPosition;
            }
        }

        vertical = true;
        if (verticalCurTime >= cycle)
        {
            verticalCurTime = 0;
        }
        // As with the horizontal shake, a call made during a running vertical shake does not
        // reload parameters.
        if (verticalCor == null)
        {
            verticalCor = StartCoroutine(BeginVerticalShake(shakeId, isGame));
        }
    }

    /// <summary>
    /// 重置垂直移动随机数据
    /// </summary>
    /// <param name="shakeId">抖动配置表的id</param>
    /// <returns></returns>
    private bool ResetVerticalValue(int shakeId)
    {
        camera_shake_eff_configDB camera_shake_eff_config = null;
        if (JsonDB.camera_shake_eff_configDBDict.TryGetValue(shakeId, out camera_shake_eff_config))
        {
            if (camera_shake_eff_config != null)
            {
                verticalSpeed = camera_shake_eff_config._vertical_speed;
                verticalCount = camera_shake_eff_config._vertical_count;
                verticalStrengh = camera_shake_eff_config._vertical_strength;
                verticalDecay = camera_shake_eff_config._vertical_decay;
                verticalDelayTime = camera_shake_eff_config._vertical_delay;
                lastVerticalValue = 0f;
                curVerticalValue = 0f;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 开始垂直震动
    /// </summary>
    /// <returns></returns>
    IEnumerator BeginVerticalShake(int shakeId, bool isGame = true)
    {
        // Same early-exit rule as the horizontal shake: a failed config lookup ends it on the next
        // frame through EndVerticalShake.
        if (!vertical || cameraTrans == null || !ResetVerticalValue(shakeId))
        {
            yield return null;
            EndVerticalShake();
            yield break;
        }

        //等到垂直延时时间
        if (verticalDelayTime > 0f)
        {
            yield return new WaitForSeconds(verticalDelayTime);
        }

        isShaking = true;
        verticalCurTime = 0;
        verticalStartTime = Time.time;
        Vector3 resultPos = cameraTrans.localPosition;
        lastVerticalValue = 0f;
        curVerticalValue = 0f;
        while (verticalCount > 0)
        {
            if (playingScale)   //若缩小镜头的震动同时播放，则同步cameraBasePos位置
            {
                resultPos = cameraBasePos = cameraTrans.localPosition;
            }
            else
            {
                // Uses the same phase and amplitude formula as the horizontal shake, with the
                // vertical config values, and offsets y.
                verticalCurTime = (Time.time - verticalStartTime) * verticalSpeed;
                curVerticalValue = verticalStrengh * Mathf.Sin(verticalCurTime) * verticalDecay;
                if (!isGame)
                {
                    resultPos.y = cameraBasePos.y + curVerticalValue;
                    cameraTrans.localPosition = resultPos;
                }
                if (verticalCurTime >= cycle)
                {
                    //一次震动的快速次数到了就结束  
                    verticalStartTime = Time.time;
                    verticalCurTime = 0;
                    verticalCount -= 1;
                    // A decay above 1 stays unchanged because Clamp01 caps the multiplier at 1,
                    // and a negative decay becomes 0.
                    verticalDecay = verticalDecay * Mathf.Clamp01(verticalDecay);//快速震动衰减 
                }
            }
            yield return null;
        }

        //垂直震动结束
        EndVerticalShake();
    }

    //移动相机坐标震动的方式--结束
    public void EndVerticalShake()
    {
        if (verticalCor != null)
        {
            StopCoroutine(verticalCor);
            verticalCor = null;
        }

        lastVerticalValue = 0f;
        curVerticalValue = 0f;
        vertical = false;
        // The camera returns to cameraBasePos only when the horizontal shake is also off.
        isShaking = horizontal || vertical;
        //当水平轴和垂直轴  抖动都结束的时候重置相机位置   
        if (!isShaking)
        {
            cameraTrans.localPosition = cameraBasePos;
        }
    }
    #endregion

    #region --镜头远近震动相关
    /// <summary>
    /// Sets isScaling and starts BeginScale unless one is already running, in which case the new
    /// shakeId is ignored.
    /// </summary>
    public void InitScale(int shakeId)
    {
        isScaling = true;
        if (scaleCor == null)
        {
            scaleCor = StartCoroutine(BeginScale(shakeId));
        }
    }

    /// <summary>
    /// 根据缩放范围，限制当前缩放值
    /// </summary>
    /// <param name="curDistance"></param>
    /// <returns></returns>
    private float GetLimitedDistanceValue(float curDistance)
    {
        // Clamps to CameraController's minScaleDistance..maxScaleDistance; with bounds 5..20, a
        // request of 24 becomes 20.
        if (curDistance < CameraController._instance.minScaleDistance)
        {
            return CameraController._instance.minScaleDistance;
        }
        if (curDistance > CameraController._instance.maxScaleDistance)
        {
            return CameraController._instance.maxScaleDistance;
        }
        return curDistance;
    }

    /// <summary>
    /// 开始缩放镜头
    /// </summary>
    /// <returns></returns>
    IEnumerator BeginScale(int shakeId)
    {
        //默认false，由resetScale方法内配置的值重置
        playingScale = false;
        if (!isScaling || !ResetScaleValue(shakeId))    //缩放结束或重置缩放相关数据失败，结束协程
        {
            yield return null;
            EndScale();
            yield break;
        }

        if (scaleDelayTime > 0f)
        {
            yield return new WaitForSeconds(scaleDelayTime);
        }

        //记录震动前镜头相对角色的距离
        curCameraDistance = CameraController._instance.CurrentCameraDistance;
        // The target is the current distance times scaleValue, clamped: a distance of 10 with
        // scaleValue 0.8 targets 8.
        float targetCameraDistance = GetLimitedDistanceValue(CameraController._instance.CurrentCameraDistance * scaleValue);

        if (scaleValue < 1f)    //拉近
        {
            playingScale = true;
            // Each frame moves the camera one scaleSpeed step closer. With distance 10, target 8
            // and speed 2 this takes a single frame; with speed 3 it stops at 7, one step past the
            // target.
            while (curCameraDistance > targetCameraDistance)
            {
                // If the follow target disappears mid-zoom, the effect ends at once and leaves the
                // camera where the last step placed it.
                if (CameraController._instance.cameraTarget != null)
                {
                    ScaleCamera(true);
                    yield return null;
                }
                else
                {
                    EndScale();
                    yield break;
                }
            }

            //震动拉近到远点，停止拉远拉近震动处理
            playingScale = false;
            // During the hold playingScale is false, so any axis shakes resume around the zoomed
            // position.
            if (scaleWaitTime > 0f)
            {
                yield return new WaitForSeconds(scaleWaitTime);
            }


            playingScale = true;
            // Steps back out until it reaches the controller's current distance, read fresh each
            // frame, rather than the distance recorded before the zoom.
            while (curCameraDistance < CameraController._instance.CurrentCameraDistance)
            {
                if (CameraController._instance.cameraTarget != null)
                {
                    ScaleCamera(false);
                    yield return null;
                }
                else
                {
                    EndScale();
                    yield break;
                }
            }
        }
        else if (scaleValue > 1f)   //拉远
        {
            // The push-out branch mirrors the pull-in one with the step direction reversed.
            playingScale = true;
            while (curCameraDistance < targetCameraDistance)
            {
                if (CameraController._instance.cameraTarget != null)
                {
                    ScaleCamera(false);
                    yield return null;
                }
                else
                {
                    EndScale();
                    yield break;
                }
            }

            //震动拉近到远点，停止拉远拉近震动处理
            playingScale = false;
            if (scaleWaitTime > 0f)
            {
                yield return new WaitForSeconds(scaleWaitTime);
            }

            playingScale = true;
            while (curCameraDistance > CameraController._instance.CurrentCameraDistance)
            {
                if (CameraController._instance.cameraTarget != null)
                {
                    ScaleCamera(true);
                    yield return null;
                }
                else
                {
                    EndScale();
                    yield break;
                }
            }
        }
        // Also reached directly when scaleValue is exactly 1, since neither branch runs.
        EndScale();
    }

    private void ScaleCamera(bool isUp)
    {
        // isUp true shortens the distance toward the target, and false lengthens it.
        curCameraDistance += scaleSpeed * (isUp ? -1 : 1);
        // Places the camera behind the target along CameraController's forward direction at
        // curCameraDistance, setting the world position rather than the local one.
        Vector3 cameraPosition = CameraController._instance.cameraTarget.position - CameraController._instance.transform.rotation * Vector3.forward * curCameraDistance;
        cameraTrans.position = cameraPosition;
    }

    /// <summary>
    /// 重置缩放移动随机数据
    /// </summary>
    /// <param name="shakeId">抖动配置表的id</param>
    /// <returns></returns>
    private bool ResetScaleValue(int shakeId)
    {
        camera_shake_eff_configDB camera_shake_eff_config = null;
        if (JsonDB.camera_shake_eff_configDBDict.TryGetValue(shakeId, out camera_shake_eff_config))
        {
            if (camera_shake_eff_config != null)
            {
                scaleSpeed = camera_shake_eff_config._scale_speed;
                scaleValue = camera_shake_eff_config._scale_value;
                scaleWaitTime = camera_shake_eff_config._scale_wait_time;
                scaleDelayTime = camera_shake_eff_config._scale_delay;
                return true;
            }
        }
        return false;
    }

    public void EndScale()
    {
        if (scaleCor != null)
        {
            StopCoroutine(scaleCor);
            scaleCor = null;
        }

        // Resyncing to the controller's distance makes the next zoom start from the controller's
        // value.
        curCameraDistance = CameraController._instance.CurrentCameraDistance;
        isScaling = false;
        // Clearing playingScale lets any paused axis shake resume.
        playingScale = false;
    }
    #endregion
}

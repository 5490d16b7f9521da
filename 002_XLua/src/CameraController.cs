/*
 * Drives an orbit camera around the current player target: fields hold a target yaw, pitch and
 * zoom distance, and LateUpdate eases the real transform toward them each frame at rates set by
 * two damping values. Mouse drag and scroll, map-enter messages, the lock-Y switch, periodic
 * auto-tracking and idle auto-rotation all work by writing those targets and dampings, not by
 * moving the camera directly. Until UPDATE_CHECK_COMPLETE arrives, currentScaleDistance,
 * currentCameraDistance and cameraTargetHeight are still zero. The static instance is set in
 * Awake, and both listeners are removed in OnDestroy.
 */
using UnityEngine;

using System.Collections.Generic;
using AllaNor;

public class CameraController : MonoBehaviour
{
    public enum CameraOpMode
    {
        Camera2DMode = 0,   //2D模式
        Camera3DMode = 1,   //3D模式
    }
    /// <summary>
    /// Set in Awake; if several instances exist, the one whose Awake ran last is returned.
    /// </summary>
    private static CameraController instance;
    public static CameraController _instance
    {
        get
        {
            return instance;
        }
    }

    public Transform cameraTarget;
    public Transform playerAnimator;
    /// <summary>
    /// Local height of cameraTarget, minScaleDistance * sin(minDistanceAngle); also the lowest the
    /// camera may sit below the target. With 450 and 5° this is about 39.2.
    /// </summary>
    float cameraTargetHeight;

    /// <summary>
    /// Distance actually used this frame; eased toward currentScaleDistance, the zoom target, by
    /// currentScaleDamping.
    /// </summary>
    float currentCameraDistance;
    public float CurrentCameraDistance
    {
        get
        {
            return currentCameraDistance;
        }
    }
    float currentScaleDistance;
    /// <summary>
    /// Dampings are multiplied by Time.deltaTime to form a Lerp factor: float.MaxValue finishes a
    /// move in one frame, while 10 at 60 fps closes about 16% of the remaining gap per frame.
    /// </summary>
    float currentScaleDamping;
    public float initScaleDistance = 780f;
    public float minScaleDistance = 450f;
    public float minDistanceAngle = 5f;
    public float maxScaleDistance = 1200f;
    public float maxDistanceAngle = 80f;
    float scaleSpeed = 320f;
    float scaleDamping = 10; 
    
    float currentRotateDamping;
    /// <summary>
    /// Target pitch and yaw in degrees; MoveCamera3D eases the transform toward them.
    /// </summary>
    public float targetAngleX = 21f;
    public float targetAngleY = 0f;
    float rotateSpeed = 4.5f;
    float rotateDamping = 10f;
    public float autoTrackAngleThreshold = 100f;
    public float autoTrackTriggerTime = 5f;
    public float autoTrackScaleDamping = 1f;
    public float autoTrackRotateDamping = 1f;
    /// <summary>
    /// Mirrors whether the AutoCamera repeating invoke is running, so SetAutoCameraTrack only acts
    /// on a change.
    /// </summary>
    bool isAutoTrack;

    public float autoRotTime = 30f;
    /// <summary>
    /// Seconds accumulated in 0.5 s steps while auto-fight rotation applies; reset to zero whenever
    /// it does not.
    /// </summary>
    float currentAutoRotTime = 0f;
    public float autoRotSpeed = 5f;
    public float rotateAutoDamping = 1f;

    public float angleX2D = 36f;
    public float scaleDistance2D = 830f;

    public float angleX3D = 21f;
    public float scaleDistance3D = 780;

    public float scalePingPongDamping = 1f;
    public float rotatePingPongDamping = 1f;

    /// <summary>
    /// Per finger id rotation flag; ids never set read as not allowed.
    /// </summary>
    Dictionary<int, bool> rotatePermissionDict = new Dictionary<int, bool>();
    bool isAllowPCCameraRotate;
    [HideInInspector]
    public bool canClickPoint = true;      //是否能寻路

    /// <summary>
    /// Counts down by Time.deltaTime; each time it reaches zero the auto-rotation check runs once
    /// and it is refilled to 0.5.
    /// </summary>
    float autoRotFrequency = 0.5f;//自动转向检测频率

    bool isLockYAxis = false;  //锁定时使用固定视角，不允许上下滑动

    /// <summary>
    /// Zoom target saved on entering a map whose id contains "storyhuajie2", restored when the
    /// previous map id equals it.
    /// </summary>
    float originalScaleDistance;//原始镜头拉远倍数

    void Awake()
    {
        instance = this;
 
        MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE, UpdateCheckComplete);
        MsgDispatch.AddListener((int)KernelCustomDefine.ClientMsg.C_NOTIFY_MAP_ENTER, cNotifyMapEnter);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE, UpdateCheckComplete);
        MsgDispatch.RemoveListener((int)KernelCustomDefine.ClientMsg.C_NOTIFY_MAP_ENTER, cNotifyMapEnter);
    }

    void Update()
    {
        bool isTrack = false;
        // Auto-tracking is only armed while the left mouse button is not held, so a drag in
        // progress cancels the repeating invoke.
        if (!Input.GetMouseButton(0))
        {
            isTrack = true;
        }

        // It also needs mIsCrossAuto, a target that is not leaping and mAutoFightState other than
        // 1 or 2; recomputed every frame, but SetAutoCameraTrack ignores unchanged values.
        isTrack = isTrack && DisplayMap.mIsCrossAuto && !DisplayMap.mTarget.IsLeap && DisplayMap.mAutoFightState != 2 && DisplayMap.mAutoFightState != 1;

        SetAutoCameraTrack(isTrack);

        if (autoRotFrequency <= 0)
        {
            autoRotFrequency = 0.5f;
            if (DisplayMap.mAutoFightState == 2 || DisplayMap.mAutoFightState == 1)
            {
                if (Global.NeedRotationMap())
                {
                    // The step added is the refilled 0.5, not elapsed time, so at the default
                    // autoRotTime of 30 the first turn happens after 60 checks.
                    currentAutoRotTime += autoRotFrequency;
                    if (currentAutoRotTime >= autoRotTime)
                    {
                        // currentAutoRotTime is not reset after reaching the limit, so yaw keeps
                        // stepping by autoRotSpeed on every check: at defaults, 5° every 0.5 s.
                        float angle = targetAngleY + autoRotSpeed;
                        if (angle > -360f || angle > 360f)
                        {
                            angle = angle % 360f;
                        }
                        targetAngleY = angle;

                        // Switches easing to the auto-rotation damping; the next drag restores
                        // rotateDamping in SetRotateAngle.
                        currentRotateDamping = rotateAutoDamping;
                    }
                }
                else
                {
                    currentAutoRotTime = 0f;
                }
            }
            else
            {
                currentAutoRotTime = 0f;
            }
        }
        else
        {
            autoRotFrequency -= Time.deltaTime;
        }
    }

    void LateUpdate()
    {
        // Runs after every Update call of the frame, so the camera follows the target's position
        // for this frame.
        MoveCamera3D();
    }

    public void LockCameraYAxis(bool isLockYAxis)
    {
        this.isLockYAxis = isLockYAxis;
        // Locking snaps to the 2D pitch and zoom, unlocking to the 3D ones; yaw follows the
        // player's facing in both.
        ResetCamera(this.isLockYAxis ? CameraOpMode.Camera2DMode : CameraOpMode.Camera3DMode);
    }

    private void ResetCamera(CameraOpMode mode)
    {
        // Nothing changes when GetPlayerAnimator yields null.
        Player3DAnimator playerAnimator = GetPlayerAnimator();
        if (playerAnimator == null)
        {
            return;
        }

        float angle = MathCastHelper.SignedAngle(Quaternion.identity, playerAnimator.transform.rotation);
        switch (mode)
        {
            case CameraOpMode.Camera2DMode:
                targetAngleX = angleX2D;
                targetAngleY = angle;

                currentScaleDistance = scaleDistance2D;
                break;
            case CameraOpMode.Camera3DMode:
                targetAngleX = angleX3D;
                targetAngleY = angle;

                currentScaleDistance = scaleDistance3D;
                break;
        }
        // The ping-pong dampings stay in force until input, auto-track or map-enter sets others.
        currentScaleDamping = scalePingPongDamping;
        currentRotateDamping = rotatePingPongDamping;
    }

    public void SetAutoCameraTrack(bool isAuto)
    {
        if (isAutoTrack == isAuto)
        {
            return;
        }

        // Cancelling first keeps at most one repeating invoke; the first call comes after
        // autoTrackTriggerTime, not immediately.
        CancelInvoke("AutoCamera");
        if (isAuto)
        {
            InvokeRepeating("AutoCamera", autoTrackTriggerTime, autoTrackTriggerTime);
        }
        isAutoTrack = isAuto;
    }

    /// <summary>
    /// Called every autoTrackTriggerTime seconds while tracking: if the camera's rotation differs
    /// from the player's by more than autoTrackAngleThreshold, retargets to the player's yaw with
    /// the 2D pitch and zoom and the auto-track dampings.
    /// </summary>
    void AutoCamera()
    {
        Player3DAnimator playerAnimator = GetPlayerAnimator();
        if (playerAnimator != null)
        {
            float angle = MathCastHelper.SignedAngle(Quaternion.identity, playerAnimator.transform.rotation);
            if (Mathf.Abs(MathCastHelper.SignedAngle(CameraManager.MainCamera.transform.rotation, playerAnimator.transform.rotation)) >
                autoTrackAngleThreshold)
            {
                targetAngleX = angleX2D;
                targetAngleY = angle;

                currentScaleDistance = scaleDistance2D;

                currentScaleDamping = autoTrackScaleDamping;
                currentRotateDamping = autoTrackRotateDamping;
            }
        }
    }

    void UpdateCheckComplete(object param)
    {
        ReadCameraConfig();

        // Current and target distance start equal, so the camera begins at its initial zoom with
        // no ease-in.
        currentCameraDistance = initScaleDistance;
        currentScaleDistance = initScaleDistance;

        currentScaleDamping = scaleDamping;
        currentRotateDamping = rotateDamping;

        // Computed after ReadCameraConfig so it uses the configured minimum distance and angle.
        cameraTargetHeight = Mathf.Abs(minScaleDistance * Mathf.Sin(minDistanceAngle * Mathf.Deg2Rad));

    }

    void ReadCameraConfig()
    {
        // Every value here replaces its inspector default; the distances and the auto-track
        // threshold are divided by 90 after parsing, while angles, speeds, dampings and times are
        // kept as read.
        initScaleDistance = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_INIT_SCALE_DISTANCE")._var) / 90;
        targetAngleX = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_ANGLE_X")._var);
        targetAngleY = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_ANGLE_Y")._var);
        minScaleDistance = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_MIN_SCALE_DISTANCE")._var) / 90;
        minDistanceAngle = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_MIN_ANGLE_DISTANCE")._var);
        maxScaleDistance = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_MAX_SCALE_DISTANCE")._var) / 90;
        maxDistanceAngle = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_MAX_ANGLE_DISTANCE")._var);

        scaleSpeed = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_SCALE_SPEED_PC")._var);
        scaleDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_SCALE_DAMPING_PC")._var);
        rotateSpeed = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_ROTATE_SPEED_PC")._var);
        rotateDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_ROTATE_DAMPING_PC")._var);

        autoTrackAngleThreshold = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_TRACK_OFFSET_THRESHOLD")._var) / 90;
        autoTrackTriggerTime = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_TRACK_TRIGGER_TIME")._var);
        autoTrackScaleDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_TRACK_SCALE_DAMPING")._var);
        autoTrackRotateDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_TRACK_ROTATE_DAMPING")._var);

        autoRotTime = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_ROT_TIME")._var);
        autoRotSpeed = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_ROT_SPEED")._var);
        rotateAutoDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_AUTO_ROT_DAMPING")._var);

        angleX2D = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_2D_ANGLE_X")._var);
        scaleDistance2D = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_2D_SCALE_DISTANCE")._var) / 90;

        angleX3D = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_3D_ANGLE_X")._var);
        scaleDistance3D = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_3D_SCALE_DISTANCE")._var) / 90;

        scalePingPongDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_SCALE_PINGPONG_DAMPING_PC")._var);
        rotatePingPongDamping = StringExpand.AFToFloat(JsonDB.Get_camera_configDB("CAMERA_ROTATE_PINGPONG_DAMPING_PC")._var);
    }

    void cNotifyMapEnter(object param)
    {
        // Without a main character no facing can be derived, so the camera keeps its current
        // targets.
        if (Global.mInterClient.mMainCharacter == null)
        {
            return;
        }
        float angleX = 0;
        // mDir is multiplied by 45, so a value of 2 gives a 90° yaw.
        Quaternion mainAngle = Quaternion.Euler(0f, Global.mInterClient.mMainCharacter.mDir * 45, 0f);
        float angleY = MathCastHelper.SignedAngle(Quaternion.identity, mainAngle);

        // Only the pitch depends on the lock state; zoom is chosen in DefaultyMoveCamera.
        CameraOpMode mode = isLockYAxis ? CameraOpMode.Camera2DMode : CameraOpMode.Camera3DMode;
        switch (mode)
        {
            case CameraOpMode.Camera2DMode:
                angleX = angleX2D;
                break;
            case CameraOpMode.Camera3DMode:
                angleX = angleX3D;
                break;
        }

        DefaultyMoveCamera(angleX, angleY);
    }

    private void DefaultyMoveCamera(float angleX, float angleY)
    {
        InterMsg.InterMap interMap = Global.mInterClient.mMap;
        if(interMap.mMap_ID.Contains("storyhuajie2"))
        {
            // Saved before QuickMoveCamera overwrites currentScaleDistance, so the zoom from
            // before entry can be restored.
            originalScaleDistance = currentScaleDistance;
            QuickMoveCamera(angleX, angleY, maxScaleDistance);
        }
        else if(!string.IsNullOrEmpty(interMap.mLastMap_ID)&&interMap.mLastMap_ID.Equals("storyhuajie2"))
        {
            QuickMoveCamera(angleX, angleY, originalScaleDistance);
        }
        else if (interMap.mMap_ID.Equals("jjc"))//如果是竞技场，会直接背对战斗，需特殊处理
        {
            QuickMoveCamera(angleX, angleY - 40, currentScaleDistance);
        }
        else if (interMap.mMap_ID.Equals("wjjjc"))
        {
            // Yaw comes from config entry 1 instead of the character's facing; the computed angleY
            // is not used.
            var slaveArenaFightCameraRot = JsonDB.Get_PetPassBarrieMiscConfigDB(1)._slaveArenaFightCameraRot;
            QuickMoveCamera(angleX, slaveArenaFightCameraRot, currentScaleDistance);
        }
        else
        {
            QuickMoveCamera(angleX, angleY, currentScaleDistance);
        }
    }

    private void QuickMoveCamera(float angleX, float angleY, float scaleDistance)
    {
        targetAngleX = angleX;
        targetAngleY = angleY;

        currentScaleDistance = scaleDistance;
        
        // float.MaxValue pushes the Lerp factor past 1, so the next MoveCamera3D lands exactly on
        // the new targets; it stays so until another method sets the dampings, so scroll zoom also
        // snaps until then.
        currentScaleDamping = float.MaxValue;
        currentRotateDamping = float.MaxValue;
    }

    void MoveCamera3D()
    {
        // Skips the frame until the map layer, target and client exist.
        if (DisplayMap.mLayerMid == null || DisplayMap.mTarget == null || Global.mInterClient == null)
            return;
        // When mDoubleMountMain is set, the camera follows that object's CameraTarget instead of
        // the target's own.
        if (DisplayMap.mTarget.mDoubleMountMain == null)
        {
            cameraTarget = DisplayMap.mTarget.CameraTarget;
        }
        else
        {
            cameraTarget = DisplayMap.mTarget.mDoubleMountMain.CameraTarget;
        }
        if (cameraTarget != null)
            cameraTarget.localPosition = new Vector3(0, cameraTargetHeight, 0f);

        if (cameraTarget != null)
        {
            Vector3 curVector3 = transform.position;
            Vector3 curRotate = transform.eulerAngles;
            Vector3 targetVector3 = transform.position;

            // While the shake manager reports scaling, input is ignored and targetVector3 stays at
            // the current position, so only the look-at changes.
            if (!CameraShakeEffectManager.Instance.CheckIsScaling("MainGame"))
            {
                HandleInput();

                float angleY = targetAngleY;

                float curAngleY = transform.eulerAngles.y;
                // LerpAngle takes the short way round, so easing from 350° to 10° turns 20°, not
                // 340°.
                curAngleY = Mathf.LerpAngle(curAngleY, angleY, currentRotateDamping * Time.deltaTime);

                float angleX = targetAngleX;
                float curAngleX = Mathf.LerpAngle(transform.eulerAngles.x, angleX, currentRotateDamping * Time.deltaTime);

                float distance = 0f;

                // Only a negative minDistanceAngle blends distance with pitch: Lerp clamps angleX
                // / minDistanceAngle to 0..1, so with -10 and a pitch of -5 the distance is
                // halfway between currentScaleDistance and minScaleDistance, and any positive
                // pitch keeps currentScaleDistance.
                if (minDistanceAngle < 0f)
                {
                    distance = Mathf.Lerp(currentScaleDistance, minScaleDistance, angleX / minDistanceAngle);
                }
                else
                {
                    distance = currentScaleDistance;
                }
                currentCameraDistance = Mathf.Lerp(currentCameraDistance, distance, currentScaleDamping * Time.deltaTime);

                Quaternion quat = Quaternion.Euler(curAngleX, curAngleY, 0);
                // Places the camera currentCameraDistance back along the rotated forward axis from
                // the target.
                Vector3 move = quat * Vector3.forward * currentCameraDistance;
                targetVector3 = cameraTarget.position - move;
            }
            // Keeps the camera no more than cameraTargetHeight below the look-at point.
            if(targetVector3.y - cameraTarget.position.y <= -cameraTargetHeight)
            {
                targetVector3.y = cameraTarget.position.y - cameraTargetHeight;
            }

            transform.position = targetVector3;
            // LookAt runs after the clamp so the view still points at the target when the position
            // was raised.
            transform.LookAt(cameraTarget.position);

            //镜头抖动做特殊处理
            if (CameraShakeEffectManager.Instance.CheckIsShaking("MainGame") == 2)
            {
                // Shake state 2 shifts only the height: last frame's vertical offset is removed
                // from the start-of-frame position and the current one added, and the stored
                // offset updated so the next frame can undo it; pitch and roll return to their
                // start-of-frame values.
                CameraShakeEffect curCameraShakeEffect = CameraShakeEffectManager.Instance.GetCameraShakeEffect("MainGame");
                curVector3.y -= curCameraShakeEffect.lastVerticalValue;
                curVector3.y += curCameraShakeEffect.curVerticalValue;
                curCameraShakeEffect.lastVerticalValue = curCameraShakeEffect.curVerticalValue;
                transform.position = new Vector3(targetVector3.x, curVector3.y, targetVector3.z);
                transform.eulerAngles = new Vector3(curRotate.x, transform.eulerAngles.y, curRotate.z);
            }
            else if (CameraShakeEffectManager.Instance.CheckIsShaking("MainGame") == 4)
            {
                // State 4 does the same along x, keeping z from the start-of-frame position and
                // yaw from the start-of-frame rotation.
                CameraShakeEffect curCameraShakeEffect = CameraShakeEffectManager.Instance.GetCameraShakeEffect("MainGame");
                curVector3.x -= curCameraShakeEffect.lastHorizontalValue;
                curVector3.x += curCameraShakeEffect.curHorizontalValue;
                curCameraShakeEffect.lastHorizontalValue = curCameraShakeEffect.curHorizontalValue;
                transform.position = new Vector3(curVector3.x, targetVector3.y, curVector3.z);
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, curRotate.y, transform.eulerAngles.z);
            }
        }
    }

    void HandleInput()
    {
        // canClickPoint turns false over UI and only returns to true on mouse release.
        if (UICamera.isOverUI)
        {
            canClickPoint = false;
        }

        // A drag only counts as camera rotation if the press began outside the UI.
        if (!UICamera.isOverUI && Input.GetMouseButtonDown(0))
        {
            isAllowPCCameraRotate = true;
        }

        //鼠标滚轮
        if (!XmlDataParse.JoystickDown)
        {
            // Wheel input of 0.1 or less in magnitude is ignored.
            if (Mathf.Abs(Input.GetAxis("Mouse ScrollWheel")) > 0.1f)
            {
                SetScaleDistance(Input.GetAxis("Mouse ScrollWheel"));
            }
        }

        if (isAllowPCCameraRotate && Input.GetMouseButton(0))
        {
            float angleX = 0f, angleY = 0f;
            angleX= Mathf.Abs(Input.GetAxis("Mouse X"));
            angleY= Mathf.Abs(Input.GetAxis("Mouse Y"));

            // Movement of 0.1 or less on both axes leaves canClickPoint unchanged; larger moves
            // rotate and block the click.
            if (angleX > 0.1f || angleY > 0.1f)
            {
                canClickPoint = false;
                SetRotateAngle(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            isAllowPCCameraRotate = false;
            canClickPoint = true;
        }
    }

    void SetScaleDistance(float deltaDist)
    {
        // Example: scaleSpeed 320 and a wheel delta of 0.2 add 64 to the zoom target, then the
        // result is clamped to minScaleDistance..maxScaleDistance.
        float distance = scaleSpeed * deltaDist + currentScaleDistance;
        if (distance <= minScaleDistance)
        {
            distance = minScaleDistance;
        }

        if (distance >= maxScaleDistance)
        {
            distance = maxScaleDistance;
        }

        currentScaleDistance = distance;
    }

    void SetRotateAngle(float deltaX, float deltaY)
    {
        float angleY = rotateSpeed * deltaX + targetAngleY;
        if (angleY > -360 || angleY > 360)
        {
            angleY = angleY % 360;
        }
        targetAngleY = angleY;

        if (!isLockYAxis)
        {
            // Pitch uses the inverted mouse Y; a step that would leave
            // minDistanceAngle..maxDistanceAngle is dropped whole rather than clamped, so a fast
            // drag can stop short of the limit.
            float angleX = -rotateSpeed * deltaY + targetAngleX;
            if (minDistanceAngle <= angleX && angleX <= maxDistanceAngle)
            {
                targetAngleX = angleX;
            }
        }

        // Restores the normal dampings, replacing any auto-track, auto-rotate, ping-pong or snap
        // values left by earlier calls.
        currentScaleDamping = scaleDamping;
        currentRotateDamping = rotateDamping;
    }

    void SetRotatePermission(int fingerID, bool permission)
    {
        rotatePermissionDict[fingerID] = permission;
    }

    void ResetRotatePermission()
    {
        rotatePermissionDict.Clear();
    }

    bool CheckRotatePermission(int fingerID)
    {
        bool isAllowRotate;
        if (rotatePermissionDict.TryGetValue(fingerID, out isAllowRotate))
        {
            return isAllowRotate;
        }
        return false;
    }

    Player3DAnimator GetPlayerAnimator()
    {
        if (DisplayMap.mTarget == null)
        {
            return null;
        }

        Player3DAnimator animator;
        // Same choice as MoveCamera3D, so facing is read from the same object the camera follows.
        if (DisplayMap.mTarget.mDoubleMountMain== null)
        {
            animator = DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator;
        }
        else
        {
            animator = DisplayMap.mTarget.mDoubleMountMain.mPlayer3DRenderComponent.playerAnimator;
        }

        return animator;
    }
}

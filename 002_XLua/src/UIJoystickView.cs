/*
 * Drives an on-screen joystick and a mount toggle. Presses and drags on this object move the
 * Target knob. While dragging, Update turns the knob offset into one of eight direction sectors
 * and sends a camera-rotated move offset to DisplayMap.mTarget. A press released without dragging
 * counts as a tap that mounts or dismounts the character, as does clicking mountState_go. Message
 * listeners refresh a level-based tip and whether the mount button shows, and Update also
 * re-mounts during automatic cross-point travel and disables the collider while loading.
 */
using UnityEngine;
using AllaNor;

public class UIJoystickView : MonoBehaviour
{
    public GameObject mountState_go;          // 坐骑状态
    public Transform Target;
    public float minDragRadius;
    public float maxDragRadius;
    public UISprite JoystickRing;
    public UISprite mountState_spr;           // 坐骑状态按钮
    public Transform tips_tf;
    /// <summary>
    /// Static, so every joystick instance shares it. OnDrag sets it once the touch passes
    /// minDragRadius; it is cleared on release or when a double-mount follow starts.
    /// </summary>
    public static bool isDrag;
    bool isTouch;
    public bool isAnchorTran = false;
    /// <summary>
    /// Set true once the system-open check passes. It gates the mount tap and AutoUpMount3D, and is
    /// not rechecked until OnEnable resets it.
    /// </summary>
    bool haveMount = false;
    /// <summary>
    /// Doubled angle in the range 0 to 720, computed by Turn.
    /// </summary>
    int angle_Num = 0;
    /// <summary>
    /// Sector index 0 to 7 picked by Turn, set to -1 on release.
    /// </summary>
    int direction = 0;

    /// <summary>
    /// 隐藏该碰撞体
    /// </summary>
    Collider mCollider;

    // 等级快捷功能提示
    /// <summary>
    /// 快捷功能提示等级
    /// </summary>
    int showMountTipsLevel;
    /// <summary>
    /// 快捷功能提示文本
    /// </summary>
    string showMountTipsText = "";
    /// <summary>
    /// 快捷功能提示位置偏移
    /// </summary>
    Vector3 showMountTipsTweenPos = Vector3.zero;
    /// <summary>
    /// 快捷功能提示
    /// </summary>
    WordsTipsPanelData wordsTipsPanelData;
    /// <summary>
    /// 等级快捷功能提示UI预制
    /// </summary>
    public GameObject wordsTipsPanelData_pref;

    void AddUIListeners()
    {
        UIEventListener.Get(this.mountState_go).onClick = MountStateClick;
    }

    void AddListeners()
    {
        // 等级变化
        MsgDispatch.AddListener(179, cNotifyLevelChange);

        // 主角骑乘信息更新
        MsgDispatch.AddListener(LocalMsgType.UPDATE_MAIN_PLAYER_MOUNT_STATUS, UpdateMainPlayerMountStatus);
    }

    void RemoveListeners()
    {
        // 等级变化
        MsgDispatch.RemoveListener(179, cNotifyLevelChange);

        // 主角骑乘信息更新
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_MAIN_PLAYER_MOUNT_STATUS, UpdateMainPlayerMountStatus);
    }

    public void MountStateClick(GameObject go)
    {
        // mTarget is checked first because CheckMountButtonState reads mTarget.isSwim.
        if (DisplayMap.mTarget == null)
        {
            return;
        }

        if (!CheckMountButtonState())
        {
            return;
        }

        // 常驻点击标记
        if (UIMsgReceive.instance != null)
            UIMsgReceive.instance.isClickHandleCtrlMount = true;

        // 已上坐骑、则下坐骑
        if (DisplayMap.mTarget.IsOnMount())
        {
            DisplayMap.mTarget.DownMount3D();
        }
        else // 上坐骑
        {
            DisplayMap.mTarget.UpMount3D();
        }
    }

    // 播放声音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        mCollider = GetComponent<Collider>();

        // Tips start hidden; cNotifyLevelChange shows them only at the configured level.
        tips_tf.gameObject.AFHide();

        AddUIListeners();
        // Registered in Awake and removed only in OnDestroy, so level and mount messages still
        // arrive while the object is disabled.
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void OnEnable()
    {
        // 初始化二次介绍提醒等级
        InitMountTips();

        // Clearing haveMount before the call forces the system-open check to run again on every
        // enable.
        haveMount = false;
        cNotifyLevelChange(null);
    }

    void OnDisable()
    {
        // Drops a pending delayed mount so it cannot fire while the joystick is disabled.
        CancelInvoke("Delay2UpMount3D");
    }

    /// <summary>
    /// 初始化二次介绍提醒等级
    /// </summary>
    void InitMountTips()
    {
        // Loads only while no positive level is known. If the config entry is missing or has fewer
        // than two '|' cells, the level stays 0 and the load is retried on the next enable.
        if (showMountTipsLevel <= 0)
        {
            // 默认等级限制
            global_configDB globalConfigDB = JsonDB.Get_global_configDB("MOUNT_BUTTON_TIPS");
            if (globalConfigDB != null)
            {
                string[] configCell = StringHelper.SplitString(globalConfigDB._var, '|');
                if (configCell.Length > 1)
                {
                    // Cell 0 is the trigger level (non-numeric text yields 0), cell 1 the tip
                    // text.
                    showMountTipsLevel = StringExpand.AFToInt(configCell[0], 0);
                    showMountTipsText = configCell[1];
                    showMountTipsTweenPos = new Vector3(10, 0, 0);
                }
            }
        }
    }

    /// <summary>
    /// 等级变化回调
    /// </summary>
    /// <param name="param"></param>
    private void cNotifyLevelChange(object param)
    {
        // Tips show only when the level equals the configured one exactly, so jumping past it
        // skips them. The widget is created once and reused.
        if (showMountTipsLevel == Global.mInterClient.mMainCharacter.mLevel)
        {
            tips_tf.gameObject.AFShow();
            if (wordsTipsPanelData == null)
            {
                wordsTipsPanelData = Global.AddWidget<WordsTipsPanelData>(tips_tf, wordsTipsPanelData_pref);
            }
            // 并且弹出快捷功能提示
            if (wordsTipsPanelData != null)
            {
                wordsTipsPanelData.Init(showMountTipsText, showMountTipsTweenPos, 1f);
            }
        }

        // Once the mount button is shown it is not rechecked until the next OnEnable.
        if (haveMount)
        {
            return;
        }

        int sysOpenId = 1235;
        if (SystemOpenUtil.CheckUIDOpen(sysOpenId.ToString()))
        {
            mountState_spr.gameObject.AFShow();
            haveMount = true;
        }
        else
        {
            mountState_spr.gameObject.AFHide();
            haveMount = false;
        }
    }

    /// <summary>
    /// 更新主玩家坐骑状态
    /// </summary>
    void UpdateMainPlayerMountStatus(object param)
    {
        // param must be a boxed bool; any other type makes the cast throw.
        bool isOnMount = (bool)param;
    }

    void Update()
    {
        AutoUpMount3D();
        if (!isAnchorTran)
        {
            isAnchorTran = true;
        }

        // 副本加载，禁用碰撞体
        if (Global.uiMsgReceive.GameCameraEffect.showLoading && mCollider.enabled)
        {
            mCollider.enabled = false;
        }
        else if (!Global.uiMsgReceive.GameCameraEffect.showLoading && !mCollider.enabled)
        {
            mCollider.enabled = true;
        }

        // Turn runs every frame while dragging, so movement continues even if the finger holds
        // still.
        if (isDrag)
        {
            Turn();
        }
    }

    void Turn()
    {
        // Angle of the vector from the knob back to the center, truncated to whole degrees and
        // doubled, giving -360 to 360. Example: knob at (0,10) gives atan2(-10,0) = -90 degrees,
        // so -180.
        angle_Num = (int)(Mathf.Atan2(0 - Target.localPosition.y, 0 - Target.localPosition.x) * 180 / 3.1415926f) * 2;

        // A knob above center yields a negative value, folded to 720 minus its size, so (0,10)
        // becomes 540. The result spans 0 to 720, each 90-unit band being one 45-degree sector.
        if (Target.localPosition.y > 0)
        {
            angle_Num = 360 - Mathf.Abs(angle_Num) + 360;
        }

        // Sector 6 wraps around 0: knob at (-10,0) gives 0 and lands here, (10,0) gives 360 and
        // sector 2, (0,-10) gives 180 and sector 4.
        if (angle_Num > 675 || angle_Num <= 45)
        {
            direction = 6;
            sendMsg();
        }
        else if (angle_Num > 45 && angle_Num <= 135)
        {
            direction = 5;
            sendMsg();
        }
        else if (angle_Num > 135 && angle_Num <= 225)
        {
            direction = 4;
            sendMsg();
        }
        else if (angle_Num > 225 && angle_Num <= 315)
        {
            direction = 3;
            sendMsg();
        }
        else if (angle_Num > 315 && angle_Num <= 405)
        {
            direction = 2;
            sendMsg();
        }
        else if (angle_Num > 405 && angle_Num <= 495)
        {
            direction = 1;
            sendMsg();
        }
        else if (angle_Num > 495 && angle_Num <= 585)
        {
            direction = 0;
            sendMsg();
        }
        else if (angle_Num > 585 && angle_Num <= 675)
        {
            direction = 7;
            sendMsg();
        }
    }

    void sendMsg(bool cleradig = true)
    {
        // While following another target, input is refused with an alert, on both drag and
        // release.
        if (DisplayMap.mFollowTargetID > 0)
        {
            Global.Alert(Global.GetTip("UIJ_11420"));
            return;
        }

        if (DisplayMap.mTarget == null)
        {
            return;
        }

        // Release passes false, so only the checks above run and no move offset is sent.
        if (cleradig)
        {
            // Manual input clears the dig data and stops auto pathing before the move is applied.
            DisplayMap.DigDic = null;

            DisplayMap.mTarget.StopAutoGotoLogic();

            // 如果是婚宴带位模式 则不进行偏移处理
            if (DisplayMap.mTarget.IsWeddingPartyMode(true))
            {
                return;
            }

            // 如果在婚宴跟随状态 则不进行偏移处理
            if (DisplayMap.mTarget.IsWeddingPartyFollowMode(true))
            {
                return;
            }

            // 如果在迎亲队跟随状态，则不进入偏移处理，并且取消拖拽状态
            if (DisplayMap.mTarget.IsDoubleMountFollow(true))
            {
                // Clearing the drag state stops Update from calling Turn until the next press.
                isDrag = false;
                isTouch = false;
                return;
            }
            
            // Rotates the knob offset about Vector3.back by the camera's Y angle truncated to an
            // int, so stick directions follow the camera view.
            Vector3 targetPos = MathCastHelper.PointRotate3D(Target.localPosition, Vector3.zero, Vector3.back, (int)CameraController._instance.targetAngleY);
            DisplayMap.mTarget.MovePixelAdd(targetPos);
        }
    }

    void OnDrag()
    {
        // Drags count only after OnPress(true) set isTouch; a press that just closed the tips
        // never sets it.
        if (!isTouch)
            return;

        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastEventPosition);
        // The UI camera's ray origin is the touch point in world space; z is zeroed to stay on the
        // UI plane.
        Vector3 touchPoint = ray.origin;
        touchPoint.z = 0f;
        Vector3 origin = MathCastHelper.WorldToScreenPosOverNode(touchPoint, Target, true);
        float radius = origin.magnitude;

        // Below minDragRadius the knob stays put and no drag starts, which keeps the press usable
        // as a mount tap.
        if (radius > minDragRadius)
        {
            Target.position = touchPoint;
            isDrag = true;
        }

        if (radius > maxDragRadius)
        {
            // The knob first jumps to the finger, then is pulled back onto the maxDragRadius
            // circle in the same direction.
            Target.localPosition = Vector3.ClampMagnitude(Target.localPosition, maxDragRadius);
        }

        // Every drag frame cancels auto fight, task running, cross travel and pickup, so manual
        // control overrides them.
        DisplayMap.SetmAutoFightState(0);
        DisplayMap.mIsDoingTask = false;
        DisplayMap.mIsCrossAuto = false;
        XmlDataParse.JoystickDown = true;
        XmlDataParse.BeginPickUp = false;
        DisplayMap.ResetLastFindData();
    }

    void OnPress(bool isDown)
    {
        // 关闭提示信息
        if (tips_tf.gameObject.activeInHierarchy)
        {
            // A press while the tips are visible only hides them and returns, so isTouch stays
            // false for that touch.
            tips_tf.gameObject.AFHide();
            return;
        }

        if (isDown)
        {
            isTouch = true;
            // Kills any tween on the knob, completing it, so it cannot move the knob during the
            // new touch.
            DG.Tweening.DOTween.Kill(Target.gameObject, true);
            if (DisplayMap.mTarget != null)
            {
                DisplayMap.mTarget.StopAutoMove();
            }

            DisplayMap.mIsOutHookPoint = false;
            DisplayMap.SetmAutoFightState(0);
            DisplayMap.mIsDoingTask = false;
            DisplayMap.mIsCrossAuto = false;
            DisplayMap.mIsPickUpItem = false;
            XmlDataParse.JoystickDown = true;
            XmlDataParse.BeginPickUp = false;
            DisplayMap.ResetLastFindData();
        }
        else
        {
            // 点击事件处理
            if (DisplayMap.mTarget != null && CheckMountButtonState())
            {
                // 常驻点击标记
                if (UIMsgReceive.instance != null)
                    UIMsgReceive.instance.isClickHandleCtrlMount = true;

                if (DisplayMap.mTarget.IsOnMount())
                {
                    DisplayMap.mTarget.DownMount3D();
                }
                else
                {
                    DisplayMap.mTarget.UpMount3D();
                }
            }

            // Mount handling above runs before isDrag is cleared, so releasing after a drag does
            // not toggle the mount.
            isTouch = false;
            isDrag = false;
            direction = -1;
            sendMsg(false);
            XmlDataParse.JoystickDown = false;
            // The knob snaps back to center, ending the stick input.
            Target.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 检查骑乘条件，如果允许骑乘则返回true,否则返回false
    /// </summary>
    /// <returns></returns>
    bool CheckMountButtonState()
    {
        // 是否已经开启骑乘
        if (!haveMount)
        {
            return false;
        }

        // 确认点击情况
        if (Vector3.Distance(Target.localPosition, Vector3.one) >= minDragRadius || isDrag)
        {
            // Reached when the knob lies at least minDragRadius from Vector3.one or a drag
            // started, so the press is not treated as a tap.
            return false;
        }

        // 检查主角是否允许骑乘
        if (DisplayMap.mAutoFightState == 2 || DisplayMap.mIsSitting || DisplayMap.mTarget.isSwim)
        {
            // Alerts only for a real tap while the character is in auto fight state 2, sitting or
            // swimming.
            Global.Alert(Global.GetTip("ALERT_COMMON_MOUNT_FAUILRE"));
            return false;
        }

        return true;
    }

    /// <summary>
    /// 跨点处理
    /// </summary>
    void AutoUpMount3D()
    {
        if (!haveMount)
        {
            return;
        }
        // Runs every frame during automatic cross-point travel.
        if (DisplayMap.mIsCrossAuto && DisplayMap.mTarget != null)
        {
            if (DisplayMap.mTarget.IsLeap)
            {
                // While leaping, the timer restarts each frame, so mounting happens 1.5 seconds
                // after the last leaping frame.
                CancelInvoke("Delay2UpMount3D");
                Invoke("Delay2UpMount3D", 1.5f);
            }
            else
            {
                // Not leaping and no timer pending: UpMount3D is called at once, and again on each
                // later frame while these conditions hold.
                if (!IsInvoking("Delay2UpMount3D"))
                {
                    DisplayMap.mTarget.UpMount3D();
                }
            }
        }
    }

    void Delay2UpMount3D()
    {
        // Checked again since this runs 1.5 seconds after the check in AutoUpMount3D.
        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.UpMount3D();
        }
    }
}

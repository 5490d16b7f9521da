using static GameAniStateMachine;
using InterMsg;
using LogicLibrary;
using MessageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using HpBar;

public class Player3D : DisplayPixesObject
{
    #region 脚本工具生成的代码
    public Player3DTextManager playerTextManager = new Player3DTextManager();
    private Player3DBuffManager playerBuffManager = new Player3DBuffManager();
    public Transform buffParent;

    #endregion

    #region 人物动作
    public const int PLAYER_ACTION_IDLE = 0;
    public const int PLAYER_ACTION_WALK = 1;
    public const int PLAYER_ACTION_RUN = 2;
    public const int PLAYER_ACTION_PREPARE = 3;
    public const int PLAYER_ACTION_ATTACK = 4;
    public const int PLAYER_ACTION_MAGIC = 5;
    public const int PLAYER_ACTION_INJURY = 6;
    public const int PLAYER_ACTION_DIE = 7;
    public const int PLAYER_ACTION_MOUNT_IDLE = 8;
    public const int PLAYER_ACTION_MOUNT_RUN = 9;
    public const int PLAYER_ACTION_SPECIAL_ATTACK = 10;
    public const int PLAYER_ACTION_COUNT = 11;
    private int mCurrentAction;

    public int CurrentAction
    {
        set
        {
            this.mCurrentAction = value;
            if ((this.mCurrentAction < 0) || (this.mCurrentAction >= 11))
            {
                this.mCurrentAction = 0;
            }
        }
        get
        {
            return this.mCurrentAction;
        }
    }

    #endregion

    #region playerInfo 角色信息
    [HideInInspector]
    public bool isRelive;
    [HideInInspector]
    public uint mID;
    [HideInInspector]
    public int mGender;
    [HideInInspector]
    public int mGhostJob;
    [HideInInspector]
    public int mShipId;
    [HideInInspector]
    public int mLevel;
    [HideInInspector]
    public Vector3 mPlayerTitlePos = new Vector3(26.59f, 108f, -1.5f);
    [HideInInspector]
    public int mSittingState;

    public int ClothModleForceAngel;
    //镜头锁定目标
    public Transform CameraTarget;
    public Player3DLoadRenderComponent mPlayer3DRenderComponent;

    #endregion

    #region Leap 跳跃

    public GameObject leapEffect;           // 飞跃特效
    public GameObject endLeapEffect;        // 落地特效

    #endregion

    #region MOVE 移动信息
    /// <summary>
    /// 是否是寻路状态
    /// </summary>
    protected bool mFinding;

    private float moveSpeed = 1f;

    private int mDirection;

    [HideInInspector]
    public bool mDisableRun;

    private float moveTargetPixelX;

    private float moveTargetPixelZ;

    protected float quickMoveSpeed = 600f;

    protected float quickMoveX;

    protected float quickMoveZ;

    protected int quickMoveType;

    private float m_nLastRecPosX;

    private float m_nLastRecPosY;

    private float time;

    private Vector3 lastPos = Vector3.zero;

    public bool IsLeap;
    protected bool leapNext;
    private Vector3 LerpPoint3;
    private Vector3 TfBegin;
    private Vector3 MiddlePoint3;
    private Vector3 TfEnd;
    private float leapMoveTime = 1000f;
    private float currentMoveTime;
    protected float moveFinalLeapX;
    protected float moveFinalLeapZ;
    private int IsLeapStageCount;
    private float aniSpeed = 1f;
    private Vector3[] leapPoints;

    private int pathType = 1;
    private int leapAniType = 1;

    private int currentleapTime;
    private int currentflyingTime;
    private int currentlandingTime;
    private jumpmapDB itemdata;
    private int itemdataIndex;
    private object leapOtherData;

    private int m_blockAlertTime;

    #endregion

    #region 骑乘信息 坐骑信息

    public bool mIsSitting;

    #endregion
    #region 骑乘3D模型信息

    private bool onMount;
    public bool isOnMounting;

    public DoubleMountFollowInfo mDoubleMountFollowInfo = new DoubleMountFollowInfo();
    public Player3D mDoubleMountMain;
    public int mControlMainPlayerId;

    public bool isSwim;

    #endregion

    #region playerBuffState
    [HideInInspector]
    public bool buffCanNotMove;
    [HideInInspector]
    public bool buffCanNotSkill;
    [HideInInspector]
    public bool buffCanNotAttack;
    [HideInInspector]
    public bool buffCanNotJump;

    #endregion
    #region HPText
    [HideInInspector]
    public long mCurHp;
    [HideInInspector]
    public long mMaxHp;
    [HideInInspector]
    public HpBar.HPBarColor hpBarColor;
    [HideInInspector]
    public bool ShowName_Hp;
    [HideInInspector]
    public bool isMainAttacker;
    private bool isTempShowHp;

    #endregion

    #region 采集状态
    public int collectingPlantId;
    public bool mIsCollect;

    #endregion

    protected override void AwakePlayer()
    {
        base.AwakePlayer();
        if (this.mPlayer3DRenderComponent == null)
        {
            this.mPlayer3DRenderComponent = base.gameObject.GetComponent<Player3DLoadRenderComponent>();
            if (this.mPlayer3DRenderComponent == null)
            {
                this.mPlayer3DRenderComponent = base.gameObject.AddComponent<Player3DLoadRenderComponent>();
            }

            this.mPlayer3DRenderComponent.Init(this);
        }
        this.time = Time.realtimeSinceStartup;
        this.playerTextManager.Init(this);
        this.playerBuffManager.Init(this);
        this.mNeedUpdate = true;
        this.mNeedPostRender = true;
        this.CurrentAction = 0;
        this.AddAttackOrNameChangeListener();
    }

    protected override void StartPlayer()
    {
        base.StartPlayer();
    }

    protected override void UpdatePlayer()
    {
        base.UpdatePlayer();
        this.MoveImpl();
        if (!this.isOnMounting)
        {
            this.mPlayer3DRenderComponent.UpdateMountPos();
        }
        this.CheckInSwim();
    }

    protected override void FixedUpdatePlayer()
    {
        base.FixedUpdatePlayer();
        if (!this.isOnMounting)
        {
            if (this.quickMoveType == 0)
            {
                this.QuickMoveImpl();
            }
            else
            {
                this.QuickMoveLeapImpl();
            }
        }
    }

    protected override void OnDestroyPlayer()
    {
        base.OnDestroyPlayer();
        this.RemoveAttackOrNameChangeListener();
        MsgDispatch.SendMsg(LocalMsgType.DESTROY_SCENE_PLAYER_HEAD_INFO, base.gameObject.GetInstanceID(), false);
    }

    public override void forceUpdateTf()
    {
        this.mPlayer3DRenderComponent.forceUpdateTf();
    }

    public int Direction
    {
        get
        {
            return this.mDirection;
        }
        set
        {
            this.mDirection = value;
            if (!this.mIsMain)
            {
                this.Turn8(this.mDirection);
            }
        }
    }

    public void SetMoveSpeed(float value)
    {
        if (value <= 0f)
        {
            return;
        }
        if (this.mObjectType == 0x1f6)
        {
            this.moveSpeed = value;
        }
        else
        {
            this.moveSpeed = Player3DMoveUtil.ConvertMoveSpeed(value) / 100f;
        }
    }

    public void SetMainMoveSpeed(float value)
    {
        if (value <= 0f)
        {
            return;
        }
        this.moveSpeed = Player3DMoveUtil.ConvertMainMoveSpeed(value) / 100f;
    }

    public void SetLastRecMoveInfo(float nPosX, float nPosY)
    {
        if (this.mObjectType == 0x1f6)
        {
            if ((this.m_nLastRecPosX > 0f) || (this.m_nLastRecPosY > 0f))
            {
                Vector3 position = GameRecastManager._instance.fixpositionV3(new Vector3(this.m_nLastRecPosX, 0f, this.m_nLastRecPosY), true);
                if ((position.x != 0f) || (position.z != 0f))
                {
                    float distance = Vector3.Distance(this.GetTransformXYZ(), position);
                    if (distance < 1f)
                    {
                        base.transform.localPosition = position;
                    }
                }
            }
            this.m_nLastRecPosX = nPosX;
            this.m_nLastRecPosY = nPosY;
        }
    }

    public float ConvertMoveSpeedByLastRec(float nPosX, float nPosY, float nWalkSpeedGap)
    {
        if (this.mObjectType != 0x1f6)
        {
            return nWalkSpeedGap;
        }
        Vector3 position = GameRecastManager._instance.fixpositionV3(new Vector3(nPosX, 0f, nPosY), true);
        if ((position.x != 0f) || (position.z != 0f))
        {
            float distance = Vector3.Distance(this.GetTransformXYZ(), position);
            if (nWalkSpeedGap < 300f)
            {
                nWalkSpeedGap = 300f;
            }
            nWalkSpeedGap = (distance / (nWalkSpeedGap * 0.001f)) * 0.9f;
        }
        return nWalkSpeedGap;
    }

    public void MoveLogic(float x, float z)
    {
        if (!this.IsLeap)
        {
            this.MovePixel(x, z);
        }
    }

    public void MovePixel(float x, float z)
    {
        this.EndCollect();
        this.moveTargetPixelX = x;
        this.moveTargetPixelZ = z;
        if ((this.mPlayer3DRenderComponent != null) && this.mPlayer3DRenderComponent.IsDrinking())
        {
            DisplayMap.mIsSitting = false;
            this.mPlayer3DRenderComponent.Drink(false);
        }
        if ((this.quickMoveX != 0f) || (this.quickMoveZ != 0f))
        {
            this.quickMoveX = 0f;
            this.quickMoveZ = 0f;
        }
    }

    public void QuickMoveToLogic(float logicX, float logicZ, float speed)
    {
        this.quickMoveX = logicX;
        this.quickMoveZ = logicZ;
        this.quickMoveSpeed = speed;
        if ((this.moveTargetPixelX != 0f) || (this.moveTargetPixelZ != 0f))
        {
            this.StopMove();
        }
    }

    public void DelayQuickMoveToLogic(float logicX, float logicY, float speed, float delayTime)
    {
        base.StartCoroutine(this.DelayQuickMoveToLogicImpl(logicX, logicY, speed, delayTime));
    }

    private IEnumerator DelayQuickMoveToLogicImpl(float logicX, float logicY, float speed, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        this.quickMoveType = 0;
        this.QuickMoveToLogic(logicX, logicY, speed);
    }

    public void StopMove()
    {
        this.moveTargetPixelX = 0f;
        this.moveTargetPixelZ = 0f;
        this.mPlayer3DRenderComponent.SetSwimEffect(true, 0);
        if (this.mPlayer3DRenderComponent.playerAnimator != null)
        {
            this.mPlayer3DRenderComponent.playerAnimator.Stop();
        }
        if (this.mPlayer3DRenderComponent.mountAnimator != null)
        {
            this.mPlayer3DRenderComponent.mountAnimator.Stop();
        }
        if (this.mPlayer3DRenderComponent.cloakAniAnimator != null)
        {
            this.mPlayer3DRenderComponent.cloakAniAnimator.Stop();
        }
    }

    public void ServerAttack(Eff eff_param)
    {
        this.HandleActionAttack(eff_param);
    }

    public void ServerMagic(Eff eff_param)
    {
        this.HandleActionMagic(eff_param);
    }

    public void ServerAutomaticMagic(Eff eff_param)
    {
        this.HandleAutomaticActionMagic(eff_param);
    }

    public void ServerLeap(Dictionary<object, object> param)
    {
        this.HandleActionLeap(param);
    }

    public void ForceIdle(int dir, float logicX, float logicY, bool doubleMountNoRotate = false)
    {
        this.SetPositionLogic(logicX, logicY);
        this.moveTargetPixelX = logicX;
        this.moveTargetPixelZ = logicY;
        LoggerHelper.Warning("ForceIdle-------->" + logicX.ToString() + "    " + logicY.ToString(), null, true);
        this.quickMoveX = 0f;
        this.quickMoveZ = 0f;
        if (!doubleMountNoRotate)
        {
            this.CheckTurn(dir);
        }
    }

    private void CheckTurn(int dir)
    {
        this.Turn8(dir);
    }

    public virtual void Walk(int dir, float newX, float newY)
    {
        this.HandleActionWalk(dir, newX, newY);
    }

    public virtual void Run(int dir, int nx, int ny)
    {
        this.HandleActionRun(dir, nx, ny);
    }

    public void Relive()
    {
        this.isDie = false;
        if (this.mPlayer3DRenderComponent)
        {
            this.mPlayer3DRenderComponent.ShowWing(true);
            this.mPlayer3DRenderComponent.ShowHaloEffect(true);
            this.mPlayer3DRenderComponent.ShowGodPowerEffect(true);
        }
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.Relive();
        }
        this.UpMount3D();
    }

    public void Die()
    {
        this.isDie = true;
        this.DownMount3D();
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.Die();
        }
        if (this.mPlayer3DRenderComponent)
        {
            this.mPlayer3DRenderComponent.ShowWing(false);
            this.mPlayer3DRenderComponent.ShowHaloEffect(false);
            this.mPlayer3DRenderComponent.ShowGodPowerEffect(false);
        }
        if (this.mPlayer3DRenderComponent.mountAnimator)
        {
            GameObjectExpand.AFHide(this.mPlayer3DRenderComponent.mountAnimator.gameObject);
        }
        if (this.mIsMain)
        {
            (this as Player3DMain).CancelFly();
            switch (this.mGender)
            {
                case 200:
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "die1", true);
                    break;

                case 201:
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "die2", true);
                    break;
            }
        }
        this.ClearWhenDie();
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            Player3DDieEffect component = this.mPlayer3DRenderComponent.playerAnimator.gameObject.GetComponent<Player3DDieEffect>();
            if (component)
            {
                GameObjectExpand.AFHideShow(component.dieEffect);
            }
        }
        if ((this.mObjectType == 0x1f6) && CheckFuncHelper.CheckBinary(this.mTeXiao, 4))
        {
            this.mPlayer3DRenderComponent.ShowBaokaiEffect();
        }
        if ((this.mObjectType == 0x1f6) && this.IsBoss())
        {
            this.mPlayer3DRenderComponent.SetBossEffectShow(false);
            MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "bossdie", true);
        }
    }

    public void QuickDie()
    {
        this.isDie = true;
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.QuickDie();
        }
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.Die();
        }
        if (this.mPlayer3DRenderComponent)
        {
            this.mPlayer3DRenderComponent.ShowWing(false);
            this.mPlayer3DRenderComponent.ShowHaloEffect(false);
            this.mPlayer3DRenderComponent.ShowGodPowerEffect(false);
        }
        this.ClearWhenDie();
        if ((this.mObjectType == 0x1f6) && this.IsBoss())
        {
            this.mPlayer3DRenderComponent.SetBossEffectShow(false);
            if (this.mBossDieCountDown > 0)
            {
                this.mPlayer3DRenderComponent.ShowBossGravestone();
            }
            MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "bossdie", true);
        }
    }

    private void ClearWhenDie()
    {
    }

    public void Dead()
    {
    }

    public void Injury()
    {
        if (!this.isDie)
        {
            if (!this.CheckBuffNoInjureAction() && this.mPlayer3DRenderComponent.playerAnimator)
            {
                this.mPlayer3DRenderComponent.playerAnimator.Injure();
            }
            if ((this.mObjectType == 0x1f6) && this.mPlayer3DRenderComponent.playerAnimator)
            {
                int typeid = 100;
                InterGhost ghost = null;
                if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost))
                {
                    mondefDB _db = JsonDB.Get_mondefDB((int) ghost.mMonsterTypeID);
                    if (_db != null)
                    {
                        typeid = _db._Tietuffect_tp;
                    }
                }
                this.mPlayer3DRenderComponent.playerAnimator.ToLight(typeid);
            }
        }
    }

    public void Turn8(int dir)
    {
        if (!this.IsLeap)
        {
            this.Turn3D((float) (180 + (dir * 0x2d)));
        }
    }

    public void TurnLookPlayer(Player3D target)
    {
        this.TurnLook(new Vector3(target.GetTransformX(), 0f, target.GetTransformZ()));
    }

    public void TurnLook(Vector3 targetPos)
    {
        Vector3 selfPos = new Vector3(this.GetTransformX(), 0f, this.GetTransformZ());
        float angleAtPos = Player3DMoveUtil.GetAngle(targetPos, selfPos);
        this.Turn3D(angleAtPos);
    }

    public void AdjustAngle()
    {
        this.Turn8(this.Direction);
    }

    public void Turn3D(float playerAngleY)
    {
        if (!float.IsNaN(playerAngleY) && this.CanTurn())
        {
            if (this.ClothModleForceAngel != 0)
            {
                playerAngleY = this.ClothModleForceAngel;
            }
            if (this.mPlayer3DRenderComponent.playerAnimator)
            {
                this.mPlayer3DRenderComponent.playerAnimator.transform.AFSetEulerAnglesY(playerAngleY);
            }
            if (this.mPlayer3DRenderComponent.playerMirrorAnimator)
            {
                this.mPlayer3DRenderComponent.playerMirrorAnimator.transform.AFSetEulerAnglesY(playerAngleY);
            }
            if (this.mPlayer3DRenderComponent.mountAnimator && !this.isOnMounting)
            {
                this.mPlayer3DRenderComponent.mountAnimator.transform.AFSetEulerAnglesY(playerAngleY);
            }
        }
    }

    private bool CanTurn()
    {
        InterGhost ghost = null;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost) && ((this.mObjectType == 0x1f6) && (ghost.mMonsterTypeID > 0)))
        {
            mondefDB _db = JsonDB.Get_mondefDB((int) ghost.mMonsterTypeID);
            if ((_db != null) && (_db._can_turn == 0))
            {
                return false;
            }
        }
        return true;
    }

    private float GetAngleForServer()
    {
        if (this.mPlayer3DRenderComponent.playerAnimator == null)
        {
            return 0f;
        }
        return this.mPlayer3DRenderComponent.playerAnimator.transform.localEulerAngles.y;
    }

    public Vector3 GetDirForPlayer(bool forward = true)
    {
        Vector3 dir;
        if (this.mPlayer3DRenderComponent.playerAnimator == null)
        {
            return Vector3.zero;
        }
        if (forward)
        {
            dir = this.mPlayer3DRenderComponent.playerAnimator.transform.forward;
            return dir.normalized;
        }
        dir = this.mPlayer3DRenderComponent.playerAnimator.transform.forward;
        return -dir.normalized;
    }

    public void MoveImpl()
    {
        float elapsed = Time.realtimeSinceStartup - this.time;
        this.time = Time.realtimeSinceStartup;
        if ((this.moveTargetPixelX != 0f) && (this.moveTargetPixelZ != 0f))
        {
            if (!this.isDie)
            {
                if (!this.mIsMain || this.CanMove())
                {
                    Vector3 vector2;
                    Vector3 curPos = new Vector3(this.GetTransformX(), 0f, this.GetTransformZ());
                    Vector3 targetPos = new Vector3(this.moveTargetPixelX, 0f, this.moveTargetPixelZ);
                    float playerToTargetLength = DisplayMap.CalPointDistance(curPos.x, curPos.z, this.moveTargetPixelX, this.moveTargetPixelZ);
                    if (playerToTargetLength < 0.01f)
                    {
                        this.StopMove();
                    }
                    else if ((playerToTargetLength >= 0.01f) || (this.mIsMain && (UIJoystickView.isDrag && !this.isDie)))
                    {
                        float angleAtPos = this.GetAngleForServer();
                        angleAtPos = Player3DMoveUtil.FormatAngle(angleAtPos);
                        float tarAngle = Player3DMoveUtil.GetAngle(targetPos, curPos);
                        tarAngle = Player3DMoveUtil.FormatAngle(tarAngle);
                        float deltaAngle = Math.Abs((float) (angleAtPos - tarAngle));
                        if (deltaAngle > 180f)
                        {
                            if (angleAtPos > tarAngle)
                            {
                                tarAngle += 360f;
                            }
                            else
                            {
                                angleAtPos += 360f;
                            }
                        }
                        float angleSmoothRate = 20f;
                        if (this.mFinding && (deltaAngle < 40f))
                        {
                            angleSmoothRate = 4f;
                        }
                        float newAngle = Mathf.Lerp(angleAtPos, tarAngle, elapsed * angleSmoothRate);
                        this.Turn3D(newAngle);
                        if (playerToTargetLength <= 0.10f)
                        {
                            vector2 = targetPos;
                        }
                        else
                        {
                            Vector3 vector3 = targetPos - curPos;
                            vector2 = curPos + ((vector3.normalized * elapsed) * this.moveSpeed);
                            if ((curPos.x < targetPos.x) && (vector2.x > targetPos.x))
                            {
                                vector2.x = targetPos.x;
                            }
                            if ((curPos.x > targetPos.x) && (vector2.x < targetPos.x))
                            {
                                vector2.x = targetPos.x;
                            }
                            if ((curPos.z < targetPos.z) && (vector2.z > targetPos.z))
                            {
                                vector2.z = targetPos.z;
                            }
                            if ((curPos.z > targetPos.z) && (vector2.z < targetPos.z))
                            {
                                vector2.z = targetPos.z;
                            }
                        }
                        float distance = DisplayMap.CalPointDistance(vector2.x, vector2.z, this.lastPos.x, this.lastPos.z);
                        float[] vector = GameRecastManager._instance.fixposition(vector2, ref this.checkIdSwim, true);
                        bool flag = false;
                        if ((((distance >= 0.5f) && !UtilGameHelper.CheckPosIsEqual(curPos.x, curPos.z, vector2.x, vector2.z, 0.01f)) && this.mIsMain) && (vector != null))
                        {
                            int direction = Player3DMoveUtil.GetDirection(curPos.x, curPos.z, vector2.x, vector2.z);
                            if (direction != -1)
                            {
                                Global.mInterClient.SlowWalk(direction, vector2.x, vector2.z);
                                this.lastPos = new Vector3(vector2.x, 0f, vector2.z);
                                this.TryTriggerGhostItem();
                                flag = true;
                            }
                        }
                        if (vector != null)
                        {
                            base.transform.localPosition = new Vector3(vector[0], vector[1], vector[2]);
                            if (this.mPlayer3DRenderComponent.playerAnimator)
                            {
                                this.mPlayer3DRenderComponent.playerAnimator.Run();
                            }
                            if (this.mPlayer3DRenderComponent.playerMirrorAnimator)
                            {
                                this.mPlayer3DRenderComponent.playerMirrorAnimator.Run();
                            }
                            if (this.mPlayer3DRenderComponent.mountAnimator)
                            {
                                this.mPlayer3DRenderComponent.mountAnimator.Run();
                            }
                            if (this.mPlayer3DRenderComponent.cloakAniAnimator)
                            {
                                this.mPlayer3DRenderComponent.cloakAniAnimator.Run();
                            }
                            this.mPlayer3DRenderComponent.SetSwimEffect(true, 1);
                            MsgDispatch.SendMsg("mHeroSound_Walk", this.mParam, true);
                            if ((this.mIsMain && !UIJoystickView.isDrag) && (!this.mFinding && (DisplayMap.CalPointDistance(vector2.x, vector2.z, vector[0], vector[2]) >= 0.01f)))
                            {
                                this.StopMove();
                            }
                            if (flag && this.mPlayer3DRenderComponent.playerAnimator)
                            {
                                this.CheckIsTriggerLeap();
                            }
                        }
                    }
                    else
                    {
                        this.StopMove();
                    }
                }
            }
        }
    }

    private void QuickMoveImpl()
    {
        if ((this.quickMoveX != 0f) && (this.quickMoveZ != 0f))
        {
            Vector3 curPos = new Vector3(this.GetTransformX(), 0f, this.GetTransformZ());
            Vector3 targetPos = new Vector3(this.quickMoveX, 0f, this.quickMoveZ);
            float distance = Vector3.Distance(curPos, targetPos);
            if (distance < 0.01f)
            {
                this.quickMoveZ = this.quickMoveX = 0f;
            }
            else
            {
                Player3DMoveUtil.GetAngle(targetPos, curPos);
                Vector3 oldPos = new Vector3(this.GetTransformX(), 0f, this.GetTransformZ());
                Vector3 beforPos = oldPos;
                Vector3 vector4 = targetPos - curPos;
                Vector3 newPos = oldPos + ((vector4.normalized * Time.fixedDeltaTime) * this.quickMoveSpeed);
                if (distance <= 0.10f)
                {
                    newPos = new Vector3(this.quickMoveX, 0f, this.quickMoveZ);
                }
                if ((beforPos.x < targetPos.x) && (newPos.x > targetPos.x))
                {
                    newPos.x = targetPos.x;
                }
                if ((beforPos.x > targetPos.x) && (newPos.x < targetPos.x))
                {
                    newPos.x = targetPos.x;
                }
                if ((beforPos.z < targetPos.z) && (newPos.z > targetPos.z))
                {
                    newPos.z = targetPos.z;
                }
                if ((beforPos.z > targetPos.z) && (newPos.z < targetPos.z))
                {
                    newPos.z = targetPos.z;
                }
                bool flag = false;
                float[] vector3 = GameRecastManager._instance.fixposition(new Vector3(newPos.x, 0f, newPos.z), ref this.checkIdSwim, true);
                if (!UtilGameHelper.CheckPosIsEqual(oldPos.x, oldPos.z, newPos.x, newPos.z, 0.01f))
                {
                    if (vector3 != null)
                    {
                        flag = true;
                        if ((Player3DMoveUtil.GetDirection(oldPos.x, oldPos.z, newPos.x, newPos.z) != -1) && this.mIsMain)
                        {
                            this.TryTriggerGhostItem();
                        }
                    }
                }
                else
                {
                    flag = true;
                }
                if (!flag)
                {
                    this.quickMoveZ = this.quickMoveX = 0f;
                }
                else if (vector3 != null)
                {
                    base.transform.localPosition = new Vector3(vector3[0], vector3[1], vector3[2]);
                }
            }
        }
    }

    public void StopQuickMove()
    {
        if ((this.quickMoveX > 0f) || (this.quickMoveZ > 0f))
        {
            float[] vector = GameRecastManager._instance.fixposition(new Vector3(this.quickMoveX, 0f, this.quickMoveZ), ref this.checkIdSwim, true);
            if (vector != null)
            {
                base.transform.localPosition = new Vector3(vector[0], vector[1], vector[2]);
            }
        }
        this.quickMoveX = 0f;
        this.quickMoveZ = 0f;
    }

    private void QuickMoveLeapImpl()
    {
        int pathType = this.pathType;
        if (pathType == 1)
        {
            this.ParabolaPath();
        }
        else if (pathType == 2)
        {
            this.LeapPath();
        }
    }

    private void LeapPath()
    {
        if ((this.quickMoveX != 0f) && (this.quickMoveZ != 0f))
        {
            float elapsed = Mathf.Lerp(0f, 1f, this.GetTimeProportion(1000f)) * this.leapMoveTime;
            float t = 0f;
            int isLeapStageCount = this.IsLeapStageCount;
            if (isLeapStageCount == 1)
            {
                if (elapsed >= this.currentleapTime)
                {
                    this.IsLeapStageCount = 2;
                }
                t = elapsed / ((float) this.currentleapTime);
                this.LerpPoint3 = Vector3.Lerp(this.leapPoints[0], this.leapPoints[1], t);
                base.transform.localPosition = this.LerpPoint3;
            }
            else if (isLeapStageCount == 2)
            {
                if (elapsed >= (this.currentleapTime + this.currentflyingTime))
                {
                    this.IsLeapStageCount = 3;
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.Landing(this.leapAniType);
                    }
                }
                t = (elapsed - this.currentleapTime) / ((float) this.currentflyingTime);
                this.LerpPoint3 = Vector3.Lerp(this.leapPoints[1], this.leapPoints[2], t);
                base.transform.localPosition = this.LerpPoint3;
            }
            else if (isLeapStageCount == 3)
            {
                if (elapsed >= this.leapMoveTime)
                {
                    this.CheckHasNextLeap();
                }
                t = (elapsed - this.currentleapTime - this.currentflyingTime) / ((float) this.currentlandingTime);
                this.LerpPoint3 = Vector3.Lerp(this.leapPoints[2], this.leapPoints[3], t);
                base.transform.localPosition = this.LerpPoint3;
            }
        }
    }

    private void ParabolaPath()
    {
        if ((this.quickMoveX != 0f) && (this.quickMoveZ != 0f))
        {
            float progress = Mathf.Lerp(0f, 1f, this.GetTimeProportion(1000f));
            float timeInpper = progress * this.leapMoveTime;
            int isLeapStageCount = this.IsLeapStageCount;
            switch (isLeapStageCount)
            {
                case 1:
                    if (timeInpper >= this.currentleapTime)
                    {
                        this.IsLeapStageCount = 2;
                    }
                    break;

                case 2:
                    if (timeInpper >= (this.currentleapTime + this.currentflyingTime))
                    {
                        this.IsLeapStageCount = 3;
                        if (this.mPlayer3DRenderComponent.playerAnimator)
                        {
                            this.mPlayer3DRenderComponent.playerAnimator.Landing(this.leapAniType);
                        }
                    }
                    break;

                case 3:
                    if (timeInpper >= this.leapMoveTime)
                    {
                        this.CheckHasNextLeap();
                    }
                    break;
            }
            this.LerpPoint3 = ((((1f - progress) * (1f - progress)) * this.TfBegin) + (((2f * progress) * (1f - progress)) * this.MiddlePoint3)) + ((progress * progress) * this.TfEnd);
            base.transform.localPosition = this.LerpPoint3;
        }
    }

    private float GetTimeProportion(float time = 1f)
    {
        this.currentMoveTime += Time.fixedDeltaTime;
        return ((this.currentMoveTime / this.leapMoveTime) * time);
    }

    private void CheckIsTriggerLeap()
    {
        int leapType = DisplayMap.IsLeapPoint(this.GetTransformX(), this.GetTransformZ());
        if (leapType > 0)
        {
            this.StopMove();
            this.IsLeap = true;
            if (this.leapEffect == null)
            {
                Global.netload.LoadGameAsset("feix_effect", new LoadCallback(this.LoadLeapEffectComplete), "feix_effect", string.Empty, false, true, GarteRel.StaticData.SourceLoderType.AFASSET);
                Global.netload.LoadGameAsset("feixld_effect", new LoadCallback(this.LoadEndLeapEffectComplete), "feixld_effect", string.Empty, false, true, GarteRel.StaticData.SourceLoderType.AFASSET);
            }
            else
            {
                GameObjectExpand.AFShow(this.leapEffect);
            }
            UtilUseSkillParam wrap = new UtilUseSkillParam();
            wrap.skillType = 0x5f5e0ff;
            Dictionary<object, object> dic = new Dictionary<object, object>();
            dic.Add("startX", this.GetTransformX());
            dic.Add("startY", this.GetTransformZ());
            jumpmapDB _db = JsonDB.Get_jumpmapDB(leapType);
            dic.Add("endX", _db._donwplot.x);
            dic.Add("endY", _db._donwplot.y);
            dic.Add("type", leapType);
            wrap.OtherParam = dic;
            DisplayMap.mTarget.PlayerLeap(wrap, _db);
        }
    }

    private void LoadLeapEffectComplete(object retVal, object param)
    {
        if ((retVal != null) && (this.leapEffect == null))
        {
            this.leapEffect = UnityEngine.Object.Instantiate<GameObject>(retVal as GameObject);
            this.leapEffect.transform.parent = base.transform;
            this.leapEffect.transform.AFReset();
        }
    }

    private void LoadEndLeapEffectComplete(object retVal, object param)
    {
        if ((retVal != null) && (this.endLeapEffect == null))
        {
            this.endLeapEffect = UnityEngine.Object.Instantiate<GameObject>(retVal as GameObject);
            this.endLeapEffect.transform.parent = base.transform;
            this.endLeapEffect.transform.AFReset();
            GameObjectExpand.AFHide(this.endLeapEffect);
        }
    }

    protected void OnLeapCallBack(UtilUseSkillParam usp)
    {
        Dictionary<object, object> dic = usp.OtherParam as Dictionary<object, object>;
        if (dic != null)
        {
            this.leapOtherData = usp.OtherParam;
            this.quickMoveType = 1;
            int leapType = int.Parse(dic["type"].ToString());
            this.itemdata = JsonDB.Get_jumpmapDB(leapType);
            this.itemdataIndex = 0;
            this.NextLeap(null);
        }
    }

    private void NextLeap(UtilUseSkillParam usp = null)
    {
        jumpmapdataDB data = JsonDB.Get_jumpmapdataDB(this.itemdata._jumpAniID[this.itemdataIndex]);
        this.itemdataIndex++;
        this.pathType = data._pathtype;
        this.leapAniType = data._jumpani;
        float startX = this.itemdata._turnplot.x;
        float startY = this.itemdata._turnplot.y;
        if (this.itemdataIndex >= 2)
        {
            jumpmapdataDB _tdb = JsonDB.Get_jumpmapdataDB(this.itemdata._jumpAniID[this.itemdataIndex - 2]);
            startX = _tdb._donwplot.x;
            startY = _tdb._donwplot.y;
        }
        float endX = data._donwplot.x;
        float endY = data._donwplot.y;
        this.currentleapTime = data._leaptime / data._leapspeed;
        this.currentflyingTime = data._flyingtime / data._flyingspeed;
        this.currentlandingTime = data._landingtime / data._landingspeed;
        int pathType = this.pathType;
        if (pathType == 1)
        {
            this.TfBegin = GameRecastManager._instance.getHeight(startX, startY);
            this.TfEnd = GameRecastManager._instance.getHeight(endX, endY);
            this.MiddlePoint3 = (((this.TfBegin + this.TfEnd) * 0.5f) + new Vector3(0f, (float) data._jumphight, 0f));
            this.currentMoveTime = 0f;
            this.currentleapTime = data._leaptime / data._leapspeed;
            this.currentflyingTime = data._flyingtime / data._flyingspeed;
            this.currentlandingTime = data._landingtime / data._landingspeed;
            this.leapMoveTime = (this.currentleapTime + this.currentflyingTime) + this.currentlandingTime;
            this.IsLeapStageCount = 1;
        }
        else if (pathType == 2)
        {
            this.TfBegin = GameRecastManager._instance.getHeight(startX, startY);
            this.TfEnd = GameRecastManager._instance.getHeight(endX, endY);
            this.currentMoveTime = 0f;
            this.currentleapTime = data._leaptime / data._leapspeed;
            this.currentflyingTime = data._flyingtime / data._flyingspeed;
            this.currentlandingTime = data._landingtime / data._landingspeed;
            this.leapMoveTime = (this.currentleapTime + this.currentflyingTime) + this.currentlandingTime;
            this.IsLeapStageCount = 1;
            this.leapPoints = new Vector3[4];
            this.leapPoints[0] = this.TfBegin;
            this.leapPoints[1] = MathCastHelper.GetTargetBoundPoint(this.TfEnd, this.TfBegin, -1f * data._jumpMiddlePointData[0].x, data._jumpMiddlePointData[0].y);
            this.leapPoints[2] = MathCastHelper.GetTargetBoundPoint(this.TfBegin, this.TfEnd, -1f * data._jumpMiddlePointData[1].x, data._jumpMiddlePointData[1].y);
            this.leapPoints[3] = this.TfEnd;
        }
        Quaternion rotation = Quaternion.LookRotation(this.TfBegin - this.TfEnd);
        this.Turn3D(rotation.eulerAngles.y);
        this.QuickMoveToLogic(endX, endY, 800f);
        this.mPlayer3DRenderComponent.SetLeapTrailEffect(true);
    }

    private bool CheckHasNextLeap()
    {
        if (this.itemdata == null)
        {
            this.IsLeap = false;
            if (this.leapEffect != null)
            {
                GameObjectExpand.AFHide(this.leapEffect);
            }
            return false;
        }
        if (this.itemdataIndex >= this.itemdata._jumpAniID.Length)
        {
            this.quickMoveZ = this.quickMoveX = 0f;
            if (this.mIsMain)
            {
                this.mPlayer3DRenderComponent.ShowLeapDownEffect();
                LoggerHelper.Debug("mLogicPosition: " + this.GetTransformX() + "  " + this.GetTransformZ() + "     moveFinalPixel: " + this.moveFinalLeapX + "  " + this.moveFinalLeapZ, null, false);
                this.IsLeapStageCount = 0;
                this.IsLeap = false;
                if (this.leapEffect != null)
                {
                    GameObjectExpand.AFHide(this.leapEffect);
                }
                if (this.endLeapEffect != null)
                {
                    GameObjectExpand.AFHideShow(this.endLeapEffect);
                    base.StartCoroutine(this.HideEndLeapEffect());
                }
                this.itemdataIndex = 0;
                if (DisplayMap.CalPointDistance(this.GetTransformX(), this.GetTransformZ(), this.moveFinalLeapX, this.moveFinalLeapZ) < 0.01f)
                {
                    this.moveFinalLeapX = 0f;
                    this.moveFinalLeapZ = 0f;
                }
                else
                {
                    this.leapNext = true;
                    this.mPlayer3DRenderComponent.SetLeapTrailEffect(false);
                }
                if (((this.moveFinalLeapX != 0f) || (this.moveFinalLeapZ != 0f)) && ((this.moveFinalLeapX != -1f) || (this.moveFinalLeapZ != -1f)))
                {
                    DisplayMap.mTarget.AutoGoToNavPos(new Vector3(this.moveFinalLeapX, 0f, this.moveFinalLeapZ), 0.02f);
                }
                else
                {
                    this.leapNext = false;
                }
            }
            this.leapOtherData = null;
            return false;
        }
        this.quickMoveZ = this.quickMoveX = 0f;
        UtilUseSkillParam _usp = new UtilUseSkillParam();
        _usp.isReq = false;
        _usp.OtherParam = this.leapOtherData;
        jumpmapdataDB data = JsonDB.Get_jumpmapdataDB(this.itemdata._jumpAniID[this.itemdataIndex]);
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            if (!this.mPlayer3DRenderComponent.playerAnimator.Leap(_usp, new StateMachineEnterCallBack(this.NextLeap), data))
            {
                this.IsLeap = false;
                if (this.leapEffect != null)
                {
                    GameObjectExpand.AFHide(this.leapEffect);
                }
            }
            else if (this.mIsMain)
            {
                CameraShakeEffectManager.Instance.DoShake(this.itemdata._jumpAniID[this.itemdataIndex], "MainGame");
            }
        }
        return true;
    }

    private IEnumerator HideEndLeapEffect()
    {
        yield return WaitForSecondsCache.WaitForSeconds_2;
        if (this.endLeapEffect != null)
        {
            GameObjectExpand.AFHide(this.endLeapEffect);
        }
    }

    public bool CheckIsLeapState()
    {
        if (this.IsLeap || this.leapNext)
        {
            return false;
        }
        return true;
    }

    private void HandleActionWalk(int dir, float newX, float newY)
    {
        this.MoveLogic(newX, newY);
    }

    private void HandleActionRun(int dir, int nx, int ny)
    {
        this.MoveLogic((float) nx, (float) ny);
        if (this.mDisableRun)
        {
            if (this.mSpecialMonster)
            {
                this.CurrentAction = 2;
            }
            else
            {
                this.CurrentAction = 1;
            }
        }
        else
        {
            this.CurrentAction = 2;
        }
    }

    public void SkillForceAdjustAngle(float toX, float toY)
    {
        this.TurnLook(new Vector3(toX, 0f, toY));
        this.StopMove();
    }

    private void HandleActionAttack(Eff eff)
    {
        if (!this.mIsMain)
        {
            this.DownMount3D();
            float intoX = eff.paramX;
            float intoY = eff.paramY;
            this.SkillForceAdjustAngle(intoX, intoY);
            UtilUseSkillParam _usp = new UtilUseSkillParam();
            _usp.isReq = false;
            _usp.skillType = eff.skill_type;
            _usp.job = this.mGhostJob;
            _usp.gender = this.mGender;
            _usp.eff = eff;
            _usp.onMount = this.OnMount;
            bool isRobot = false;
            if (Global.mInterClient.mMap.mGhosts.ContainsKey(this.mID.ToString()))
            {
                isRobot = InterGhost.IsRobotMonster(Global.mInterClient.mMap.mGhosts[this.mID.ToString()].mMonsterTypeID);
            }
            if ((this.mObjectType == 0x1f6) && !isRobot)
            {
                _usp.job = 0;
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterAttackCallBack), AniStateMachineEnum.AniStateSkillIndex.Attack1);
                }
                this.PlayMountSkillAni(_usp);
            }
            else if (this.mObjectType == 0x1f8)
            {
                _usp.job = 0;
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterAttackCallBack), AniStateMachineEnum.AniStateSkillIndex.Attack1);
                }
                this.PlayMountSkillAni(_usp);
            }
            else
            {
                jobskilldefDB jobDB = JsonDB.Get_jobskilldefDB(this.mGhostJob);
                if (jobDB != null)
                {
                    if (jobDB._attack1 == eff.skill_type)
                    {
                        if (this.mPlayer3DRenderComponent.playerAnimator)
                        {
                            this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, null, AniStateMachineEnum.AniStateSkillIndex.Attack1);
                        }
                        this.PlayMountSkillAni(_usp);
                    }
                    else if (jobDB._attack2 == eff.skill_type)
                    {
                        if (this.mPlayer3DRenderComponent.playerAnimator)
                        {
                            this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, null, AniStateMachineEnum.AniStateSkillIndex.Attack2);
                        }
                        this.PlayMountSkillAni(_usp);
                    }
                    else if (jobDB._attack3 == eff.skill_type)
                    {
                        if (this.mPlayer3DRenderComponent.playerAnimator)
                        {
                            this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, null, AniStateMachineEnum.AniStateSkillIndex.Attack3);
                        }
                        this.PlayMountSkillAni(_usp);
                    }
                    else if (jobDB._attack4 == eff.skill_type)
                    {
                        if (this.mPlayer3DRenderComponent.playerAnimator)
                        {
                            this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, null, AniStateMachineEnum.AniStateSkillIndex.Attack4);
                        }
                        this.PlayMountSkillAni(_usp);
                    }
                }
                else
                {
                    LoggerHelper.Error("InterClient.jobSkillDefDic 找不到 " + this.mGhostJob, null, false);
                }
            }
        }
    }

    private void OnMonsterAttackCallBack(UtilUseSkillParam usp)
    {
        if (((this.mObjectType == 0x1f6) || (this.mObjectType == 0x1f8)) && ((this.mPlayer3DRenderComponent.playerAnimator != null) && (this.mPlayer3DRenderComponent.playerAnimator.particleEffectControl != null)))
        {
            this.mPlayer3DRenderComponent.playerAnimator.particleEffectControl.PlayAttack();
        }
    }

    private void HandleActionMagic(Eff eff)
    {
        if (!this.mIsMain)
        {
            this.DownMount3D();
            float intoX = eff.paramX;
            float intoY = eff.paramY;
            this.SkillForceAdjustAngle(intoX, intoY);
            UtilUseSkillParam _usp = new UtilUseSkillParam();
            _usp.isReq = false;
            _usp.job = this.mGhostJob;
            _usp.gender = this.mGender;
            _usp.skillType = eff.skill_type;
            _usp.eff = eff;
            bool isRobot = false;
            _usp.onMount = this.OnMount;
            if (Global.mInterClient.mMap.mGhosts.ContainsKey(this.mID.ToString()))
            {
                isRobot = InterGhost.IsRobotMonster(Global.mInterClient.mMap.mGhosts[this.mID.ToString()].mMonsterTypeID);
            }
            if ((this.mObjectType == 0x1f6) && !isRobot)
            {
                _usp.job = 0;
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill1);
                }
                this.PlayMountSkillAni(_usp);
            }
            else if (this.mObjectType == 0x1f8)
            {
                _usp.job = 0;
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill1);
                }
                this.PlayMountSkillAni(_usp);
            }
            else
            {
                jobskilldefDB jobDB = JsonDB.Get_jobskilldefDB(this.mGhostJob);
                if (jobDB == null)
                {
                    LoggerHelper.Error("InterClient.jobSkillDefDic 找不到 " + this.mGhostJob, null, false);
                    return;
                }
                if (jobDB._skill1 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill1);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill2 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill2);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill3 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill3);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill4 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill4);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill5 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill5);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill6 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill6);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill7 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill7);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (jobDB._skill8 == eff.skill_type)
                {
                    if (this.mPlayer3DRenderComponent.playerAnimator)
                    {
                        this.mPlayer3DRenderComponent.playerAnimator.AttackOrSkill(_usp, new StateMachineEnterCallBack(this.OnMonsterSkill1CallBack), AniStateMachineEnum.AniStateSkillIndex.Skill8);
                    }
                    this.PlayMountSkillAni(_usp);
                }
                else if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.OtherSkill(_usp, new LoadCallback(this.OnOtherSkill1CallBack));
                }
                if (this.mIsMain && (eff != null))
                {
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "skill_" + eff.skill_type, true);
                }
            }
        }
    }

    public void PlayMountSkillAni(UtilUseSkillParam usp)
    {
    }

    private void HandleAutomaticActionMagic(Eff eff)
    {
        this.DownMount3D();
        float intoX = eff.paramX;
        float intoY = eff.paramY;
        UtilUseSkillParam _usp = new UtilUseSkillParam();
        _usp.isReq = false;
        _usp.job = this.mGhostJob;
        _usp.gender = this.mGender;
        _usp.skillType = eff.skill_type;
        _usp.eff = eff;
        if (_usp != null)
        {
            if (_usp.eff == null)
            {
                LoggerHelper.Warning("HandleAutomaticActionMagic usp.eff == null", null, true);
            }
            else
            {
                _usp.onMount = this.OnMount;
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.OtherSkill(_usp, new LoadCallback(this.OnOtherSkill1CallBack));
                }
                if (this.mIsMain && (eff != null))
                {
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "skill_" + eff.skill_type, true);
                }
            }
        }
    }

    private void HandleActionLeap(Dictionary<object, object> param)
    {
        if (!this.mIsMain)
        {
            this.DownMount3D();
            UtilUseSkillParam _usp = new UtilUseSkillParam();
            _usp.isReq = false;
            _usp.OtherParam = param;
            int leapType = int.Parse(param["type"].ToString());
            this.itemdata = JsonDB.Get_jumpmapDB(leapType);
            jumpmapdataDB data = JsonDB.Get_jumpmapdataDB(this.itemdata._jumpAniID[0]);
            if (this.mPlayer3DRenderComponent.playerAnimator && !this.mPlayer3DRenderComponent.playerAnimator.Leap(_usp, new StateMachineEnterCallBack(this.OnLeapCallBack), data))
            {
                this.IsLeap = false;
                if (this.leapEffect != null)
                {
                    GameObjectExpand.AFHide(this.leapEffect);
                }
            }
        }
    }

    private void OnMonsterSkill1CallBack(UtilUseSkillParam usp)
    {
        if (((this.mObjectType == 0x1f6) || (this.mObjectType == 0x1f8)) && ((this.mPlayer3DRenderComponent.playerAnimator != null) && (this.mPlayer3DRenderComponent.playerAnimator.particleEffectControl != null)))
        {
            this.mPlayer3DRenderComponent.playerAnimator.particleEffectControl.PlaySkill(usp.eff);
        }
        base.StartCoroutine(this.DelayQuickMove(usp));
    }

    public void OnOtherSkill1CallBack(object ret, object param)
    {
        GameObject retGO = (GameObject) ret;
        UtilUseSkillParam _param = (UtilUseSkillParam) param;
        if ((retGO != null) && (_param != null))
        {
            SkillEffect3D component = retGO.GetComponent<SkillEffect3D>();
            component.Init(_param.eff);
            component.Play();
        }
    }

    public void OnSkillCallback(UtilUseSkillParam usp)
    {
        base.StartCoroutine(this.DelayQuickMove(usp));
    }

    private IEnumerator DelayQuickMove(UtilUseSkillParam usp)
    {
        yield return null;
        skilldefDB skillDef = SkillUtil.GetDefByIDAndLevel(usp.skillType, 1);
        if (skillDef == null)
        {
            yield break;
        }
        float moveDistance = 0f;
        Player3D target = (Player3D) DisplayMap.mLayerMid.find_object(usp.targetParam);
        if (usp.skillType != 6 && skillDef._t_pos_change > 0 && skillDef._t_pos_change_type > 0 && target != null && skillDef._t_auto_select_target == 1)
        {
            Vector2 selfPos = new Vector2(this.GetTransformX(), this.GetTransformZ());
            Vector3 targetPoint = DisplayMap.GetSkill3Point(target.GetTransformX(), target.GetTransformZ());
            Vector2 targetPos = new Vector2(targetPoint.x, targetPoint.z);
            moveDistance = Vector2.Distance(selfPos, targetPos);
        }
        else if (skillDef._t_pos_change != 0)
        {
            moveDistance = Mathf.Abs(skillDef._t_pos_change);
        }
        string[] timeGroups = skillDef._t_change_pos_time.Split('|');
        float moveTime = 0.3f;
        string[] times = null;
        if (usp.onMount)
        {
            if (timeGroups.Length > 1)
            {
                times = timeGroups[1].Split(';');
            }
        }
        else if (timeGroups.Length > 0)
        {
            times = timeGroups[0].Split(';');
        }
        if (times != null && times.Length > 1)
        {
            moveTime = StringExpand.AFToFloat(times[1], 0f) / 1000f;
            yield return new WaitForSeconds(StringExpand.AFToFloat(times[0], 0f) / 1000f);
        }
        if (!DisplayMap.mIsCrossAuto)
        {
            this.quickMoveType = 0;
            Vector3 dirForPlayer = this.GetDirForPlayer(skillDef._t_pos_change >= 0);
            for (int i = 1; i <= moveDistance; i++)
            {
                if (GameRecastManager._instance.fixposition(this.GetTransformXYZ() + dirForPlayer * i, ref this.checkIdSwim, true) == null)
                {
                    moveDistance = i - 1;
                    break;
                }
            }
            Vector3 endPos = this.GetTransformXYZ() + dirForPlayer * moveDistance;
            Vector3 skillPoint = DisplayMap.GetSkill3Point(endPos.x, endPos.z);
            float speed = moveDistance / (moveTime / Time.deltaTime) / Time.deltaTime;
            this.QuickMoveToLogic(skillPoint.x, skillPoint.z, speed);
        }
    }

    public bool CheckIfBlockArea(int x, int y)
    {
        InterMapBlockFlagPos inp = null;
        if (Global.mInterClient.mMap.mMapStopBlockPos.TryGetValue((x * 0x2710) + y, out inp) && !DisplayGround.mBlockKeyList.Contains(inp.mKey))
        {
            int now = TimerManager.GetUnixTimeStamp();
            if ((now - this.m_blockAlertTime) >= 2)
            {
                this.m_blockAlertTime = now;
                dynamic_blocksDB db = JsonDB.Get_dynamic_blocksDB(inp.mKey);
                if (db != null)
                {
                    if (db._ask_server == 1)
                    {
                        Misc.c_s_dynamicBlock sendbody = new Misc.c_s_dynamicBlock();
                        sendbody.blockId = db._blks_id;
                        Global.SendLuaMsg<Misc.c_s_dynamicBlock>("misc", 112, sendbody);
                    }
                    else
                    {
                        Global.Alert(db._blks_text, false, new object[0]);
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("P_D_10540", new object[0]), false, new object[0]);
                }
            }
            return true;
        }
        return false;
    }

    public bool NoAnimator()
    {
        return (this.mPlayer3DRenderComponent.playerAnimator == null);
    }

    public bool IsState(int state)
    {
        if (this.mPlayer3DRenderComponent.playerAnimator == null)
        {
            return false;
        }
        return this.mPlayer3DRenderComponent.playerAnimator.IsStateTag(state);
    }

    public bool CanUseSkill()
    {
        if (!this.mPlayer3DRenderComponent.playerAnimator)
        {
            return false;
        }
        return this.mPlayer3DRenderComponent.playerAnimator.CanUseSkill();
    }

    public bool CanMove()
    {
        if (this.IsLeap)
        {
            return false;
        }
        if (!this.CanBuffMove())
        {
            return false;
        }
        return this.CanAnimatorMove(false);
    }

    public bool CanBuffMove()
    {
        if (this.buffCanNotMove)
        {
            return false;
        }
        return true;
    }

    public bool CanBuffSkill()
    {
        if (this.buffCanNotSkill)
        {
            return false;
        }
        return true;
    }

    public bool CanBuffAttack()
    {
        if (this.buffCanNotAttack)
        {
            return false;
        }
        return true;
    }

    public bool CanBuffJump()
    {
        if (this.buffCanNotJump)
        {
            return false;
        }
        return true;
    }

    public bool CanAnimatorMove(bool isCheckSkill = false)
    {
        if (this.mPlayer3DRenderComponent.playerAnimator == null)
        {
            return true;
        }
        return this.mPlayer3DRenderComponent.playerAnimator.CanMove(isCheckSkill);
    }

    public bool IsComboSkill()
    {
        if (this.mPlayer3DRenderComponent.playerAnimator == null)
        {
            return true;
        }
        return this.mPlayer3DRenderComponent.playerAnimator.IsComboSkill();
    }

    public bool IsBoss()
    {
        return CheckFuncHelper.CheckBinary(this.mTeXiao, 1);
    }

    public void Dress(int type, int id = 0, bool yabiao_change = false)
    {
        InterGhost ghost = null;
        if (this.mIsMain)
        {
            ghost = Global.mInterClient.mMainCharacter;
        }
        if ((!yabiao_change && 
            ((ghost != null || Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost)) && 
            (ghost.escortCarStatus == 2))) && ((type != 0xaf0) && (type != 0xc1c)))
        {
            return;
        }
        if (this.mPlayer3DRenderComponent != null)
        {
            this.mPlayer3DRenderComponent.Dress(type, id);
        }
    }

    public void BeginSitting()
    {
        this.mIsSitting = true;
        this.mPlayer3DRenderComponent.Drink(true);
    }

    public void CanelSitting()
    {
        this.mIsSitting = false;
        this.mPlayer3DRenderComponent.Drink(false);
    }

    public bool IsWeddingPartyMode(bool showBox = false)
    {
        if (this.mDoubleMountFollowInfo.nType == 1)
        {
            if (showBox)
            {
                LoggerHelper.Warning("禁止使用改功能", null, true);
            }
            return true;
        }
        return false;
    }

    public bool OnMount
    {
        get
        {
            return this.onMount;
        }
    }

    public bool UpMount3D()
    {
        if (this.isOnMounting)
        {
            return true;
        }
        if (this.mIsMain && (Global.mInterClient.mMainCharacter.escortCarStatus == 2))
        {
            return false;
        }
        if (!this.mIsMain)
        {
            InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost) && (ghost.escortCarStatus == 2))
            {
                return false;
            }
        }
        if (this.mIsMain && !Global.mInterClient.mMainCharacter.HasMountAvata())
        {
            return false;
        }
        if (!this.CheckCanMount())
        {
            return false;
        }
        if (this.OnMount)
        {
            this.mPlayer3DRenderComponent.ModelUpMount();
            return true;
        }
        this.onMount = true;
        this.mPlayer3DRenderComponent.UpMountEffect();
        this.mPlayer3DRenderComponent.ModelUpMount();
        this.mPlayer3DRenderComponent.MountFlyAnim();
        if (this.mIsMain)
        {
            Global.mInterClient.OperatorMount(1, 0);
            SkillUtil.bestSkillIndex = -1;
            MsgDispatch.SendMsg(LocalMsgType.UPDATE_MAIN_PLAYER_MOUNT_STATUS, true, false);
            buffParent.AFSetY(0.5f);
        }
        return true;
    }

    public void DownMount3D()
    {
        if (!this.isOnMounting)
        {
            if (!this.OnMount)
            {
                if (this.mPlayer3DRenderComponent.mountAnimator)
                {
                    GameObjectExpand.AFHide(this.mPlayer3DRenderComponent.mountAnimator.gameObject);
                }
            }
            else if (this.isDie || (this.mPlayer3DRenderComponent.playerAnimator == null) || !this.mPlayer3DRenderComponent.playerAnimator.IsInFightAni())
            {
                this.onMount = false;
                this.mPlayer3DRenderComponent.DownMount();
                if (this.mIsMain)
                {
                    Global.mInterClient.OperatorMount(2, 0);
                    MsgDispatch.SendMsg(LocalMsgType.UPDATE_MAIN_PLAYER_MOUNT_STATUS, false, false);
                    buffParent.AFSetY(0f);
                }
            }
        }
    }

    public bool CheckCanMount()
    {
        if (this.isDie)
        {
            return false;
        }
        if (SystemOpenUtil.CheckSystemOpen(0x4cb) && SystemOpenUtil.CheckUIDOpen(0x4cb.ToString()))
        {
            if (!this.CheckIsLeapState())
            {
                return false;
            }
            if ((this.mPlayer3DRenderComponent.playerAnimator != null) && this.mPlayer3DRenderComponent.playerAnimator.IsInFightAni())
            {
                return false;
            }
            if (this.mIsMain)
            {
                if (DisplayMap.mIsCollecting || DisplayMap.mIsSitting)
                    return false;
                if (DisplayMap.mAutoFightState == DisplayMap.AutoFightState.AUTO_FIGHT_LOCK 
                    || DisplayMap.mAutoFightState == DisplayMap.AutoFightState.AUTO_FIGHT_SEARCH)
                    return false;
                if ((DisplayMap.mTarget != null) && DisplayMap.mTarget.IsWeddingPartyFollowMode(false))
                {
                    return false;
                }
            }
            if (this.isSwim)
            {
                if ((this.mPlayer3DRenderComponent.dressingMountId == this.mShipId) && (this.mShipId > 0))
                {
                    return true;
                }
                return false;
            }
            if (((Global.mInterClient != null) && (Global.mInterClient.mMap != null)) && (Global.mInterClient.mMap.mNotmount != 0))
            {
                if (!this.onMount)
                {
                    Global.Alert(Global.GetTip("CanNotUpMountTips", new object[0]), false, new object[0]);
                }
                return false;
            }
            InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost) && (ghost.escortCarStatus == 2))
            {
                return false;
            }
            return true;
        }
        return false;
    }

    public bool IsOnMount()
    {
        return this.onMount;
    }

    public void SetDoubleMount()
    {
        this.mPlayer3DRenderComponent.SetDoubleMount();
    }

    public bool IsDoubleMountMode()
    {
        if ((this.mDoubleMountFollowInfo.nState == 1) || (this.mDoubleMountFollowInfo.nState == 2))
        {
            return true;
        }
        return false;
    }

    public bool IsDoubleMountFollow(bool showBox = false)
    {
        if (this.mDoubleMountFollowInfo.nState == 2)
        {
            if (showBox)
            {
                Global.CancelDoubleMountBox(this.mDoubleMountFollowInfo.nType);
            }
            return true;
        }
        return false;
    }

    public bool CheckInSwim()
    {
        if ((this.mObjectType != 0x1f5) && (this.mObjectType != 0x3e7))
        {
            return false;
        }
        if (this.checkIdSwim)
        {
            this.BeginSwim();
            return true;
        }
        this.EndSwim();
        return false;
    }

    public void CheckDressShip()
    {
        if (((this.mObjectType == 0x1f5) || (this.mObjectType == 0x3e7)) && this.checkIdSwim)
        {
            if (this.mShipId > 0)
            {
                UtilPlayer3DHelper.ForceRenderChangeByMap(this);
                this.Dress(200, this.mShipId, false);
            }
            else
            {
                this.DownMount3D();
            }
        }
    }

    public void BeginSwim()
    {
        if ((this.mPlayer3DRenderComponent.playerRoot == null) || this.mPlayer3DRenderComponent.playerRoot.activeSelf)
        {
            if (!this.isSwim || !(this.mPlayer3DRenderComponent.playerAnimator && this.mPlayer3DRenderComponent.playerAnimator.IsInSwimAni()))
            {
                this.isSwim = true;
                this.mPlayer3DRenderComponent.SetSwimEffect(true, 0);
                if (this.mPlayer3DRenderComponent.playerAnimator)
                {
                    this.mPlayer3DRenderComponent.playerAnimator.BeginSwim();
                }
                if (this.mShipId > 0)
                {
                    UtilPlayer3DHelper.ForceRenderChangeByMap(this);
                    this.Dress(200, this.mShipId, false);
                }
                else
                {
                    this.DownMount3D();
                }
                this.mPlayer3DRenderComponent.ShowCloak(false);
                this.mPlayer3DRenderComponent.ShowTreasure(false);
                this.mPlayer3DRenderComponent.ShowHousePet(false);
                this.mPlayer3DRenderComponent.OnSettingPetActive(false);
                this.mPlayer3DRenderComponent.ShowWeaponActive(true);
                this.mPlayer3DRenderComponent.ShowHunHuan(false);
                this.mPlayer3DRenderComponent.ShowHunGu(false);
                this.mPlayer3DRenderComponent.ShowWing(false);
                this.mPlayer3DRenderComponent.ShowHaloEffect(false);
                this.mPlayer3DRenderComponent.ShowGodPowerEffect(false);
            }
        }
    }

    public void EndSwim()
    {
        if (this.isSwim)
        {
            this.mPlayer3DRenderComponent.SetSwimEffect(false, 0);
            this.isSwim = false;
            if (this.mPlayer3DRenderComponent.playerAnimator)
            {
                this.mPlayer3DRenderComponent.playerAnimator.EndSwim();
            }
            this.DownMount3D();
            this.mPlayer3DRenderComponent.dressingMountId = 0;
            this.mPlayer3DRenderComponent.ShowCloak(true);
            this.mPlayer3DRenderComponent.ShowTreasure(true);
            this.mPlayer3DRenderComponent.ShowHousePet(true);
            this.mPlayer3DRenderComponent.OnSettingPetActive(true);
            this.mPlayer3DRenderComponent.ShowWeaponActive(true);
            this.mPlayer3DRenderComponent.ShowHunHuan(true);
            this.mPlayer3DRenderComponent.ShowHunGu(true);
            this.mPlayer3DRenderComponent.ShowWing(true);
            this.mPlayer3DRenderComponent.ShowHaloEffect(true);
            this.mPlayer3DRenderComponent.ShowGodPowerEffect(true);
        }
    }

    public void TryTriggerGhostItem()
    {
        Dictionary<string, InterGhost>.Enumerator enumerator = Global.mInterClient.mMap.mGhosts.GetEnumerator();
        while (enumerator.MoveNext())
        {
            KeyValuePair<string, InterGhost> current = enumerator.Current;
            InterGhost ghost = current.Value;
            if ((ghost.mType == 0x1fd) && (DisplayMap.CalPointDistance(this.GetTransformX(), this.GetTransformZ(), ghost.mX, ghost.mY) <= ghost.mHair))
            {
                Global.mInterClient.TriggerGhostItem(ghost.mID, ghost.mX, ghost.mY, this.GetTransformX(), this.GetTransformZ());
                break;
            }
        }
        enumerator.Dispose();
    }

    public void CheckMainBuffState()
    {
        this.buffCanNotMove = false;
        this.buffCanNotSkill = false;
        this.buffCanNotAttack = false;
        this.buffCanNotJump = false;
        foreach (KeyValuePair<object, object> pair in Global.mInterClient.mMainCharacter.mStatus)
        {
            InterStatus tStatus = pair.Value as InterStatus;
            if (tStatus.dura > 0)
            {
                buff_msgDB _tempData = Global.Get_buff_msgDB(tStatus.id);
                if (_tempData != null)
                {
                    if (_tempData._can_move == 0)
                    {
                        this.buffCanNotMove = true;
                    }
                    if (_tempData._can_skill == 0)
                    {
                        this.buffCanNotSkill = true;
                    }
                    if (_tempData._can_attack == 0)
                    {
                        this.buffCanNotAttack = true;
                    }
                    if (_tempData._can_jump == 0)
                    {
                        this.buffCanNotJump = true;
                    }
                }
            }
        }
    }

    private bool CheckBuffNoInjureAction()
    {
        using (Dictionary<object, object>.Enumerator enumerator = Global.mInterClient.mMainCharacter.mStatus.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<object, object> pair = enumerator.Current;
                InterStatus tStatus = pair.Value as InterStatus;
                if (tStatus.dura > 0)
                {
                    buff_msgDB _tempData = Global.Get_buff_msgDB(tStatus.id);
                    if ((_tempData != null) && (_tempData._no_injure_action == 1))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void AddBuffEffect(int buffID)
    {
        if (buffID == 100015)
        {
            this.mPlayer3DRenderComponent.DressBanner();
        }
        else
        {
            this.playerBuffManager.AddBuff(buffID);
        }
    }

    public void RemoveBuffEffect(int buffID)
    {
        if (buffID == 100015)
        {
            this.mPlayer3DRenderComponent.RecycleBanner();
        }
        else
        {
            this.playerBuffManager.RemoveBuff(buffID);
        }
    }

    public void PlayReflectionBuff()
    {
        GameObject reflectionBuffEffect = PoolManager.Instance().Spawn("BuffReflectionPool", null);
        if (reflectionBuffEffect != null)
        {
            reflectionBuffEffect.transform.parent = this.buffParent;
            reflectionBuffEffect.transform.AFReset();
            AutoRecyclePool autoRecyclePool = reflectionBuffEffect.GetComponent<AutoRecyclePool>();
            if (autoRecyclePool != null)
            {
                autoRecyclePool.SetAutoRecycle("BuffReflectionPool", 1f, null);
            }
        }
    }

    private void AddAttackOrNameChangeListener()
    {
        MsgDispatch.AddListener(134, new Action<object>(this.OnResChangeAttacMode));
    }

    private void RemoveAttackOrNameChangeListener()
    {
        MsgDispatch.RemoveListener(134, new Action<object>(this.OnResChangeAttacMode));
    }

    private void OnResChangeAttacMode(object param)
    {
        if (!this.mIsMain)
        {
            this.RefreshHpBar(true);
        }
    }

    public void MarkMainAttacker()
    {
        this.isMainAttacker = true;
        this.RefreshHpBar(true);
        base.StopCoroutine("DelayResetMainAttacker");
        base.StartCoroutine("DelayResetMainAttacker");
    }

    private IEnumerator DelayResetMainAttacker()
    {
        yield return new WaitForSeconds(4f);
        this.isMainAttacker = false;
        this.RefreshHpBar(true);
    }

    public void ShowHpInTime(int second)
    {
        base.StopCoroutine("DelayResetShowHpInTime");
        base.StartCoroutine("DelayResetShowHpInTime", second);
        this.isTempShowHp = true;
        this.SetHP(this.mCurHp, this.mMaxHp);
    }

    private IEnumerator DelayResetShowHpInTime(int second)
    {
        yield return new WaitForSeconds((float) second);
        this.isTempShowHp = false;
        this.ShowName_Hp = false;
        this.SetHP(this.mCurHp, this.mMaxHp);
    }

    public void RefreshHpBar(bool autoChange = false)
    {
        if (autoChange)
        {
            this.hpBarColor = new HpBarColorSelector(this).Select();
        }
        Dictionary<string, object> aD = new Dictionary<string, object>();
        aD["userTempID"] = this.mParam;
        aD["hpBarColor"] = this.hpBarColor;
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_SCENE_OBJECT_HP_COLOR, aD, false);
    }

    public void SetHP(long cur_hp, long max_hp)
    {
        this.mCurHp = cur_hp;
        this.mMaxHp = max_hp;
        Dictionary<string, object> aD = new Dictionary<string, object>();
        aD["userTempID"] = this.mParam;
        aD["cur_hp"] = cur_hp;
        aD["max_hp"] = max_hp;
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_SCENE_OBJECT_HP_BY_ATTACK, aD, false);
    }

    public bool CheckNeedShowHPBar()
    {
        InterGhost stInterGhost = null;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out stInterGhost))
        {
            BangPaiActivityPanelLogic ins = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
            if (Global.MonsterIsPig(stInterGhost.mUniqueID))
            {
                return true;
            }
        }
        if ((this.mObjectType == 0x1fb) || (this.mObjectType == 0x1fd))
        {
            return false;
        }
        if (this.isTempShowHp)
        {
            return true;
        }
        InterGhost ghost = null;
        if ((Global.mInterClient.mMap.mGhosts.TryGetValue(this.mID.ToString(), out ghost) && (this.mObjectType == 0x1f6)) && (CheckFuncHelper.CheckBinary(ghost.mTeXiao, 1) && !this.isDie))
        {
            return true;
        }
        if ((Global.mInterClient == null) || (Global.mInterClient.mMap == null))
        {
            return false;
        }
        if (Global.mapNeedShowHPBar.Contains(Global.mInterClient.mMap.mMap_ID))
        {
            return true;
        }
        return false;
    }

    public void AutoGreet()
    {
        AFRandom random = new AFRandom();
        for (int i = 0; i < 5; i++)
        {
            random.Add(1, i);
        }
        int delay = (int) random.MakeResult();
        base.StartCoroutine(this.DelayToBeginGreet(delay));
    }

    private IEnumerator DelayToBeginGreet(int delay)
    {
        yield return new WaitForSeconds((float) delay);
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.Greet();
        }
    }

    public void ShowDropEffect(int mCloth)
    {
        if (this.mPlayer3DRenderComponent == null)
        {
            return;
        }
        if (UtilPlayer3DHelper.NeedShowSpecialEffectPlantClothID(mCloth))
        {
            this.mPlayer3DRenderComponent.ShowSpecialPlantEffect();
        }
        else
        {
            this.mPlayer3DRenderComponent.ShowPlantEffect();
        }
    }

    public void BeginCollect()
    {
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.BeginCollect();
        }
        this.mIsCollect = true;
        this.mPlayer3DRenderComponent.ShowWeaponActive(true);
        this.mPlayer3DRenderComponent.ShowCollectingEffect(true);
    }

    public void EndCollect()
    {
        if (this.mPlayer3DRenderComponent.playerAnimator)
        {
            this.mPlayer3DRenderComponent.playerAnimator.EndCollect();
        }
        this.mIsCollect = false;
        this.mPlayer3DRenderComponent.ShowWeaponActive(true);
        this.mPlayer3DRenderComponent.ShowCollectingEffect(false);
    }

    /// <summary>
    /// Base profession of a job number: NONE is 0, no job (it alone gets no base weapon); jobs are
    /// numbered from 1 (JobManager.Job), and the rest keep declaration order.
    /// </summary>
    public enum ProfessionBase
    {
        NONE = 0,
        WARRIOR = 1,
        MAGICOR = 2,
        ASSASINER = 3,
        TASO = 4
    }
}

/*
 * A skill button on a rotary skill controller: it turns clicks, press-and-hold, vertical drags, PC
 * keys and virtual-hotkey messages into skill casts, all funnelled through ClickHander.
 * ClickHander runs a chain of guards, settles on a target or a ground point, and hands a
 * UtilUseSkillParam to the player's attack routine through UseSkill. Cooldown display is started
 * by BeginCD and then advanced in Update every third frame from real time, drawing a radial sprite
 * and a countdown label. Message listeners link the button to cooldown-start, return-to-login,
 * navigation-arrival and hotkey events. If the target is out of range, the player walks there
 * first and the cast is retried once on arrival.
 */
using System.Collections;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;
using UnityEngine;

public class RotaryButton : MonoBehaviour
{
	/// <summary>
	/// Receives the TabClickMonster/TabClickPlayer calls when a drag switches target, and is
	/// notified by SetButton whenever the assigned skill changes.
	/// </summary>
	public RotaryContrillerView _RotaryContrillers;

	public UISprite Maskbg;

	public UISprite Bg;

	/// <summary>
	/// Its fill is one minus cooldown progress, so it starts full and empties as the cooldown runs
	/// out.
	/// </summary>
	public UISprite spriteCD;

	public GameObject objLock;

	public UILabel labelLock;

	public UILabel labelCountDown;

	public GameObject effect;

	public Transform particleEffectParent;

	/// <summary>
	/// When true, a plain click only flashes the effect; casting comes from the hold and release
	/// logic in PrivateOnPress and Update.
	/// </summary>
	public bool isRepeatButton;

	[HideInInspector]
	public bool Downing;

	/// <summary>
	/// The assigned skill ID. 0 marks an empty, locked slot, 6 gets a forward-dash target
	/// calculation, and 1904 is exempt from several guards in ClickHander.
	/// </summary>
	public int ButtonID;

	[HideInInspector]
	public bool mCDBegin;

	[HideInInspector]
	public float mCDTime;

	[HideInInspector]
	public float mCurCDTime;

	/// <summary>
	/// True only while a repeat button is held. Update adds to _time during this state to measure
	/// the hold.
	/// </summary>
	private bool DownMode;

	private float _time;

	private UIMsgReceive uiMsgReceive;

	public int skillTypeNumber;

	public int uid;

	public bool isPCType;

	/// <summary>
	/// Set when ClickHander starts walking toward an out-of-range target, so OnGoToEnd knows to
	/// retry the cast on arrival.
	/// </summary>
	private bool prepareSkill;

	private TweenScale effectTweenScale;

	private TweenAlpha effectTweenAlpha;

	private bool isLoadParticleEffect;

	/// <summary>
	/// Mouse Y at press time, recorded only for attack skills. 0 means no drag tracking, which also
	/// disables the cast on release.
	/// </summary>
	private float lastPressPosY = 0f;

	/// <summary>
	/// Real time of the last cooldown tick, so each tick adds the true elapsed time however many
	/// frames were skipped.
	/// </summary>
	private float time = 0f;

	private int frameCount = 0;

	/// <summary>
	/// Keeps the pending hide coroutine so a new particle display can restart its timer.
	/// </summary>
	private Coroutine countDownCor;

	private void Awake()
	{
		InitDefault();
		// Returning to login and to character select both wipe the local cooldown display.
		AllaNor.MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
		AllaNor.MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, BackLogin);
		AllaNor.MsgDispatch.AddListener("GodSkillPanelLogic_Update_Appear_Type", UpdateAppearType);
	}

	private void InitDefault()
	{
	}

	private void Start()
	{
		uiMsgReceive = Global.mUIReceive.GetComponent<UIMsgReceive>();
		effectTweenScale = effect.GetComponent<TweenScale>();
		effectTweenAlpha = effect.GetComponent<TweenAlpha>();
		// The GOTOEND listener lets a walk toward a distant target end in the cast the player
		// asked for.
		AllaNor.MsgDispatch.AddListener(LocalMsgType.SKILL_ENTER_CD, OnSkillEnterCd);
		AllaNor.MsgDispatch.AddListener(LocalMsgType.GOTOEND, OnGoToEnd);
		if (labelLock != null)
		{
			// The lock label text is built from a tip key plus the parent object's name.
			labelLock.text = Global.GetTip("MainUISkill_1", base.transform.parent.name);
		}
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.SKILL_ENTER_CD, OnSkillEnterCd);
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLogin);
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, BackLogin);
		AllaNor.MsgDispatch.RemoveListener("GodSkillPanelLogic_Update_Appear_Type", UpdateAppearType);
	}

	private void OnEnable()
	{
		// Update does not run while the object is inactive, so a cooldown still running in
		// SkillCDManager is restarted here with the value GetCD reports. This path reaches
		// PlayEffect before Start has run.
		AllaNor.MsgDispatch.AddListener(LocalMsgType.VMHotkey_Click, OnVMHotkeyClick);
		if (SkillCDManager.Instance.IsCDIng(ButtonID))
		{
			BeginCD(SkillCDManager.Instance.GetCD(ButtonID));
		}
	}

	private void OnDisable()
	{
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.VMHotkey_Click, OnVMHotkeyClick);
		HideEffect();
	}

	public void SetEffectPosition(Vector3 localPos)
	{
	}

	private void OnVMHotkeyClick(object param)
	{
		// The hotkey param is unboxed to int and compared with this button's slot number.
		if (skillTypeNumber == (int)param)
		{
			ClickHander();
		}
	}

	private void OnSkillEnterCd(object param)
	{
		if (ButtonID == (int)param)
		{
			EnterCD();
		}
	}

	/// <summary>
	/// value is cooldown progress from 0 to 1. Example: mCDTime 10 and value 0.25 give a fill of
	/// 0.75 and a label of (int)(10 - 2.5) + 1 = 8. A value of exactly 0 hides the label and clears
	/// the fill.
	/// </summary>
	public void SetCDFillAMount(float value, bool isCDOver = false)
	{
		if (spriteCD != null)
		{
			spriteCD.fillAmount = 1f - value;
		}
		if (value == 0f)
		{
			if (labelCountDown != null)
			{
				GameObjectExpand.AFHide(labelCountDown.gameObject);
			}
			if (spriteCD != null)
			{
				spriteCD.fillAmount = 0f;
			}
		}
		else
		{
			// A cooldown in progress hides the particle effect.
			if (particleEffectParent != null)
			{
				GameObjectExpand.AFHide(particleEffectParent.gameObject);
			}
			// The +1 keeps the label from reading 0 while time remains. For example, 0.5 s left
			// gives (int)0.5 + 1 = 1.
			int remainSeconds = (int)(mCDTime - mCDTime * value) + 1;
			if (labelCountDown != null)
			{
				labelCountDown.text = remainSeconds.ToString();
				GameObjectExpand.AFShow(labelCountDown.gameObject);
			}
		}
	}

	private void Update()
	{
		// Keyboard shortcuts apply only on PC and only while the player object exists. Slot 0 uses
		// F, and slots 1 to 8 use the number row or the keypad.
		if (isPCType && DisplayMap.mTarget != null)
		{
			switch (skillTypeNumber)
			{
			case 0:
				if (Input.GetKeyDown(KeyCode.F))
				{
					ClickHander();
				}
				break;
			case 1:
				if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1))
				{
					ClickHander();
				}
				break;
			case 2:
				if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2))
				{
					ClickHander();
				}
				break;
			case 3:
				if (Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3))
				{
					ClickHander();
				}
				break;
			case 4:
				if (Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4))
				{
					ClickHander();
				}
				break;
			case 5:
				if (Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5))
				{
					ClickHander();
				}
				break;
			case 6:
				if (Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6))
				{
					ClickHander();
				}
				break;
			case 7:
				if (Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Keypad7))
				{
					ClickHander();
				}
				break;
			case 8:
				if (Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Keypad8))
				{
					ClickHander();
				}
				break;
			}
		}
		if (isRepeatButton && DownMode)
		{
			// Unscaled time keeps the hold threshold in real seconds, so slow motion or fast
			// forward does not change it.
			_time += Time.unscaledDeltaTime;
			// For the first 0.3 s of a hold, only drags are checked. After that, ClickHander is
			// called on every frame for as long as the button stays down.
			if (!(_time >= 0.3f))
			{
				CheckIfChangeTarget();
			}
			else
			{
				ClickHander();
			}
		}
		frameCount++;
		// The cooldown display is refreshed on every third frame only.
		if (frameCount >= 3)
		{
			frameCount = 0;
			if (mCDBegin)
			{
				float elapsed = Time.realtimeSinceStartup - time;
				time = Time.realtimeSinceStartup;
				mCurCDTime += elapsed;
				SetCDFillAMount(mCurCDTime / mCDTime);
				// The fill reaches 0 once mCurCDTime catches up with mCDTime. The display is then
				// cleared and ticking stops.
				if (spriteCD.fillAmount <= 0f)
				{
					SetCDFillAMount(0f, isCDOver: true);
					mCDBegin = false;
				}
			}
		}
	}

	/// <summary>
	/// During the early part of a hold on an attack skill, a vertical drag of at least 65 pixels
	/// switches target: downward picks a monster, upward a player. Clearing lastPressPosY limits
	/// this to one switch per press and skips the later release cast. The cast fires at once if a
	/// target is now set.
	/// </summary>
	private void CheckIfChangeTarget()
	{
		if (lastPressPosY != 0f && InterSkill.IsAttack(ButtonID))
		{
			float dragY = Input.mousePosition.y - lastPressPosY;
			if (Mathf.Abs(dragY) >= 65f)
			{
				if (dragY < 0f)
				{
					_RotaryContrillers.TabClickMonster();
				}
				else
				{
					_RotaryContrillers.TabClickPlayer();
				}
				lastPressPosY = 0f;
				if (DisplayMap.mTarget.AttackTarget != null)
				{
					ClickHander();
				}
			}
		}
	}

	/// <summary>
	/// Called by the UI event system. Every click flashes the effect, but only non-repeat buttons
	/// cast from it.
	/// </summary>
	private void OnClick()
	{
		PlayEffect();
		if (!isRepeatButton)
		{
			ClickHander();
		}
	}

	private void OnPress(bool isDown)
	{
		if (isRepeatButton)
		{
			PrivateOnPress(isDown);
		}
	}

	private void PrivateOnPress(bool isDown)
	{
		if (isDown)
		{
			if (InterSkill.IsAttack(ButtonID))
			{
				lastPressPosY = Input.mousePosition.y;
			}
			Downing = true;
			DownMode = true;
			_time = 0f;
			return;
		}
		// A release with no matching press is ignored.
		if (!Downing)
		{
			return;
		}
		Downing = false;
		DownMode = false;
		_time = 0f;
		// A release casts only if an attack-skill press was recorded and no drag switch consumed
		// it. Other skills cast only through the 0.3 s hold.
		if (lastPressPosY > 0f)
		{
			ClickHander();
		}
		lastPressPosY = 0f;
	}

	/// <summary>
	/// CDTime is in seconds. Progress restarts from 0 and is measured from now.
	/// </summary>
	public void BeginCD(float CDTime)
	{
		PlayEffect();
		SetCDFillAMount(0f);
		mCDTime = CDTime;
		mCDBegin = true;
		time = Time.realtimeSinceStartup;
		mCurCDTime = 0f;
	}

	/// <summary>
	/// Clears the cooldown display and its state, whether or not a cooldown was running.
	/// </summary>
	private void BackLogin(object param)
	{
		if (IsCDIng())
		{
			SetCDFillAMount(0f);
		}
		mCurCDTime = 0f;
		mCDBegin = false;
	}

	public bool IsCDIng()
	{
		return mCDBegin;
	}

	/// <summary>
	/// Sitting is cancelled before any guard runs, so even a rejected press stands the player up.
	/// Guards come in this order: lock, player and client present, map, wedding and mount modes,
	/// animation and buff state by attack type, following. Target cleanup follows, then collecting,
	/// skill use, MP and cooldown, and only the last three show an alert.
	/// </summary>
	public void ClickHander()
	{
		if (DisplayMap.mIsSitting)
		{
			SittingData.Instance.CanelSitting();
		}
		if (objLock != null && objLock.activeSelf)
		{
			return;
		}
		if (DisplayMap.mTarget == null || Global.mInterClient == null)
		{
			return;
		}
		if (DisplayMap.IsMapLimitUseSkill(true))
		{
			return;
		}
		if (DisplayMap.mTarget.IsWeddingPartyMode(true))
		{
			return;
		}
		if (DisplayMap.mTarget.IsWeddingPartyFollowMode(true))
		{
			return;
		}
		if (DisplayMap.mTarget.IsDoubleMountFollow(true))
		{
			return;
		}
		if (!DisplayMap.mTarget.CanAnimatorMove(false) && !DisplayMap.mTarget.IsComboSkill() && ButtonID != 1904)
		{
			return;
		}
		int attackType = SkillUtil.GetAttackType(ButtonID);
		if (attackType == 1 && !DisplayMap.mTarget.CanBuffSkill())
		{
			return;
		}
		if (attackType == 0 && !DisplayMap.mTarget.CanBuffAttack() && ButtonID != 1904)
		{
			return;
		}
		if (DisplayMap.mFollowTargetID > 0)
		{
			Global.Alert(Global.GetTip("R_B_11435"));
			return;
		}
		// From here on the press counts as a manual attack, so auto cross-map travel and the last
		// path search are reset.
		DisplayMap.mIsCrossAuto = false;
		DisplayMap.ResetLastFindData();
		if (DisplayMap.mTarget.AttackTarget != null)
		{
			int mObjectType = DisplayMap.mTarget.AttackTarget.mObjectType;
			if (ButtonID != 1904)
			{
				if (mObjectType == InterGhost.GHOST_TYPE_PLANT || mObjectType == InterGhost.GHOST_TYPE_NPC)
				{
					return;
				}
				// Plants and NPCs, and monsters in the player's own group or team, block the cast
				// unless the skill is 1904.
				if (mObjectType == InterGhost.GHOST_TYPE_MONSTER && (DisplayGround.IsSameGroup(DisplayMap.mTarget.AttackTarget) || DisplayGround.IsSameTeamID(DisplayMap.mTarget.AttackTarget)))
				{
					return;
				}
			}
			if (DisplayMap.mTarget.AttackTarget.isDie)
			{
				DisplayMap.mTarget.AttackTarget = null;
			}
			else
			{
				Player3D player3D = DisplayMap.mTarget.AttackTarget as Player3D;
				InterGhost value = null;
				// A living monster target is dropped rather than blocking the cast if its ghost
				// entry cannot be hurt or shares the player's nation or allied nation.
				if (Global.mInterClient.mMap.mGhosts.TryGetValue(player3D.mID.ToString(), out value) && mObjectType == InterGhost.GHOST_TYPE_MONSTER && (value.mIsBeHurt == 0 || (value.mNation > 0 && (value.mNation == Global.mInterClient.mMainCharacter.mNation || value.mNation == Global.mInterClient.mMainCharacter.mAllyNation))))
				{
					DisplayMap.mTarget.AttackTarget = null;
				}
			}
		}
		if (DisplayMap.mIsCollecting && ButtonID != 1904)
		{
			return;
		}
		Player3DMain mTarget = DisplayMap.mTarget;
		if (!mTarget.CanUseSkill() && ButtonID != 1904)
		{
			return;
		}
		if (!SkillUtil.IsEnoughMp(ButtonID))
		{
			Global.Alert(Global.GetTip("R_B_11436"));
			return;
		}
		if (SkillCDManager.Instance.IsCDIng(ButtonID))
		{
			Global.Alert(Global.GetTip("R_B_11437"));
			return;
		}
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(ButtonID);
		// Skills with no definition, or with no auto-select target, are cast at an empty point
		// instead.
		if (defByIDAndLevel == null || defByIDAndLevel._t_auto_select_target == 0)
		{
			SkillToEmpty();
			return;
		}
		Player3D player3D2 = null;
		// Target types 1 and 2 aim at the player. Other types use the current attack target,
		// falling back to the nearest target, and cast at empty ground if none is found.
		if (defByIDAndLevel._t_target == 1 || defByIDAndLevel._t_target == 2)
		{
			player3D2 = DisplayMap.mTarget;
		}
		else
		{
			if (DisplayMap.mTarget.AttackTarget == null)
			{
				Player3D player3D3 = DisplayMap.mTarget.FindNearestTarget();
				if (player3D3 == null)
				{
					SkillToEmpty();
					return;
				}
				DisplayMap.mTarget.AttackTarget = DisplayMap.mLayerMid.find_object(player3D3.mParam);
			}
			player3D2 = (DisplayMap.mTarget.AttackTarget as Player3D);
		}
		if (DisplayMap.mTarget.AttackTarget != null)
		{
			DisplayMap.mOneAttack = true;
		}
		float transformX = mTarget.GetTransformX();
		float transformZ = mTarget.GetTransformZ();
		float transformX2 = player3D2.GetTransformX();
		float transformZ2 = player3D2.GetTransformZ();
		// The range is shrunk by 0.05 so that walking stops just inside the limit, and is floored
		// at 0.01. A limit of 3 gives 2.95, and a limit of 0 gives 0.01.
		float range = (float)defByIDAndLevel._t_range_limit - 0.05f;
		if (range <= 0f)
		{
			range = 0.01f;
		}
		if (!SkillUtil.IsInDistanceRange(transformX, transformZ, transformX2, transformZ2, range))
		{
			// Out of range: the player walks to within range, and OnGoToEnd calls ClickHander
			// again on arrival.
			prepareSkill = true;
			mTarget.AutoGotoNavPosHasDis(transformX2, transformZ2, range);
			return;
		}
		float transformX3 = player3D2.GetTransformX();
		float transformZ3 = player3D2.GetTransformZ();
		DisplayMap.mTarget.TurnLook(new Vector3(transformX3, 0f, transformZ3));
		uint mParam = player3D2.mParam;
		LeftTopControllerView.Instance.AttackModePrompt(ButtonID);
		bool isMask = false;
		// Skill 6 dashes forward by up to _t_pos_change units, probing each one-unit step with
		// fixposition. If the step at 3 of 5 fails, steps becomes 2, and the cast point is the
		// last step that succeeded.
		if (ButtonID == 6)
		{
			int steps = defByIDAndLevel._t_pos_change;
			Vector3 dirForPlayer = DisplayMap.mTarget.GetDirForPlayer();
			for (int i = 1; i <= steps; i++)
			{
				Vector3 position = DisplayMap.mTarget.GetTransformXYZ() + dirForPlayer * i;
				if (GameRecastManager._instance.fixposition(position, ref isMask) == null)
				{
					steps = i - 1;
					break;
				}
			}
			Vector3 transformXYZ = DisplayMap.mTarget.GetTransformXYZ();
			Vector3 dirForPlayer2 = DisplayMap.mTarget.GetDirForPlayer();
			Vector3 transformXYZ2 = transformXYZ + dirForPlayer2 * steps;
			Vector3 skill3Point = DisplayMap.GetSkill3Point(transformXYZ2.x, transformXYZ2.z);
			UseSkill(skill3Point.x, skill3Point.z, mParam);
		}
		else if (defByIDAndLevel._t_pos_change < 0)
		{
			int steps = Mathf.Abs(defByIDAndLevel._t_pos_change);
			Vector3 dirForPlayer3 = DisplayMap.mTarget.GetDirForPlayer(false);
			for (int j = 1; j <= steps; j++)
			{
				Vector3 position2 = DisplayMap.mTarget.GetTransformXYZ() + dirForPlayer3 * j;
				if (GameRecastManager._instance.fixposition(position2, ref isMask) == null)
				{
					steps = j - 1;
					break;
				}
			}
			Vector3 transformXYZ3 = DisplayMap.mTarget.GetTransformXYZ();
			Vector3 dirForPlayer4 = DisplayMap.mTarget.GetDirForPlayer(false);
			Vector3 position3 = transformXYZ3 + dirForPlayer4 * steps;
			Vector3 vector = GameRecastManager._instance.fixpositionV3(position3);
			if (vector.x != 0f || vector.z != 0f)
			{
				UseSkill(vector.x, vector.z, mParam);
			}
		}
		else
		{
			// Skills without a position change are aimed at the point GetSkill3Point returns for
			// the target.
			Vector3 skill3Point2 = DisplayMap.GetSkill3Point(player3D2.GetTransformX(), player3D2.GetTransformZ());
			float x = skill3Point2.x;
			float z = skill3Point2.z;
			UseSkill(x, z, mParam);
		}
	}

	/// <summary>
	/// Casts without a target (param 0). The point is the player's own position or, for
	/// position-changing skills, the farthest walkable unit step forward (non-negative value) or
	/// backward (negative value).
	/// </summary>
	private void SkillToEmpty()
	{
		Vector3 emptyPoint = GetEmptyPoint();
		float targetX = emptyPoint.x;
		float targetZ = emptyPoint.z;
		bool isMask = false;
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(ButtonID);
		if (defByIDAndLevel != null && defByIDAndLevel._t_pos_change != 0)
		{
			int steps = Mathf.Abs(defByIDAndLevel._t_pos_change);
			Vector3 dirForPlayer = DisplayMap.mTarget.GetDirForPlayer(defByIDAndLevel._t_pos_change >= 0);
			for (int i = 1; i <= steps; i++)
			{
				Vector3 position = DisplayMap.mTarget.GetTransformXYZ() + dirForPlayer * i;
				if (GameRecastManager._instance.fixposition(position, ref isMask) == null)
				{
					steps = i - 1;
					break;
				}
			}
			Vector3 transformXYZ = DisplayMap.mTarget.GetTransformXYZ();
			Vector3 dirForPlayer2 = DisplayMap.mTarget.GetDirForPlayer(defByIDAndLevel._t_pos_change >= 0);
			Vector3 transformXYZ2 = transformXYZ + dirForPlayer2 * steps;
			Vector3 skill3Point = DisplayMap.GetSkill3Point(transformXYZ2.x, transformXYZ2.z);
			targetX = skill3Point.x;
			targetZ = skill3Point.z;
		}
		LeftTopControllerView.Instance.AttackModePrompt(ButtonID);
		UseSkill(targetX, targetZ, 0u);
	}

	/// <summary>
	/// Returns the player's position. Both checks only log and do not stop the read.
	/// </summary>
	private Vector3 GetEmptyPoint()
	{
		if (DisplayMap.mTarget == null)
		{
			Debug.LogError("GetEmptyPoint-------------->>>mTarget null");
		}
		if (SkillUtil.GetDefByIDAndLevel(ButtonID) == null)
		{
			Debug.LogError("GetEmptyPoint-------------->>>skillDef null" + ButtonID);
		}
		return DisplayMap.mTarget.GetTransformXYZ();
	}

	/// <summary>
	/// Retries a cast that was postponed by walking toward the target.
	/// </summary>
	private void OnGoToEnd(object param)
	{
		if (prepareSkill)
		{
			ClickHander();
			prepareSkill = false;
		}
	}

	/// <summary>
	/// Stops gathering, loading and bonfire panels that a cast interrupts. It then builds the
	/// request from the caster's job, gender and server-facing angle, plus the target point and
	/// effect data.
	/// </summary>
	private void UseSkill(float targetX, float targetZ, uint targetParam)
	{
		if (DisplayMap.mPlantLoading != null && DisplayMap.mPlantLoading.mShowLoading)
		{
			DisplayMap.mPlantLoading.StopLoading();
		}
		if (YunShiPanelView.mYunShiPanel != null && YunShiPanelView.mYunShiPanel.mShowLoading)
		{
			YunShiPanelView.mYunShiPanel.StopLoading();
		}
		if (JiMaoXinChangePanelView.JiMaoXin != null && JiMaoXinChangePanelView.JiMaoXin.mShowPanel_JiMaoXin)
		{
			JiMaoXinChangePanelView.JiMaoXin.HidePanel_JiMaoXin();
		}
		if (BonfireAndDuiJiuLogic.panelTwo != null)
		{
			BonfireAndDuiJiuLogic.panelTwo.StopPanel();
		}
		UtilUseSkillParam utilUseSkillParam = new UtilUseSkillParam();
		utilUseSkillParam.skillType = ButtonID;
		utilUseSkillParam.job = Global.mInterClient.mMainCharacter.mJob;
		utilUseSkillParam.gender = Global.mInterClient.mMainCharacter.mGender;
		utilUseSkillParam.targetX = targetX;
		utilUseSkillParam.targetZ = targetZ;
		utilUseSkillParam.targetParam = targetParam;
		utilUseSkillParam.angle = DisplayMap.mTarget.GetAngleForServer();
		utilUseSkillParam.buttontrigger = true;
		utilUseSkillParam.eff = new Eff();
		utilUseSkillParam.eff.ownerID = DisplayMap.mTarget.mParam;
		utilUseSkillParam.eff.paramID = targetParam;
		utilUseSkillParam.eff.emptyX = targetX;
		utilUseSkillParam.eff.emptyY = targetZ;
		utilUseSkillParam.eff.godSkillAppearType = Global.mInterClient.godSkillAppearanceType;
		PlayEffectAndAttack(utilUseSkillParam);
	}

	private void PlayEffectAndAttack(UtilUseSkillParam usp)
	{
		DisplayMap.mTarget.PlayerAttackAndSkill(usp);
	}

	/// <summary>
	/// An ID of 0 turns the button into a locked, empty slot with its cooldown cleared, and hides
	/// it entirely if isShow is false. Any other ID resumes a cooldown the manager still holds,
	/// sets the icon, shows the button and unlocks it. ButtonID is stored last, so the controller
	/// notification sees the new skill.
	/// </summary>
	public void SetButton(int skillID, int type, bool isShow = true)
	{
		if (skillID == 0)
		{
			GameObjectExpand.AFHide(Maskbg.gameObject);
			if (objLock != null)
			{
				GameObjectExpand.AFShow(objLock);
			}
			SetCDFillAMount(0f);
			mCDBegin = false;
			if (!isShow)
			{
				GameObjectExpand.AFHide(base.gameObject);
			}
			GameObjectExpand.AFHide(particleEffectParent.gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(Maskbg.gameObject);
			float cD = SkillCDManager.Instance.GetCD(skillID);
			if (cD > 0f)
			{
				BeginCD(cD);
			}
			SetIcon(skillID);
			GameObjectExpand.AFShow(base.gameObject);
			if (objLock != null)
			{
				GameObjectExpand.AFHide(objLock);
			}
		}
		GetComponent<Collider>().enabled = true;
		ButtonID = skillID;
		_RotaryContrillers.OnRotaryButtonChange();
	}

	/// <summary>
	/// An empty slot stays locked. An assigned skill shows its icon and loses the lock overlay.
	/// </summary>
	public void UnlockButton()
	{
		if (ButtonID == 0)
		{
			GameObjectExpand.AFShow(objLock);
			return;
		}
		if (Maskbg != null)
		{
			GameObjectExpand.AFShow(Maskbg.gameObject);
		}
		if (objLock != null)
		{
			GameObjectExpand.AFHide(objLock);
		}
		GameObjectExpand.AFHide(particleEffectParent.gameObject);
	}

	private void SetIcon(int skillTypeID)
	{
		if (Maskbg != null)
		{
			Maskbg.spriteName = GetSkillIcon(skillTypeID);
			GameObjectExpand.AFHideShow(Maskbg.gameObject);
		}
	}

	/// <summary>
	/// Searches every loaded skill definition in turn and returns the icon of the first one whose
	/// _skill_id matches.
	/// </summary>
	private string GetSkillIcon(int skillID)
	{
		foreach (skilldefDB value in SkillUtil.skillDefDicString.Values)
		{
			if (value._skill_id == skillID)
			{
				return value._t_icon;
			}
		}
		return string.Empty;
	}

	private void UpdateAppearType(object param)
	{
	}

	private void EnterCD()
	{
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(ButtonID);
		if (defByIDAndLevel._t_cd > 0)
		{
			// Dividing by 1000 converts the definition's cooldown into the seconds that BeginCD
			// expects.
			BeginCD(defByIDAndLevel._t_cd / 1000);
		}
	}

	/// <summary>
	/// The tweens are fetched again if they are missing, because OnEnable can reach this method
	/// before Start has cached them. Resetting each tween before playing it restarts the flash on
	/// every call.
	/// </summary>
	private void PlayEffect()
	{
		GameObjectExpand.AFShow(effect.gameObject);
		if (effectTweenAlpha == null)
		{
			effectTweenAlpha = effect.GetComponent<TweenAlpha>();
		}
		if (effectTweenScale == null)
		{
			effectTweenScale = effect.GetComponent<TweenScale>();
		}
		effectTweenScale.ResetToBeginning();
		effectTweenAlpha.ResetToBeginning();
		effectTweenScale.PlayForward();
		effectTweenAlpha.PlayForward();
	}

	private void HideEffect()
	{
		GameObjectExpand.AFHide(effect);
	}

	/// <summary>
	/// Clears the cooldown visuals and sets mCDTime to 0.
	/// </summary>
	private void HideCD()
	{
		if (spriteCD != null)
		{
			spriteCD.fillAmount = 0f;
		}
		if (labelCountDown != null)
		{
			GameObjectExpand.AFHide(labelCountDown.gameObject);
		}
		GameObjectExpand.AFHide(effect);
		mCDTime = 0f;
	}

	/// <summary>
	/// The particle effect is loaded into particleEffectParent once, then only shown on later
	/// calls. With needHide on an active object, any pending hide is cancelled and a fresh one is
	/// scheduled.
	/// </summary>
	private void ShowParticleEffect(string name, bool needHide = true)
	{
		if (!isLoadParticleEffect)
		{
			UIEffectParam uIEffectParam = new UIEffectParam();
			uIEffectParam.uiCenterSprite = particleEffectParent.GetComponent<UISprite>();
			uIEffectParam.effectName = name;
			uIEffectParam.parentTf = particleEffectParent;
			UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
			isLoadParticleEffect = true;
		}
		GameObjectExpand.AFShow(particleEffectParent.gameObject);
		if (needHide && base.gameObject.activeInHierarchy)
		{
			if (countDownCor != null)
			{
				StopCoroutine(countDownCor);
				countDownCor = null;
			}
			countDownCor = StartCoroutine(countDownHide());
		}
	}

	private IEnumerator countDownHide()
	{
		// Waits for the cached WaitForSeconds_05 delay before hiding the particles.
		yield return WaitForSecondsCache.WaitForSeconds_05;
		GameObjectExpand.AFHide(particleEffectParent.gameObject);
	}
}

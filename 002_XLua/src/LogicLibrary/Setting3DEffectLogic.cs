/*
 * Connects a settings view to the handlers here, loads saved options from PlayerPrefs into its
 * check objects and sliders, and writes them back when the view is destroyed. On the
 * "Setting3DEffectData_Awake" message, Awake stores the view, assigns every Logic* delegate on it
 * and shows a preview model. The view then calls those delegates. They toggle check objects,
 * mirror values into Setting3DStatic and send local messages so other systems refresh. Awake must
 * run before any other handler, because each one uses data. Shield options go to the server
 * instead, and camera options apply and save at once.
 */
using System;
using AllaNor;
using XLua;
using UnityEngine;
using System.Collections.Generic;

namespace LogicLibrary
{
    /// <summary>
    /// [Hotfix] lets XLua replace this class's methods from Lua at runtime.
    /// </summary>
    [Hotfix]
	public class Setting3DEffectLogic
	{
		/// <summary>
		/// The view driven by this logic. It is set only by the first Awake and kept after that.
		/// </summary>
		public Setting3DEffectView data;

        /// <summary>
        /// The listener stays registered until LogicOnDestroy removes it.
        /// </summary>
        public Setting3DEffectLogic()
        {
            MsgDispatch.AddListener("Setting3DEffectData_Awake", Awake);
        }

		#region 逻辑接口
		/// <summary>
		/// Only the first call takes param. A later Awake rebinds the delegates onto the view
		/// already stored and ignores the new param. int.Parse throws if the config value is not an
		/// integer.
		/// </summary>
		private void Awake(object param)
		{
			if (data == null)
			{
				data = (Setting3DEffectView)param;
			}
			data.LogicOnDestroy = LogicOnDestroy;
			data.LogicStart = LogicStart;
			data.LogicOnCheck = LogicOnCheck;
			data.LogicOnMusicChange = LogicOnMusicChange;
			data.LogicOnSoundChange = LogicOnSoundChange;
			data.LogicOnPeopleChange = LogicOnPeopleChange;
			data.LogicOnReturnCharacter = LogicOnReturnCharacter;
			data.LogicOnSwitchAccount = LogicOnSwitchAccount;
			data.LogicOnReset = LogicOnReset;

			// A model ID of 0 makes ShowMode do nothing.
			ShowMode(int.Parse(Global.GetGlobalConfig("SettingPanel_ModelID")));
		}

		/// <summary>
		/// 按钮响应 对象销毁时
		/// </summary>
		/// <param name="param">Parameter.</param>
		void LogicOnDestroy(System.Object param)
		{
			// Save reads the check objects on data, so it runs before the listener is dropped,
			// while the view still exists.
			Save();
			MsgDispatch.RemoveListener("Setting3DEffectData_Awake", Awake);
		}

		/// <summary>
		/// Logics the start.
		/// </summary>
		/// <param name="param">Parameter.</param>
		void LogicStart(System.Object param)
		{
			Load();
		}

		/// <summary>
		/// 加载设置
		/// </summary>
		void Load()
		{
			// Levels 1 to 3 apply a quality preset, and any other value leaves the effect checks
			// as they are. The preset also sets four hide checks, but the lines below then reload
			// those from PlayerPrefs, so saved choices win.
			int quality = Setting3DStatic.mQualityLevel;
			switch (quality)
			{
				case 1: OnEffect1(); break;
				case 2: OnEffect2(); break;
				case 3: OnEffect3(); break;
			}
            //声音加载
            data.objGouMusic.SetActive(PlayerPrefs.GetInt("Setting_Music") == 1);
            data.objGouSound.SetActive(PlayerPrefs.GetInt("Setting_Sound") == 1);
            // The bars load the saved Setting_Music_Value and Setting_Sound_Value, and are full
            // when no value is stored.
            data.barMusic.value = PlayerPrefs.GetFloat("Setting_Music_Value", 1f);
            data.barSound.value = PlayerPrefs.GetFloat("Setting_Sound_Value", 1f);
            //同屏显示人数
            data.barPeople.value = PlayerPrefs.GetFloat("Setting_Player_Value_BAR");
			data.PBplayer.text = Global.GetTip("S_DE_L_11008", PlayerPrefs.GetInt("Setting_Player_Value"));

            data.objGouOtherSkillEffect.SetActive(PlayerPrefs.GetInt("Setting_Hide_Other_Skill_Effect") == 1);
            data.objGouOtherPlayerEff.SetActive(PlayerPrefs.GetInt("Setting_Hide_Other_Body_Effect") == 1);
            data.objRaiseDragon.SetActive(PlayerPrefs.GetInt("Setting_Raise_Dragon_Effect") == 1);
            data.objGouFlowerEff.SetActive(PlayerPrefs.GetInt("Setting_Hide_Flower_Effect") == 1);
            data.objGouOtherSuiCong.SetActive(PlayerPrefs.GetInt("Setting_Hide_Other_Attendants") == 1);
            // Exact float comparison: a stored size that equals none of the three mSize entries
            // leaves all three checks off. With no stored size, only the middle check is
            // activated.
            if (PlayerPrefs.HasKey("Setting_CAMERA_SIZE"))
            {
                float size = PlayerPrefs.GetFloat("Setting_CAMERA_SIZE");
                data.objGouCamera1.SetActive(size == AFDragRota.mSize[0]);
                data.objGouCamera2.SetActive(size == AFDragRota.mSize[1]);
                data.objGouCamera3.SetActive(size == AFDragRota.mSize[2]);
            }
            else
            {
                data.objGouCamera2.SetActive(true);
            }
		}

		/// <summary>
		/// The pooled model is created once and reused. Each call only loads a new model into it.
		/// </summary>
		void ShowMode(int avata)
		{
			if (avata == 0)
			{
				return;
			}

			if (data.ui3DModel == null)
			{
				data.ui3DModel = UI3DModelMgr.Pool(data.model_spr.gameObject);
				data.ui3DModel.SetRotateStatus(true);
			}

			// This also covers Pool returning null, in which case no model is loaded.
			if (data.ui3DModel != null)
			{
				PlayerSculptParam cur_sculpt_param = new PlayerSculptParam();
				cur_sculpt_param.instanceID = avata;
				cur_sculpt_param.systemUId = 1155;
				cur_sculpt_param.centerSprite = data.model_spr;
				data.ui3DModel.SetRotateStatus(true);
				data.ui3DModel.LoadOtherModel(cur_sculpt_param);
			}
		}

		/// <summary>
		/// 保存设置
		/// </summary>
		private void Save()
		{
			// Quality is picked by priority: 3 beats 2, which beats 1. If effect2 and effect3 are
			// both active, 3 is saved. If none is active, 1 is saved.
			SaveMusicSound();
			int quality = 1;
			if (data.objGouEffect3.activeSelf)
			{
				quality = 3;
			}
			else if (data.objGouEffect2.activeSelf)
			{
				quality = 2;
			}
			else
			{
				quality = 1;
			}
			//画质
			PlayerPrefs.SetInt("Setting_Quality", quality);
			//同屏显示人数
			PlayerPrefs.SetInt("Setting_Player_Value", Setting3DStatic.showPlayerNumber);
            // These three messages are sent before the hide flags below are written to
            // Setting3DStatic, while the last three are sent after them.
            MsgDispatch.SendMsg(LocalMsgType.SETTING_PLAYER_ACTIVE, null, false);
            MsgDispatch.SendMsg(LocalMsgType.SETTING_TITLE_ACTIVE, null, false);
            MsgDispatch.SendMsg(LocalMsgType.SETTING_OTHER_NAME_ACTIVE, null, false);
            //人物技能显示
            PlayerPrefs.SetInt("Setting_Hide_Other_Skill_Effect", data.objGouOtherSkillEffect.activeSelf ? 1 : 0);
            // Each option is stored as 1/0 and mirrored into Setting3DStatic, so running code can
            // read it without PlayerPrefs.
            Setting3DStatic.hideOtherSkillEffect = data.objGouOtherSkillEffect.activeSelf;
            //身体装备等显示
            PlayerPrefs.SetInt("Setting_Hide_Other_Body_Effect", data.objGouOtherPlayerEff.activeSelf ? 1 : 0);
            Setting3DStatic.hideOtherBodyEffect = data.objGouOtherPlayerEff.activeSelf;
            //召唤龙魂显示
            PlayerPrefs.SetInt("Setting_Raise_Dragon_Effect", data.objRaiseDragon.activeSelf ? 1 : 0);
            Setting3DStatic.hideOtherRaiseDragonEffect = data.objRaiseDragon.activeSelf;
            //点洒花显示
            PlayerPrefs.SetInt("Setting_Hide_Flower_Effect", data.objGouFlowerEff.activeSelf ? 1 : 0);
            Setting3DStatic.hideFlowerEffect = data.objGouFlowerEff.activeSelf;
            //人物随从显示
            PlayerPrefs.SetInt("Setting_Hide_Other_Attendants", data.objGouOtherSuiCong.activeSelf ? 1 : 0);
            Setting3DStatic.hideOtherAttendants = data.objGouOtherSuiCong.activeSelf;
            MsgDispatch.SendMsg(LocalMsgType.SETTING_PET_ACTIVE, null, false);
            MsgDispatch.SendMsg(LocalMsgType.SETTING_EFFECTS_ACTIVE, null, false);
            MsgDispatch.SendMsg(LocalMsgType.REFRESH_LITTLE_MAP_UI_SETTING, null, false);
		}

		/// <summary>
		/// Writes both checks and both volumes to PlayerPrefs and Setting3DStatic, then calls
		/// SoundInit. Slider handlers call this on every change, so volume applies immediately.
		/// </summary>
		private void SaveMusicSound()
		{
			PlayerPrefs.SetInt("Setting_Music", data.objGouMusic.activeSelf ? 1 : 0);
			Setting3DStatic.openMusic = data.objGouMusic.activeSelf;
			PlayerPrefs.SetInt("Setting_Sound", data.objGouSound.activeSelf ? 1 : 0);
			Setting3DStatic.openSound = data.objGouSound.activeSelf;
			PlayerPrefs.SetFloat("Setting_Music_Value", data.barMusic.value);
			Setting3DStatic.musicValue = data.barMusic.value;
			PlayerPrefs.SetFloat("Setting_Sound_Value", data.barSound.value);
			Setting3DStatic.soundValue = data.barSound.value;
            Global.uiMsgReceive.SoundInit();
		}

		/// <summary>
		/// 保存设置
		/// </summary>
		private void SavePeopleNum()
		{
			// The count is the bar fraction times the maximum, truncated. Bar 0.75 with max 20
			// gives 15. Bar 0.99 with max 10 gives 9.9, which becomes 9.
			int maxPeople = Setting3DStatic.maxPlayerNumber;
			int num = (int)(data.barPeople.value * maxPeople);
			//同屏显示人数
			PlayerPrefs.SetFloat("Setting_Player_Value_BAR", data.barPeople.value);
			data.PBplayer.text = Global.GetTip("S_DE_L_11008", num);
			Setting3DStatic.showPlayerNumber = num;	
		}

		/// <summary>
		/// 按钮响应 勾选
		/// </summary>
		/// <param name="param">Parameter.</param>
		void LogicOnCheck(System.Object param)
		{
			// param must be a string or the cast throws. Unknown names fall through and do
			// nothing. Toggle cases flip one check, and effect and camera cases select one of
			// three.
			string name = (string)param;
			switch (name)
			{
				case "music": data.objGouMusic.SetActive(!data.objGouMusic.activeSelf); break;
				case "sound": data.objGouSound.SetActive(!data.objGouSound.activeSelf); break;
				case "effect1": OnEffect1(); break;
				case "effect2": OnEffect2(); break;
				case "effect3": OnEffect3(); break;
				case "otherskilleff": data.objGouOtherSkillEffect.SetActive(!data.objGouOtherSkillEffect.activeSelf); break;
				case "otherplayereff": data.objGouOtherPlayerEff.SetActive(!data.objGouOtherPlayerEff.activeSelf); break;
				case "otherraisedragoneff": data.objRaiseDragon.SetActive(!data.objRaiseDragon.activeSelf); break;
				case "otherflowereff": data.objGouFlowerEff.SetActive(!data.objGouFlowerEff.activeSelf); break;
				case "othersuicong": data.objGouOtherSuiCong.SetActive(!data.objGouOtherSuiCong.activeSelf); break;

                // Shield options change no local UI. Each sends a C_S_SetSystemShield as misc
                // message 119, and the cases differ only in nType.
                case "bangpai"://屏蔽帮派
                {
                    Misc.C_S_SetSystemShield stGuildVal = new Misc.C_S_SetSystemShield();
                    stGuildVal.nType = 3;
                    Global.SendLuaMsg("misc", 119, stGuildVal);
                }
                    break;
                case "haoyou"://屏蔽好友
                {
                        Misc.C_S_SetSystemShield stFriendVal = new Misc.C_S_SetSystemShield();
                        stFriendVal.nType = 2;
                        Global.SendLuaMsg("misc", 119, stFriendVal);
                    }
                    break;
                case "zudui"://屏蔽组队
                {
                        Misc.C_S_SetSystemShield stTeamVal = new Misc.C_S_SetSystemShield();
                        stTeamVal.nType = 1;
                        Global.SendLuaMsg("misc", 119, stTeamVal);
                    }
                    break;

                case "camera1": OnCamera1(); break;
				case "camera2": OnCamera2(); break;
				case "camera3": OnCamera3(); break;
                case "privateChat":
                    {
                        Misc.C_S_SetSystemShield stPrivateChat = new Misc.C_S_SetSystemShield();
                        stPrivateChat.nType = 4;
                        Global.SendLuaMsg("misc", 119, stPrivateChat);
                    }
                    break;
            }
		}

		/// <summary>
		/// Both slider handlers save music and sound together, so either change persists all four
		/// values.
		/// </summary>
		void LogicOnMusicChange(System.Object param)
		{
			SaveMusicSound();
		}

		void LogicOnSoundChange(System.Object param)
		{
			SaveMusicSound();
		}

		void LogicOnPeopleChange(System.Object param)
		{
			SavePeopleNum();
		}

		/// <summary>
		/// Sends BACKSELECTCHAR and clears the auto-login flag so the map does not log back in by
		/// itself.
		/// </summary>
		void LogicOnReturnCharacter(System.Object param)
		{
			MsgDispatch.SendMsg(LocalMsgType.BACKSELECTCHAR, null, true);
			DisplayMap.mIsAutoLogin = false;
		}

		void LogicOnSwitchAccount(System.Object param)
		{
            // Replaces the horn data list with a new empty one, hides the horn display and deletes
            // social messages. It then goes back to login, clears auto-login, reports the switch
            // and mutes the talk channel.
            float time = Time.time;
            LoggerHelper.Debug("!!! LogicOnSwitchAccount" + time);
            Global.uiMsgReceive._GamePanelController.mLabaDataTb = new List<Dictionary<string, object>>();
            MsgDispatch.SendMsg("ChangeAccountHide_ChatHorn");

            Global.DeleteSocialMessage();

            MsgDispatch.SendMsg(LocalMsgType.BACKLOGIN, true, true);
			DisplayMap.mIsAutoLogin = false;
            //换账号成功
            MsgDispatch.SendMsg("Recieve_SwitchAccount", true, true);

            GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.mute, true);
		}

        /// <summary>
        /// 按钮响应 恢复默认
        /// </summary>
        /// <param name="param">Parameter.</param>
        void LogicOnReset(System.Object param)
        {
            // param must be a bool. true applies fixed defaults: both checks on, volumes 0.5,
            // people bar full. false reloads saved values, defaulting to checks on, volumes 0.5
            // and bar 1. Both show the maximum player count in the label.
            bool notShowMessage = (bool)param;
            if (notShowMessage)
            {
                data.objGouMusic.AFShow();
                data.objGouSound.AFShow();
                data.barMusic.value = 0.5f;
                data.barSound.value = 0.5f;

                data.barPeople.value = 1f;
                data.PBplayer.text = Global.GetTip("S_DE_L_11008", Setting3DStatic.maxPlayerNumber);
            }
            else {
                data.objGouMusic.SetActive(PlayerPrefs.GetInt("Setting_Music", 1) == 1);
                data.objGouSound.SetActive(PlayerPrefs.GetInt("Setting_Sound", 1) == 1);
                data.barMusic.value = PlayerPrefs.GetFloat("Setting_Music_Value", 0.5f);
                data.barSound.value = PlayerPrefs.GetFloat("Setting_Sound_Value", 0.5f);
                data.barPeople.value = PlayerPrefs.GetFloat("Setting_Player_Value_BAR", 1f);
                data.PBplayer.text = Global.GetTip("S_DE_L_11008", Setting3DStatic.maxPlayerNumber);

            }
            // The quality level is read after DefauleSetting, so the preset applied is whatever
            // level that call leaves.
            Setting3DStatic.DefauleSetting(true);
            int quality = Setting3DStatic.mQualityLevel;
            switch (quality)
            {
                case 1: OnEffect1(); break;
                case 2: OnEffect2(); break;
                case 3: OnEffect3(); break;
            }
            // The camera goes back to the middle size, which also writes Setting_CAMERA_SIZE. Save
            // then persists all other options.
            OnCamera2();
            Save();
        }

		/// <summary>
		/// 按钮响应 画质
		/// </summary>
		void OnEffect1()
		{
			// Level 1 activates all four hide checks. The flower check is never touched by any
			// preset. Presets change only the UI; Setting3DStatic gets the hide flags when Save
			// runs.
			Setting3DStatic.mQualityLevel = 1;
			data.objGouEffect1.AFShow();
			data.objGouEffect2.AFHide();
			data.objGouEffect3.AFHide();
			data.objGouOtherSkillEffect.AFShow();
			data.objGouOtherPlayerEff.AFShow();
			data.objGouOtherSuiCong.AFShow();
			data.objRaiseDragon.AFShow();
		}

		/// <summary>
		/// 按钮响应 画质
		/// </summary>
		void OnEffect2()
		{
			// Level 2 keeps the skill and attendant checks active and deactivates the body and
			// dragon checks.
			Setting3DStatic.mQualityLevel = 2;
			data.objGouEffect1.AFHide();
			data.objGouEffect2.AFShow();
			data.objGouEffect3.AFHide();
			data.objGouOtherSkillEffect.AFShow();
			data.objGouOtherPlayerEff.AFHide();
			data.objGouOtherSuiCong.AFShow();
			data.objRaiseDragon.AFHide();
		}

		/// <summary>
		/// 按钮响应 画质
		/// </summary>
		void OnEffect3()
		{
			// Level 3 deactivates all four hide checks.
			Setting3DStatic.mQualityLevel = 3;
			data.objGouEffect1.AFHide();
			data.objGouEffect2.AFHide();
			data.objGouEffect3.AFShow();
			data.objGouOtherSkillEffect.AFHide();
			data.objGouOtherPlayerEff.AFHide();
			data.objGouOtherSuiCong.AFHide();
			data.objRaiseDragon.AFHide();
		}

		/// <summary>
		/// 按钮响应 近视野
		/// </summary>
		void OnCamera1()
		{
			// SetCurSize gets the size truncated to int along with the option index, while
			// orthographicSize gets the full float. A size of 7.5 passes 7 to SetCurSize and 7.5
			// to the camera. The size is saved at once, not on Save.
			DisplayMap.GameCameraSize = AFDragRota.mSize[0];
			CameraManager.MainCamera.transform.GetComponent<AFDragRota>().SetCurSize((int)DisplayMap.GameCameraSize, 0);
			PlayerPrefs.SetFloat("Setting_CAMERA_SIZE", DisplayMap.GameCameraSize);
			CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
			data.objGouCamera1.AFShow();
			data.objGouCamera2.AFHide();
			data.objGouCamera3.AFHide();
		}

		/// <summary>
		/// 按钮响应 中视野
		/// </summary>
		void OnCamera2()
		{
			// Same steps as OnCamera1 with mSize index 1. LogicOnReset also uses this as the
			// default.
			DisplayMap.GameCameraSize = AFDragRota.mSize[1];
			CameraManager.MainCamera.transform.GetComponent<AFDragRota>().SetCurSize((int)DisplayMap.GameCameraSize, 1);
			PlayerPrefs.SetFloat("Setting_CAMERA_SIZE", DisplayMap.GameCameraSize);
			CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
			data.objGouCamera1.AFHide();
			data.objGouCamera2.AFShow();
			data.objGouCamera3.AFHide();
		}

		/// <summary>
		/// 按钮响应 远视野
		/// </summary>
		void OnCamera3()
		{
			// Same steps as OnCamera1 with mSize index 2.
			DisplayMap.GameCameraSize = AFDragRota.mSize[2];
			CameraManager.MainCamera.transform.GetComponent<AFDragRota>().SetCurSize((int)DisplayMap.GameCameraSize, 2);
			PlayerPrefs.SetFloat("Setting_CAMERA_SIZE", DisplayMap.GameCameraSize);
			CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
			data.objGouCamera1.AFHide();
			data.objGouCamera2.AFHide();
			data.objGouCamera3.AFShow();
		}
		#endregion
	}
}

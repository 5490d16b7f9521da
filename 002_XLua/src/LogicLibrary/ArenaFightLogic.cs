/*
 * Drives an arena duel overlay by reacting to dispatcher messages rather than being called
 * directly. A view object arrives through the Awake message and must be bound before the other
 * handlers do anything. A battle-info message deserializes the opponent's data, shows the panel,
 * fills both VS slots and starts two coroutines on the view: a three-second start countdown and a
 * remaining-time clock. Leaving a map whose last id contains "jjc" hides the panel, stops those
 * coroutines and restores the camera size. Showing and hiding also broadcast a
 * controller-visibility message whose type depends on PKType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Arena;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	public class ArenaFightLogic
	{
		/// <summary>
		/// m_countTime starts at 3 so the first countdown shows three ticks. The six listeners
		/// registered here are removed only by OnDestroy, and only when the destroyed view is the
		/// bound one.
		/// </summary>
		public ArenaFightLogic()
		{
            this.m_countTime = 3;
            MsgDispatch.AddListener("ArenaFightLogic_Awake", new Action<object>(this.Awake));
			MsgDispatch.AddListener("ArenaFightLogic_OnDestroy", new Action<object>(this.OnDestroy));
			MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
			MsgDispatch.AddListener(1073, new Action<object>(this.Process_MAP_LEAVE));
			MsgDispatch.AddListener("ControllerShowUIFun", new Action<object>(this.OnShowFunctin));
			MsgDispatch.AddListener("CountDownFinish", new Action<object>(this.CountDownFinish));
		}

		/// <summary>
		/// Only the first view passed in is kept, and later Awake calls are ignored while one is
		/// bound. The view's camera tween callback is routed into OnUpdateValue so tweened sizes
		/// reach the main camera.
		/// </summary>
		private void Awake(object param)
		{
			if (this.ArenaFightDataMono == null)
			{
				this.ArenaFightDataMono = (ArenaFightData)param;
				this.ArenaFightDataMono.UpdateCameraTween = new DataCallLogic(this.OnUpdateValue);
			}
		}

		/// <summary>
		/// Destroy notices for any other view instance return without unregistering anything.
		/// </summary>
		private void OnDestroy(object param)
		{
			if (this.ArenaFightDataMono != (ArenaFightData)param)
			{
				return;
			}
			MsgDispatch.RemoveListener("ArenaFightLogic_Awake", new Action<object>(this.Awake));
			MsgDispatch.RemoveListener("ArenaFightLogic_OnDestroy", new Action<object>(this.OnDestroy));
			MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
			MsgDispatch.RemoveListener(1073, new Action<object>(this.Process_MAP_LEAVE));
			MsgDispatch.RemoveListener("ControllerShowUIFun", new Action<object>(this.OnShowFunctin));
			MsgDispatch.RemoveListener("CountDownFinish", new Action<object>(this.CountDownFinish));
			this.Arena_Answer_Battle_Info = null;
		}

		/// <summary>
		/// The payload is read as a dictionary with int "windowid" and "talkid" and a Stream under
		/// "msg". A missing key or a wrong type throws inside the try and is only logged, so
		/// nothing changes.
		/// </summary>
		private void CommonLuaMsg(object param)
		{
			if (this.ArenaFightDataMono == null)
			{
				return;
			}
			try
			{
				Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
				int windowId = (int)dictionary["windowid"];
				int talkId = (int)dictionary["talkid"];
				System.IO.Stream memoryStream = (System.IO.Stream)dictionary["msg"];
				// Only window 39 with talk 8 is handled. PKType is set to 1 before SetPanelState
				// because that method reads it to pick the broadcast type and to lock click
				// movement.
				if (windowId == 39 && talkId == 8)
				{
					this.PKType = 1;
					Msg_S_C_Arena_Answer_Battle_Info arena_Answer_Battle_Info = Global.ProtoDeserialize<Msg_S_C_Arena_Answer_Battle_Info>(memoryStream);
					this.Arena_Answer_Battle_Info = arena_Answer_Battle_Info;
					this.SetPanelState(true);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.Error(ex.Message, null, false);
            }
		}

		/// <summary>
		/// PKType is cleared only after SetPanelState(false) runs, so the hide path still sees 1,
		/// unlocks mouse movement and opens panel 1010. Leaving a map whose id lacks "jjc" leaves
		/// the panel as it is but still resets PKType.
		/// </summary>
		private void Process_MAP_LEAVE(object param)
		{
			if (this.ArenaFightDataMono == null)
			{
				return;
			}
			if (Global.mInterClient.mMap.mLastMap_ID.Contains("jjc"))
			{
				this.SetPanelState(false);
			}
			this.PKType = 0;
		}

		/// <summary>
		/// While fighting, a ControllerShowUIFun broadcast of type All from elsewhere hides the
		/// panel and clears Fighting. The view's coroutines are not stopped here.
		/// </summary>
		private void OnShowFunctin(object data)
		{
			if (this.ArenaFightDataMono == null)
			{
				return;
			}
			if (!this.Fighting)
			{
				return;
			}
			if (((ControllerShowData)data).Type == ControllerShowData.EventType.All)
			{
				this.Fighting = false;
				this.ArenaFightDataMono.ControlShow.gameObject.AFHide();
			}
		}

		/// <summary>
		/// Arena_Answer_Battle_Info must already be set before a show call, because InitVsInfo and
		/// limittime read it. Stopping all coroutines before starting the two new ones keeps a
		/// repeated show from running duplicate timers.
		/// </summary>
		private void SetPanelState(bool show)
		{
			if (show)
			{
				SystemOpenUtil.ClosePanel(0);
				this.ArenaFightDataMono.ControlShow.gameObject.AFShow();
				this.SetInitSize();
				this.InitVsInfo();
				this.Fighting = true;
				this.limittime = this.Arena_Answer_Battle_Info.nRemainTime;
                this.m_countTime = 3;
                // With m_countTime reset to 3, the timer sprite becomes "img_ltzd_z3" before the
                // countdown starts.
                this.ArenaFightDataMono.Timer.spriteName = "img_ltzd_z" + m_countTime.ToString();
				this.ArenaFightDataMono.StopAllCoroutines();
				this.ArenaFightDataMono.StartCoroutine(this.UpDate_Time());
				this.ArenaFightDataMono.StartCoroutine(this.StarCountdown());
				this.ArenaFightDataMono.Timer.MakePixelPerfect();
			}
			else
			{
				this.ArenaFightDataMono.ControlShow.gameObject.AFHide();
				this.Fighting = false;
				this.ArenaFightDataMono.StopAllCoroutines();
				this.ResetCameraSize();
			}
			// The visible flag sent is the inverse of show. The type is Friend when PKType is 1
			// and Guild otherwise.
			ControllerShowData data = new ControllerShowData(this.PKType == 1 ? ControllerShowData.EventType.Friend : ControllerShowData.EventType.Guild, !show);
			MsgDispatch.SendMsg("ControllerShowUIFun", data, false);
            if (this.PKType == 1)
            {
                XmlDataParse.mInstance.LockMouseClickMove = show;
                if (!show)
                {
                    SystemOpenUtil.OpenPanel(1010, null, false, null, 0);
                }
            }
        }

		/// <summary>
		/// This handler sends the same "hook" message that HideStarCountdown sends when the
		/// countdown reaches zero.
		/// </summary>
		private void CountDownFinish(object obj)
		{
			MsgDispatch.SendMsg("hook", true, true);
		}

		private void SetInitSize()
		{
        }

		private void PlayCameraAni()
		{
		}

        /// <summary>
        /// The camera goes back to DisplayMap.GameCameraSize, undoing any tweened size set through
        /// OnUpdateValue.
        /// </summary>
        private void ResetCameraSize()
        {
            CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
        }

        /// <summary>
        /// The parameter must be a boxed float, or the unboxing cast throws InvalidCastException.
        /// </summary>
        private void OnUpdateValue(object param)
        {
            float orthographicSize = (float)param;
            CameraManager.MainCamera.orthographicSize = orthographicSize;
        }

		/// <summary>
		/// Slot 1 is filled from the server's battle info and slot 0 from the local main character,
		/// and both HP bars are reset to full.
		/// </summary>
		private void InitVsInfo()
		{
            LoadJobIconData();
			this.ArenaFightDataMono.ArenaVsItems[1].Name.text = StringHelper.GetShortName(this.Arena_Answer_Battle_Info.strTargetName);
			this.ArenaFightDataMono.ArenaVsItems[1].HP.fillAmount = 1f;
			this.ArenaFightDataMono.ArenaVsItems[1].Power.text = this.Arena_Answer_Battle_Info.nAllce.ToString();
			this.ArenaFightDataMono.ArenaVsItems[1].Icon.spriteName = Global.GetPlayerHeadIconName(this.Arena_Answer_Battle_Info.nHeadIcon, this.Arena_Answer_Battle_Info.nGender, this.Arena_Answer_Battle_Info.nJob, false);
			this.ArenaFightDataMono.ArenaVsItems[1].IconBg.spriteName = Global.GetPlayerHeadIconBgName(this.Arena_Answer_Battle_Info.nHeadBackground);
			this.ArenaFightDataMono.ArenaVsItems[1].Job.text = Global.GetJobString(this.Arena_Answer_Battle_Info.nJob);
			this.ArenaFightDataMono.ArenaVsItems[1].Icon.MakePixelPerfect();
			this.ArenaFightDataMono.ArenaVsItems[1].IconBg.MakePixelPerfect();
			InterMsg.InterGhost interGhost = null;
			// The opponent's level text is set only when a ghost keyed by nID's string is on the
			// map. Otherwise the slot keeps whatever text it had.
			if (Global.mInterClient.mMap.mGhosts.TryGetValue(this.Arena_Answer_Battle_Info.nID.ToString(), out interGhost))
			{
				this.ArenaFightDataMono.ArenaVsItems[1].Level.text = Global.GetTotalLevelString(interGhost.mLevel, false, false, false);
			}
			this.ArenaFightDataMono.ArenaVsItems[1].CountryIcon.spriteName = Global.GetCountryIconName((int)this.Arena_Answer_Battle_Info.nCountry);
			this.ArenaFightDataMono.ArenaVsItems[0].Name.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
			this.ArenaFightDataMono.ArenaVsItems[0].HP.fillAmount = 1f;
			int appearanceID = Global.mInterClient.mMainCharacter.GetAppearanceID(2200);
			int mGender = Global.mInterClient.mMainCharacter.mGender;
			int mJob = Global.mInterClient.mMainCharacter.mJob;
			this.ArenaFightDataMono.ArenaVsItems[0].Icon.spriteName = Global.GetPlayerHeadIconName(appearanceID, (int)mGender, mJob, false);

			this.ArenaFightDataMono.ArenaVsItems[0].Power.text = Global.mInterClient.mMainCharacter.mAllce.ToString();
			this.ArenaFightDataMono.ArenaVsItems[0].IconBg.spriteName = Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID(2000));
			this.ArenaFightDataMono.ArenaVsItems[0].Job.text = Global.GetJobString(Global.mInterClient.mMainCharacter.mJob);
			this.ArenaFightDataMono.ArenaVsItems[0].Level.text = Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel, false, false, false);
			this.ArenaFightDataMono.ArenaVsItems[0].Icon.MakePixelPerfect();
			this.ArenaFightDataMono.ArenaVsItems[0].IconBg.MakePixelPerfect();
			this.ArenaFightDataMono.ArenaVsItems[0].CountryIcon.spriteName = Global.GetCountryIconName((int)Global.mInterClient.mMainCharacter.mNation);
        }

        /// <summary>
        /// Each call replaces headIconSpriteNames with a new list of twelve pairs.
        /// </summary>
        private void LoadJobIconData()
        {
            headIconSpriteNames = new List<UtilHeadIconSpriteName>()
            {
                new UtilHeadIconSpriteName(100,200),
                new UtilHeadIconSpriteName(100,201),

                new UtilHeadIconSpriteName(101,200),
                new UtilHeadIconSpriteName(101,201),

                new UtilHeadIconSpriteName(102,200),
                new UtilHeadIconSpriteName(102,201),

                new UtilHeadIconSpriteName(103,200),
                new UtilHeadIconSpriteName(103,201),

                new UtilHeadIconSpriteName(104,200),
                new UtilHeadIconSpriteName(104,201),

                new UtilHeadIconSpriteName(105,200),
                new UtilHeadIconSpriteName(105,201),
            };
        }

        /// <summary>
        /// HP bars are drawn as current over max, so 450 of 900 fills 0.5. The division is in
        /// float, so a zero max gives NaN or Infinity rather than an exception. The opponent bar
        /// updates only while its ghost is present on the map.
        /// </summary>
        private void UpdateInfo()
		{
			if (!this.Fighting)
			{
				return;
			}
			if (Global.mInterClient.mMainCharacter != null)
			{
				this.ArenaFightDataMono.ArenaVsItems[0].HP.fillAmount = (float)Global.mInterClient.mMainCharacter.mHp / (float)Global.mInterClient.mMainCharacter.mMaxHp;
			}
			if (this.Arena_Answer_Battle_Info != null && Global.mInterClient.mMap.mGhosts.ContainsKey(this.Arena_Answer_Battle_Info.nID.ToString()))
			{
				InterMsg.InterGhost interGhost = Global.mInterClient.mMap.mGhosts[this.Arena_Answer_Battle_Info.nID.ToString()];
				this.ArenaFightDataMono.ArenaVsItems[1].HP.fillAmount = (float)interGhost.mHp / (float)interGhost.mMaxHp;
			}
		}

		/// <summary>
		/// Frame time is added to time, and each full second lowers m_countTime and swaps in the
		/// matching digit sprite. Subtracting 1 instead of zeroing carries the leftover, so 1.02
		/// leaves 0.02 toward the next tick. Starting from 3, the ticks show 2, 1 and 0, and at 0
		/// the countdown is hidden and the loop ends.
		/// </summary>
		private IEnumerator StarCountdown()
		{
            this.time = 0f;
			while (this.m_countTime > 0)
			{
				this.time += Time.deltaTime;
				if (this.time >= 1f)
				{
					this.time -= 1f;
					this.m_countTime--;
					// When the timer object is inactive the count still drops, but the sprite and
					// tween are skipped.
					if (this.ArenaFightDataMono.Timer.gameObject.activeSelf)
					{
						this.ArenaFightDataMono.Timer.spriteName = "img_ltzd_z" + m_countTime.ToString();
						// The scale tween is added once with a 4-to-1 range, then reused,
						// replaying over 0.1 seconds on each tick.
						TweenScale tweenScale = this.ArenaFightDataMono.Timer.GetComponent<TweenScale>();
						if (tweenScale == null)
						{
							tweenScale = this.ArenaFightDataMono.Timer.gameObject.AddComponent<TweenScale>();
							tweenScale.from = new Vector3(4f, 4f, 4f);
							tweenScale.to = new Vector3(1f, 1f, 1f);
						}
						tweenScale.duration = 0.1f;
						tweenScale.style = UITweener.Style.Once;
						tweenScale.ResetToBeginning();
						tweenScale.PlayForward();
					}
				}
                if (this.m_countTime == 0)
                {
                    this.HideStarCountdown();
                }
                yield return null;
			}
			yield break;
		}

		private void HideStarCountdown()
		{
			this.ArenaFightDataMono.startIcon.AFHide();
			this.ArenaFightDataMono.Timer.gameObject.AFHide();
			this.ArenaFightDataMono.timerBG.AFHide();
			MsgDispatch.SendMsg("hook", true, true);
		}

		/// <summary>
		/// This runs only while the leave button is active, so hiding the button ends it on the
		/// next frame. The remaining seconds are limittime minus the truncated elapsed time.
		/// </summary>
		private IEnumerator UpDate_Time()
		{
			this.counttime = 0f;
			while (this.ArenaFightDataMono.mLeaveButton.activeSelf)
			{
				this.counttime += Time.deltaTime;
				this.dealtime += Time.deltaTime;
				if (this.limittime >= (int)this.counttime)
				{
					// For example, a limittime of 3725 with counttime at 5.4 gives lefttime 3720.
					// That is split into hour 1, min 2 and sec 0.
					this.lefttime = this.limittime - (int)this.counttime;
					this.min = this.lefttime % 3600 / 60;
					this.hour = this.lefttime / 3600;
					this.sec = this.lefttime % 60;
					string timeText = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
					this.ArenaFightDataMono.fubenTime.text = timeText;
					if (this.lefttime == 0)
					{
						this.ArenaFightDataMono.mLeaveButton.AFHide();
					}
				}
				else
				{
					// This branch is reached when elapsed seconds pass limittime, such as a
					// negative limittime or a long frame. It hides the button and exits at once.
					if (this.ArenaFightDataMono.mLeaveButton.activeSelf)
					{
						this.ArenaFightDataMono.mLeaveButton.AFHide();
					}
					yield break;
				}
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// ArenaFightDataMono is the bound view, and every handler except CountDownFinish returns
		/// early while it is null.
		/// </summary>
		public ArenaFightData ArenaFightDataMono;

		/// <summary>
		/// Fighting gates both UpdateInfo and the All-type hide in OnShowFunctin.
		/// </summary>
		private bool Fighting;

		private int PKType;

		private bool showIs;

		private Msg_S_C_Arena_Answer_Battle_Info Arena_Answer_Battle_Info;

		private List<UtilHeadIconSpriteName> headIconSpriteNames;

        /// <summary>
        /// m_countTime is shared by SetPanelState, which resets it, and StarCountdown, which counts
        /// it down.
        /// </summary>
        private int m_countTime;

		private float time;

		/// <summary>
		/// limittime is copied from nRemainTime and compared against elapsed seconds.
		/// </summary>
		private int limittime;

		private float counttime;

		private int lefttime;

		private int hour;

		private int min;

		private int sec;

		private string displayhour;

		private string displaymin;

		private string displaysec;

		private float dealtime;
	}
}

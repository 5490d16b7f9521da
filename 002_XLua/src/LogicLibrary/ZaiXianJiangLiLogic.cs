/*
 * Runs the online-reward icon and panel by reacting to dispatcher messages: the constructor
 * subscribes handlers, Awake stores the ZaiXianJiangLiData view holder, and OnDestroy drops every
 * subscription. Two properties drive the view: writing mTime redraws the countdown label and icon
 * tween, and changing mID rebuilds the reward items from the online_reward table. Icon and button
 * clicks send messages 100 and 101 to the OnLineReward Lua handler. Nonzero disconnects, line
 * switches and the welfare close message reset the timer and hide the panel. Most handlers catch
 * and discard their own exceptions.
 */
using System;
using AllaNor;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

namespace LogicLibrary
{
    public class ZaiXianJiangLiLogic
    {
        #region 变量
        /// <summary>
        /// Backing fields; SetTimeLabel reads _Time as seconds.
        /// </summary>
        int _Time = 0;
        int _ID = 0;
        /// <summary>
        /// Every assignment, even of the same value, redraws the countdown label and icon tween
        /// through SetTimeLabel.
        /// </summary>
        private int mTime
        {
            get
            {
                return this._Time;
            }
            set
            {
                this._Time = value;
                SetTimeLabel();
            }
        }
        
        /// <summary>
        /// Only a different value rebuilds the reward items through SetReward; assigning the
        /// current id again does nothing.
        /// </summary>
        private int mID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                    SetReward();
                }
            }
        }
        /// <summary>
        /// View holder passed in by the ZaiXianJiangLi_Awake message. It stays null until then, and
        /// handlers either return early or fail quietly while it is null.
        /// </summary>
        ZaiXianJiangLiData ZaiXianJiangLi;
        #endregion

        #region 逻辑

        /// <summary>
        /// Each subscription made here is removed one for one in OnDestroy, so the two lists must
        /// stay in step.
        /// </summary>
        public ZaiXianJiangLiLogic()
        {
            MsgDispatch.AddListener("ZaiXianJiangLi_Awake", Awake);
            MsgDispatch.AddListener("ZaiXianJiangLi_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("ZaiXianJiangLi_ICON_Click", ICON_Click);
            MsgDispatch.AddListener("ZaiXianJiangLi_Button_Click", Button_Click);
            MsgDispatch.AddListener("ZaiXianJiangLi_Close_Click", Close_Click);
            MsgDispatch.AddListener(eMsgType.MSG_COMMON_RECEIVE_LUA_MSG, CommonLuaMsg);
            MsgDispatch.AddListener(eMsgType.MSG_SHOW_HIDE_ICON, WindowIcon);
            MsgDispatch.AddListener(eMsgType.MSG_CLOSE_FULI_SYS_BUTTON, Close);
            MsgDispatch.AddListener(eMsgType.MSG_DIS_CONNECT_SERVER, DisConnect);
            MsgDispatch.AddListener(eMsgType.MSG_FEMALE_SWITCH_LINE_BEGIN, Close);
            MsgDispatch.AddListener(eMsgType.MSG_MALE_SWITCH_LINE_BEGIN, Close);
            MsgDispatch.AddListener(eMsgType.MSG_START_CHANGE_ROLE, ClosePanel);
            MsgDispatch.AddListener(eMsgType.MSG_CLOSE_OTHER_WINDOW, ClosePanel);
        }

        void Awake(object param)
        {
            // Only the first Awake is taken; later ones are ignored while a view holder is stored.
            if (ZaiXianJiangLi == null)
            {
                this.ZaiXianJiangLi = (ZaiXianJiangLiData)param;
                Process_ENTER_GAME(null);
                // Close resets the timer to 0 and hides the panel, so the panel starts hidden.
                Close();                
            }
        }

        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("ZaiXianJiangLi_Awake", Awake);
            MsgDispatch.RemoveListener("ZaiXianJiangLi_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("ZaiXianJiangLi_ICON_Click", ICON_Click);
            MsgDispatch.RemoveListener("ZaiXianJiangLi_Button_Click", Button_Click);
            MsgDispatch.RemoveListener("ZaiXianJiangLi_Close_Click", Close_Click);
            MsgDispatch.RemoveListener(eMsgType.MSG_COMMON_RECEIVE_LUA_MSG, CommonLuaMsg);
            MsgDispatch.RemoveListener(eMsgType.MSG_SHOW_HIDE_ICON, WindowIcon);
            MsgDispatch.RemoveListener(eMsgType.MSG_CLOSE_FULI_SYS_BUTTON, Close);
            MsgDispatch.RemoveListener(eMsgType.MSG_DIS_CONNECT_SERVER, DisConnect);
            MsgDispatch.RemoveListener(eMsgType.MSG_FEMALE_SWITCH_LINE_BEGIN, Close);
            MsgDispatch.RemoveListener(eMsgType.MSG_MALE_SWITCH_LINE_BEGIN, Close);
            MsgDispatch.RemoveListener(eMsgType.MSG_START_CHANGE_ROLE, ClosePanel);
            MsgDispatch.RemoveListener(eMsgType.MSG_CLOSE_OTHER_WINDOW, ClosePanel);
        }

       

        void Process_ENTER_GAME(object param)
        {
            try
            {

                // With 100, the icon is left almost transparent on the first entry into the game
                // and fully shown otherwise. Any other value, or a failed cast, leaves the icon
                // unchanged.
                if ((int)param == 100)
                {
                    ZaiXianJiangLi.ICONWidget.alpha = DisplayMap.mIsFirstInGame ? 0.001f : 1.0f;
                }

            }
            catch
            {

            }
        }

        void CloseNewPlayerTip(object param)
        {
            try
            {
                if (ZaiXianJiangLi == null)
                    return;
                // The fade starts only if the icon is active in the hierarchy; the coroutine runs
                // on the view holder.
                if (ZaiXianJiangLi.ICONObj.activeInHierarchy)
                    ZaiXianJiangLi.StartCoroutine(addAlpha());
            }
            catch
            {

            }
        }

        IEnumerator addAlpha()
        {
            while (true)
            {
                // Alpha rises by three times the frame time each frame, so from 0.001 it reaches 1
                // in about a third of a second and is then clamped to exactly 1.
                this.ZaiXianJiangLi.ICONWidget.alpha += Time.deltaTime * 3.0f;
                if (this.ZaiXianJiangLi.ICONWidget.alpha >= 1.0f)
                {
                    this.ZaiXianJiangLi.ICONWidget.alpha = 1.0f;
                    yield break;
                }
                else
                {
                    yield return 1;
                }
            }
        }

        


        void CommonLuaMsg(object param)
        {
            if (ZaiXianJiangLi == null)
                return;
            try
            {
                // The dictionary must hold windowid and talkid as ints and msg as a Stream; a
                // missing key or a different type throws and is swallowed.
                Dictionary<object, object> dict = (Dictionary<object, object>)param;
                int windowid = (int)dict["windowid"];
                int talkid = (int)dict["talkid"];
                Stream stream = (Stream)dict["msg"];
            }
            catch
            {

            }
        }

        void Update()
        {
            // Counts mTime down by one per call and stops at 0; each step redraws the label
            // through the setter.
            if (mTime > 0)
            {
                mTime--;
            }
        }

        void WindowIcon(object param)
        {
            if (ZaiXianJiangLi == null)
                return;
            try
            {
                // When UID 1120 is not open, only the panel is hidden; any exception here runs the
                // full Close instead.
                bool IsOpen = SystemOpenUtil.CheckUIDOpen("1120");
                bool IsShow = ZaiXianJiangLi.ICONObj.activeSelf;
                if (!IsOpen)
                {
                    ClosePanel();
                }
            }
            catch
            {
                Close();
            }
        }

        void SendLuaMsg(int msgid, string data = "")
        {
            try
            {
                // Requests go to the OnLineReward Lua handler; send failures are swallowed.
                Global.mInterClient.LuaMsg("OnLineReward", msgid, data);
            }
            catch
            {

            }
        }

        void SetReward()
        {
            try
            {
                // Old reward items are destroyed before the row for mID is read, so a failure
                // below leaves the grid empty.
                NGUITools.DestroyChildren(ZaiXianJiangLi.ItemGrid.transform);
                int time = JsonDB.Get_online_rewardDB(mID)._time;
                string reward = JsonDB.Get_online_rewardDB(mID)._reward;
                // Shows the row's _time divided by 60 with the fraction dropped, e.g. 150 shows 2.
                ZaiXianJiangLi.DespLabel.text = ((int)(time / 60)).ToString();
                // Reward entries are typeId;count pairs joined by '|'. Example: 1001;5|1002;10
                // creates type 1001 with 5 and type 1002 with 10. Non-numeric parts parse to 0,
                // and an entry without ';' throws, is logged and stops the remaining items.
                foreach (string i in reward.Split('|'))
                {
                    string[] rewarditem = i.Split(';');
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = ZaiXianJiangLi.ItemGrid.transform;
                    param.mLocalScale = Vector3.one;
                    param.mLocalPos = Vector3.zero;
                    param.mTypeID = AFUtil.ParseInt(rewarditem[0], 0);
                    param.mZipNum = AFUtil.ParseInt(rewarditem[1], 0);
                    param.ShowTag = false;
                    MsgDispatch.SendMsg(eMsgType.MSG_CREATE_DAOJU, param);
                }
                // Layout runs in a coroutine that waits one frame, so the grid is arranged after
                // this frame's destroy and create calls.
                ZaiXianJiangLi.StartCoroutine(Reposition());
            }
            catch(System.Exception ex)
            {
                LoggerHelper.Error("在线奖励报错：" + ex.Message);
            }
        }

        IEnumerator Reposition()
        {
            yield return 1;
            try
            {
                ZaiXianJiangLi.ItemGrid.Reposition();
            }
            catch
            {

            }
        }

        void SetButton(int state)
        {
            try
            {
                // State 2 disables the button collider and shows the yilingqu sprite. State 3
                // stays clickable with lingqu but is tinted black, and any other state is
                // clickable and white. The font copies the background colour.
                ZaiXianJiangLi.ButtonBG.transform.parent.GetComponent<BoxCollider>().enabled = (state == 2 ? false : true);
                ZaiXianJiangLi.ButtonFont.spriteName = (state == 2 ? "yilingqu" : "lingqu");
                ZaiXianJiangLi.ButtonFont.MakePixelPerfect();
                ZaiXianJiangLi.ButtonBG.color = (state == 3 ? ColorFormatHelper.GetColor("black") : ColorFormatHelper.GetColor("white"));
                ZaiXianJiangLi.ButtonFont.color = ZaiXianJiangLi.ButtonBG.color;
            }
            catch
            {

            }
        }

        void SetTimeLabel()
        {
            try
            {
                if (mTime > 0)
                {
                    int min = 0;
                    int sec = 0;
                    string TimeMinStr = "";
                    string TimeSecStr = "";
                    // Example: 125 gives min 2 and sec 5, shown as 02 and 05; 45 gives 00 and 45.
                    // Minutes above 99 simply show more digits.
                    if (mTime < 60)
                    {
                        min = 0;
                        TimeMinStr = "00";
                    }
                    else
                    {
                        min = (int)(mTime / 60);
                        TimeMinStr = (min > 9 ? min.ToString() : ("0" + min.ToString()));
                    }
                    sec = mTime - (min * 60);
                    TimeSecStr = (sec > 9 ? sec.ToString() : ("0" + sec.ToString()));
                    ZaiXianJiangLi.TimeLabel.text = Global.GetTip("Z_X_J_L_L_10708",TimeMinStr,TimeSecStr);
                }
                else
                {
                    // At zero or below, the label shows the B_X_I_2 tip in white instead of a red
                    // countdown.
                    ZaiXianJiangLi.TimeLabel.text = Global.GetTip("B_X_I_2");
                }

                ZaiXianJiangLi.TimeLabel.color = mTime > 0 ? ColorFormatHelper.GetColor("red") : ColorFormatHelper.GetColor("white");

                ZaiXianJiangLi.iconTween.enabled = mTime <= 0;
                // While the countdown runs, the tween is stopped and the scale reset to 1. Once it
                // ends, the icon breathes between 0.9 and 1.1 scale in a 0.4 s ping-pong.
                if (mTime > 0)
                {
                    ZaiXianJiangLi.iconTween.enabled = false;
                    ZaiXianJiangLi.iconTween.transform.localScale = Vector3.one;
                }
                else
                {
                    //呼吸状态
                    ZaiXianJiangLi.iconTween.enabled = true;
                    ZaiXianJiangLi.iconTween.from = new Vector3(0.9f, 0.9f, 1f);
                    ZaiXianJiangLi.iconTween.to = new Vector3(1.1f, 1.1f, 1f);
                    ZaiXianJiangLi.iconTween.style = UITweener.Style.PingPong;
                    ZaiXianJiangLi.iconTween.duration = 0.4f;
                    ZaiXianJiangLi.iconTween.PlayForward();
                }
                
            }
            catch
            {

            }
        }
        #endregion

        #region UI
        void ICON_Click(object param)
        {
            try
            {
                ButtonSound();
                // Message 100 is sent before the panel is shown, and the grid is repositioned as
                // soon as the panel is visible.
                SendLuaMsg(100, "");
                GameObjectExpand.AFShow(ZaiXianJiangLi.PanelObj);
                ZaiXianJiangLi.ItemGrid.Reposition();
            }
            catch
            {

            }
        }

        void Button_Click(object param)
        {
            try
            {
                ButtonSound();
                // Claim message 101 carries mID; while the countdown is still running, the panel
                // is also hidden.
                SendLuaMsg(101, mID.ToString());
                if (mTime > 0)
                {
                    ClosePanel();
                }
            }
            catch
            {

            }
        }

        void Close_Click(object param)
        {
            try
            {
                Global.CloseButtonSound();
                ClosePanel();
            }
            catch
            {

            }
        }

        void DisConnect(object param)
        {
            // Only a nonzero value closes; 0 is ignored, and a param that is not an int throws.
            if ((int)param != 0)
            {
                Close();
            }
        }

        void Close(object param = null)
        {
            if (ZaiXianJiangLi == null)
                return;
            try
            {
                // Setting mTime to 0 makes SetTimeLabel start the breathing tween, so the next two
                // lines must come after it to stop the tween and restore the scale.
                mTime = 0;
                ZaiXianJiangLi.iconTween.enabled = false;
                ZaiXianJiangLi.iconTween.transform.localScale = Vector3.one;
                ClosePanel();                
            }
            catch
            {

            }
        }
        /// <summary>
        /// Hides the panel without the null check that Close has; a missing view holder throws and
        /// is swallowed.
        /// </summary>
        void ClosePanel(object param = null)
        {
            try
            {
               
                GameObjectExpand.AFHide(ZaiXianJiangLi.PanelObj);
            }
            catch
            {

            }
        }
        #endregion

        #region provide
        void ButtonSound()
        {
            // Open and claim clicks use this sound, while the close button uses
            // Global.CloseButtonSound.
            Global.OpenCloseSound();
        }
        #endregion
    }


}

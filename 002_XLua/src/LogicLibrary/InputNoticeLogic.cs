/*
 * Drives a notice-editing popup through named messages on AllaNor.MsgDispatch: the constructor
 * subscribes nine handlers and OnDestroy removes the same nine. AFUIinit has to arrive before
 * Start and before any click, because those handlers read initParam; a null init parameter falls
 * back to type 1. Type 1 edits the main character's guild notice and saves it through SetGuildInfo
 * followed by Send_GuildInfo, while type 2 edits caller-supplied text and reports it through
 * saveCallBack. OnChange trims input to maxInputNum and refreshes the count label, and the cancel,
 * confirm and close buttons all end by closing the "unioneditnotice" UI.
 */
using System;
using ProtoBuf;
using UnityEngine;
using ObnoRio;
using InterMsg;
using UnityEngine.SceneManagement;
using DataLibrary;
using XLua;


namespace LogicLibrary
{
    public class InputNoticeLogic
    {

        /// <summary>初始化参数</summary>
        public class InitParam
        {
            /// <summary>
            /// Selects the mode: 1 edits the guild notice and 2 edits free text; for any other
            /// value Start sets nothing and Sure_Click only closes.
            /// </summary>
            public int type;
            public string defaultText;
            /// <summary>
            /// Read only in type 2, and only when greater than zero; otherwise maxInputNum keeps
            /// its current value.
            /// </summary>
            public int maxNum = 50;
            /// <summary>
            /// Receives whether the text was confirmed plus the label text: Sure_Click passes true
            /// (type 2 only), while Cancel_Click and Close_Click pass false.
            /// </summary>
            public Action<bool, string> saveCallBack;
        }

        /// <summary>
        /// Set from the character's guild name in Start type 1; Sure_Click saves nothing while it
        /// is empty.
        /// </summary>
        string mUnionName = "";// 蓝帮

        /// <summary>
        /// Placeholder shown when there is no existing guild notice to edit.
        /// </summary>
        string defaultInput = Global.GetTip("I_N_L_11078");
        /// <summary>
        /// Character cap enforced by OnChange and shown as the denominator of the counter label.
        /// </summary>
        int maxInputNum = 50;

        InputNoticeView InputNotice;
        InitParam initParam;

        public InputNoticeLogic()
        {
            AllaNor.MsgDispatch.AddListener("InputNotice_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("InputNotice_Start", Start);
            AllaNor.MsgDispatch.AddListener("InputNotice_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("InputNotice_OnChange", OnChange);
            AllaNor.MsgDispatch.AddListener("InputNotice_AFUIInit", AFUIinit);
            AllaNor.MsgDispatch.AddListener("InputNotice_Face_Click", Face_Click);
            AllaNor.MsgDispatch.AddListener("InputNotice_Cancel_Click", Cancel_Click);
            AllaNor.MsgDispatch.AddListener("InputNotice_Sure_Click", Sure_Click);
            AllaNor.MsgDispatch.AddListener("InputNotice_Close_Click", Close_Click);
        }

        void Awake(object param)
        {
            // Every later handler dereferences InputNotice, so Awake must run before Start,
            // OnChange or any click.
            InputNotice = (InputNoticeView)param;

            // The shared background frame is given this.Close as its close action, which only
            // closes the UI and, unlike Close_Click, never invokes saveCallBack.
            PubBgPrefabParam pubBgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("I_N_L_11079"), InputNotice.mBG.transform, this.Close, PubBgPrefabType.BgType1,642,392);
            // 发送消息初始化预设
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubBgParam, true);

        }

        void Start(object param)
        {
            // Relies on initParam having been set by AFUIinit; Start does not create a default
            // itself.
            switch (initParam.type)
            {
                // 蓝帮
                case 1:
                {
                    // Each level is checked separately; if the client, character, guild list,
                    // guild or notice is missing, control falls through to the empty-input setup
                    // below.
                    if(Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
                    {
                        mUnionName = Global.mInterClient.mMainCharacter.mGuildName;

                        if(Global.mInterClient.mGuildList != null && Global.mInterClient.mGuildList.ContainsKey(mUnionName))
                        {
                            InterGuild tmpGuild =  Global.mInterClient.mGuildList[mUnionName];
                            if(tmpGuild != null && !string.IsNullOrEmpty(tmpGuild.mNotice))
                            {
                                InputNotice.mInput.selectAllTextOnFocus = false;
                                // The existing notice becomes both the current value and the
                                // placeholder.
                                InputNotice.mInput.defaultText = InputNotice.mInput.value = tmpGuild.mNotice;
                                // Builds "current/max" with the current length in green and the
                                // maximum in light brown; each "[-]" closes the preceding color
                                // tag.
                                InputNotice.FontNumLabel.text = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true), InputNotice.mInput.label.text.Length, "[-]", ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true), "/", maxInputNum, "[-]");
                                // Returning here skips the empty-input fallback that follows.
                                return;
                            }
                        }
                    }

                    // Fallback for no notice: empty value, placeholder text and a literal count of
                    // 0.
                    InputNotice.mInput.selectAllTextOnFocus = true;
                    InputNotice.mInput.value = "";
                    InputNotice.mInput.defaultText = defaultInput;
                    InputNotice.FontNumLabel.text = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true), "0[-]", ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true), "/", maxInputNum, "[-]");
                    break;
                }
                // 默认
                case 2:
                {
                    InputNotice.mInput.selectAllTextOnFocus = false;
                    InputNotice.mInput.defaultText = InputNotice.mInput.value = initParam.defaultText;

                    // For example maxNum 0 or -5 leaves the cap at 50, while maxNum 100 raises it
                    // to 100.
                    if(initParam.maxNum > 0)
                    {
                        maxInputNum = initParam.maxNum;
                    }

                    InputNotice.FontNumLabel.text = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Green, true), InputNotice.mInput.label.text.Length, "[-]", ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true), "/", maxInputNum,"[-]");
                    break;
                }
            }
        }

        void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Start", Start);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_OnChange", OnChange);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_AFUIInit", AFUIinit);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Face_Click", Face_Click);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Cancel_Click", Cancel_Click);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Sure_Click", Sure_Click);
            AllaNor.MsgDispatch.RemoveListener("InputNotice_Close_Click", Close_Click);
        }

        /// <summary>
        /// 开始初始化参数
        /// </summary>
        /// <param name="param"></param>
        void AFUIinit(object param)
        {
            initParam = (InitParam)param;
            if (initParam == null)
            {
                initParam = new InitParam();
                initParam.type = 1;
            }
        }

        void OnChange(object param)
        {
            // With a cap of 50, a 57-character value is cut to its first 50 characters and an
            // alert naming the limit is shown.
            if (InputNotice.mInput.value.Length > maxInputNum)
            {
                InputNotice.mInput.value = InputNotice.mInput.value.Substring(0, maxInputNum);
                Global.Alert(Global.GetTip("I_N_L_11080", maxInputNum), false);
            }

            // The counter here uses light brown and dark brown, unlike the green and light brown
            // set in Start.
            InputNotice.FontNumLabel.text = StringHelper.BuildString(ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light, true), InputNotice.mInput.label.text.Length,"[-]", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.brown_dark_11, true), "/", maxInputNum,"[-]");
        }

        /// <summary>
        /// 表情
        /// </summary>
        /// <param name="param"></param>
        void Face_Click(object param)
        {
            ButtonSound();
            LoggerHelper.Debug("暂无表情功能!");
        }

        void Cancel_Click(object param)
        {
            ButtonSound();
            Close();

            // The callback runs after Close is requested and reports false with the current label
            // text.
            if (initParam.saveCallBack != null)
            {
                initParam.saveCallBack(false, InputNotice.mInput.label.text);
            }
        }

        void Sure_Click(object param)
        {
            ButtonSound();
            switch(initParam.type)
            {
                case 1:
                {
                    // With no guild name, for example no guild, nothing is saved but the popup
                    // still closes below.
                    if(!string.IsNullOrEmpty(mUnionName))
                    {
                        // Updates the local guild record first, then asks the guild view data to
                        // send the change to the server.
                        Global.mInterClient.SetGuildInfo(mUnionName, "", InputNotice.mInput.value);
                        //发送消息修改
                        ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildInfo();
                    }
                    break;
                }
                case 2:
                {
                    if (initParam.saveCallBack != null)
                    {
                        // Passes the label text, not mInput.value.
                        initParam.saveCallBack(true, InputNotice.mInput.label.text);
                    }
                    break;
                }
            }

            Close();            
        }

        void Close_Click(object param)
        {
            //只替换文本信息
            if (initParam.saveCallBack != null)
            {
                // Here the callback runs before Close, the reverse of Cancel_Click.
                initParam.saveCallBack(false, InputNotice.mInput.label.text);
            }

            Global.CloseButtonSound();
            Close();
        }

        void Close()
        {
            // The same UI name is closed whatever the mode.
            UIManager.GetInstance().Close("unioneditnotice");
        }

        void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}

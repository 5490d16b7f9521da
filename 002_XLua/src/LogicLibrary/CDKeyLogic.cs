/*
 * Drives the CDKey input panel through handlers registered under CDKey_ message names. Awake
 * stores the panel's CDKeyData, Start clears the input and sets its placeholder tip, and a button
 * click plays a sound, checks the input and, outside cross-server mode, passes the trimmed text to
 * GameSdkManager.GetGiftBag. Awake must arrive before Start or a click, because both read the
 * stored CDKey field. OnDestroy unregisters all four handlers.
 */
using System;
using UnityEngine;
using AllaNor;
using Object = UnityEngine.Object;

namespace LogicLibrary
{
    /// <summary>
    /// CDKey界面逻辑脚本
    /// </summary>
    public class CDKeyLogic
    {
        /// <summary>
        /// Set only by Awake; InitDefault, Button_Click and ConnectPHP all dereference it.
        /// </summary>
        CDKeyData CDKey;

        public CDKeyLogic()
        {
            MsgDispatch.AddListener("CDKey_Awake", Awake);
            MsgDispatch.AddListener("CDKey_Start", Start);
            MsgDispatch.AddListener("CDKey_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("CDKey_Button_Click", Button_Click);
        }

        /// <summary>
        /// 跟随游戏物体的Awake函数的逻辑脚本
        /// </summary>
        /// <param name="param">参数是一个跟随游戏物体上挂载的数据类脚本实例</param>
        private void Awake(object param)
        {
            CDKey = (CDKeyData)param;
        }

        private void Start(object param)
        {
            InitDefault();
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("CDKey_Awake", Awake);
            MsgDispatch.RemoveListener("CDKey_Start", Start);
            MsgDispatch.RemoveListener("CDKey_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("CDKey_Button_Click", Button_Click);
        }

        private void InitDefault()
        {
            CDKey.mInput.value = "";
            CDKey.mInput.defaultText = Global.GetTip("C_K_input_num");
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="param"></param>
        private void Button_Click(object param)
        {
            ButtonSound();
            // Only null or empty input is rejected here; whitespace-only text passes this check
            // and is trimmed later in ConnectPHP.
            if (string.IsNullOrEmpty(CDKey.mInput.value))
            {
                Global.Alert(Global.GetTip("C_K_input_num"));
                return;
            }
            ConnectPHP();
        }
        /// <summary>
        /// 连接礼包后台PHP
        /// </summary>
        private void ConnectPHP()
        {
            if(Global.IsInCrossServer())
            {
                Global.Alert(Global.GetTip("CDK_L_10685")); // 跨服服内不让用
                return;
            }
            //获取礼包内容  GetGiftBag
            GameSdkManager._instance.GetGiftBag(CDKey.mInput.value.Trim());
        }

        /// <summary>
        /// Returns the span from the first occurrence of start through the first character at the
        /// last occurrence of end. For example, src "a{x}b" with start "{" and end "}" gives _start
        /// 1 and _end 3, so the length is 3 and the result is "{x}". It returns an empty string if
        /// either marker is missing or if the end marker lies before the start.
        /// </summary>
        string GetJsonText(string src, string start, string end)
        {
            string _text = "";
            int _start = src.IndexOf(start);
            if (_start > -1)
            {
                int _end = src.LastIndexOf(end);
                if (_end > -1)
                {
                    int _length = _end - _start + 1;
                    if (_length > 0)
                    {
                        _text = src.Substring(_start, _length);
                    }
                }
            }
            return _text;
        }
        private void ButtonSound()
        {
            //播放声音
            Global.OpenCloseSound();
        }
    }
}

/*
 * Links one ButtonMsgData to global button events broadcast through MsgDispatch. Every instance
 * hears every button's broadcasts, so each handler compares the payload by reference and acts only
 * for the data bound by the first Awake. When the configured trigger matches the event, SendMsg
 * forwards a Unity SendMessage to the target. OnDestroy for the bound data removes all four
 * listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

namespace LogicLibrary
{
    class ButtonMsgLogic
    {
        ButtonMsgData buttonMsg;
        public ButtonMsgLogic()
        {
            MsgDispatch.AddListener("buttonMsg_Awake", Awake);
            MsgDispatch.AddListener("buttonMsg_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("buttonMsg_OnClick", OnClick);
            MsgDispatch.AddListener("buttonMsg_OnPress", OnPress);
        }

        [Hotfix]
        void Awake(object param)
        {
            // Only the first Awake binds; Awakes from other buttons arrive later and are ignored.
            if (buttonMsg == null)
                buttonMsg = (ButtonMsgData)param;
        }

        [Hotfix]
        void OnDestroy(object param)
        {
            if (buttonMsg != (ButtonMsgData)param)
                return;

            MsgDispatch.RemoveListener("buttonMsg_Awake", Awake);
            MsgDispatch.RemoveListener("buttonMsg_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("buttonMsg_OnClick", OnClick);
            MsgDispatch.RemoveListener("buttonMsg_OnPress", OnPress);
        }

        [Hotfix]
        void OnClick(object param)
        {
            if (buttonMsg != (ButtonMsgData)param)
                return;

            if (buttonMsg.trigger == ButtonMsgData.Trigger.OnClick)
                SendMsg();
        }

        [Hotfix]
        void OnPress(object param)
        {
            // The press payload is a dictionary: "this" holds the sender's data and "param" is
            // true on press down, false on release.
            var dic = ((Dictionary<string, object>)param);
            if (buttonMsg != (ButtonMsgData)dic["this"])
                return;
            if ((bool)dic["param"])
            {
                if (buttonMsg.trigger == ButtonMsgData.Trigger.OnPressDown)
                    SendMsg();
            }
            else
            {
                if (buttonMsg.trigger == ButtonMsgData.Trigger.OnPressUp)
                    SendMsg();
            }
        }

        [Hotfix]
        void SendMsg()
        {
            // With Msg set, the target method receives it as its argument; otherwise the method is
            // called with none. DontRequireReceiver makes a missing method a no-op instead of an
            // error.
            if (buttonMsg.Msg != null)
                buttonMsg.target.SendMessage(buttonMsg.functionName, buttonMsg.Msg, SendMessageOptions.DontRequireReceiver);
            else
                buttonMsg.target.SendMessage(buttonMsg.functionName, SendMessageOptions.DontRequireReceiver);
        }
    }
}

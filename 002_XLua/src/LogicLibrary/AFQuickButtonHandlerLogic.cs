/*
 * Routes quick-button actions that arrive as a string on the "AFQuickButton" message. "SwitchDown"
 * toggles the down controller's buttons, and "OnSetting" and "OnSheJiao" broadcast a click message
 * and then open a panel, while "OnOffline" and "OnBag" only open a panel.
 */
namespace LogicLibrary
{
    using System;
    using XLua;
    using AllaNor;

    [Hotfix, LuaCallCSharp]
    public class AFQuickButtonHandlerLogic
    {
        public AFQuickButtonHandlerLogic()
        {
            // The constructor subscribes, so each instance that is created adds its own handler
            // for the same message.
            MsgDispatch.AddListener("AFQuickButton", new Action<object>(this.OnAFQuickButton));
        }

        private void OnAFQuickButton(object param)
        {
            // A payload that is not a string becomes null here and is ignored, as is any string
            // that matches none of the five names.
            string str = param as string;
            if (str != null)
            {
                if (!(str == "SwitchDown"))
                {
                    if (!(str == "OnSetting"))
                    {
                        if (str == "OnSheJiao")
                        {
                            MsgDispatch.SendMsg("AFQuickButton_ClickSheJiao", null, true);
                            SystemOpenUtil.OpenPanel(0x41f, null, false, null, 0);
                        }
                        else if (str == "OnOffline")
                        {
                            SystemOpenUtil.OpenPanel(0x4ff, null, false, null, 0);
                        }
                        else if (str == "OnBag")
                        {
                            SystemOpenUtil.OpenPanel(0x411, null, false, null, 0);
                        }
                    }
                    else
                    {
                        MsgDispatch.SendMsg("AFQuickButton_ClickSetting", null, true);
                        SystemOpenUtil.OpenPanel(0x4fe, null, false, null, 0);
                    }
                }
                else
                {
                    DownControllerView.Instance.SwitchButtons();
                }
            }
        }
    }
}

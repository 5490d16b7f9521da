/*
 * Turns three server messages for the help system into dispatch messages. Each handler
 * deserializes its protobuf type from the stream and sends it under the matching static string
 * key: open-panel data, bounty item updates and the help button's show state. Listeners must
 * subscribe under these same key strings to receive the payloads.
 */
using DataLibrary;
using BigEvent;
using System.IO;
using AllaNor;
using HelpSystem;
using MessageLibrary;
using UnityEngine;
namespace LogicLibrary
{
    public class HelpUpgradeLogic : ModelBase
    {
        public static string OpenPanelData_HelpBase = "HelpUpgradeBasePanelView_OpenPanel";//求助基础界面数据
        public static string XuanShangItemUpdateData = "HelpTwoItemView_UpdateData";//更新悬赏信息
        public static string HelpButtonIsShow = "HelpButtonIsShowButton";//更新救助系统按钮是否显示
       //请求打开系统
       public void UpdateOpenPanelData(System.IO.Stream cmd)
        {
            S_C_OpenPanel openPanelInfo = Global.ProtoDeserialize<S_C_OpenPanel>(cmd);
            MsgDispatch.SendMsg(OpenPanelData_HelpBase, openPanelInfo);
        }
        //更新悬赏数据
        public void UpdateXuanShangData(Stream cmd)
        {
            xuanShangInfo _xuanShangInfo = Global.ProtoDeserialize<xuanShangInfo>(cmd);
            MsgDispatch.SendMsg(XuanShangItemUpdateData, _xuanShangInfo);
        }
        //救助系统开关状态
        public void UpdateHelpButtonIsShow(Stream cmd)
        {
            S_C_ShowHelpSystem _showHelpSystem = Global.ProtoDeserialize<S_C_ShowHelpSystem>(cmd);
            MsgDispatch.SendMsg(HelpButtonIsShow, _showHelpSystem);
        }
    }
}

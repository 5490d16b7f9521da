/*
 * Provides logging helpers for the social panel. Both MyDebugLog and MyDebugError prefix each
 * message with debugLogTitle, writing debug and error output through LoggerHelper.
 */
using LogicLibrary;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using AllaNor;
using UnityEngine.UI;
using System.Net.NetworkInformation;

namespace LogicLibrary
{
    public class FriendPanelLogic : ModelBase
    {
        public const string debugLogTitle = "社交系统==";

        /// <summary>
        /// 自定义输出
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content = "")
        {
            // Unlike the fashion panel's MyDebugLog, this version adds the title prefix to debug
            // output too.
            LoggerHelper.Debug(debugLogTitle + content);
        }

        /// <summary>
        /// 自定义输出 报错
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }
    }

}

/*
 * ModelBase subclass that adds only two logging helpers. Both put the fixed debugLogTitle prefix
 * in front of the message text.
 */
using UnityEngine;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using AllaNor;


namespace LogicLibrary
{
    public class ShiHuangBaoZangPanelLogic : ModelBase
    {
        public const string debugLogTitle = "始皇宝藏==";
        public ShiHuangBaoZangPanelLogic()
        {
        }
        /// <summary>
        /// 打印 log
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content, null, false);
        }

        public void MyDebugError(string content = "")
        {
            // Despite its name, this goes through LoggerHelper.Info, passing true as the third
            // argument where MyDebugLog passes false.
            LoggerHelper.Info(debugLogTitle + content, null, true);
        }
    }
}

/*
 * Deserializes the displayable fashion list reply and rebroadcasts it under
 * FashionZuoQiPanel_ResPartInfo. This is the same reply type FashionSurfacePanelLogic handles, but
 * it goes out under its own event name.
 */
using fashion;
using LogicLibrary;
using ProtoBuf;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using AllaNor;
using UnityEngine.UI;

namespace LogicLibrary
{
    public class FashionZuoQiPanelLogic : ModelBase
    {
        /// <summary>
        /// 时装界面消息ID 返回更新
        /// </summary>
        public const string FashionZuoQiPanel_ResPartInfo = "FashionZuoQiPanel_ResPartInfo";

        /// <summary>
        /// 时装界面中获取允许显示的时装列表
        /// </summary>
        public void ResHuanHuaZhuangBanInfo(Stream stream)
        {
            // 返回时装列表
            fashion.S_C_ResHuanHuaZhuangBanInfo ResHuanHuaZhuangBanInfo = Global.ProtoDeserialize<fashion.S_C_ResHuanHuaZhuangBanInfo>(stream);
            // Listeners receive the message object itself; nothing is stored here.
            MsgDispatch.SendMsg(FashionZuoQiPanel_ResPartInfo, ResHuanHuaZhuangBanInfo);
        } 
    }
}

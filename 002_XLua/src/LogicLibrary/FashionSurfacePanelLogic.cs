/*
 * Connects the fashion screens to the server. SendMsg turns loosely typed UI arguments into
 * fashion request messages and sends them under systemName. The Res/Update/Refresh handlers
 * deserialize server replies from a stream and rebroadcast them through MsgDispatch under the
 * string event names declared here. ResRedPointInfo is the only handler that keeps state: it fills
 * allMenuRedPoints and allMenuRedPointId, which IsMenuRedPoint and GetFashionMenuRedPointState
 * read later. Those two queries therefore report nothing until a red point reply has been handled.
 */
using fashion;
using LogicLibrary;
using ProtoBuf;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using AllaNor;
using UnityEngine.UI;
using DG.Tweening;


namespace LogicLibrary
{
    /// <summary>
    /// 时装
    /// </summary>
    public class FashionSurfacePanelLogic : ModelBase
    {
        /// <summary>
        /// 系统名字，用于网络通讯 (fashion)
        /// </summary>
        public const string systemName = "fashion";
        /// <summary>
        /// 请求时装拥有所有属性消息ID 客户端发送到服务器
        /// </summary>
        public const int msgId_1 = 100;
        /// <summary>
        /// 请求时装菜单红点状态 客户端发送到服务器
        /// </summary>
        public const int msgId_2 = 101;
        /// <summary>
        /// 请求时装穿装穿脱消息ID 客户端发送到服务器
        /// </summary>
        public const int msgId_3 = 102;
        /// <summary>
        /// 时装图鉴消息ID 客户端发送到服务器
        /// </summary>
        public const int msgId_4 = 105;
        /// <summary>
        /// 升星请求消息ID 客户端发送到服务器
        /// </summary>
        public const int msgId_5 = 106;
        /// <summary>
        /// 时装界面消息ID 返回更新
        /// </summary>
        public const string FashionSurfacePanel_ResPartInfo = "FashionSurfacePanel_ResPartInfo";
        /// <summary>
        /// 时装界面红点消息ID 返回更新
        /// </summary>
        public const string FashionSurfacePanel_ResRedPointInfo = "FashionSurfacePanel_ResRedPointInfo";
        /// <summary>
        /// 时装界面 信息更新消息ID 返回更新
        /// </summary>
        public const string FashionSurfacePanel_UpdateFashionInfo = "FashionSurfacePanel_UpdateFashionInfo";
        /// <summary>
        /// 时装界面 信息更新消息ID 返回更新
        /// </summary>
        public const string FashionSurfacePanel_ResFashionActAllAttr = "FashionSurfacePanel_ResFashionActAllAttr";
        /// <summary>
        /// 时装界面 升星更新
        /// </summary>
        public const string FashionSurfacePanel_RefreshFashionInfoStars = "FashionSurfacePanel_RefreshFashionInfoStars";
        /// <summary>
        /// 时装系统日志
        /// </summary>
        public const string debugLogTitle = "时装系统==";
        /// <summary>
        /// 界面红点ID 数组
        /// </summary>
        public List<int> allMenuRedPointId = new List<int>();
        /// <summary>
        /// 界面红点状态，赋值于服务器
        /// </summary>
        public Dictionary<int, int> allMenuRedPoints = new Dictionary<int, int>();

        /// <summary>
        /// 客户端发送消息调用接口 
        /// </summary>
        public void SendMsg(int msgId, object param1 = null, object param2 = null)
        {

            #region 预处理数据

            // Parameters arrive as object and are parsed through ToString, so a boxed int 7 and
            // the string "7" both become 7. Each branch uses only its own local and request
            // object. Any value that fails to parse makes that branch send nothing.
            int nParam1 = 0;    //时装ID
            int nParam2 = 0;    //类型
            fashion.C_S_ReqInterfaceInfo CSReqFashionInfo = null;

            int nParam3 = 0;    //红点类型
            fashion.C_S_ReqInterfaceRedPointInfo CSReqFashionRedPointInfo = null;

            int nParam4 = 0;    //时装穿戴
            fashion.C_S_ReqDressFashion CSReqDressFashion = null;

            int nParam5 = 0;    //时装升星
            fashion.C_S_ReqUpStar CSReqUpStar = null;
            #endregion


            //发送到服务器
            switch (msgId)
            {
                // Message ids other than the five constants fall through here, and nothing is
                // sent.
                default:
                    break;
                case msgId_1:
                    // Both arguments are required; if either is null or not an integer, no request
                    // goes out.
                    if (param1 != null & param2 != null)
                    {
                        if (int.TryParse(param1.ToString(), out nParam1) && int.TryParse(param2.ToString(), out nParam2))
                        {
                            // param1 is written to the request's nType and param2 to its nParam1,
                            // so SendMsg(msgId_1, 2, 5) sends nType 2 and nParam1 5.
                            CSReqFashionInfo = new fashion.C_S_ReqInterfaceInfo();
                            CSReqFashionInfo.nType = nParam1;
                            CSReqFashionInfo.nParam1 = nParam2;
                            Global.SendLuaMsg<fashion.C_S_ReqInterfaceInfo>(systemName, msgId, CSReqFashionInfo);
                        }
                    }
                    break;
                case msgId_2:
                    if (param1 != null)
                    {
                        // param1 is the red point type and is logged before sending;
                        // SendMsg(msgId_2, "3") sends nType 3.
                        if (int.TryParse(param1.ToString(), out nParam3))
                        {
                            LoggerHelper.Debug("时装界面红点==请求数据==" + nParam3, null, false);
                            CSReqFashionRedPointInfo = new fashion.C_S_ReqInterfaceRedPointInfo();
                            CSReqFashionRedPointInfo.nType = nParam3;
                            Global.SendLuaMsg<fashion.C_S_ReqInterfaceRedPointInfo>(systemName, msgId, CSReqFashionRedPointInfo);
                        }
                    }
                    break;

                //!搜索 (FashionSurfacePanel.SendMsgReqDressFashion) 
                //!搜索 (C_S_ReqDressFashion_fashion_proto) 
                case msgId_3:
                    if (param1 != null)
                    {
                        // The request carries only nFashionID, with no separate wear or remove
                        // flag.
                        if (int.TryParse(param1.ToString(), out nParam4))
                        {
                            CSReqDressFashion = new fashion.C_S_ReqDressFashion();
                            CSReqDressFashion.nFashionID = nParam4;
                            Global.SendLuaMsg<fashion.C_S_ReqDressFashion>(systemName, msgId, CSReqDressFashion);
                        }
                    }
                    break;
                case msgId_4:
                    // This request has no fields of its own, so an empty string is sent as the
                    // payload and both parameters are ignored.
                    Global.SendLuaMsg<string>(systemName, msgId, "");
                    break;
                case msgId_5:

                    if (param1 != null)
                    {
                        // param1 is the fashion id whose star is to be raised; non-integer input
                        // sends nothing.
                        if (int.TryParse(param1.ToString(), out nParam5))
                        {
                            CSReqUpStar = new fashion.C_S_ReqUpStar();
                            CSReqUpStar.nFashionID = nParam5;
                            Global.SendLuaMsg<fashion.C_S_ReqUpStar>(systemName, msgId, CSReqUpStar);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// 时装界面中获取允许显示的时装列表
        /// </summary>
        public void ResHuanHuaZhuangBanInfo(Stream stream)
        {
            // 返回时装列表
            fashion.S_C_ResHuanHuaZhuangBanInfo ResHuanHuaZhuangBanInfo = Global.ProtoDeserialize<fashion.S_C_ResHuanHuaZhuangBanInfo>(stream);
            // Listeners for FashionSurfacePanel_ResPartInfo receive the deserialized message
            // object itself; nothing is cached here.
            MsgDispatch.SendMsg(FashionSurfacePanel_ResPartInfo, ResHuanHuaZhuangBanInfo);
        }

        /// <summary>
        /// 时装界面红点状态刷新
        /// </summary>
        public void ResRedPointInfo(Stream stream)
        {
            // 返回时装列表
            fashion.S_C_ResRedPointInfo ResRedPointInfo = Global.ProtoDeserialize<fashion.S_C_ResRedPointInfo>(stream);

            //返回类型
            for (int index = 0; index < ResRedPointInfo.redPointList.Count; index++)
            {
                // Each entry's nID is resolved to a fashionpartDB row, and entries with no row are
                // skipped. The count is stored under the row's _redPointId, not under nID.
                fashionpartDB tempdb = JsonDB.Get_fashionpartDB(ResRedPointInfo.redPointList[index].nID);//时装ID，数字类型
                //返回数量
                if (tempdb != null)
                {
                    if (allMenuRedPoints.ContainsKey(tempdb._redPointId))
                    {
                        // Entries that map to the same red point id overwrite each other rather
                        // than add up: counts 2 then 0 for id 5 leave allMenuRedPoints[5] at 0.
                        allMenuRedPoints[tempdb._redPointId] = ResRedPointInfo.redPointList[index].nRPNum;
                    }
                    else
                    {
                        allMenuRedPoints.Add(tempdb._redPointId, ResRedPointInfo.redPointList[index].nRPNum);
                    }

                    // Only positive ids are listed, each once. Nothing in this class removes them,
                    // so an id stays listed after its count falls to 0.
                    if (tempdb._redPointId > 0 && !allMenuRedPointId.Contains(tempdb._redPointId))
                    {
                        allMenuRedPointId.Add(tempdb._redPointId);
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes the fashion update and rebroadcasts it under
        /// FashionSurfacePanel_UpdateFashionInfo without local processing.
        /// </summary>
        public void UpdateFashionInfo(Stream stream)
        {
            //解析消息
            fashion.S_C_UpdateFashionInfo UpdateFashionInfo = Global.ProtoDeserialize<fashion.S_C_UpdateFashionInfo>(stream);
            MsgDispatch.SendMsg(FashionSurfacePanel_UpdateFashionInfo, UpdateFashionInfo);
        }


        /// <summary>
        /// Same pattern as UpdateFashionInfo, broadcast under
        /// FashionSurfacePanel_ResFashionActAllAttr.
        /// </summary>
        public void ResFashionActAllAttr(Stream stream)
        {
            //解析消息
            fashion.S_C_ResFashionActAllAttr ResFashionActAllAttr = Global.ProtoDeserialize<fashion.S_C_ResFashionActAllAttr>(stream);
            MsgDispatch.SendMsg(FashionSurfacePanel_ResFashionActAllAttr, ResFashionActAllAttr);
        }

        /// <summary>
        /// 刷新升星属性
        /// </summary>
        public void RefreshFashionInfoStars(Stream stream)
        {
            // A null stream returns before anything is broadcast.
            if (stream == null)
                return;
            //解析消息
            fashion.S_C_FashionInfo ResFashionInfoStar = Global.ProtoDeserialize<fashion.S_C_FashionInfo>(stream);
            // The broadcast happens before the checks below, so listeners are told even when no
            // unlock window opens. FashionList[0] is then read, so the reply must hold at least
            // one entry, and only that first entry is considered.
            MsgDispatch.SendMsg(FashionSurfacePanel_RefreshFashionInfoStars, ResFashionInfoStar);

            //体验界面在系统界面关闭的时候立刻打开
            if (ResFashionInfoStar.FashionList[0].nStar != -1)
            {
                // An nStar of -1 skips this block. GameObject.Find returns only active objects, so
                // the window opens only when none of these five fashion panel clones is active.
                if (
                    GameObject.Find("FashionSurfacePanel(Clone)") == null &&
                    GameObject.Find("FashionChiBangPanel(Clone)") == null &&
                    GameObject.Find("FashionZuoQiPanel(Clone)") == null &&
                    GameObject.Find("FashionTouXiangPanel(Clone)") == null &&
                    GameObject.Find("FashionLiaoTianPanel(Clone)") == null)
                {
                    //存在需要播放的特效
                    fashionsystemDB db = JsonDB.Get_fashionsystemDB(ResFashionInfoStar.FashionList[0].nFashionID);
                    // With no fashionsystemDB row for the fashion id, nothing opens. Otherwise the
                    // row's _unlock_id becomes configID for the panel opened with id 1186.
                    if (db != null)
                    {
                        #region 全屏窗体参数
                        UnlockParam UnLockWindowParam = new UnlockParam();
                        UnLockWindowParam.configID = db._unlock_id;
                        SystemOpenUtil.OpenPanel(1186, UnLockWindowParam);
                        LoggerHelper.Debug("体验特效");
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Returns true whenever ResRedPointInfo has ever listed the id, whatever its current
        /// count. Use GetFashionMenuRedPointState to check the count.
        /// </summary>
        public bool IsMenuRedPoint(int id)
        {
            bool result = false;
            if (allMenuRedPointId.Contains(id))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 设置成就主界面是否有红点
        /// </summary>
        /// <param name="redPointId"></param>
        /// <returns></returns>
        public bool GetFashionMenuRedPointState(int redPointId = 0)
        {
            // An id never reported gives false, and so does a stored count of 0 or less. The
            // default argument queries key 0, which ResRedPointInfo can store but never adds to
            // allMenuRedPointId.
            bool result = false;
            if (allMenuRedPoints.ContainsKey(redPointId))
            {
                result = allMenuRedPoints[redPointId] > 0;
            }
            return result;
        }

        /// <summary>
        /// 处理属性值的百分比显示
        /// </summary>
        /// <param name="attrValue"></param>
        /// <returns></returns>
        public string AttrValueGetPercent(int attrValue = 0, int decimalPlaces = 2)
        {
            string result = "";

            // The input is in hundredths of a percent. 1234 gives "12.34%" with 2 places, "12.3%"
            // with 1, and "12%" for any other value such as 0 or 3. The decimal separator follows
            // the current culture.
            switch (decimalPlaces)
            {
                case 1:
                    {
                        float temp = attrValue / 100.0f;
                        result = temp.ToString("0.0") + "%";
                    }
                    break;
                case 2:
                    {
                        float temp = attrValue / 100.0f;
                        result = temp.ToString("0.00") + "%";
                    }
                    break;
                default:
                    {
                        float temp = attrValue / 100.0f;
                        result = temp.ToString("0") + "%";
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// 自定义输出
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content = "")
        {
            // Unlike MyDebugError, this logs the content without the debugLogTitle prefix.
            LoggerHelper.Debug(content);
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

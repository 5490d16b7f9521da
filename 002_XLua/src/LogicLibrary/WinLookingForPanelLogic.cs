/*
 * Caches the resource-recovery entries the server sends, keyed by their nId, and turns view
 * requests into outgoing messages under the "ResourceRecover" system name. Full-panel and
 * single-entry pushes are deserialized and merged into one dictionary, so a later push replaces an
 * earlier entry with the same id, and listeners are then notified through MsgDispatch. SendMsg
 * chooses the request from its first argument and reads the other arguments by position. The
 * config-table getters read the JSON database, and the full list is cached on first use.
 */
using ResourceRecover;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 跨服资源找回
    /// </summary>
    public class WinLookingForPanelLogic : ModelBase
    {
        public const string systemName = "ResourceRecover";

        //1.请求界面数据
        public const int msgId_1 = 100;

        //2.请求领取单个奖励
        public const int msgId_2 = 200;

        //3.请求领取所有奖励
        public const int msgId_3 = 300;

        public const string debugLogTitle = "资源找回==";

        //资源列表
        private Dictionary<int, ResourceInfo> resInfoList = new Dictionary<int, ResourceInfo>();

        public float GetMiddlePosX
        {
            get
            {
                return middlePosX;
            }

            set
            {
                middlePosX = value;
            }
        }

        //中间X坐标位置
        private float middlePosX = 0f;

        /// <summary>
        /// 收到界面同步协议
        /// </summary>
        /// <param name="cmd"></param>
        public void ReceivePanelData(Stream cmd)
        {
            // A null result ends the call before any cache change or dispatch.
            S_C_ResourcePanel msg = Global.ProtoDeserialize<S_C_ResourcePanel>(cmd);
            if (msg == null)
            {
                return;
            }

            MyDebugLog("返回界面数据==111");
            // Entries are upserted in list order, so if an nId appears twice the later entry wins;
            // listeners receive the whole message, not the merged cache.
            for (int i = 0; i < msg.resourceList.Count; i++)
            {
                var info = msg.resourceList[i];
                if (!resInfoList.ContainsKey(info.nId))
                {
                    resInfoList.Add(info.nId, info);
                }
                else
                {
                    resInfoList[info.nId] = info;
                }
            }

            //3.刷新界面显示
            MsgDispatch.SendMsg("Wlf_RefreshPanelShow", msg, false);
        }

        /// <summary>
        /// 接收资源信息
        /// </summary>
        /// <param name="cmd"></param>
        public void ReceiveResourceInfo(Stream cmd)
        {
            // Same upsert as the panel push, but for one entry, which listeners receive under a
            // separate event name.
            ResourceInfo msg = Global.ProtoDeserialize<ResourceInfo>(cmd);
            if (msg == null)
            {
                return;
            }

            MyDebugLog("返回资源信息==111");            
            if (!resInfoList.ContainsKey(msg.nId))
            {
                resInfoList.Add(msg.nId, msg);
            }
            else
            {
                resInfoList[msg.nId] = msg;
            }

            //3.刷新界面显示
            MsgDispatch.SendMsg("Wlf_RefreshResInfo", msg, false);
        }

        /// <summary>
        /// 请求页面数据 || 点击领取单个奖励 || 点击领取全部  || 翻页数据
        /// </summary>
        /// <param name="param"></param>
        public void SendMsg(params object[] param)
        {
            int cmd;
            int ResId;
            int clickType;
            try
            {
                // The first argument goes through ToString and int.TryParse, so an int or a
                // numeric string selects a case; an id that fails to parse or matches no case
                // sends nothing.
                if (int.TryParse(param[0].ToString(), out cmd))
                {
                    switch (cmd)
                    {
                        case msgId_1:    //请求界面数据
                            MyDebugLog("请求界面数据");

                            Global.SendLuaMsg(systemName, cmd, "");
                            break;
                        case msgId_2:     //请求领取单个奖励

                            // Both the resource id (param[1]) and the click type (param[2]) must
                            // parse, or nothing is sent; for example ("200", 7, 1) sends id 7 with
                            // click type 1.
                            if (int.TryParse(param[1].ToString(), out ResId) && int.TryParse(param[2].ToString(), out clickType))
                            {
                                MyDebugLog("请求领取单个奖励==ResId==" + ResId + "==clickType==" + clickType);

                                C_S_ClickGetSingleReward getSingleReward = new C_S_ClickGetSingleReward();
                                getSingleReward.nId = ResId;
                                getSingleReward.nClickType = clickType;
                                Global.SendLuaMsg(systemName, cmd, getSingleReward);
                            }

                            break;

                        case msgId_3:      //请求领取所有奖励
                            // Claiming everything needs only the click type, in param[1].
                            if (int.TryParse(param[1].ToString(), out clickType))
                            {
                                MyDebugLog("请求领取所有奖励==clickType==" + clickType);

                                C_S_ClickGetAllReward getAllReward = new C_S_ClickGetAllReward();
                                getAllReward.nClickType = clickType;
                                Global.SendLuaMsg(systemName, cmd, getAllReward);
                            }

                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 1.是否完成按钮
        /// </summary>
        /// <returns></returns>
        public bool MainPanelIsGet()
        {
            // Starts true, so an empty cache counts as done; the first entry in state 0 sets it
            // false and stops the scan.
            bool isGet = true;
            List<ResourceInfo> list = new List<ResourceInfo>(resInfoList.Values);
            for (int i = 0; i < list.Count; i++)
            {
                //领取状态 0不可用 1可用 2已领取
                if (list[i].nState == 0)
                {
                    isGet = false;
                    break;
                }
            }

            return isGet;
        }

        private List<resource_recoverDB> allResourceRecoverDbs = new List<resource_recoverDB>();

        /// <summary>
        /// 2.获取资源找回数据库键值
        /// </summary>
        /// <returns></returns>
        public List<resource_recoverDB> GetResource_RecoverDBs()
        {
            // The table is copied on the first call and the same list instance is returned
            // afterwards, so changes a caller makes alter the cache; if the table is empty it is
            // re-read on every call.
            if (allResourceRecoverDbs.Count <= 0)
            {
                //从json数据库中取出当前列表
                allResourceRecoverDbs
                    = new List<resource_recoverDB>(JsonDB.resource_recoverDBDict.Values);
            }

            return allResourceRecoverDbs;
        }

        /// <summary>
        /// 3.根据ID取得资源找回数据库键值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public resource_recoverDB GetResource_recoverDB(int key = 0)
        {
            // Reads one row straight from JsonDB without using the cached list; key defaults to 0.
            return JsonDB.Get_resource_recoverDB(key);
        }

        /// <summary>
        /// 用于输出Log
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content = "")
        {
            // Every message gets debugLogTitle as a prefix so this system's lines can be found in
            // the log.
            XyDebug.DebugLog(this, debugLogTitle + content);
        }

        public void MyDebugError(string content = "")
        {
            XyDebug.DebugError(this, debugLogTitle + content);
        }

        /// <summary>
        /// Message ids the item views pass as SendMsg's first argument (read back through
        /// ToString, so they are plain ints): GetOrBuyResBack claims one resource with an id and a
        /// click type, msgId_2.
        /// </summary>
        public static class MSGSendType
        {
            public const int GetOrBuyResBack = msgId_2;
        }
    }
}

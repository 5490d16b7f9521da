/*
 * Client model for the border boss system, linking outgoing requests, the server's boss-list reply
 * and the JSON boss table. SendMsg turns a numeric message id plus optional arguments into a
 * Global.SendLuaMsg call. Receive_BroderBossInfo deserializes the reply and appends a placeholder,
 * built by InitBossListInfo, for each configured boss the reply leaves out. It then broadcasts the
 * merged message on BjingBoss_InitPanelInfo. The other methods are thin lookups into JsonDB and
 * Global, plus logging helpers that prefix debugLogTitle.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 类型: C#类
    /// 名称: BianJingBossPanelLogic
    /// 概述: 系统-边境boss 
    /// </summary>
    public class BianJingBossPanelLogic : ModelBase
    {
        #region Common Field
        //边境Boss数据
        private List<BorderBoss.sBorderBossInfo> borderBossDataInfoList = new List<BorderBoss.sBorderBossInfo>();
        #endregion

        #region Common Property
        /// <summary>
        /// Returns the backing list itself, not a copy; the setter replaces the reference.
        /// </summary>
        public List<BorderBoss.sBorderBossInfo> GetBorderBossList { get { return borderBossDataInfoList; } set { borderBossDataInfoList = value; } }
        #endregion

        #region Common API
        #region 系统

        #region 发送命令

        /// <summary>
        /// 系统名称 
        /// </summary>
        public const string systemName = "BorderBoss";

        /// <summary>
        /// 请求边境boss界面
        /// </summary>
        public const int msgId_1 = 100;

        /// <summary>
        /// 请求打开地图
        /// </summary>
        public const int msgId_2 = 101;

        /// <summary>
        /// 发送协议
        /// </summary>
        /// <param name="param"></param>
        public void SendMsg(params object[] param)
        {
            int intdata = 0;
            // param[0] goes through ToString, so both ints and numeric strings work; an empty
            // array throws, and a non-numeric or unknown id sends nothing.
            if (int.TryParse(param[0].ToString(), out intdata))
            {
                switch (intdata)
                {
                    case msgId_1:
                        {
                            MyDebugLog("请求边境Boss列表");
                            // The list request carries an empty string as its payload.
                            Global.SendLuaMsg(systemName, intdata, "");
                            break;
                        }
                    case msgId_2:
                        {
                            // Id 101 needs a boss id as a second argument; if it is missing or not
                            // numeric, nothing is sent.
                            if (param.Length > 1)
                            {
                                int BossId = 0;
                                if (int.TryParse(param[1].ToString(), out BossId))
                                {
                                    MyDebugLog("请求前往边境boss==nBorderBossID-->" + BossId);
                                    var item = new BorderBoss.Msg_C2S_BorderBoss_Notify_EnterScene();
                                    item.nBorderBossID = BossId;
                                    Global.SendLuaMsg(systemName, intdata, item);
                                }
                            }
                            break;
                        }
                }

            }
        }
        #endregion

        #region 接收命令
        /// <summary>
        /// Prefixed to every message written by MyDebugLog and MyDebugError.
        /// </summary>
        public const string debugLogTitle = "边境Boss";

        /// <summary>
        /// 接收数据-请求边境boss列表数据，并初始化全部界面数据
        /// </summary>
        /// <param name="cmd"></param>
        public void Receive_BroderBossInfo(Stream cmd)
        {
            var itemBufData = Global.ProtoDeserialize<BorderBoss.Msg_S2C_Notify_BroderBossInfo>(cmd);
            // A failed deserialization is replaced by an empty message, so the merge below runs as
            // if the server reported no bosses.
            if (itemBufData == null)
            {
                MyDebugLog("数据返回==边境Boss全部信息==数据为空");
                itemBufData = new BorderBoss.Msg_S2C_Notify_BroderBossInfo();
            }
            //1.获取返回的服务器边境Boss数据
            List<int> BossIdList = new List<int>();
            if (itemBufData.BroderBossInfo != null)
            {
                for (int i = 0; i < itemBufData.BroderBossInfo.Count; i++)
                {
                    BossIdList.Add(itemBufData.BroderBossInfo[i].nBorderBossID);
                    MyDebugLog("Boss状态-->" + itemBufData.BroderBossInfo[i].nState);
                }
            }

            //2.获取Json表中的BossId，并格式化数据类型方便进行比较
            List<BorderBoss.sBorderBossInfo> BossInfoListJson = InitBossListInfo();

            //3.比较Json表中的数据于服务器数据的相符之处，以防服务器未返回某处数据
            for (int i = 0; i < BossInfoListJson.Count; i++)
            {
                bool bIsInJson = false;
                for (int j = 0; j < BossIdList.Count; j++)
                {
                    if (BossInfoListJson[i].nBorderBossID == BossIdList[j])
                    {
                        bIsInJson = true;
                        break;
                    }
                }
                if (bIsInJson == false)
                {
                    // Placeholders go after the server's own entries, in JSON enumeration order.
                    itemBufData.BroderBossInfo.Add(BossInfoListJson[i]);
                }
            }

            MyDebugLog("数据返回==边境Boss全部信息==DataCount-->" + itemBufData.BroderBossInfo.Count);
            // Listeners receive the whole merged message, not the borderBossDataInfoList field.
            MsgDispatch.SendMsg(BjingBoss_InitPanelInfo, itemBufData);
            for (int i = 0; i < itemBufData.BroderBossInfo.Count; i++)
            {
                MyDebugLog("数据返回==边境Boss全部信息==BossId-->" + itemBufData.BroderBossInfo[i].nBorderBossID);
            }
        }
        #endregion
        #endregion


        #endregion

        #region Common Method
        /// <summary>
        /// Json表格的数据格式化，
        /// 并将所有Json表格的边境Boss信息保存到List<BorderBossDB>中
        /// 对其进行预先处理，目的是为了与服务器保持同步，以防服务器数据丢失
        /// </summary>
        /// <returns></returns>
        public List<BorderBoss.sBorderBossInfo> InitBossListInfo()
        {
            List<BorderBoss.sBorderBossInfo> BossInfoListJson = new List<BorderBoss.sBorderBossInfo>();
            foreach (var BorderBossDB in JsonDB.BorderBossDBDict.Values)
            {
                BorderBoss.sBorderBossInfo itemBuf = new BorderBoss.sBorderBossInfo();
                itemBuf.nId = BorderBossDB._boss_id;
                itemBuf.nBorderBossID = BorderBossDB._boss_id;
                // A state of -1 marks an entry made from the JSON table rather than reported by
                // the server.
                itemBuf.nState = -1;
                itemBuf.sKillCountryName = "";
                itemBuf.sKillPlayerName = "";
                itemBuf.sKillPlayerCountryId = 0;
                BossInfoListJson.Add(itemBuf);
            }
            return BossInfoListJson;
        }

        /// <summary>
        /// 返回通过countryId获取CountryName
        /// </summary>
        /// <param name="countryId"></param>
        public string GetCountryName(string countryId)
        {
            return Global.GetCountryName(countryId);
        }

        /// <summary>
        /// 通过key获取BorderBossDB
        /// </summary>
        /// <param name="key"></param>
        public BorderBossDB GetBorderBossDB(int key)
        {
            // Looks up by dictionary key, while GetGetBorderBossDbFromBossId scans values for a
            // matching _boss_id.
            return JsonDB.Get_BorderBossDB(key);
        }

        /// <summary>
        /// 通过bossId获取BorderBossDB
        /// </summary>
        /// <param name="bossId"></param>
        public BorderBossDB GetGetBorderBossDbFromBossId(int bossId)
        {
            // Stays null when no configured boss has this id; otherwise holds the first match in
            // dictionary enumeration order.
            BorderBossDB BorderBossDB = null;
            foreach (var item in JsonDB.BorderBossDBDict.Values)
            {
                if (item._boss_id == bossId)
                {
                    BorderBossDB = item;
                    break;
                }
            }
            return BorderBossDB;
        }

        /// <summary>
        /// 获取地图Json表中参数
        /// </summary>
        /// <param name="mapId"></param>
        public mapinfoDB GetMapinfoDB(string mapId)
        {
            return JsonDB.Get_mapinfoDB(mapId);
        }

        /// <summary>
        /// 通过buffId获取buffMsgJsonDb
        /// </summary>
        /// <param name="buffId"></param>
        public buff_msgDB GetBuffMsgDB(int buffId = 0)
        {
            // With no argument the lookup uses buff id 0.
            return JsonDB.Get_buff_msgDB(buffId);
        }

        /// <summary>
        /// Debug-Log
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content = "")
        {
            // Goes to the debug log, while MyDebugError below writes at error level.
            LoggerHelper.Debug(debugLogTitle + content);
        }

        /// <summary>
        /// Debug-Error
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }
        #endregion

        #region Cofig
        /// <summary>
        /// 配置界面初始化信息
        /// </summary>
        public const string BjingBoss_InitPanelInfo = "BjingBoss_InitPanelInfo";

        /// <summary>
        /// 配置刷新界面信息
        /// </summary>
        public const string BjingBoss_RefreshPanelInfo = "BjingBoss_RefreshPanelInfo";

        /// <summary>
        /// 配置点击BossItem背景信息
        /// </summary>
        public const string BjingBoss_ClickBossItemBg = "BjingBoss_ClickBossItemBg";
        #endregion
    }
}

/*
 * Reads the panel's data from a server stream, logs the player's rank and forwards the decoded
 * object to listeners under "HGYX_ShowPanelInfo". SendMsg sends requests to the Lua side under
 * systemName, and config rows come from JsonDB.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using AllaNor;
using protectCyHero;

namespace LogicLibrary
{
    /// <summary>
    /// 护国英雄排行奖励业务逻辑控制器
    /// </summary>
    public class HGYXRewardPanelLogic : ModelBase
    {
        /// <summary>
        /// Every request sent by SendMsg is addressed under this system name.
        /// </summary>
        public const string systemName = "protectCyHero";

        #region 消息Id
        public const int msgId_1 = 100;
        public const int msgId_2 = 200;
        #endregion

        public void Get_PanelData(Stream cmd)
        {
            // Deserialization consumes the stream, so it runs before logging and dispatch, and
            // listeners receive this same decoded object.
            S_C_PanelData protoData = Global.ProtoDeserialize<S_C_PanelData>(cmd);
            MyDebugLog("我的排名==" + protoData.playerRank);
            MsgDispatch.SendMsg("HGYX_ShowPanelInfo", protoData);
        }


        public void RetClick_Back(Stream cmd)
        {
        }


        #region 发送消息

        public void SendMsg(int msgId, object param = null)
        {
            // param is never used, and each request carries an empty string. A msgId other than
            // 100 or 200 sends nothing, since the switch has no default.
            switch (msgId)
            {
                case msgId_1:
                    Global.SendLuaMsg(systemName, msgId_1, "");
                    break;
                case msgId_2:
                    Global.SendLuaMsg(systemName, msgId_2, "");
                    break;              
            }
        }

        public List<protectCyHeroCfgDB> GetProtectCyHeroCfgs()
        {          
            // Building a new list means callers can change it without touching the dictionary.
            return new List<protectCyHeroCfgDB>(JsonDB.protectCyHeroCfgDBDict.Values);
        }

        public protectCyHeroCfgDB GetProtectCyHeroCfgDB(int key = 0)
        {
            return JsonDB.Get_protectCyHeroCfgDB(key);
        }

        #endregion


        #region 工具方法


        public const string debugLogTitle = "护国英雄排名奖励页面==";

        public void MyDebugLog(string content = "")
        {
            // Both log helpers prefix debugLogTitle so that this panel's entries share one tag.
            LoggerHelper.Debug(debugLogTitle + content);
        }

        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }

        #endregion

    }
}

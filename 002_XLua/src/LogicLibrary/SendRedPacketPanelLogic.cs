/*
 * Handles the client side of the red packet system: server replies arrive as streams, are
 * deserialized, logged, and passed on to the UI through AllaNor.MsgDispatch, a panel open or a tip
 * alert. SendMsg builds outgoing requests from loosely typed arguments (plain values or
 * string-keyed dictionaries) and picks the request by msgId. The three player_red_packetDB
 * dictionaries are filled lazily by InitSaveExcelDb the first time a lookup finds
 * allPlayerRedPacketDb empty, so the per-type dictionaries are only populated after one such
 * lookup. allRobRedPacketIds collects the ids of packets the server answered a grab for, and
 * SortRedPacketList ranks and orders the main list for display.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;//这个必须要引用的  
using ProtoBuf;
using System;

namespace LogicLibrary
{
    public class SendRedPacketPanelLogic : ModelBase
    {
        //对应的系统标识，一般是其模块小写，这个一定要根据策划给的不同系统标识名称来修改，服务器分配的。
        public const string systemName = "red_packet";
        /// <summary>
        /// 帮派红包
        /// </summary>
        public const int redPacketType_1 = 1;
        /// <summary>
        /// 国家红包
        /// </summary>
        public const int redPacketType_2 = 5;
        /// <summary>
        /// 运营红包
        /// </summary>
        public const int redPacketType_3 = 3;
        /// <summary>
        /// 调试打印title
        /// </summary>
        public const string debugLogTitle = "红包系统==";
        //给lua使用的
        public Dictionary<int, player_red_packetDB> allPlayerRedPacketDb = new Dictionary<int, player_red_packetDB>();
        /// <summary>
        /// Holds only rows whose _type equals redPacketType_1, keyed by _id, filled in the same
        /// pass as allPlayerRedPacketDb.
        /// </summary>
        public Dictionary<int, player_red_packetDB> bangPaiRedPacketDb = new Dictionary<int, player_red_packetDB>();
        /// <summary>
        /// Holds only rows whose _type equals redPacketType_2 (value 5); rows of any other type,
        /// including redPacketType_3, appear only in allPlayerRedPacketDb.
        /// </summary>
        public Dictionary<int, player_red_packetDB> countryRedPacketDb = new Dictionary<int, player_red_packetDB>();
        /// <summary>
        /// 所有抢过的红包ID（用资源找消息m==n有些场景无法传递）
        /// </summary>
        public Dictionary<int, int> allRobRedPacketIds = new Dictionary<int, int>();
        // ----交互协议定义 begin ---------
        /// <summary>
        /// RedPacket
        /// 获取玩家红包列表
        /// </summary>
        /// <param name="cmd"></param>
        public void RedPacket_Answer_List(Stream cmd)
        {
            // [重构过的协议实现] 
            // 红包系统  协议反序列化到C# 对象
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_Answer_List>(cmd);
            // A null result ends the handler silently, with no log and no dispatch.
            if (obj == null)
                return;
            int nPacketType = obj.nPacketType;
            int nNeedLevel = obj.nNeedLevel;
            int nLeftTime = obj.nLeftTime;
            List<RedPacket.sRedPacketMainInfo> packetList = obj.packetList;
            // The extracted locals feed only this log line; listeners get the whole message object
            // below.
            MyDebugLog(string.Concat("接受消息==红包列表==nPacketType==", nPacketType, "==nNeedLevel==", nNeedLevel, "==nLeftTime==", nLeftTime, "=RedPacketCount=" + packetList.Count));
            // Listeners registered under "RedPacketRecordShow" receive the full deserialized list
            // message, including nPacketType, nNeedLevel and nLeftTime.
            AllaNor.MsgDispatch.SendMsg("RedPacketRecordShow", obj);
        }
        /// <summary>
        /// RedPacket_Answer_Get
        /// 抢红包结果
        /// </summary>
        /// <param name="cmd"></param>
        public void RedPacket_Answer_Get(Stream cmd)
        {
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_Answer_Get>(cmd);
            if (obj == null)
                return;
            int nPacketID = obj.nPacketID;
            int nMoney = obj.nMoney;
            string strSendRoleID = obj.strSendRoleID;
            int nPacketType = obj.nPacketType;
            //发送抢到的红包信息
            if (!allRobRedPacketIds.ContainsKey(nPacketID))
            {
                // The dictionary works as a set: both branches store 1, so only key presence
                // matters, and the id is recorded before nMoney is checked, so a grab that yielded
                // nothing is still recorded.
                allRobRedPacketIds.Add(nPacketID, 1);
            }
            else
            {
                allRobRedPacketIds[nPacketID] = 1;
            }
            MyDebugLog(string.Concat("接受消息==抢红包结果==发送者roleID==", strSendRoleID, "==红包ID==", nPacketID, "==红包类型==", nPacketType, "==金额==", nMoney));
            //改变聊天框红包状态
            AllaNor.MsgDispatch.SendMsg("ChatPanel_ChangeRedPacketState", nPacketID);
            // Only a positive amount opens the gain panel with the whole reply; zero or a negative
            // amount takes the else branch, which refreshes the list and shows the empty tip.
            if (nMoney > 0)
            {
                MyDebugLog("打开抢到红包面板==");
                //打开红包获得面板
                UIManager.GetInstance().Open("robredpacketgetpanel", obj);
            }
            else
            {
                MyDebugLog("没有抢到红包==");
                //playerRb_packetDB是已经抢过变为了无，刷新列表
                AllaNor.MsgDispatch.SendMsg("GetRefresh");
                //没抢到
                Global.Alert(Global.GetTip("RedpacketNoHave_Tip"), false);
            }
        }
        /// <summary>
        /// RedPacket_Answer_History
        /// 查看红包领取记录结果
        /// </summary>
        /// <param name="cmd"></param>
        public void RedPacket_Notify_History(Stream cmd)
        {
            // The stream is read as the history answer message; the handler only logs it and
            // changes no state or UI.
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_Answer_History>(cmd);
            if (obj == null)
                return;
            string strSenderName = obj.strSenderName;
            string strContent = obj.strContent;
            int nSelfMoney = obj.nSelfMoney;
            List<RedPacket.sRedPacketSubInfo> subList = obj.subList;
            // subList.Count gives the number of claimers included in the log line.
            MyDebugLog("接受消息==查看红包领取记录==发送者==" + strSenderName + "==祝福语==" + strContent + "==自己领取的金额==" + nSelfMoney + "==领取者数量==" + subList.Count);
        }
        /// <summary>
        /// RedPacket_Add_Result
        /// 玩家发红包结果
        /// </summary>
        /// <param name="cmd"></param>
        public void RedPacket_SendResult(Stream cmd)
        {
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_Add_Result>(cmd);
            if (obj == null)
                return;
            bool bSuccess = obj.bSuccess;
            MyDebugLog("接受消息==发红包结果==" + bSuccess);
            // A false bSuccess produces only the log line above, with no alert to the player.
            if (bSuccess)
            {
                string tipStr = "SendRedPacket_SuccessTip";
                Global.Alert(Global.GetTip(tipStr), false);
            }
        }
        /// <summary>
        /// 发送答谢词结果
        /// </summary>
        /// <param name="cmd"></param>
        public void RedPacket_ThankResult(Stream cmd)
        {
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_Notify_ThankResult>(cmd);
            if (obj == null)
                return;
            int nResult = obj.nResult;
            // A result of 1 is logged as success and any other value as failure; nothing else
            // reacts to the thank-you result here.
            MyDebugLog("接受消息==发送答谢结果==" + nResult + "==" + ((nResult == 1) ? "成功" : "失败"));
        }
        /// <summary>
        /// 返回自由领取红包数量
        /// </summary>
        /// <param name="cmd"></param>
        public void BackData_SendRedPacketPanel(Stream cmd)
        {
            var obj = Global.ProtoDeserialize<RedPacket.Msg_S2C_RedPacket_SendPanel>(cmd);
            if (obj == null)
                return;
            var data = obj.data;
            //发送打开红包数量面板
            AllaNor.MsgDispatch.SendMsg("RefreshFreeMoneyNum", obj);
        }
        // ----交互协议定义 end ---------
        // --------------- IOS需要将协议转成bytes[] 传入lua脚本, 改为外部调用 -------- begin ----
        /// <summary>
        /// 发送协议函数
        /// </summary>
        /// <param name="msgId">消息ID 用于识别发送什么协议</param>
        ///  <param name="param1">数据1 值类型, 对象类型或则json串</param>
        /// <param name="param2">数据1 值类型, 对象类型或则json串</param>
        public void SendMsg(int msgId, object param1 = null, object param2 = null)
        {
            // Each case reads param1 in its own way: list and get take a value whose ToString
            // parses as an int, while add, history and thank take a Dictionary<string, object>. An
            // unrecognized msgId falls to default and sends nothing.
            switch (msgId)
            {
                case RedPacket.MsgID.Msg_C2S_RedPacket_Notify_List_VALUE:
                    if (param1 != null)
                    {
                        int nPacketType;
                        if (int.TryParse(param1.ToString(), out nPacketType))
                        {
                            // The list request goes through mInterClient.LuaMsg with the type as a
                            // string, unlike the other cases, which pass a message object to
                            // Global.SendLuaMsg. For example, param1 of 5 or "5" both send "5",
                            // while a null or non-numeric param1 sends nothing.
                            Global.mInterClient.LuaMsg(systemName, msgId, nPacketType.ToString());
                        }
                    }
                    break;
                case RedPacket.MsgID.Msg_C2S_RedPacket_Notify_Add_VALUE:
                    // The dictionary must contain the keys RedPacketType, TotalMoney, Count,
                    // Content and redPacketId; the indexer throws KeyNotFoundException for any
                    // missing key.
                    Dictionary<string, object> addAllParams = param1 as Dictionary<string, object>;
                    //发送类型
                    RedPacket.Msg_C2S_RedPacket_Notify_Add addObj = new RedPacket.Msg_C2S_RedPacket_Notify_Add();
                    int nPacketType2;
                    // A value that fails to parse does not stop the request: the field keeps
                    // whatever the new message object already holds, and the message is still
                    // sent.
                    if (int.TryParse(addAllParams["RedPacketType"].ToString(), out nPacketType2))
                    {
                        addObj.nPacketType = nPacketType2;
                    }
                    //红包总金额
                    int nTotalMoney;
                    if (int.TryParse(addAllParams["TotalMoney"].ToString(), out nTotalMoney))
                    {
                        addObj.nTotalMoney = nTotalMoney;
                    }
                    //红包发送个数
                    int nCount;
                    if (int.TryParse(addAllParams["Count"].ToString(), out nCount))
                    {
                        addObj.nCount = nCount;
                    }
                    //祝福语
                    addObj.strContent = addAllParams["Content"].ToString();
                    //配置的红包ID
                    int nCfgId;
                    if (int.TryParse(addAllParams["redPacketId"].ToString(), out nCfgId))
                    {
                        addObj.nCfgId = nCfgId;
                    }
                    // Logged after all fields are filled, so it shows the values that will
                    // actually be sent.
                    MyDebugLog("发送消息==发红包==红包配置ID==" + addObj.nCfgId + "==红包类型==" + addObj.nPacketType + "==总金额==" + addObj.nTotalMoney + "==数量==" + addObj.nCount);
                    Global.SendLuaMsg(systemName, msgId, addObj);
                    break;
                case RedPacket.MsgID.Msg_C2S_RedPacket_Notify_Get_VALUE:
                    // A null or non-integer packet id means no grab request is sent and nothing is
                    // logged.
                    if (param1 != null)
                    {
                        int nPacketID;
                        if (int.TryParse(param1.ToString(), out nPacketID))
                        {
                            MyDebugLog("发送消息==抢红包==红包ID==" + nPacketID);
                            RedPacket.Msg_C2S_RedPacket_Notify_Get getObj = new RedPacket.Msg_C2S_RedPacket_Notify_Get();
                            getObj.nPacketID = nPacketID;
                            Global.SendLuaMsg(systemName, msgId, getObj);
                        }
                    }
                    break;
                case RedPacket.MsgID.Msg_C2S_RedPacket_Notify_History_VALUE:
                    // The dictionary must contain RedPacketID; if the value does not parse, the
                    // history request is still sent without nPacketID being set.
                    Dictionary<string, object> historyAllParams = param1 as Dictionary<string, object>;
                    RedPacket.Msg_C2S_RedPacket_Notify_History historyObj = new RedPacket.Msg_C2S_RedPacket_Notify_History();
                    int nPacketID2;
                    if (int.TryParse(historyAllParams["RedPacketID"].ToString(), out nPacketID2))
                    {
                        historyObj.nPacketID = nPacketID2;
                    }
                    MyDebugLog("发送消息==查看红包记录");
                    Global.SendLuaMsg(systemName, msgId, historyObj);
                    break;
                case RedPacket.MsgID.Msg_C2S_RedPacket_Notify_Thank_VALUE:
                    Dictionary<string, object> thankAllParams = param1 as Dictionary<string, object>;
                    //原发送者guild_player_id
                    string sSendRoleId = thankAllParams["SendRoleID"].ToString();
                    int nPacketID3;
                    // A missing or unparsable RedPacketID cancels the thank-you entirely, with no
                    // tip; WordsOfThanks is read only when the id is valid.
                    if (thankAllParams.ContainsKey("RedPacketID") && int.TryParse(thankAllParams["RedPacketID"].ToString(), out nPacketID3))
                    {
                        MyDebugLog("发送消息==答谢");
                        string sWordsOfThanks = thankAllParams["WordsOfThanks"].ToString();
                        RedPacket.Msg_C2S_RedPacket_Notify_Thank thankObj = new RedPacket.Msg_C2S_RedPacket_Notify_Thank();
                        thankObj.sSendRoleId = sSendRoleId;
                        thankObj.nPacketID = nPacketID3;
                        thankObj.sWordsOfThanks = sWordsOfThanks;
                        // The tip is shown before the request goes out and does not wait for
                        // RedPacket_ThankResult.
                        Global.Alert(Global.GetTip("RedPacketThanks_SendTip"), false);
                        Global.SendLuaMsg(systemName, msgId, thankObj);
                    }
                    break;
                case RedPacket.MsgID.Msg_C2S_RedPacket_GetLeftTime_VALUE:
                    // The left-time request carries an empty string, and both parameters are
                    // ignored.
                    Global.SendLuaMsg(systemName, msgId, "");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 初始化抢红包ID的记录
        /// </summary>
        public void InitSaveExcelDb()
        {
            // Walks every row of JsonDB.player_red_packetDBDict; the ContainsKey guards make
            // repeated calls add only ids that are missing, so existing entries are kept.
            foreach (var val in JsonDB.player_red_packetDBDict.Values)
            {
                int redPacketId = val._id;
                if (!allPlayerRedPacketDb.ContainsKey(redPacketId))
                {
                    allPlayerRedPacketDb.Add(redPacketId, val);
                }
                // A row can enter at most one of the two type dictionaries, because _type cannot
                // equal both 1 and 5.
                if (!bangPaiRedPacketDb.ContainsKey(redPacketId) && val._type == redPacketType_1)
                {
                    bangPaiRedPacketDb.Add(redPacketId, val);
                }
                if (!countryRedPacketDb.ContainsKey(redPacketId) && val._type == redPacketType_2)
                {
                    countryRedPacketDb.Add(redPacketId, val);
                }
            }
        }
        /// <summary>
        /// 获得玩家红包表对应数据（主要使用lua中不好处理）
        /// </summary>
        /// <param name="redPacketId"></param>
        /// <returns></returns>
        public player_red_packetDB GetPlayerRedPacketDb(int redPacketId)
        {
            // Lazy fill: if the table has no rows, the dictionary stays empty and the fill runs
            // again on every call.
            if (allPlayerRedPacketDb.Count <= 0)
            {
                InitSaveExcelDb();
            }
            // Returns null for an id that is not in the table.
            player_red_packetDB playerRedPacketDb = null;
            player_red_packetDB playerRedPacketDb2;
            if (allPlayerRedPacketDb.TryGetValue(redPacketId, out playerRedPacketDb2))
            {
                playerRedPacketDb = playerRedPacketDb2;
            }
            return playerRedPacketDb;
        }
        /// <summary>
        /// 获得red_packet表对应数据（主要使用lua中不好处理）
        /// </summary>
        /// <param name="redPacketId"></param>
        /// <returns></returns>
        public red_packetDB GetRed_PacketDB(int redPacketId)
        {
            // Reads JsonDB directly every time; nothing is cached in this class.
            return JsonDB.Get_red_packetDB(redPacketId);
        }
        /// <summary>
        /// 获得当前类型的玩家运营数据（策划需求帮派、全服）
        /// </summary>
        /// <param name="curType"></param>
        /// <returns></returns>
        public List<player_red_packetDB> GetCurPlayerRedPacketDb(int curType)
        {
            if (allPlayerRedPacketDb.Count <= 0)
            {
                InitSaveExcelDb();
            }
            List<player_red_packetDB> playerRedPacketDbs;
            // curType 1 returns the guild rows, and every other value, not only 5, returns the
            // country rows. A new list is built, so callers can change it without touching the
            // dictionaries.
            if (curType == 1)
            {
                playerRedPacketDbs = new List<player_red_packetDB>(bangPaiRedPacketDb.Values);
            }
            else
            {
                playerRedPacketDbs = new List<player_red_packetDB>(countryRedPacketDb.Values);
            }
            return playerRedPacketDbs;
        }
        /// <summary>
        /// 根据玩家红包配置获取红包类型
        /// </summary>
        /// <param name="playerRedPacketDb"></param>
        /// <returns></returns>
        public int GetPlayerRedPacketType(player_red_packetDB playerRedPacketDb)
        {
            if (allPlayerRedPacketDb.Count <= 0)
            {
                InitSaveExcelDb();
            }
            // Any row that is not in countryRedPacketDb, including type 3 rows and ids that are
            // absent, is reported as 1, which equals redPacketType_1; the argument must be
            // non-null because its _id is read.
            int redType = 1;
            if (countryRedPacketDb.ContainsKey(playerRedPacketDb._id))
            {
                redType = redPacketType_2;
            }
            return redType;
        }
        /// <summary>
        /// 获得红包在聊天框中显示的显示的名字
        /// </summary>
        /// <returns></returns>
        public string GetChatRedPacketName(int redPacketId = 0,int redPacketType=0)
        {
            string redPacketName = "";
            // Types 1, 5 and 3 take the name from player_red_packetDB._content, and any other
            // type, including the default 0, takes it from red_packetDB._name. For example, (7, 3)
            // returns the _content of player row 7, or "" if that row is missing.
            switch (redPacketType)
            {
                case redPacketType_1:
                case redPacketType_2:
                case redPacketType_3:
                    {
                        player_red_packetDB playerRedPacketDb = JsonDB.Get_player_red_packetDB(redPacketId);
                        if (playerRedPacketDb != null)
                        {
                            redPacketName = playerRedPacketDb._content;
                        }
                        break;
                    }
                default:
                    {
                        red_packetDB redPacketDb = JsonDB.Get_red_packetDB(redPacketId);
                        if (redPacketDb != null)
                        {
                            redPacketName = redPacketDb._name;
                        }
                        break;
                    }
            }
            return redPacketName;
        }
        /// <summary>
        /// 获得红包在聊天框中显示的显示的名字(重载，支持lua策划看到的ID与消息传入不一致情况)
        /// </summary>
        /// <returns></returns>
        public string GetChatRedPacketName(string redPacketId = "", string redPacketType = "")
        {
            string redPacketName = "";
            int redPacketIdInt;
            int redPacketTypeInt;
            // If either string fails to parse, the method returns an empty string without any
            // lookup.
            if (int.TryParse(redPacketId, out redPacketIdInt)&&int.TryParse(redPacketType, out redPacketTypeInt))
            {
                // Only types 1 and 5 read the player table here; type 3, unlike the int overload,
                // falls to default and reads red_packetDB._name.
                switch (redPacketTypeInt)
                {
                    case redPacketType_1:
                    case redPacketType_2:
                        {
                            player_red_packetDB playerRedPacketDb = JsonDB.Get_player_red_packetDB(redPacketIdInt);
                            if (playerRedPacketDb != null)
                            {
                                redPacketName = playerRedPacketDb._content;
                            }
                            break;
                        }
                    default:
                        {
                            red_packetDB redPacketDb = JsonDB.Get_red_packetDB(redPacketIdInt);
                            if (redPacketDb != null)
                            {
                                redPacketName = redPacketDb._name;
                            }
                            break;
                        }
                }
            }
            return redPacketName;
        }
        /// <summary>
        /// 请求帮派人员数量  
        /// </summary>
        public void RequestGuildNumberData()
        {
            // Uses the main character's guild name as the key; if the guild is not in mGuildList,
            // no request is made.
            if (Global.mInterClient.mGuildList.ContainsKey(Global.mInterClient.mMainCharacter.mGuildName))
            {
                InterMsg.InterGuild guildData = Global.mInterClient.mGuildList[Global.mInterClient.mMainCharacter.mGuildName];
                // A member list is requested only while mRealMembers is still null, so calls made
                // after the members have arrived send nothing.
                if (guildData != null&&guildData.mRealMembers == null)
                {
                    //请求发 名称和ID
                    Global.mInterClient.ListGuildMember(Global.mInterClient.mMainCharacter.mGuildName, 101);
                }
            }
        }
        /// <summary>
        /// 获得帮派在线人数
        /// </summary>
        public long GetGuildLineNumberNum()
        {
            // Counts in an int and returns it as long; the result is 0 if the guild is unknown or
            // its members have not loaded yet, so RequestGuildNumberData must have been answered
            // first.
            int guildLineNum = 0;
            if (Global.mInterClient.mGuildList.ContainsKey(Global.mInterClient.mMainCharacter.mGuildName))
            {
                InterMsg.InterGuild guildData = Global.mInterClient.mGuildList[Global.mInterClient.mMainCharacter.mGuildName];
                //在线人数
                if (guildData != null && guildData.mRealMembers != null)
                {
                    // Each value must be a Dictionary<object, object> with a string "nick_name"
                    // and a numeric "online"; the foreach cast and the indexers throw otherwise.
                    foreach (Dictionary<object, object> member in guildData.mRealMembers.Values)
                    {
                        // The GuildMember object is built only to hold the name and status for the
                        // log line; only mOnline affects the count.
                        GuildMember aMember = new GuildMember();
                        aMember.mName = (string)member["nick_name"];
                        aMember.mOnline = System.Convert.ToInt16(member["online"]);
                        // A member counts as online only when the converted status is greater than
                        // zero.
                        if (aMember.mOnline > 0)
                        {
                            guildLineNum = guildLineNum + 1;
                        }
                        LoggerHelper.Debug("红包系统==帮派在线人数==名称==" + aMember.mName + "==在线状态==" + aMember.mOnline);
                    }
                }
            }
            return guildLineNum;
        }
        /// <summary>
        /// 红包主列表 按照是否已经抢了、是否有剩余数量、列表排序
        /// </summary>
        /// <param name="redPacketMainInfos"></param>
        public List<RedPacketMainInfoData> SortRedPacketList(List<RedPacketMainInfoData> redPacketMainInfos) 
        {
            // The argument is modified and sorted in place, and the same list instance is
            // returned, not a copy.
            List<RedPacketMainInfoData> redPacketMainInfoDatas = redPacketMainInfos;
            for (int i = 0; i < redPacketMainInfoDatas.Count; i++)
            {
                RedPacket.sRedPacketMainInfo redPacketMainInfo = redPacketMainInfoDatas[i].redPacketMainInfo;
                redPacketMainInfoDatas[i].redPacketTime = redPacketMainInfo.nTime;
                // Rank: 1 means not grabbed and some remain, 2 means already grabbed, 3 means not
                // grabbed and none left. bGet is checked first, so a grabbed packet ranks 2 even
                // when some remain.
                if (redPacketMainInfo.bGet)
                {
                    redPacketMainInfoDatas[i].getState = 2;
                }
                else if (redPacketMainInfo.nRemainCount > 0)
                {
                    redPacketMainInfoDatas[i].getState = 1;
                }
                else
                {
                    redPacketMainInfoDatas[i].getState = 3;
                }
            }
            // Lower rank comes first; within a rank, the negated CompareTo puts larger nTime
            // values first. For example, (rank 2, t100), (1, t50), (1, t80) sort to (1, t80), (1,
            // t50), (2, t100). List.Sort is not stable, so entries with equal rank and time may
            // end up in either order.
            redPacketMainInfoDatas.Sort((RedPacketMainInfoData data1, RedPacketMainInfoData data2) =>
            {
                if (data1.getState == data2.getState)
                {
                    return -data1.redPacketTime.CompareTo(data2.redPacketTime);
                }
                else
                {
                    return data1.getState.CompareTo(data2.getState);
                }
            });
            return redPacketMainInfoDatas;
        }
        /// <summary>
        /// 调试Log
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugLog(string content="")
        {
            // The debugLogTitle prefix lets red packet debug lines be filtered out of the shared
            // log.
            LoggerHelper.Debug(debugLogTitle+content);
        }
        /// <summary>
        /// 错误调试Log
        /// </summary>
        /// <param name="content"></param>
        public void MyDebugError(string content = "")
        {
            // The same prefix is used at error level.
            LoggerHelper.Error(debugLogTitle + content);
        }
    }
}

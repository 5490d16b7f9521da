/*
 * Sends three kinds of treasure-hunt requests under the ProtoName channel and turns the three
 * matching server replies into MsgDispatch events. Each Send method fills a request object from
 * its arguments and tags it with a command id (100, 101 or 102). Each handler decodes one reply
 * type and rebroadcasts it under its own event name, passing false as the third argument.
 */
using System.IO;
using TreasureHunt;
using XLua;
using AllaNor;

namespace DataLibrary
{
    [Hotfix]
    public class TreasureHuntSytemViewData : ModelBase
    {
        public const string ProtoName = "TreasureHunt"; 
        public bool mTreasureHuntBuyTip = true;
        public int autoBuy = 0;
        #region 消息定义
        public const string TreasureHunt_OpenInfo = "TreasureHunt_OpenInfo";
        public const string TreasureHunt_LotteryResult = "TreasureHunt_LotteryResult";
        public const string TreasureHunt_ChangePondSucc = "TreasureHunt_ChangePondSucc";
        public const string TreasureHunt_Again = "TreasureHunt_Again";

        public void Send_OpenInfo(int nType)
        {
            var c2s = new C_S_ReqPanelData();
            c2s.nType = nType;
            // The command id picks the request within ProtoName: 100 here, then 101 for the
            // lottery and 102 for the pool change below.
            Global.SendLuaMsg(ProtoName, 100, c2s);
        }

        public void Send_Lottery(int nType, int nCount,int nAutoBuy)
        {
            var c2s = new C_S_Lottery();
            c2s.nType = nType;
            c2s.nCount = nCount;
            c2s.nAutoBuy = nAutoBuy;
            Global.SendLuaMsg(ProtoName, 101, c2s);
        }

        public void Send_ChangePond(int nType, int nKey)
        {
            var c2s = new C_S_ChangePond();
            c2s.nType = nType;
            c2s.nKey = nKey;
            Global.SendLuaMsg(ProtoName, 102, c2s);
        }

        public void Update_OpenInfo(Stream stream)
        {
            var s2c = Global.ProtoDeserialize<S_C_SendPanelData>(stream);
            // Passes false as the third argument here, unlike the true the task and summon
            // handlers pass.
            MsgDispatch.SendMsg(TreasureHunt_OpenInfo, s2c, false);
        }

        public void Result_LotteryInfo(Stream stream)
        {
            var s2c = Global.ProtoDeserialize<S_C_LotteryResult>(stream);
            MsgDispatch.SendMsg(TreasureHunt_LotteryResult, s2c, false);
        }

        public void Result_ChangePondInfo(Stream stream)
        {
            var s2c = Global.ProtoDeserialize<S_C_ChangePondSucc>(stream);
            MsgDispatch.SendMsg(TreasureHunt_ChangePondSucc, s2c, false);
        }
        #endregion
    }
}

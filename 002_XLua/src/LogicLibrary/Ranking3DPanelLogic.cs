/*
 * Keeps the ranking panel's current tab selection and turns two flower-related server payloads
 * into dispatched messages. Each UpDate method deserializes a protobuf message from the incoming
 * stream and broadcasts it through MsgDispatch under one of the two string keys declared below, so
 * listeners must subscribe with those exact strings. The tag id stored through
 * GetClickRankTypeTagId is the only value the two bool checks at the end read, so it has to be
 * assigned before they give a meaningful answer.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.IO;
using UnityEngine;
using AllaNor;

namespace LogicLibrary {
    public class Ranking3DPanelLogic : ModelBase {
        #region 协议
        public const int PersonalOpenKey = 1080;
        public const int SocialOpenKey = 1087;
        public const int CrossServer = 1088;

        public const int CountryRank = 1081;
        public const int FactionRank = 1082;
        public const int AthleticsRank = 1083;

        public const int FlowerPanel = 105901;
        public const int AnchorPanel = 105902;

        public static string Ranking3DPanelLogic_Flower_GetAndSendNum = "Ranking3DPanelLogic_Flower_GetAndSendNum";
        public static string Ranking3DPanelLogic_Flower_JiLuPanel = "Ranking3DPanelLogic_Flower_JiLuPanel";
        #endregion

        public const string RANKING_NORANK_TIP = "RANKING_NORANK_TIP";

        /// <summary>
        /// Starts at 0 until something assigns it; CurIsCrossServer and
        /// NationalityRankSpecialDealWitch compare against this field only.
        /// </summary>
        private int curClickRankTypeTagId;
        public int GetClickRankTypeTagId {
            get {
                return this.curClickRankTypeTagId;
            }
            set {
                this.curClickRankTypeTagId = value;
            }
        }

        /// <summary>
        /// Starts as PersonRank; the setter stores any value without checking it.
        /// </summary>
        private RankingType curSelectRankType = RankingType.PersonRank;
        public RankingType GetCurClickRankType {
            get {
                return this.curSelectRankType;
            }
            set {
                this.curSelectRankType = value;
            }
        }

        public void UpDateGetAndSendNum(Stream cmd)
        {
            var dataInfo = Global.ProtoDeserialize<FlowerSystem.S_C_GetAndSendNum>(cmd);
            // Listeners registered under the key receive the deserialized S_C_GetAndSendNum object
            // as their argument.
            MsgDispatch.SendMsg(Ranking3DPanelLogic_Flower_GetAndSendNum, dataInfo, false);
        }

        public void UpDateGetAndSendJiLu(Stream cmd)
        {
            var dataInfo = Global.ProtoDeserialize<FlowerSystem.S_C_SendAndRecevieRecord>(cmd);
            MsgDispatch.SendMsg(Ranking3DPanelLogic_Flower_JiLuPanel, dataInfo, false);
        }

        #region 国家排行榜和礼包点击自己国旗特殊处理
        public bool CurIsCrossServer()
        {
            bool isCross = false;
            // An exact equality check: only the CrossServerRank id counts as cross-server.
            if (GetClickRankTypeTagId == (int)CmdId.CrossServerRank) {
                isCross = true;
            }
            return isCross;
        }
        public bool NationalityRankSpecialDealWitch()
        {
            bool isRight = false;
            // Either of the two nationality-rank ids returns true; any other stored tag id returns
            // false.
            if (GetClickRankTypeTagId == (int)CmdId.ActivityNationalityRank || GetClickRankTypeTagId == (int)CmdId.ActivityNationalityRankHappy) {
                isRight = true;
            }
            return isRight;
        }
        #endregion
    }
}

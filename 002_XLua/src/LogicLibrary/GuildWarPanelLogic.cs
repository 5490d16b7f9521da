/*
 * Handles guild-war scene messages from the server. Most handlers deserialize the stream into its
 * protobuf type and forward it on AllaNor.MsgDispatch under one of the constants.
 * UpdateMonsterData and SetStartStatus also push a countdown to Global.mInterClient as
 * R_ACTIVE_COUNT_DOWN before forwarding, and UpdateMonsterData records whether the war has a
 * defending owner. OnFightingResult sends nothing on the dispatcher; it opens the result popup
 * itself.
 */
using System.IO;
using GuildWar;
namespace LogicLibrary
{
    /// <summary>
    /// 公会战场景界面
    /// </summary>
    public class GuildWarPanelLogic : ModelBase
    {
        public const string UPDATE_WAR_DATA = "GuildWarPanelLogic_UPDATE_WAR_DATA";
        public const string UPDATE_SCORE_DATA = "GuildWarPanelLogic_UPDATE_SCORE_DATA";
        public const string UPDATE_MONSTER_DATA = "GuildWarPanelLogic_UPDATE_MONSTER_DATA";
        public const string SET_START_STATUS = "GuildWarPanelLogic_SET_START_STATUS";
        public const string SET_HELP_INFO = "GuildWarPanelLogic_SET_HELP_INFO";

        /// <summary>
        /// 更新公会战数据
        /// </summary>
        public void UpdateWarData(Stream cmd)
        {
            Msg_S2C_GuildWar_Update_War_Info info = Global.ProtoDeserialize<Msg_S2C_GuildWar_Update_War_Info>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_WAR_DATA, info);
        }

        /// <summary>
        /// 更新回答题目的分数
        /// </summary>
        public void UpdateScoreData(Stream cmd)
        {
            Msg_S2C_GuildWar_Answer_Score info = Global.ProtoDeserialize<Msg_S2C_GuildWar_Answer_Score>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_SCORE_DATA, info);
        }

        /// <summary>
        /// 结束面战战斗
        /// </summary>
        public void OnFightingResult(Stream cmd)
        {
            Msg_S2C_GuildWar_Send_Result info = Global.ProtoDeserialize<Msg_S2C_GuildWar_Send_Result>(cmd);
            string title;
            // bSuccess chooses which of the two text keys becomes the popup title.
            if(info.bSuccess)
            {
                title = "word_gongfangsheng";
            } else
            {
                title = "word_shoufangsheng";
            }

            string reward = Global.GetTip("G_W_P_L_10809");
            // Joins a colored reward label and the winning guild name, each closed with NGUI's
            // "[-]" color reset.
            string guildName = StringHelper.BuildString(new object[] { ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.blue_dark_2, true), reward + "[-]", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), info.strWinGuildName, "[-]" });
            var awards = new System.Collections.Generic.List<int>();
            // Flattens the items into id/count pairs; for example, items (101,3) and (205,1) give
            // [101,3,205,1].
            for(int i=0; i<info.itemList.Count; i++)
            {
                GuildWar.sGuildWarItemInfo item = info.itemList[i];
                awards.Add(item.nItemID);
                awards.Add(item.nCount);
            }
            // These key/value entries are the open parameters handed to FortuneBonusPopPanel.
            var dic = new System.Collections.Generic.Dictionary<string, object>();
            dic.Add("time", 60);
            dic.Add("title", title);
            dic.Add("otherTip", guildName);
            dic.Add("rewards", awards);

            SystemOpenUtil.OpenPanel((int)EUI.FortuneBonusPopPanel, dic);
        }

        /// <summary>
        /// 更新boss数据
        /// </summary>
        public void UpdateMonsterData(Stream cmd)
        {
            Msg_S2C_GuildWar_Send_Init info = Global.ProtoDeserialize<Msg_S2C_GuildWar_Send_Init>(cmd);
            string warTip = Global.GetTip("G_W_P_L_10810");

            // Countdown payload: flag 0, the server's remaining time, and the war tip text.
            var dicInfo = new System.Collections.Generic.Dictionary<object, object>();
            dicInfo.Add("flag", 0);
            dicInfo.Add("limittime", info.nRemainTime);
            dicInfo.Add("msg", warTip);
            Global.mInterClient.dispatchMsg((int)RepotFromCPP.R_ACTIVE_COUNT_DOWN, dicInfo, false); //更新时间
            // Converts the owner flag to an int: 1 if the war has a defender, else 0.
            DisplayMap.mGuildWarHaveDefend = info.bHaveOwner ? 1 : 0;

            AllaNor.MsgDispatch.SendMsg(UPDATE_MONSTER_DATA, info);
        }

        /// <summary>
        /// 更新地图玩家开始状态
        /// </summary>
        public void SetStartStatus(Stream cmd)
        {
            Msg_S2C_GuildWar_Send_Ready_Info info = Global.ProtoDeserialize<Msg_S2C_GuildWar_Send_Ready_Info>(cmd);

            // Builds the same countdown payload as UpdateMonsterData, using this message's
            // remaining time.
            var dicInfo = new System.Collections.Generic.Dictionary<object, object>();
            dicInfo.Add("flag", 0);
            dicInfo.Add("limittime", info.nRemainTime);
            dicInfo.Add("msg", Global.GetTip("G_W_P_L_10810"));
            Global.mInterClient.dispatchMsg((int)RepotFromCPP.R_ACTIVE_COUNT_DOWN, dicInfo, false);
            AllaNor.MsgDispatch.SendMsg(SET_START_STATUS, info);
        }

        /// <summary>
        /// 设置帮助信息
        /// </summary>
        public void SetHelpInfo(Stream cmd)
        {
            Msg_S2C_GuildWar_send_help_info info = Global.ProtoDeserialize<Msg_S2C_GuildWar_send_help_info>(cmd);
            AllaNor.MsgDispatch.SendMsg(SET_HELP_INFO, info);
        }
    }

}

/*
 * Serves as the client-side model for the nation panels. Incoming Country protocol messages arrive
 * as streams, are deserialized with Global.ProtoDeserialize, and most are forwarded to listeners
 * through MsgDispatch.SendMsg under the string keys declared below. Outgoing requests go out under
 * ProtoName with a numeric command id. They use Global.SendLuaMsg when there is a typed body and
 * Global.mInterClient.LuaMsg with an empty string when there is none. Shared static state includes
 * the office permission row, the declared-war list, the treasury and the current microphone
 * holders. The handlers fill this state, and the permission checks, HaveLikeNum, Reault_LikeSucc
 * and ChangeOffice read it, so those readers depend on the matching handler having run first.
 */
using Country;
using DG.Tweening;
using InterMsg;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using AllaNor;

namespace DataLibrary
{
    /// <summary>
    /// Most state here is static, so every instance of this model reads and writes the same office
    /// row, war list, treasury and microphone holders; only NationInfo and miscDB belong to an
    /// instance.
    /// </summary>
    public class NationSystemPanelViewData : ModelBase
    {
        public static string mDomainName = "";
        /// <summary>
        /// Holds the latest base data received by Update_Open; it stays null until that handler has
        /// run once.
        /// </summary>
        public Country.s_c_country_base_data NationInfo;
        /// <summary>
        /// Module name sent with every outgoing command id in this class, for example (ProtoName,
        /// 100) in Send_OpenInfo.
        /// </summary>
        public const string ProtoName = "Country";
        /// <summary>
        /// Event keys passed to MsgDispatch.SendMsg. Listeners match on the string value, not the
        /// constant name, and several values differ from their names: Nation_RespondAllyInfo sends
        /// "Nation_AllyInfo", Nation_FlyRefresh sends "Nation_FlyNumRefresh", and Nation_LikeRatio
        /// sends the lower-case "Nation_likeRatio".
        /// </summary>
        public const string Nation_ChangOffice = "Nation_ChangOffice";
        public const string Nation_OpneInfo = "Nation_OpneInfo";
        public const string Nation_RespondAllyInfo = "Nation_AllyInfo";
        public const string Nation_EditNotic = "Nation_EditNotic";
        public const string Nation_RoleName = "Nation_RoleName";
        public const string Nation_Office = "Nation_Office";
        public const string Nation_Donate = "Nation_Donate";
        public const string NationStrategy_OpneInfo = "NationStrategy_OpneInfo";
        public const string NationStrategy_Learn = "NationStrategy_Learn";
        public const string NationWar_OpneInfo = "NationWar_OpneInfo";
        public const string Nation_Histroy = "Nation_Histroy";
        public const string Nation_ApplyAlly = "Nation_ApplyAlly";
        public const string Nation_DeclareWar = "Nation_DeclareWar";
        public const string Nation_WarNoticeListInfo = "Nation_WarNoticeListInfo";
        public const string Nation_WarAwardInfo = "Nation_WarAwardInfo";
        public const string Nation_RankInfo = "Nation_RankInfo";
        public const string Nation_AllySelectItem = "Nation_AllySelectItem";
        public const string Nation_Diplomacy = "Nation_Diplomacy";
        public const string Nation_WarStart = "Nation_WarStart";
        public const string Nation_WarInfo = "Nation_WarInfo";
        public const string SelectCellItem = "SelectCellItem";
        public const string Nation_AddHp = "Nation_AddHp";
        public const string Nation_FlyRefresh = "Nation_FlyNumRefresh";
        public const string Nation_WarEnd = "Nation_WarEnd";
        public const string Nation_ChangeOpen = "Nation_ChangeOpen";
        public const string Nation_DomainInfo = "Nation_DomainInfo";
        public const string Nation_LikeRatio = "Nation_likeRatio";
        public const string Nation_LikeSucc = "Nation_LikeSucc";
        public const string Nation_HaveAlly = "Nation_HaveAlly";
        public const string Nation_Blockbuster = "Nation_Blockbuster";
        public const string Nation_CampWarBlockbuster = "Nation_CampWarBlockbuster";
        public const string Nation_GuildWarBlockbuster = "Nation_GuildWarBlockbuster";
        public const string Nation_BlockbusterGetSucc = "Nation_BlockbusterGetSucc";
        public const string Nation_CampWarBlockbusterGetSucc = "Nation_CampWarBlockbusterGetSucc";
        public const string Nation_GuildWarBlockbusterGetSucc = "Nation_GuildWarBlockbusterGetSucc";
        public const string Nation_UpdateCountryStrengthData = "Nation_UpdateCountryStrengthData";
        public const string Nation_NoticeRp = "Nation_NoticeRp";
        public const string Nation_GrabMicrophone = "Nation_GrabMicrophone";
        public const string Nation_ChangePlayerOfficeId = "Nation_ChangePlayerOfficeId";
        /// <summary>
        /// Permission row for the local player's current office, loaded by Update_MyOfficeId. While
        /// it is null, every IsCan* check returns false except IsCanGrabMicrophone, which falls
        /// back to comparing the office id.
        /// </summary>
        public static country_officeDB officeDB;
        /// <summary>
        /// Filled lazily by GetMiscDB; read it through that method rather than directly, because it
        /// is null until the first call.
        /// </summary>
        public country_miscDB miscDB;
        /// <summary>
        /// Last declared-war list received by Reslut_WarListInfo. Reault_LikeSucc edits the like
        /// flags inside this object in place, and HaveLikeNum reads them, so both expect this field
        /// to be set already.
        /// </summary>
        public static Country.s_c_country_declareWar_list warInfoList;
        /// <summary>
        /// Microphone holders, written only by Update_GrabMicrophone: the Nation pair tracks
        /// channel 9 and the Guild pair tracks channel 2. An empty name with id 0 means nobody
        /// holds that channel.
        /// </summary>
        public static string NationMcName = "";
        public static string GuildMcName = "";
        public static ulong NationMcId = 0;
        public static ulong GuildMcId = 0;
        /// <summary>
        /// Compared with the broadcast channel in Update_GrabMicrophone to decide whether the local
        /// player has lost the microphone they took.
        /// </summary>
        public static int channelId = 0;
        /// <summary>
        /// Treasury value copied from the funds field of the base-data, donate and tech-data
        /// messages, whichever arrived last.
        /// </summary>
        public static int mTreasury = 0;
        /// <summary>
        /// Cache for GetShowIdList; null until the first call builds it.
        /// </summary>
        private static List<int> nationIdShowList;

        /// <summary>
        /// Loads config row 1 the first time and returns the cached row afterwards. If the lookup
        /// returns null, the field stays null and the lookup is retried on the next call.
        /// </summary>
        public country_miscDB GetMiscDB()
        {
            if (null == miscDB)
                miscDB = JsonDB.Get_country_miscDB(1);
            return miscDB;
        }

        /// <summary>
        /// Builds the list once from every country config row whose _country_show is positive, in
        /// the dictionary's enumeration order. It is never rebuilt, so config changes made after
        /// the first call are not reflected.
        /// </summary>
        public static List<int> GetShowIdList()
        {
            if (null == nationIdShowList)
            {
                nationIdShowList = new List<int>();

                foreach (var ele in JsonDB.country_baseDBDict.Values)
                {
                    if (ele._country_show > 0)  //没有配国家默认是未发现状态
                    {
                        nationIdShowList.Add(ele._country_id);
                    }
                }
            }
            return nationIdShowList;
        }

        /// <summary>
        /// True only when the id is in the shown list; this is a linear search over that list.
        /// </summary>
        public static bool GetNationIDShow(int nationId)
        {
            return GetShowIdList().Contains(nationId);
        }

        /// <summary>
        /// 是否显示申请结盟
        /// </summary>
        /// <returns></returns>
        public bool IsShowApplyBtn()
        {
            return false;
        }

        /// <summary>
        /// 是否可以抢话筒
        /// </summary>
        /// <returns></returns>
        public bool IsCanGrabMicrophone()
        {
            // Uses the office row's _toSpeak flag when a row is loaded. Without one, it returns
            // true only when the character's officeId is exactly 1000.
            if (officeDB != null)
            {
                return officeDB._toSpeak == 1;
            }
            return Global.mInterClient.mMainCharacter.officeId == 1000;
        }

        /// <summary>
        /// 是否可以编辑国策
        /// </summary>
        /// <returns></returns>
        public bool IsCanEdit()
        {
            // Like every IsCan* check below, this needs a loaded office row and the flag equal to
            // exactly 1; any other value, including 0 or 2, gives false.
            return null != officeDB && officeDB._notice_edit_ctl == 1;
        }

        /// <summary>
        /// 是否可以任命
        /// </summary>
        /// <returns></returns>
        public bool IsCanAppoint()
        {
            return null != officeDB && officeDB._appointment_ctl == 1;
        }

        /// <summary>
        /// 是否可以任命广播
        /// </summary>
        /// <returns></returns>
        public bool IsCanAppointbroadcast()
        {
            return null != officeDB && officeDB._appointment_broadcast == 1;
        }

        /// <summary>
        /// 是否可以科技学习
        /// </summary>
        /// <returns></returns>
        public bool IsCanTech()
        {
            return null != officeDB && officeDB._research_techSkill_ctl == 1;
        }

        /// <summary>
        /// 是否可以申请结盟
        /// </summary>
        /// <returns></returns>
        public bool IsCanAlly()
        {
            return null != officeDB && officeDB._apply_ally_ctl == 1;
        }

        /// <summary>
        /// Breaking an alliance is governed by its own _unAlly_ctl flag, separate from the
        /// _apply_ally_ctl flag used by IsCanAlly.
        /// </summary>
        public bool IsCanUnAlly()
        {
            return null != officeDB && officeDB._unAlly_ctl == 1;
        }

        public bool IsCanWar()
        {
            return null != officeDB && officeDB._declareWar_ctl == 1;
        }

        public bool IsCanOpenCampWar()
        {
            // Reads _wampWarDeclare, which is a different column from the _declareWar_ctl flag
            // used by IsCanWar.
            return null != officeDB && officeDB._wampWarDeclare == 1;
        }

        public bool IsCanAddHp()
        {
            return null != officeDB && officeDB._war_addhp_ctl == 1;
        }

        public bool IsCanRedBag()
        {
            return null != officeDB && officeDB._red_packet_ctl == 1;
        }

        /// <summary>
        /// Stores the base data and copies its funds into mTreasury before dispatching. That order
        /// lets listeners of Nation_OpneInfo read NationInfo and mTreasury and see the new values.
        /// </summary>
        public void Update_Open(System.IO.Stream stream)
        {
            Country.s_c_country_base_data value = Global.ProtoDeserialize<Country.s_c_country_base_data>(stream);
            NationInfo = value;
            mTreasury = NationInfo.funds;

            MsgDispatch.SendMsg(Nation_OpneInfo, value);

        }

        /// <summary>
        /// Like most Result_/Update_ handlers here, this one only deserializes the stream into its
        /// message type and forwards that object unchanged under its event key.
        /// </summary>
        public void Result_ResponAllyInfo(System.IO.Stream stream)
        {
            Country.s_c_country_ally_approve value = Global.ProtoDeserialize<Country.s_c_country_ally_approve>(stream);
            MsgDispatch.SendMsg(Nation_RespondAllyInfo, value);
        }

        public void Result_EditNotic(System.IO.Stream stream)
        {
            Country.s_c_country_edit_notice value = Global.ProtoDeserialize<Country.s_c_country_edit_notice>(stream);
            MsgDispatch.SendMsg(Nation_EditNotic, value);
        }

        public void Result_RoleName(System.IO.Stream stream)
        {
            Country.s_c_country_get_role_name value = Global.ProtoDeserialize<Country.s_c_country_get_role_name>(stream);
            MsgDispatch.SendMsg(Nation_RoleName, value);
        }

        public void Result_OfficeInfo(System.IO.Stream stream)
        {
            Country.s_c_country_appointment_office value = Global.ProtoDeserialize<Country.s_c_country_appointment_office>(stream);
            MsgDispatch.SendMsg(Nation_Office, value);
        }

        public void Result_DonateInfo(System.IO.Stream stream)
        {
            Country.s_c_country_donate value = Global.ProtoDeserialize<Country.s_c_country_donate>(stream);
            // The treasury is updated before the event goes out, so listeners see the
            // post-donation funds.
            mTreasury = value.funds;
            MsgDispatch.SendMsg(Nation_Donate, value);
        }

        public void Update_StrategyOpenInfo(System.IO.Stream stream)
        {
            Country.s_c_country_tech_base_data value = Global.ProtoDeserialize<Country.s_c_country_tech_base_data>(stream);
            // Tech-panel data also carries the treasury, so opening that panel refreshes mTreasury
            // too.
            mTreasury = value.funds;
            MsgDispatch.SendMsg(NationStrategy_OpneInfo, value);
        }

        public void Result_LearnInfo(System.IO.Stream stream)
        {
            Country.s_c_country_learn_techSkill value = Global.ProtoDeserialize<Country.s_c_country_learn_techSkill>(stream);
            MsgDispatch.SendMsg(NationStrategy_Learn, value);
        }

        public void Update_WarOpenInfo(System.IO.Stream stream)
        {
            Country.s_c_country_war_data value = Global.ProtoDeserialize<Country.s_c_country_war_data>(stream);
            MsgDispatch.SendMsg(NationWar_OpneInfo, value);
        }

        public void Result_HistroyInfo(System.IO.Stream stream)
        {
            Country.s_c_country_war_record value = Global.ProtoDeserialize<Country.s_c_country_war_record>(stream);
            MsgDispatch.SendMsg(Nation_Histroy, value);
        }

        public void Result_ApplyAllyInfo(System.IO.Stream stream)
        {
            Country.s_c_country_apply_ally value = Global.ProtoDeserialize<Country.s_c_country_apply_ally>(stream);
            MsgDispatch.SendMsg(Nation_ApplyAlly, value);
        }

        public void Result_DeclareWar(System.IO.Stream stream)
        {
            Country.s_c_country_declareWar value = Global.ProtoDeserialize<Country.s_c_country_declareWar>(stream);
            MsgDispatch.SendMsg(Nation_DeclareWar, value);
        }

        /// <summary>
        /// Replaces the whole cached war list with the new message instead of merging it, so any
        /// like flags set locally by Reault_LikeSucc on the old object are discarded.
        /// </summary>
        public void Reslut_WarListInfo(System.IO.Stream stream)
        {
            Country.s_c_country_declareWar_list value = Global.ProtoDeserialize<Country.s_c_country_declareWar_list>(stream);
            warInfoList = value;
            MsgDispatch.SendMsg(Nation_WarNoticeListInfo, value);
        }


        public void Result_LikeRatio(System.IO.Stream stream)
        {
            Country.s_c_advance_like_ratio value = Global.ProtoDeserialize<Country.s_c_advance_like_ratio>(stream);
            MsgDispatch.SendMsg(Nation_LikeRatio, value);
        }

        /// <summary>
        /// Returns true when some like entry the player can act on still has its gold or silver
        /// flag at 0. It checks the national announcement first, then the ally announcement, then
        /// the guild wars, and stops checking further sections once one section returns true.
        /// Example: announce.attackCountryId is 3, and the entry whose sId is "2" (the player's
        /// nation) has nGlodFlag 1 and nSilverFlag 0, so the result is true.
        /// </summary>
        public bool HaveLikeNum()
        {
            bool isshow = false;
            if(warInfoList != null)
            {
                // A positive attackCountryId marks the announcement as active; an inactive one is
                // skipped even if it has like entries.
                if(warInfoList.announce!=null&& warInfoList.announce.attackCountryId > 0)
                {
                    if (!isshow)
                    {
                        for (int i = 0; i < warInfoList.announce.likeInfo.Count; i++)
                        {
                            // Only the entry whose sId equals the player's nation number, written
                            // as a string, counts here.
                            if (warInfoList.announce.likeInfo[i].sId.Equals(Global.mInterClient.mMainCharacter.mNation.ToString()))
                            {
                                if (warInfoList.announce.likeInfo[i].nGlodFlag == 0 || warInfoList.announce.likeInfo[i].nSilverFlag == 0)
                                {
                                    isshow = true;
                                }
                            }
                        }
                    }
                }

                // Unlike the national section, the ally section counts any entry, without matching
                // the sId.
                if (warInfoList.allyAnnounce != null && warInfoList.allyAnnounce.attackCountryId > 0)    
                {
                    if (!isshow)
                    {
                        for (int i = 0; i < warInfoList.allyAnnounce.likeInfo.Count; i++)
                        {
                            if (warInfoList.allyAnnounce.likeInfo[i].nGlodFlag == 0 || warInfoList.allyAnnounce.likeInfo[i].nSilverFlag == 0)
                            {
                                isshow = true;
                            }
                        }
                    }
                }

                // Guild wars: each element of guildList is handled separately, and the search
                // stops at the first one that returns true.
                if (warInfoList.guildList != null && warInfoList.guildList.Count > 0)   //军团战
                {
                    if (!isshow)
                    {
                        for (int i = 0; i < warInfoList.guildList.Count; i++)
                        {
                            bool isbutton = false;
                            bool isshow2 = false;
                            int indexflag = 0;

                            // The loop runs up to likeInfo.Count but indexes sWarringGuild with
                            // the same j, so it expects both lists to be parallel and
                            // sWarringGuild to be at least as long.
                            for (int j = 0; j < warInfoList.guildList[i].likeInfo.Count; j++)
                            {
                                // When the player's guild name appears more than once, indexflag
                                // keeps the last matching position.
                                if (warInfoList.guildList[i].sWarringGuild[j].sGuildName.Equals(Global.mInterClient.mMainCharacter.mGuildName))
                                {
                                    isbutton = true;
                                    indexflag = j;
                                }

                                if (!isshow2)
                                    isshow2 = warInfoList.guildList[i].likeInfo[j].nGlodFlag == 0 || warInfoList.guildList[i].likeInfo[j].nSilverFlag == 0;

                            }
                            // If the player's guild takes part, only that guild's entry decides.
                            // Otherwise, any entry with a 0 flag counts. Example: guilds A (1,1)
                            // and B (0,1) with the player in A gives false for this war, while a
                            // player in neither gives true.
                            if (isbutton == true)
                            {
                                isshow = warInfoList.guildList[i].likeInfo[indexflag].nGlodFlag == 0 || warInfoList.guildList[i].likeInfo[indexflag].nSilverFlag == 0;
                            }
                            else
                            {
                                isshow = isshow2;
                            }
                            // isshow is overwritten for each guild, so the loop must stop on the
                            // first true or a later false would replace it.
                            if (isshow == true)
                                break;
                        }
                    }
                }
                
            }

            return isshow;
        }
        /// <summary>
        /// Applies a confirmed like to the cached war list, then dispatches it. The string nType
        /// selects which lists are updated: "1" national and ally announcements, "2" every guild
        /// war, "3" the escort announcement, "4" camp war and ally camp war. nLikeType 1 sets the
        /// silver flag and any other value sets the gold flag. Every entry whose sId matches is
        /// updated, not just the first. Any other nType changes nothing but still dispatches.
        /// </summary>
        public void Reault_LikeSucc(System.IO.Stream stream)
        {
            Country.s_c_advance_do_like_succ value = Global.ProtoDeserialize<Country.s_c_advance_do_like_succ>(stream);
            String sId = value.sId;
            // nType is a string, so the comparison is against "1", not the number 1.
            if (value.nType.Equals("1"))
            {
                for (int i = 0; i < warInfoList.announce.likeInfo.Count; i++)
                {
                    if (warInfoList.announce.likeInfo[i].sId.Equals(sId))
                    {
                        if (value.nLikeType == 1)
                        {
                            warInfoList.announce.likeInfo[i].nSilverFlag = value.nLikeFlag;
                        }
                        else
                        {
                            warInfoList.announce.likeInfo[i].nGlodFlag = value.nLikeFlag;
                        }
                    }
                }
                // The ally announcement is checked for null before its loop.
                if (warInfoList.allyAnnounce != null)
                {
                    for (int i = 0; i < warInfoList.allyAnnounce.likeInfo.Count; i++)
                    {
                        if (warInfoList.allyAnnounce.likeInfo[i].sId.Equals(sId))
                        {
                            if (value.nLikeType == 1)
                            {
                                warInfoList.allyAnnounce.likeInfo[i].nSilverFlag = value.nLikeFlag;
                            }
                            else
                            {
                                warInfoList.allyAnnounce.likeInfo[i].nGlodFlag = value.nLikeFlag;
                            }
                        }
                    }
                }

            }
            else if (value.nType.Equals("2"))
            {
                // Guild likes can match entries in any guild war, so every guild's likeInfo list
                // is searched.
                for (int i = 0; i < warInfoList.guildList.Count; i++)
                {
                    List<PlayerLikeInfo> playerLikeInfos = warInfoList.guildList[i].likeInfo;
                    for (int j = 0; j < playerLikeInfos.Count; j++)
                    {
                        if (playerLikeInfos[j].sId.Equals(sId))
                        {
                            if (value.nLikeType == 1)
                            {
                                playerLikeInfos[j].nSilverFlag = value.nLikeFlag;
                            }
                            else
                            {
                                playerLikeInfos[j].nGlodFlag = value.nLikeFlag;
                            }
                        }
                    }
                }
            }
            else if (value.nType.Equals("3"))
            {
                // The escort section checks its likeInfo list for null before looping.
                if (warInfoList.escortAnnounce.likeInfo != null)
                {
                    for (int j = 0; j < warInfoList.escortAnnounce.likeInfo.Count; j++)
                    {
                        PlayerLikeInfo playerLikeInfos = warInfoList.escortAnnounce.likeInfo[j];
                        if (playerLikeInfos.sId.Equals(sId))
                        {
                            if (value.nLikeType == 1)
                            {
                                playerLikeInfos.nSilverFlag = value.nLikeFlag;
                            }
                            else
                            {
                                playerLikeInfos.nGlodFlag = value.nLikeFlag;
                            }
                        }
                    }
                }
            }
            else if (value.nType.Equals("4"))
            {
                for (int i = 0; i < warInfoList.campWarAnnounce.likeInfo.Count; i++)
                {
                    if (warInfoList.campWarAnnounce.likeInfo[i].sId.Equals(sId))
                    {
                        if (value.nLikeType == 1)
                        {
                            warInfoList.campWarAnnounce.likeInfo[i].nSilverFlag = value.nLikeFlag;
                        }
                        else
                        {
                            warInfoList.campWarAnnounce.likeInfo[i].nGlodFlag = value.nLikeFlag;
                        }
                    }
                }
                // The ally camp war announcement is checked for null before its loop.
                if (warInfoList.allycampWarAnnounce != null)
                {
                    for (int i = 0; i < warInfoList.allycampWarAnnounce.likeInfo.Count; i++)
                    {
                        if (warInfoList.allycampWarAnnounce.likeInfo[i].sId.Equals(sId))
                        {
                            if (value.nLikeType == 1)
                            {
                                warInfoList.allycampWarAnnounce.likeInfo[i].nSilverFlag = value.nLikeFlag;
                            }
                            else
                            {
                                warInfoList.allycampWarAnnounce.likeInfo[i].nGlodFlag = value.nLikeFlag;
                            }
                        }
                    }
                }
            }
            // Dispatch comes after the cache update, so a listener that calls HaveLikeNum sees the
            // new flags.
            MsgDispatch.SendMsg(Nation_LikeSucc, value);
        }

        public void Result_WarAwardInfo(System.IO.Stream stream)
        {
            Country.s_c_country_get_war_award value = Global.ProtoDeserialize<Country.s_c_country_get_war_award>(stream);
            MsgDispatch.SendMsg(Nation_WarAwardInfo, value);
        }

        public void Reslut_Rank(System.IO.Stream stream)
        {
            Country.s_c_country_rank value = Global.ProtoDeserialize<Country.s_c_country_rank>(stream);
            MsgDispatch.SendMsg(Nation_RankInfo, value);
        }

        /// <summary>
        /// Instead of dispatching an event, this opens the "warstartpanel" UI with the message as
        /// its argument; Update_WarEndInfo does the same with "warendpanel".
        /// </summary>
        public void Result_WarStart(System.IO.Stream stream)
        {
            Country.s_c_country_war_start value = Global.ProtoDeserialize<Country.s_c_country_war_start>(stream);

            UIManager.GetInstance().Open("warstartpanel", value);
        }

        public void Result_AllyState(System.IO.Stream stream)
        {
            Country.s_c_country_ally_state value = Global.ProtoDeserialize<Country.s_c_country_ally_state>(stream);
            MsgDispatch.SendMsg(Nation_HaveAlly, value);
        }

        /// <summary>
        /// The dictionary is cleared before deserializing, so a null message leaves it empty rather
        /// than stale. Entries are keyed by nCountry, so a later entry for the same country
        /// overwrites an earlier one.
        /// </summary>
        public void Update_King_data(System.IO.Stream stream)
        {

            Global.mInterClient.countryKingDic.Clear();
            Country.s_c_king_data value = Global.ProtoDeserialize<Country.s_c_king_data>(stream);
            if (value == null)
                return;

            for (int i = 0; i < value.list.Count; i++)
            {
                Global.mInterClient.countryKingDic[value.list[i].nCountry] = value.list[i];
            }
        }

        /// <summary>
        /// Sets the new office id, reloads the permission row for it, and only then calls
        /// ChangeOffice. ChangeOffice calls IsCanGrabMicrophone, which reads officeDB, so reversing
        /// these steps would test the old office's permissions.
        /// </summary>
        public void Update_MyOfficeId(System.IO.Stream stream)
        {
            s_c_office_change value = Global.ProtoDeserialize<Country.s_c_office_change>(stream);
            Global.mInterClient.mMainCharacter.officeId = value.newOffice;
            officeDB = JsonDB.Get_country_officeDB(Global.mInterClient.mMainCharacter.officeId);
            ChangeOffice();
        }

        public void Result_WarInfo(System.IO.Stream stream)
        {
            Country.s_c_country_war_data_extra value = Global.ProtoDeserialize<Country.s_c_country_war_data_extra>(stream);
            MsgDispatch.SendMsg(Nation_WarInfo, value);
        }

        public void Result_AddHp(System.IO.Stream stream)
        {
            Country.s_c_country_war_addHp value = Global.ProtoDeserialize<Country.s_c_country_war_addHp>(stream);
            MsgDispatch.SendMsg(Nation_AddHp, value);
        }

        public void Result_FlyNum(System.IO.Stream stream)
        {
            Country.s_c_country_war_convey value = Global.ProtoDeserialize<Country.s_c_country_war_convey>(stream);
            MsgDispatch.SendMsg(Nation_FlyRefresh, value);
        }

        public void Open_ChangeInfo(System.IO.Stream stream)
        {
            Country.s_c_country_change_ui_data value = Global.ProtoDeserialize<Country.s_c_country_change_ui_data>(stream);
            MsgDispatch.SendMsg(Nation_ChangeOpen, value);
        }

        /// <summary>
        /// Sends command 160 with the type, id and enemy id strings as given; no validation is done
        /// here.
        /// </summary>
        public void Send_LikeRatio(string nType, string sId, string sEnemyId)
        {
            c_s_advance_like_ratio value = new c_s_advance_like_ratio();
            value.nType = nType;
            value.sId = sId;
            value.sEnemyId = sEnemyId;
            Global.SendLuaMsg<c_s_advance_like_ratio>(ProtoName, 160, value);
        }

        public void Send_Like(String nType, String sId, int nLikeType)
        {
            Country.c_s_advance_do_like value = new c_s_advance_do_like();
            value.nType = nType;
            value.sId = sId;
            value.nLikeType = nLikeType;
            Global.SendLuaMsg<c_s_advance_do_like>(ProtoName, 161, value);
        }


        public void Send_Change(int targetCId)
        {
            Country.c_s_country_change value = new Country.c_s_country_change();
            value.targetCId = targetCId;
            Global.SendLuaMsg<c_s_country_change>(ProtoName, 201, value);
        }

        /// <summary>
        /// Requests without a body go through LuaMsg with an empty string; requests that need data
        /// use SendLuaMsg with a typed message.
        /// </summary>
        public void Send_OpenChangeNation()
        {
            Global.mInterClient.LuaMsg(ProtoName, 200, "");
        }

        public void Update_WarEndInfo(System.IO.Stream stream)
        {
            Country.s_c_country_war_end_panel value = Global.ProtoDeserialize<Country.s_c_country_war_end_panel>(stream);

            UIManager.GetInstance().Open("warendpanel", value);
        }

        public void Send_Fly(int mondefId, int tp)
        {
            Country.c_s_country_war_convey value = new Country.c_s_country_war_convey();
            value.mondefId = mondefId;
            value.tp = tp;
            Global.SendLuaMsg<c_s_country_war_convey>(ProtoName, 153, value);
        }

        public void Send_AddHp()
        {
            Global.mInterClient.LuaMsg(ProtoName, 152, "");
        }

        public void Send_StartGotoWar()
        {
            Global.mInterClient.LuaMsg(ProtoName, 151, "");
        }

        public void Send_Rank()
        {
            Global.mInterClient.LuaMsg(ProtoName, 114, "");
        }

        public void Send_WarAward()
        {
            Global.mInterClient.LuaMsg(ProtoName, 113, "");
        }

        public void Send_DeclareWar(int targetCountryId)
        {
            Country.c_s_country_declareWar value = new Country.c_s_country_declareWar();
            value.targetCountryId = targetCountryId;
            Global.SendLuaMsg<Country.c_s_country_declareWar>(ProtoName, 112, value);
        }

        /// <summary>
        /// Builds command 111 with s_c_country_apply_ally, the same type Result_ApplyAllyInfo
        /// deserializes, filling only targetCountryId and tp.
        /// </summary>
        public void Send_ApplyAlly(int targetCountryId, int tp)
        {
            Country.s_c_country_apply_ally value = new Country.s_c_country_apply_ally();
            value.targetCountryId = targetCountryId;
            value.tp = tp;
            Global.SendLuaMsg<Country.s_c_country_apply_ally>(ProtoName, 111, value);
        }

        public void Send_HistroyInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 110, "");
        }

        public void Send_WarOpneInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 109, "");
        }

        public void Send_Learn(int id)
        {
            Country.c_s_country_learn_techSkill value = new Country.c_s_country_learn_techSkill();
            value.id = id;
            Global.SendLuaMsg<Country.c_s_country_learn_techSkill>(ProtoName, 108, value);
        }

        public void Send_ResearchSkillInfo(int id)
        {
            Country.c_s_country_research_techSkill value = new Country.c_s_country_research_techSkill();
            value.id = id;
            Global.SendLuaMsg<Country.c_s_country_research_techSkill>(ProtoName, 107, value);
        }

        public void Send_OpenStrategyInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 106, "");
        }

        public void Send_Donate(int tp)
        {
            Country.c_s_country_donate value = new Country.c_s_country_donate();
            value.tp = tp;
            Global.SendLuaMsg<Country.c_s_country_donate>(ProtoName, 105, value);
        }

        public void Send_Office(ulong roleId, int office, int tp)
        {
            Country.c_s_country_appointment_office value = new Country.c_s_country_appointment_office();
            value.roleId = roleId;
            value.office = office;
            value.tp = tp;
            Global.SendLuaMsg<Country.c_s_country_appointment_office>(ProtoName, 104, value);
        }

        public void Send_GetRoleName(ulong roleId)
        {
            Country.c_s_country_get_role_name value = new Country.c_s_country_get_role_name();
            value.roleId = roleId;
            Global.SendLuaMsg<Country.c_s_country_get_role_name>(ProtoName, 103, value);
        }

        public void Send_EditNotic(string notice)
        {
            Country.c_s_country_edit_notice value = new Country.c_s_country_edit_notice();
            value.notice = notice;
            Global.SendLuaMsg<Country.c_s_country_edit_notice>(ProtoName, 102, value);
        }

        public void Send_RespondAllyInfo(int applyCountryId, int tp)
        {
            Country.c_s_country_ally_approve value = new Country.c_s_country_ally_approve();
            value.applyCountryId = applyCountryId;
            value.tp = tp;
            Global.SendLuaMsg<Country.c_s_country_ally_approve>(ProtoName, 101, value);
        }

        public void Send_OpenInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 100, "");
        }

        public void Send_BlockbusterInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 211, "");
        }

        public void Send_CampWarBlockbusterInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 223, "");
        }

        public void Send_GuildWarBlockbusterInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, 227, "");
        }

        public void Send_GetBlockbusterAward()
        {
            Global.mInterClient.LuaMsg(ProtoName, 212, "");
        }

        public void Send_GetCampWarBlockbusterAward()
        {
            Global.mInterClient.LuaMsg(ProtoName, 224, "");
        }

        public void Send_GetGuildWarBlockbusterAward()
        {
            Global.mInterClient.LuaMsg(ProtoName, 228, "");
        }

        public void Update_Blockbuster(System.IO.Stream stream)
        {
            Country.s_c_heavyweight_panel value = Global.ProtoDeserialize<Country.s_c_heavyweight_panel>(stream);
            MsgDispatch.SendMsg(Nation_Blockbuster, value);
        }

        public void Update_CampWarBlockbuster(System.IO.Stream stream)
        {
            Country.s_c_campWar_heavyweight_panel value = Global.ProtoDeserialize<Country.s_c_campWar_heavyweight_panel>(stream);
            MsgDispatch.SendMsg(Nation_CampWarBlockbuster, value);
        }

        public void Update_GuildWarBlockbuster(System.IO.Stream stream)
        {
            Country.s_c_guildDomainWar_heavyweight_panel value = Global.ProtoDeserialize<Country.s_c_guildDomainWar_heavyweight_panel>(stream);
            MsgDispatch.SendMsg(Nation_GuildWarBlockbuster, value);
        }

        public void Result_GetBlockbusterAward(System.IO.Stream stream)
        {
            Country.s_c_get_heavyweight_result value = Global.ProtoDeserialize<Country.s_c_get_heavyweight_result>(stream);
            MsgDispatch.SendMsg(Nation_BlockbusterGetSucc, value);
        }

        public void Result_GetCampWarBlockbusterAward(System.IO.Stream stream)
        {
            Country.s_c_get_campWar_heavyweight_result value = Global.ProtoDeserialize<Country.s_c_get_campWar_heavyweight_result>(stream);
            MsgDispatch.SendMsg(Nation_CampWarBlockbusterGetSucc, value);
        }

        public void Result_GetGuildWarBlockbusterAward(System.IO.Stream stream)
        {
            Country.s_c_get_guildDomainWar_heavyweight_result value = Global.ProtoDeserialize<Country.s_c_get_guildDomainWar_heavyweight_result>(stream);
            MsgDispatch.SendMsg(Nation_GuildWarBlockbusterGetSucc, value);
        }

        public void UpdateContryStrengthData(System.IO.Stream stream)
        {
            Country.S_C_CountryStengthData value = Global.ProtoDeserialize<Country.S_C_CountryStengthData>(stream);
            MsgDispatch.SendMsg(Nation_UpdateCountryStrengthData, value);
        }

        /// <summary>
        /// Requests the chart through GetChartInfo with 0 as its second argument.
        /// </summary>
        public void Send_RankInfo(int chart_type, int page = 0)
        {
            Global.mInterClient.GetChartInfo(chart_type, 0);
        }

        /// <summary>
        /// Turns a nation id into a chart id with GetRankId and requests that chart.
        /// </summary>
        public void Send_GetPersonaltRankInfo(int nation)
        {
            Send_RankInfo(GetRankId(nation));
        }

        /// <summary>
        /// Maps nations 1 through 4 to chart ids 144 through 147; for example, nation 3 gives 146.
        /// Any other id is logged and falls back to 144, the same as nation 1.
        /// </summary>
        int GetRankId(int nation)
        {
            switch (nation)
            {
                case 1:
                    return 144;
                case 2:
                    return 145;
                case 3:
                    return 146;
                case 4:
                    return 147;
                default:
                    LoggerHelper.Info("国家ID：" + nation + "  不存在排行榜 ");
                    return 144;

            }
        }

        /// <summary>
        /// tp 1 means taking the microphone. The local flag is set before the request is sent and
        /// the voice identity is switched to match, so the client state changes without waiting for
        /// the server reply.
        /// </summary>
        public void Send_GrabMic(int channel, int tp)
        {
            AnchorSystemViewData.isMineGrabMic = tp == 1;

            c_s_open_microphone value = new c_s_open_microphone();
            value.channel = channel;
            value.tp = tp;
            Global.SendLuaMsg<c_s_open_microphone>(ProtoName, 162, value);
            // ChangeIdentity receives the negation of the flag, so taking the microphone passes
            // false and releasing it passes true.
            GameYTalkManager._instance.ChangeIdentity(!AnchorSystemViewData.isMineGrabMic);
            // On taking, ResetGrabMic is set and the current monitor, volume and voice-volume
            // values are saved back through their Save methods.
            if (AnchorSystemViewData.isMineGrabMic)
            {
                AnchorSystemViewData.ResetGrabMic = true;
                AnchorSystemViewData.SaveMonitor(AnchorSystemViewData.GetMonitor());
                AnchorSystemViewData.SaveVolume(AnchorSystemViewData.GetVolume());
                AnchorSystemViewData.SaveVoiceVolume(AnchorSystemViewData.GetVoiceVolume());
            }
            else
            {
                // On release, background music is stopped if ResetGrabMic is set and only paused
                // otherwise.
                if (AnchorSystemViewData.ResetGrabMic)
                    GameYTalkManager._instance.StopBackgroundMusic();
                else
                    GameYTalkManager._instance.PauseBackgroundMusic();
            }
        }

        /// <summary>
        /// Releases a microphone the local player holds but may no longer use after an office
        /// change, then announces the change. With no client, no character or roleID 0, it returns
        /// before dispatching Nation_ChangOffice. Example: the player holds channel 9 and the new
        /// office row has _toSpeak 0, so Send_GrabMic(9, 0) is sent.
        /// </summary>
        public void ChangeOffice()
        {
            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null || Global.mInterClient.mMainCharacter.roleID == 0)
                return;

            // The holder ids are ulong and roleID is compared as long, so the cast is needed for
            // the comparison. Because this is an if-else chain, at most one channel is released
            // per call, and the nation channel is checked first.
            if ((long)NationMcId == Global.mInterClient.mMainCharacter.roleID && !IsCanGrabMicrophone())
            {
                Send_GrabMic(9, 0);
            }
            else if ((long)GuildMcId == Global.mInterClient.mMainCharacter.roleID && !ModelManager.Instance.Get<GuildSystemViewData>().isCanGrabMicrophone())
            {
                Send_GrabMic(2, 0);
            }

            // Dispatched whether or not a microphone was released, with an empty string and true
            // as its arguments.
            MsgDispatch.SendMsg(Nation_ChangOffice, "", true);
        }

        /// <summary>
        /// Updates the holder for the broadcast channel: channel 2 is the guild, channel 9 the
        /// nation, and tp 1 sets the holder while any other tp clears it. Example: channel 9 with
        /// tp 1 from another role while channelId is 9 and isMineGrabMic is true clears the local
        /// flag and stops background music.
        /// </summary>
        public void Update_GrabMicrophone(System.IO.Stream stream)
        {
            Country.s_c_open_microphone_broadcast value = Global.ProtoDeserialize<Country.s_c_open_microphone_broadcast>(stream);
            if (value.channel == 2)
            {
                if (value.tp == 1)
                {
                    GuildMcName = value.name;
                    GuildMcId = value.roleId;
                }
                else
                {
                    GuildMcName = "";
                    GuildMcId = 0;
                }
            }
            else if (value.channel == 9)
            {
                if (value.tp == 1)
                {
                    NationMcName = value.name;
                    NationMcId = value.roleId;
                }
                else
                {
                    NationMcName = "";
                    NationMcId = 0;
                }
            }
            else
            {
                // A broadcast on any other channel clears both holders.
                GuildMcName = "";
                GuildMcId = 0;
                NationMcName = "";
                NationMcId = 0;
            }

            // All four conditions must hold before the local player is treated as having lost the
            // microphone: the player held it, the broadcast is on channelId, another role sent it,
            // and it is a take (tp 1).
            if (AnchorSystemViewData.isMineGrabMic && channelId == value.channel && (long)value.roleId != Global.mInterClient.mMainCharacter.roleID && value.tp == 1)
            {
                AnchorSystemViewData.isMineGrabMic = false;
                GameYTalkManager._instance.StopBackgroundMusic();
            }
            MsgDispatch.SendMsg(Nation_GrabMicrophone, value);
        }

        /// <summary>
        /// Updates the office id of another player, but only if that player is in the current map's
        /// ghost table keyed by srcId as a string. Players not on the map are ignored, and no event
        /// is sent for them.
        /// </summary>
        public void UpdateOtherPlayerOfficeId(System.IO.Stream stream)
        {
            Country.s_c_Inform_office_change value = Global.ProtoDeserialize<Country.s_c_Inform_office_change>(stream);

            if (Global.mInterClient.mMap.mGhosts.ContainsKey(value.srcId.ToString()))
            {
                Global.mInterClient.mMap.mGhosts[value.srcId.ToString()].officeId = value.newOffice;
                MsgDispatch.SendMsg(Nation_ChangePlayerOfficeId, value);
            }
        }
    }
}

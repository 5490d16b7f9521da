/*
 * Routes each server message to the client object that consumes it. A message is identified by a
 * window id and a talk id, and its body arrives as a Stream. TranslateMsg first gives the message
 * to a static hotfix delegate, then to XluaChangeTranslate. Only when neither takes it does it run
 * a two-level switch: the outer switch picks a feature by windowid, and the inner switch picks a
 * handler by talkid. Most handlers are fetched through ModelManager.Instance.Get<T>() and get the
 * raw stream, while a few cases decode the body here with Global.ProtoDeserialize and write shared
 * state directly. Window ids with no case go to XluaTransLate, and every message that gets past
 * the switch is then passed to XluaAddTransLate.
 */
using System;
using System.IO;
using DataLibrary;
using LogicLibrary;
using AllaNor;
using UnityEngine;
using XLua;
using protoMessages;
using GameActivity;
using GameActivity2;
using Lianyun2;
using MessageLibrary;
using StarPulse;
using Type = System.Type;
using Misc;
using Action = System.Action;
using AfBase;
using ChangeName;
using RedPacket;
using funcsystem;
using Monster1 = Global;

public partial class InterClient : MonoBehaviour
{
	/// <summary>
	/// This field is static, so one value serves every InterClient. While it holds a delegate,
	/// TranslateMsg passes the current instance and all three arguments to it and returns at once.
	/// In that case none of the C# routing runs, and neither Xlua hook is called. The field's type
	/// is an XLua-generated delegate, and its parameters have to accept (InterClient, int, int,
	/// Stream), as the call below shows.
	/// </summary>
	private static XLua.__XLua_Gen_Delegate2529 __Hotfix0_TranslateMsg;

	/// <summary>
	/// Dispatches one server message and returns nothing. Its whole effect lies in the state
	/// changes and UI calls made by whichever handlers run. The checks run in a fixed order: the
	/// hotfix delegate, then XluaChangeTranslate, then the windowid/talkid switch, then
	/// XluaAddTransLate. A return at any step skips all the steps after it. msg is usually handed
	/// on unread, so each handler decodes the body in its own way.
	/// </summary>
	private void TranslateMsg(int windowid, int talkid, Stream msg)
	{
		// This check runs on every call, before anything else. An assigned delegate therefore
		// overrides even the Xlua pre-hook below.
		if (__Hotfix0_TranslateMsg != null)
		{
			__Hotfix0_TranslateMsg(this, windowid, talkid, msg);
			// Returning here means XluaChangeTranslate, the whole switch and the XluaAddTransLate
			// post-hook are all skipped for this message.
			return;
		}
		// This is the pre-hook. When XluaChangeTranslate returns true, it has claimed the message
		// and the method stops before the switch. It also stops before XluaAddTransLate, so a
		// claimed message never reaches the post-hook either. When it returns false, routing
		// carries on exactly as if the hook were absent.
		if (XluaChangeTranslate(windowid, talkid, msg))
		{
			return;
		}
            // The window and talk id pair is logged only when GameConfigManager.IS_AF_DEMO()
            // returns true. In any other configuration this step is silent, so the ids of routed
            // messages are not traced.
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("windowId-->" + windowid + "==talkId-->" + talkid);
            }
            // This is the outer dispatch on windowid. Labels mix MessageTypes constants with bare
            // integers. C# rejects two case labels with the same constant value, so a bare number
            // here can never collide with a named window id without a compile error. A windowid
            // with no label goes to default and XluaTransLate. A known windowid with an unknown
            // talkid is dropped by its inner switch and reaches only XluaAddTransLate.
            switch (windowid)
			{
			case MessageTypes.MSG_TYPE_GUILD_ACTIVITY:
				// The inner labels are protoMessages.ActivityMsgBack members cast to int. A talkid
				// must therefore equal the enum's underlying value to match, and any other talkid
				// on this window leaves the inner switch without effect.
				switch (talkid)
				{
                    case (int)protoMessages.ActivityMsgBack.Msg_S_C_GetActivityFreeAwardsSucc:
					{
						// The body is decoded here rather than inside a view-data class. The
						// result is written into iconEnterIdDic, a member of this class, and is
						// also used as the payload of the refresh message sent below.
						GameActivity2.S_C_GetActivityFreeAwardsSucc data = Global.ProtoDeserialize<GameActivity2.S_C_GetActivityFreeAwardsSucc>(msg);
						// Each value of iconEnterIdDic is itself a dictionary keyed by icon id.
						// The loop stops at the first inner dictionary that contains data.nIconId.
						// For example, if two inner dictionaries both hold icon 5, only the one
						// enumerated first gets its nPanelAwardFlag updated, and only one refresh
						// message is sent. If no inner dictionary contains the id, nothing is
						// changed or sent.
						foreach (var icondicitem in iconEnterIdDic.Values)
						{
							if (icondicitem.ContainsKey(data.nIconId))
							{
								// Only the award flag is copied onto the stored entry. Other
								// fields of the decoded message stay on data and reach listeners
								// through the dispatch that follows.
								icondicitem[data.nIconId].nPanelAwardFlag = data.nPanelAwardFlag;
								MsgDispatch.SendMsg("GameActivityView_RefreshCommonAwardRP", data, true);
								// This break leaves only the foreach. The break after the loop is
								// what leaves the talkid switch.
								break;
							}
						}
						break;
					}
				case (int)protoMessages.ActivityMsgBack.Msg_S_C_RankActivityData:
					{
						LoggerHelper.Debug("活动排行榜==返回数据");
						GameActivity2.S_C_RankActivityData data = Global.ProtoDeserialize<GameActivity2.S_C_RankActivityData>(msg);
						// The decoded ranking is not stored by this method. It is published under
						// the name ActRankPanelData_RankActivityData, so it reaches only whatever
						// listens on that name, as a single object.
						MsgDispatch.SendMsg("ActRankPanelData_RankActivityData", data);
						break;
					}
				}
				break;

			// Six talk ids here all go to WonderfulActivityViewData. Four are compared against
			// protoValue constants and two against ActivityMsgBack values cast to int, so the two
			// groups must not share a value.
			case MessageTypes.MSG_TYPE_WONDERFUL_ACTIVITY:
                    switch (talkid)
                    {
                        case protoValue.Msg_S_C_OpenPanelInfo:
                        ModelManager.Instance.Get<WonderfulActivityViewData>().Result_OpenInfo(msg);
                        break;
                        case protoValue.Msg_S_C_UpdateDilayPanelInfo:
                        ModelManager.Instance.Get<WonderfulActivityViewData>().Result_DailyInfo(msg);
                        break;
                        case protoValue.Msg_S_C_UpdateAwardPanel:
                        ModelManager.Instance.Get<WonderfulActivityViewData>().Result_AwardState(msg);
                        break;
                        case protoValue.Msg_S_C_UpdateMissionPanel:
                        ModelManager.Instance.Get<WonderfulActivityViewData>().Result_TaskState(msg);
                        break;
                        // The seven-day messages use the fully qualified
                        // DataLibrary.WonderfulActivityViewData, but they are routed through
                        // ModelManager like the other four cases.
                        case (int)protoMessages.ActivityMsgBack.Msg_S_C_SevenDayFunPanelInfo:
						ModelManager.Instance.Get<DataLibrary.WonderfulActivityViewData>().SetSevenDayFunInfo(msg);
                        break;
                        case (int)protoMessages.ActivityMsgBack.Msg_S_C_SevenDayFunUpdateInfo:
						ModelManager.Instance.Get<DataLibrary.WonderfulActivityViewData>().UpdateSevenDayFunInfo(msg);
                        break;
                    }
				break;
			// Only two talk ids are handled for the upgrade lottery: panel-open info and record
			// updates. Both go to UpgradeLotteryViewData, and any other talkid on this window does
			// nothing in C#.
			case MessageTypes.MSG_TYPE_UPGRADE_LOTTERY:
                switch (talkid)
                {
                    case protoValue.Msg_S_C_UpgradeLotteryOpenPanelInfo:
                        ModelManager.Instance.Get<UpgradeLotteryViewData>().Result_OpenInfo(msg);
                        break;
                    case protoValue.Msg_S_C_UpgradeLotteryUpdateRecordPanel:
                        ModelManager.Instance.Get<UpgradeLotteryViewData>().Result_LogInfo(msg);
                        break;
                }
				break;
			// All four talk ids go to GodBeastSystemViewData. A refresh failure has its own talk
			// id and method, Result_RefreshFail, and is routed exactly like a data message.
			case MessageTypes.MSG_TYPE_SACRED_BEAST:
                switch (talkid)
                {
                    case protoValue.Msg_S_C_ShouHuUpdateRp:
                        ModelManager.Instance.Get<GodBeastSystemViewData>().Result_RpInfo(msg);
                        break;
                    case protoValue.Msg_S_C_ShouHuInfoList:
                        ModelManager.Instance.Get<GodBeastSystemViewData>().Result_AllInfo(msg);
                        break;
                    case protoValue.Msg_S_C_ShouHuInfo:
                        ModelManager.Instance.Get<GodBeastSystemViewData>().Result_SingleBeastInfo(msg);
                        break;
                    case protoValue.Msg_S_C_ShouHuRefreshFail:
                        ModelManager.Instance.Get<GodBeastSystemViewData>().Result_RefreshFail(msg);
                        break;
                }
				break;
			// The labels live in ActivityMsgBack, yet this window sends its three messages to
			// DragonVienSystemViewData. The enum a label comes from does not decide the receiver;
			// only the window and talk id do.
			case MessageTypes.MSG_TYPE_SECRET_WEAPON:
                    switch (talkid)
                    {
                        case (int)protoMessages.ActivityMsgBack.Msg_S_C_SecretWeapon_Info:
                        ModelManager.Instance.Get<DragonVienSystemViewData>().Result_PowerInfo(msg);
                        break;
                        case (int)protoMessages.ActivityMsgBack.Msg_S_S_XunbaoResult:
                        ModelManager.Instance.Get<DragonVienSystemViewData>().Result_FindDragon(msg);
                        break;
                        case (int)protoMessages.ActivityMsgBack.Msg_S_S_Decompose:
                        ModelManager.Instance.Get<DragonVienSystemViewData>().Result_Decompose(msg);
                        break;
                    }
				break;
			// Five SoulWeaponMsgBack values route to LightWeaponSystemViewData. The open-panel
			// message uses an Update_ method, and the four operation outcomes use Result_ methods.
			case MessageTypes.MSG_TYPE_SOUL_WEAPON:
                    switch (talkid)
                    {
                        case (int)protoMessages.SoulWeaponMsgBack.Msg_S_C_Open_Panel_Info:
                        ModelManager.Instance.Get<LightWeaponSystemViewData>().Update_OpenInfo(msg);
                        break;
                        case (int)protoMessages.SoulWeaponMsgBack.Msg_S_C_SetWeapon_Succ:
                        ModelManager.Instance.Get<LightWeaponSystemViewData>().Result_SetLightWeapon(msg);
                        break;
                        case (int)protoMessages.SoulWeaponMsgBack.Msg_S_C_SetInscription_Succ:
                        ModelManager.Instance.Get<LightWeaponSystemViewData>().Result_SetInscription(msg);
                        break;
                        case (int)protoMessages.SoulWeaponMsgBack.Msg_S_C_StrengthLvUp_Succ:
                        ModelManager.Instance.Get<LightWeaponSystemViewData>().Result_StrengthenSucc(msg);
                        break;
                        case (int)protoMessages.SoulWeaponMsgBack.Msg_S_C_UpSkilllLvl_Succ:
                        ModelManager.Instance.Get<LightWeaponSystemViewData>().Result_UpSkilllSucc(msg);
                        break;
                    }
				break;
			// The talk ids here are bare literals 1 to 5 rather than named constants. Each maps to
			// one CustomBuiltWelfareData method, and any other value leaves the inner switch with
			// no call.
			case MessageTypes.MSG_TYPE_CUSTOM_BUILT_WELFARE:
                switch (talkid)
                {
                    case 1:
                        ModelManager.Instance.Get<CustomBuiltWelfareData>().Result_LoginOpenInfo(msg);
                        break;
                    case 2:
                        ModelManager.Instance.Get<CustomBuiltWelfareData>().Result_LoginGetAward(msg);
                        break;
                    case 3:
                        ModelManager.Instance.Get<CustomBuiltWelfareData>().Result_GiftOpenInfo(msg);
                        break;
                    case 4:
                        ModelManager.Instance.Get<CustomBuiltWelfareData>().Result_ShopOpenInfo(msg);
                        break;
                    case 5:
                        ModelManager.Instance.Get<CustomBuiltWelfareData>().Result_ShopBuySucc(msg);
                        break;
                }
				break;
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON:
                    // Only one talk id is handled for this window, so a plain if stands in for an
                    // inner switch. Any other talkid falls straight through to the outer break.
                    if (talkid == protoValue.Msg_S_C_OpenTeamInfo)
                        ModelManager.Instance.Get<DataLibrary.InstanceDungeonViewData>().Update_OpenTeam(msg);
				break;
			// BossSystemViewData takes three talk ids, and two more on the same window go to
			// BangPaiActivityPanelLogic. One window id can therefore feed unrelated consumers, and
			// the talkid alone picks between them.
			case MessageTypes.MSG_TYPE_BOSS_SYSTEM:
                    switch (talkid)
                    {
                        case protoValue.Msg_S_C_BossPanel:
                        ModelManager.Instance.Get<BossSystemViewData>().Update_BossInfo(msg);
							break;
                        case protoValue.Msg_S_C_RefreshTimePanel:
                        ModelManager.Instance.Get<BossSystemViewData>().Update_BossRank(msg);
							break;
                        case protoValue.Msg_S_C_Notify_CanBeDamage:
                        ModelManager.Instance.Get<BossSystemViewData>().Update_S_C_CanbeDamage(msg);
							break;
						case protoValue.Msg_S_C_FriendSutffAutoShow:
							ModelManager.Instance.Get <BangPaiActivityPanelLogic >(). MeetGuildPig(msg);
							break;
						case protoValue.Msg_S_C_RequestChangeAvatar:
							ModelManager.Instance.Get<BangPaiActivityPanelLogic>().AvatarChange(msg);
							break;
					}	
				break;
			// The explicit default does nothing and behaves the same as leaving it out. Only the
			// card-window message reaches InstanceDungeonViewData.
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON_CARD:
			switch (talkid)
			{
				case (int)CardMsg.Msg_S_C_CardWindow:
					ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenCard(msg);
					break;
				default:
					break;
			}
			break;
			// The Glod window, spelled as in the code, sends an open message and a count notice.
			// Both go to InstanceDungeonViewData, which also serves the card, exp, story and
			// JUQING windows around it.
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON_GLOD:
					switch (talkid)
                    {
                        case protoValue.Msg_S_C_GlodWindow:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenGlod(msg);
						break;
                        case protoValue.Msg_S_C_NotifyGlodnCount:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Result_GlodCount(msg);
						break;
					}
				break;
			// The exp window uses the same pattern as Glod: an open message and a count message,
			// both into InstanceDungeonViewData, through Update_OpenExp and Result_ExpCount.
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON_EXP:
				switch (talkid)
                {
                        case protoValue.Msg_S_C_ExpWindow:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenExp(msg);
						break;
                        case protoValue.Msg_S_C_NotifyExpCount:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Result_ExpCount(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON_STORY:
                    // Only the story-window message is handled. It uses an if rather than a
                    // switch, so any other talkid on this window is ignored in C#.
                    if (talkid == protoValue.Msg_S_C_StoryWindow)
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenStory(msg);
				break;
			// The JUQING window routes its two talk ids to Update_OpenClfbInfo and
			// Result_ClfbCount on the same InstanceDungeonViewData object as the other dungeon
			// windows.
			case MessageTypes.MSG_TYPE_INSTANCE_DUNGEON_JUQING:
				switch (talkid)
                {
                    case protoValue.Msg_S_C_StoryCopyWindow:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenClfbInfo(msg);
						break;
                    case protoValue.Msg_S_C_StoryCopyCount:
                        ModelManager.Instance.Get<InstanceDungeonViewData>().Result_ClfbCount(msg);
						break;
				}
				break;
			// This is the largest feature block. Each NationSystemMsgBack value maps to exactly
			// one NationSystemPanelViewData method, and none of them decodes the body here. The
			// callee names are kept as spelled (Reslut_, Reault_, Histroy) because they must match
			// the methods declared on that class.
			case MessageTypes.MSG_TYPE_NATION_SYSTEM:
				switch (talkid)
				{
					case (int)NationSystemMsgBack.MSG_S_C_OPEN_WINDOW:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_Open(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_RESPON_ALLY_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_ResponAllyInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_NOTIC_SUCC:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_EditNotic(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_NAME_SUCC:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_RoleName(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_KING_AUTHORITY:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_OfficeInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_DONATE_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_DonateInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_UPDATE_STRATEGY:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_StrategyOpenInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_LERAN_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_LearnInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_UPDATE_WARPANEL:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_WarOpenInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_HISTROY_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_HistroyInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_APPLY_ALLY_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_ApplyAllyInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_DECLARE_WAR:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_DeclareWar(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_WAR_LIST:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Reslut_WarListInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_WAR_AWARD_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_WarAwardInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_WAR_RANK:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Reslut_Rank(msg);
						break;
					// War start, fight info, HP reset and fly changes arrive as separate talk ids.
					// The nation view data is updated piece by piece rather than from one combined
					// message.
					case (int)NationSystemMsgBack.MSG_S_C_WAR_START_FIRST:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_WarStart(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_WAR_FIGHT_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_WarInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_RESET_HP_SUCC:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_AddHp(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_FLY_CHANGE:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_FlyNum(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_UPDATE_WAR_END:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_WarEndInfo(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_RESPOND_LIKERATIO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_LikeRatio(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_RESPOND_LIKE_SUCC:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Reault_LikeSucc(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_NATION_ALLYWITH_RESULT:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_AllyState(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_UPDATE_KING_DATA:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_King_data(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_OFFICEID_UPDATE:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_MyOfficeId(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_OFFICE_GRAB_MICROPHONE:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_GrabMicrophone(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_ANOTHER_PLAYER_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().UpdateOtherPlayerOfficeId(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_CHANGE_LOSE_INFO:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Open_ChangeInfo(msg);
						break;
					// Three blockbuster pairs follow one shape: a NOTIFE message updates
					// blockbuster state, and a GET message returns the result of claiming the
					// award. The pairs cover the plain, camp-war and guild-war variants.
					case (int)NationSystemMsgBack.MSG_S_C_NOTIFE_BLOCKBUSTER:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_Blockbuster(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_GET_BLOCKBUSTER_AWARD:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_GetBlockbusterAward(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_UPDATE_CONTRY_STRENGTHDATA:
						ModelManager.Instance.Get<NationSystemPanelViewData>().UpdateContryStrengthData(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_NOTIFE_CAMPWAR_BLOCKBUSTER:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_CampWarBlockbuster(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_GET_CAMPWAR_BLOCKBUSTER_AWARD:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_GetCampWarBlockbusterAward(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_NOTIFE_GUILDWAR_BLOCKBUSTER:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Update_GuildWarBlockbuster(msg);
						break;
					case (int)NationSystemMsgBack.MSG_S_C_GET_GUILDWAR_BLOCKBUSTER_AWARD:
						ModelManager.Instance.Get<NationSystemPanelViewData>().Result_GetGuildWarBlockbusterAward(msg);
						break;
					default:
						break;
				}
				break;
			// Seven PetSystemMsgBack values go to PetSystemViewData. Update_OpenInfo handles the
			// panel-open data, and the Result_ methods handle activation, level, star, wash,
			// save-wash and state outcomes.
			case MessageTypes.MSG_TYPE_PET_SYSTEM:
				switch (talkid)
				{
					case (int)PetSystemMsgBack.MSG_S_C_OPEN_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Update_OpenInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_ACTIVE_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Result_ActiveInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_LVUP_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Result_LvUpInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_STARUP_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Result_StarUpInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_WASH_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Result_WashInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_SAVE_WASH_INFO:
						ModelManager.Instance.Get<PetSystemViewData>().Result_SaveWashInfo(msg);
						break;
					case (int)PetSystemMsgBack.MSG_S_C_PET_STATE:
						ModelManager.Instance.Get<PetSystemViewData>().Result_PetState(msg);
						break;

				}
				break;
			// Treasure hunt has three talk ids, all for TreasureHuntSytemViewData (spelled as in
			// the code). The explicit default changes nothing.
			case MessageTypes.MSG_TYPE_TREASURE_HUNT:
				switch (talkid)
				{
					case (int)TreasureHuntMsgBack.MSG_S_C_OPEN_INFO:
						ModelManager.Instance.Get<TreasureHuntSytemViewData>().Update_OpenInfo(msg);
						break;
					case (int)TreasureHuntMsgBack.MSG_S_C_TREASURE_LOTTERY:
						ModelManager.Instance.Get<TreasureHuntSytemViewData>().Result_LotteryInfo(msg);
						break;
					case (int)TreasureHuntMsgBack.MSG_S_C_CHANGE_POND:
						ModelManager.Instance.Get<TreasureHuntSytemViewData>().Result_ChangePondInfo(msg);
						break;
					default:
						break;
				}
				break;
			// A failed culture request has its own talk id and its own handler,
			// Result_CulturelNoScc, separate from the success path Result_Culturel. The view data
			// never has to tell the two apart from the body.
			case MessageTypes.MSG_TYPE_RAISEDRAGON_SYSTEM:
				switch (talkid)
				{
					case (int)RaiseDragonMsgBack.MSG_S_C_CulturePanel:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_CultureOpenPanel(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_RespondCulture:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_Culturel(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_RespnondCultureFail:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_CulturelNoScc(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_Wash_Open_Panel:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_WashOpenPanel(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_Respond_Wash:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_Wash(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_HuanHua_Result:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_HuanHua(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_UpGradePanel:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_GradOpenPanel(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_RespondUpGrade:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_UpGrade(msg);
						break;
					case (int)RaiseDragonMsgBack.MSG_S_C_RespondActive:
						ModelManager.Instance.Get<RaiseDragonViewData>().Result_Activate(msg);
						break;
					default:
						break;
				}
				break;
			// Shop responses are split by talkid across three consumers. DragonVienSystemViewData
			// takes shop-open and buy results, ShopNewPanelLogic takes per-item buy counts, and
			// CardSystemViewData takes the card shop's open and buy data.
			case MessageTypes.MSG_TYPE_SHOP_SYSTEM:
				switch (talkid)
				{
					case (int)ShopMsgBack.MSG_S_C_OPENSHOP:
						ModelManager.Instance.Get<DragonVienSystemViewData>().Result_ShopOpenInfo(msg);
						break;
					case (int)ShopMsgBack.MSG_S_C_BUY_INFO:
						ModelManager.Instance.Get<DragonVienSystemViewData>().Result_BuyInfo(msg);
						break;
					case (int)ShopMsgBack.MSG_S_C_SHOPLIST_INFO:
						ModelManager.Instance.Get<ShopNewPanelLogic>().GetItemBuyTimesInShop(msg);
						break;
					case (int)ShopMsgBack.MSG_S_C_CARD_SHOPINFO:
						ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Update_CardShopOpenInfo(msg);
						break;
					case (int)ShopMsgBack.MSG_S_C_CARD_BUYINFO:
						ModelManager.Instance.Get<DataLibrary.CardSystemViewData>().Result_CardBuyInfo(msg);
						break;
					default:
						break;
				}
				break;
			// Nine CardMsg values go to CardSystemViewData. The same CardMsg enum also supplies
			// the single label handled under the dungeon card window, so the two windows share
			// label values but not receivers.
			case MessageTypes.MSG_TYPE_CARD_SYSTEM:
				switch (talkid)
				{
					case (int)CardMsg.Msg_S_C_CollectList:
						ModelManager.Instance.Get<CardSystemViewData>().Update_CollectOpenInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_FateList:
						ModelManager.Instance.Get<CardSystemViewData>().Update_FateOpenInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_FateActiveResult:
						ModelManager.Instance.Get<CardSystemViewData>().Result_FateActiveInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_BagItemInfo:
						ModelManager.Instance.Get<CardSystemViewData>().Result_BagItemInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_CardDecompositionResult:
						ModelManager.Instance.Get<CardSystemViewData>().Result_CardDecompositionInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_CardMergeResult:
						ModelManager.Instance.Get<CardSystemViewData>().Result_CardCompound(msg);
						break;
					case (int)CardMsg.Msg_S_C_StrokeList:
						ModelManager.Instance.Get<CardSystemViewData>().Update_CardTravelOpenInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_StrokeResult:
						ModelManager.Instance.Get<CardSystemViewData>().Result_CardTravelPlayInfo(msg);
						break;
					case (int)CardMsg.Msg_S_C_OneKeyDecompositionResult:
						ModelManager.Instance.Get<CardSystemViewData>().Result_OneKeyResolve(msg);
						break;
				}
				break;
			// Sixteen MountSystemMsgBack values all go to MountBasePanelViewData. Open-info
			// messages use Update_ methods, and operation outcomes use Result_ or Result-prefixed
			// names.
			case MessageTypes.MSG_TYPE_MOUNT_SYSTEM:
				switch (talkid)
				{
					case (int)MountSystemMsgBack.MSG_S_C_MyMountInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().UpdateMountData(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_RespondButtonInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().UpResultInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_AdvanceUp:
						ModelManager.Instance.Get<MountBasePanelViewData>().Update_AdvanceOpenInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_RespondAdvanceUp:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_AdvanceUpInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_SkillLearnResultInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_SkillLearnInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_BloodUp:
						ModelManager.Instance.Get<MountBasePanelViewData>().Update_BloodOpenInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_RespondBloodUp:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_BloodUpInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_BloodBreakResultInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_BloodBreakInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_BloodSetMainInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_BloodSetMainInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_WashInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Update_WashOpenInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_WashtResultInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_WashInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_SaveWashResultInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_WashSaveInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_RenameResultInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().ResultNameInfo(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_CancelSaveWashInfo:
						ModelManager.Instance.Get<MountBasePanelViewData>().ResultCancelSave(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_ExtraWahsAndAdvance:
						ModelManager.Instance.Get<MountBasePanelViewData>().Result_ExtraRate(msg);
						break;
					case (int)MountSystemMsgBack.MSG_S_C_BloodChange:
						ModelManager.Instance.Get<MountBasePanelViewData>().UpdateChangeModel(msg);
						break;

				}
				break;
			// The first talk id goes to WinPanelLogic, and the rest go to WingLianLingPanelLogic.
			// For the latter, the logic object is looked up twice per message: once for
			// MyDebugLog, then again for the handler that reads the stream.
			case MessageTypes.MSG_TYPE_GOSSIP:
				switch (talkid)
				{
					case (int)mr_and_gossip.eMsgType.S2C_GossipPanelInfo:
						ModelManager.Instance.Get<WinPanelLogic>().UpdateWinPanelInfo(msg);
						break;
					case (int)mr_and_gossip.eMsgType.S2C_PanelInfo:
						ModelManager.Instance.Get<WingLianLingPanelLogic>().MyDebugLog("返回数据==界面");
						ModelManager.Instance.Get<WingLianLingPanelLogic>().ReceivePanelInfo(msg);
						break;
					case (int)mr_and_gossip.eMsgType.S2C_GossipLevelInfo:
						ModelManager.Instance.Get<WingLianLingPanelLogic>().MyDebugLog("返回数据==升级");
						ModelManager.Instance.Get<WingLianLingPanelLogic>().ReceiveGossipLevelInfo(msg);
						break;
					case (int)mr_and_gossip.eMsgType.S2C_RetOperate:
						ModelManager.Instance.Get<WingLianLingPanelLogic>().MyDebugLog("返回数据==操作");
						ModelManager.Instance.Get<WingLianLingPanelLogic>().ReceiveRetOperate(msg);
						break;
					case (int)mr_and_gossip.eMsgType.S2C_RetOperateOfPair:
						ModelManager.Instance.Get<WingLianLingPanelLogic>().MyDebugLog("返回数据==操作==融合/改造");
						ModelManager.Instance.Get<WingLianLingPanelLogic>().SpiritSymbolFusionTransform(msg);
						break;
					case (int)mr_and_gossip.eMsgType.Msg_S_C_Gossip_Level_Attribute_Info:
						ModelManager.Instance.Get<WingLianLingPanelLogic>().MyDebugLog("返回数据==查看详细属性");
						ModelManager.Instance.Get<WingLianLingPanelLogic>().RefineSpiritAllAttr(msg);
						break;
					default:
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_WASHSPIRIT:

				// The wash-spirit window has two talk ids for WingWashSpiritPanelLogic, one for
				// the full panel and one for incremental updates. The default does nothing.
				switch (talkid)
				{
					case (int)WashSpiritMsgBack.MSG_S_C_OpenPanelInfO:
						ModelManager.Instance.Get<WingWashSpiritPanelLogic>().ReceiveWingWashSpiritPanel(msg);
						break;
					case (int)WashSpiritMsgBack.MSG_S_C_OpenPanelUpdateInfO:
						ModelManager.Instance.Get<WingWashSpiritPanelLogic>().UpdateWashSpiritData(msg);
						break;
					default:
						break;
				}
				break;
			// Four window ids share one block. The handlers never learn which of the four the
			// message arrived on, because only msg is passed to them.
			case MessageTypes.MSG_TYPE_HORSESYSTEM:
			case MessageTypes.MSG_TYPE_WINGSYSTEM:
			case MessageTypes.MSG_TYPE_FAZHEN:
			case MessageTypes.MSG_TYPE_TARCESYSTEM:
                switch (talkid)
                {
                    case protoValue.NaturalSHenBing_Msg_S_C_MainPanel:
                        // One message feeds four logic objects in this fixed order, and each
                        // receives the same Stream instance.
                        ModelManager.Instance.Get<HorseSystemLogic>().UpdateSystemDate(msg);
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateSystemDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSystemDate(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateSystemDate(msg);
                        break;
                    case protoValue.NaturalSHenBing_Msg_S_C_MedicalResult:
                        ModelManager.Instance.Get<HorseSystemLogic>().UpdateMedicalInfo(msg);
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateMedicalInfo(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateMedicalInfo(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateMedicalInfo(msg);
                        break;
                    case protoValue.NaturalSHenBing_Msg_S_C_SetMainRe:
                        ModelManager.Instance.Get<HorseSystemLogic>().OnMedicalResult(msg);
                        ModelManager.Instance.Get<WingSystemLogic>().OnMedicalResult(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().OnMedicalResult(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().OnMedicalResult(msg);
                        break;
                    case protoValue.NaturalSHenBing_Msg_S_C_AutoState:
                        ModelManager.Instance.Get<HorseSystemLogic>().UpdateAutoStatus(msg);
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateAutoStatus(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAutoStatus(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateAutoStatus(msg);
                        break;
                    // RightPanel and SkillInfo skip HorseSystemLogic and go only to Wing, FaZhen
                    // and Trace.
                    case protoValue.NaturalSHenBing_Msg_S_C_RightPanel:
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateRightDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateRightDate(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateRightDate(msg);
                        break;
                    case protoValue.NaturalSHenBing_Msg_S_C_Appearance:
                        ModelManager.Instance.Get<HorseSystemLogic>().UpdateAvatar(msg);
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateAvatar(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAvatar(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateAvatar(msg);
                        break;
                    case protoValue.NaturalSHenBing_Msg_S_C_SkillInfo:
                        ModelManager.Instance.Get<WingSystemLogic>().UpdateSkillList(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSkillList(msg);
                        ModelManager.Instance.Get<TraceSystemLogic>().UpdateSkillList(msg);
                        break;
                    // The red-point message reaches FaZhenSystemLogic alone, even when it arrives
                    // on the horse, wing or trace window id.
                    case protoValue.Msg_S_C_NaturalSHenBing_RP:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdatePanelRedPointState(msg);
                        break;
                }
				break;
			// This bare window id has a single handled talk id, routed to
			// HorseSystemLogic.OnUpgradeEquipResult. Every other talkid on it does nothing in C#.
			case 7:
				if (talkid == 3)
				{
					ModelManager.Instance.Get<HorseSystemLogic>().OnUpgradeEquipResult(msg);
				}
				break;
			// The three VipMsgBack values go to VIPPanelViewData, covering level list, award and
			// privilege updates. Other VIP data arrives on separate bare window ids further down,
			// also into VIPPanelViewData.
			case MessageTypes.MSG_TYPE_VIP:
                    switch (talkid)
                    {
                        case (int)VipMsgBack.MSG_S_C_VIPINFOLIST:
                        ModelManager.Instance.Get<VIPPanelViewData>().UpDateVipLevelMsg(msg);
						break;
                        case (int)VipMsgBack.MSG_S_C_ADDJBINFO:
                        ModelManager.Instance.Get<VIPPanelViewData>().UpDateVipLevelAward(msg);
						break;
                        case (int)VipMsgBack.MSG_S_C_PRIVILEGE_UPDATE:
                        ModelManager.Instance.Get<VIPPanelViewData>().UpDateTeQuanPanelInfo(msg);
						break;
					}
				break;
			case MessageTypes.MSG_TYPE_MATERIAL_SYSTEM:
                    // One result message drives two consumers in turn,
                    // LogicLibrary.MaterialSystemLogic and then SyntheticPanelLogic, both with the
                    // same stream.
                    if (talkid == protoValue.Msg_S_C_Intensify_rt)
                    {
                        ModelManager.Instance.Get<LogicLibrary.MaterialSystemLogic>().OnMaterialResult(msg);
                        ModelManager.Instance.Get<SyntheticPanelLogic>().SyntheticResultBack(msg);
                    }
				break;
			// The labels come from two enums, marry.Message and Mr.Message. After the int cast
			// their values must still be distinct, or the switch would not compile. All five
			// messages go to TargetPanelLogic.
			case MessageTypes.MSG_TYPE_ACHIEVE:
				switch (talkid)
				{
					case (int)marry.Message.S2C_AllPageInfo:
						ModelManager.Instance.Get<TargetPanelLogic>().UpdateTotalPageData(msg);
						break;
					case (int)marry.Message.S2C_CurrentPageInfo:
						ModelManager.Instance.Get<TargetPanelLogic>().UpdateCurPageData(msg);
						break;
					case (int)marry.Message.S2C_CurrentArchiveInfo:
						ModelManager.Instance.Get<TargetPanelLogic>().UpdateCurAchieveData(msg);
						break;
					case (int)Mr.Message.S2C_AchieveRedPointInfo:
						ModelManager.Instance.Get<TargetPanelLogic>().UpdateRedPointData(msg);
						break;
					case (int)marry.Message.S2C_RankingListInfo:
						ModelManager.Instance.Get<TargetPanelLogic>().UpdatePanelRank(msg);
						break;

				}
				break;
			// Part info, red points, fashion updates, total attributes and synced stars go to both
			// FashionSystemPanelLogic and FashionSurfacePanelLogic, in that order. Suite,
			// suite-attribute count, halo, star info and suite-count messages go only to
			// FashionSystemPanelLogic.
			case MessageTypes.MSG_TYPE_FASHION:
                switch (talkid)
                {
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_part_info_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResPartInfo(msg);
                        ModelManager.Instance.Get<FashionSurfacePanelLogic>().ResHuanHuaZhuangBanInfo(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_suite_info_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResSuitInfo(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_red_point_info_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResRedPointInfo(msg);
                        ModelManager.Instance.Get<FashionSurfacePanelLogic>().ResRedPointInfo(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_update_fashion_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().UpdateFashionInfo(msg);
                        ModelManager.Instance.Get<FashionSurfacePanelLogic>().UpdateFashionInfo(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_suit_act_attr_num_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().UpdateSuitActAttrNum(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_update_halo_info_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().UpdateHaloState(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_update_fashion_all_attr_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResFashionActAllAttr(msg);
                        ModelManager.Instance.Get<FashionSurfacePanelLogic>().ResFashionActAllAttr(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_stars_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResFashionInfoStars(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_sync_fashion_stars_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().RefreshFashionInfoStars(msg);
                        ModelManager.Instance.Get<FashionSurfacePanelLogic>().RefreshFashionInfoStars(msg);
                        break;
                    case (int)fashion3.MessageFashion.s_c_to_client_fashion_suite_num_:
                        ModelManager.Instance.Get<FashionSystemPanelLogic>().ResGetAllSuitActNumberData(msg);
                        break;
                }
				break;
			// Title messages go to TitleLogic: panel data, a single title update, the left-button
			// red point, and the result of using a title.
			case MessageTypes.MSG_TYPE_TITLE:
				switch (talkid)
				{
					case (int)title.Message.S2C_TitlePanelInfo:
						ModelManager.Instance.Get<TitleLogic>().UpdateTitlePanelData(msg);
						break;
					case (int)title.Message.S2C_UpdateTitle:
						ModelManager.Instance.Get<TitleLogic>().UpdateUpTitleData(msg);
						break;
					case (int)title.Message.S2C_UpdateLeftBtnRedPoint:
						ModelManager.Instance.Get<TitleLogic>().UpdateUpLeftRedPointData(msg);
						break;
					case (int)title.Message.S2C_UseName:
						ModelManager.Instance.Get<TitleLogic>().Result_UseTitleData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_MEIREN:
				switch (talkid)
				{
					case (int)MeiRenNameSpace.MeiRenMsg.S_C_To_Client_Meiren_Panel_Data_:
						ModelManager.Instance.Get<MeiRenViewData>().UpdateMeiRenPanelData(msg);
						break;
					// An activation message updates three parts of MeiRenViewData in the order
					// shown, with the same stream each time. Panel data and the overview each have
					// their own talk id.
					case (int)MeiRenNameSpace.MeiRenMsg.S_C_To_Client_Meiren_Activation_Msg_:
						ModelManager.Instance.Get<MeiRenViewData>().UpdateActivationCyData(msg);
						ModelManager.Instance.Get<MeiRenViewData>().UpdateActivationMeiRenItemData(msg);
						ModelManager.Instance.Get<MeiRenViewData>().UpdateAddIntiMacyData(msg);
						break;
					case (int)MeiRenNameSpace.MeiRenMsg.S_C_To_Client_Player_Meiren_Zonglan_Data_:
						ModelManager.Instance.Get<MeiRenViewData>().UpdateZongLanData(msg);
						break;
				}
				break;
			// Five general_skill.eMsgType values go to SkillPanel3DorneVex (named as in the code),
			// one method each, covering practice, learning, forgetting, XiDian and Lan updates.
			case MessageTypes.MSG_TYPE_SKILL:
				switch (talkid)
				{
					case (int)general_skill.eMsgType.S2C_Update_Practice_Skill_:
						ModelManager.Instance.Get<SkillPanel3DorneVex>().UpdatePracticeSkillData(msg);
						break;
					case (int)general_skill.eMsgType.S2C_Update_XueXi_General_Skill_:
						ModelManager.Instance.Get<SkillPanel3DorneVex>().UpdateXueXiSkillData(msg);
						break;
					case (int)general_skill.eMsgType.S2C_Update_Forget_General_Skill_:
						ModelManager.Instance.Get<SkillPanel3DorneVex>().UpdateForgetSkillData(msg);
						break;
					case (int)general_skill.eMsgType.S2C_Update_XiDian_General_Skill_:
						ModelManager.Instance.Get<SkillPanel3DorneVex>().UpdateXiDianSkillData(msg);
						break;
					case (int)general_skill.eMsgType.S2C_Update_Skill_Lan_:
						ModelManager.Instance.Get<SkillPanel3DorneVex>().UpdateSkillLanData(msg);
						break;
				}
				break;

			case MessageTypes.MSG_TYPE_GUILDBOSS:
					// The guild-boss window handles a single talk id, which updates
					// UnionSystemLogic. Every other talkid on it is ignored in C#.
					if (talkid == protoValue.Msg_S_Guild_Boss_Info)
                        ModelManager.Instance.Get<UnionSystemLogic>().UpdateBossData(msg);
				break;
			case MessageTypes.MSG_TYPE_GUILDWAR:
                // The first two guild-war talk ids update UnionSystemLogic, and the remaining six
                // go to GuildWarPanelLogic. The same war feeds both an overview and a dedicated
                // panel.
                switch (talkid)
                {
                    case protoValue.Msg_S_C_GuildWar_Info:
                        ModelManager.Instance.Get<UnionSystemLogic>().UpdateWarInfoData(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_Capable:
                        ModelManager.Instance.Get<UnionSystemLogic>().UpdateWarCapableData(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_WarInfo:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().UpdateWarData(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_RankInfo:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().UpdateScoreData(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_Fighting:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().OnFightingResult(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_NPC:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().UpdateMonsterData(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_StartStatus:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().SetStartStatus(msg);
                        break;
                    case protoValue.Msg_S_C_GuildWar_Help_Info:
                        ModelManager.Instance.Get<GuildWarPanelLogic>().SetHelpInfo(msg);
                    break;
                }
				break;
			// Fourteen AfBase.soul values go to DataLibrary.ShenJiangSystemViewData. They cover
			// full data, level and train panels, follow status, skill switching, embattle and
			// formation changes, and awakening.
			case MessageTypes.MSG_TYPE_SOUL:
                    switch (talkid)
                    {
						case (int)AfBase.soul.Msg_SC_SoulInfoArray:
                            ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().InitAllPetData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_OpenLevelPanel:
                            ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateLevelData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_OpenTrainPanel:
                            ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateTrainData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulFollowStatus:
                            ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateFollowStatus(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulOpera:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdatePetData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulSwitchSkili:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdatePetSkillChange(msg);
							break;
						case (int)AfBase.soul.Msg_SC_RaceEmbattle:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().InitPetFetterData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_RaceEmbattleLevelUp:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdatePetFetterLv(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulPanelInfo:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateUpEmbattleLevelInfo(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulAllAttr:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdatePetAllAttr(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SoulAwake:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateJueXingData(msg);
							break;
						case (int)AfBase.soul.Msg_SC_FormationPanelInfoResult:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().DouZhenOpenPanel(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SlaveJoinFormationResult:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateSlaveJoinFormationInfo(msg);
							break;
						case (int)AfBase.soul.Msg_SC_SlaveLeaveFormationResult:
							ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().UpdateSlaveLeaveFormationInfo(msg);
							break;
                    }
				break;
			case MessageTypes.MSG_TYPE_CHIBI:
				// Six Daluandou.Message values go to ZhanJiangDuoQiPanelLogic: sign-up info,
				// sign-up status, field and team info, battle end, and sign-up percent.
				switch (talkid)
				{
					case (int)Daluandou.Message.S2C_SignUpInfo:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateSignUpPlayerInfo(msg);
						break;
					case (int)Daluandou.Message.S2C_SignUpStatus:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateSignUpStatus(msg);
						break;
					case (int)Daluandou.Message.S2C_FieldInfo:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateFieldInfo(msg);
						break;
					case (int)Daluandou.Message.S2C_Country_Team_Number:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateTeamInfo(msg);
						break;
					case (int)Daluandou.Message.S2C_BattleEnd:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateEndInfo(msg);
						break;
					case (int)Daluandou.Message.Msg_S2C_SignUP_Percent:
						ModelManager.Instance.Get<ZhanJiangDuoQiPanelLogic>().UpdateSignUpPercent(msg);
						break;
				}	
				break;
			case MessageTypes.MSG_TYPE_FDT:
				// This debug log runs for every talkid on the window, before the inner switch.
				// Unlike the log at the top of the method, it is not gated by IS_AF_DEMO.
				LoggerHelper.Debug("官渡战场" + talkid);
			// The first six message kinds match the previous window, plus open-panel and
			// first-occupy, and they are routed to DianFengPanelLogic instead. The sign-up info
			// label here is Guandu.Message.Msg_S2C_SignUpInfo.
			switch (talkid)
				{
					case (int)Guandu.Message.Msg_S2C_SignUpInfo:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateSignUpPlayerInfo(msg);
						break;
					case (int)Guandu.Message.S2C_SignUpStatus:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateSignUpStatus(msg);
						break;
					case (int)Guandu.Message.S2C_FieldInfo:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateFieldInfo(msg);
						break;
					case (int)Guandu.Message.S2C_Country_Team_Number:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateTeamInfo(msg);
						break;
					case (int)Guandu.Message.S2C_BattleEnd:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateEndInfo(msg);
						break;
					case (int)Guandu.Message.Msg_S2C_SignUP_Percent:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateSignUpPercent(msg);
						break;
					case (int)Guandu.Message.S2C_Open_Panel:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateOpenPanel(msg);
						break;
					case (int)Guandu.Message.S2C_Country_First_Occupy:
						ModelManager.Instance.Get<DianFengPanelLogic>().UpdateFirstState(msg);
						break;
				}
			break;
			case MessageTypes.MSG_TYPE_LRZY:
				// As above, every talkid on this window is logged before the switch, whatever the
				// build setting.
				LoggerHelper.Debug("官渡战场47" + talkid);
				switch (talkid)
				{
					case (int)HeroRichMan.Message.S2C_Update_MapData:
						// A map update triggers two FractureCaveLogic calls with the same stream:
						// ShowFloorTips first, then CiBiUpTierAward.
						ModelManager.Instance.Get<FractureCaveLogic>().ShowFloorTips(msg);
						ModelManager.Instance.Get<FractureCaveLogic>().CiBiUpTierAward(msg);
						break;
					case (int)HeroRichMan.Message.S2C_Update_ResultData:
						ModelManager.Instance.Get<FractureCaveLogic>().ShowAccount(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_GUILDREADPACKET:
				// Each red-packet message first goes through SendRedPacketPanelLogic.MyDebugLog
				// and then through one handler on the same logic object. The six talk ids cover
				// the list, grab result, history, send result, thank result and send-panel data.
				switch (talkid)
				{
					case (int)HongBao.Message.S2C_RedPacketInfo:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==返回红包列表");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().RedPacket_Answer_List(msg);
						break;
					case (int)HongBao.Message.S2C_ReceiveRedPacket:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==返回抢红包结果");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().RedPacket_Answer_Get(msg);
						break;
					case (int)HongBao.Message.S2C_History:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==返回红包记录");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().RedPacket_Notify_History(msg);
						break;
					case (int)HongBao.Message.S2C_SendResult:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==发红包结果返回");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().RedPacket_SendResult(msg);
						break;
					case (int)HongBao.Message.S2C_ThankResult:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==答谢结果返回");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().RedPacket_ThankResult(msg);
						break;
					case (int)HongBao.Message.S2C_SendRedPacketBackData:
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().MyDebugLog("收到数据==发红包页面数据返回");
						ModelManager.Instance.Get<SendRedPacketPanelLogic>().BackData_SendRedPacketPanel(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_NEWSEVENSIGN:
				// Three SevenSign.Message values go to QianDaoPanelViewDataLogic, including
				// nNeedDiamondInfo, a method whose name starts with a lowercase n.
				switch (talkid)
				{
					case (int)SevenSign.Message.S2C_WeekSign:
						ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().WeekSignInfo(msg);
						break;
					case (int)SevenSign.Message.S2C_OneDayInfo:
						ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().SetOneDayInfo(msg);
						break;
					case (int)SevenSign.Message.S2C_NeedDiamondInfo:
						ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().nNeedDiamondInfo(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_GRADE_GIFT:
				// The grade-gift window separates a bulk state message from a single-level update.
				// Both go to DengJiLiBaoPanelViewDataLogic.
				switch (talkid)
				{
					case (int)DengJiLB.Message.S2C_LevelState:
						ModelManager.Instance.Get<DengJiLiBaoPanelViewDataLogic>().LevelStateInfo(msg);
						break;
					case (int)DengJiLB.Message.S2C_SendOneLevelState:
						ModelManager.Instance.Get<DengJiLiBaoPanelViewDataLogic>().OneLevelStateInfo(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_ONLINE:
				// Only the all-info online reward message is handled, through
				// ZaiXianPanelViewDataLogic. An if is used because there is just one talk id.
				if (talkid == (int)ZaiXianLY.Message.S2C_SendOnLineRewardAllInfo)
				{
					ModelManager.Instance.Get<ZaiXianPanelViewDataLogic>().SendOnLineRewardAllInfo(msg);
				}
				break;
			case MessageTypes.MSG_TYPE_XIANLIRECOVER:
				// A single talk id updates OfflineHookLogic's remaining time. Other talkids on
				// this window are ignored in C#.
				if (talkid == (int)XianLRecover.Message.S2C_Update_XuanLi)
				{
					ModelManager.Instance.Get<OfflineHookLogic>().UpdateRemainTime(msg);
				}
				break;
			case MessageTypes.MSG_TYPE_BIGNEWICON:
				// Four BigNewIcon.Message values go to BigNewIconLogic, split into event data,
				// event status, preview data and preview status.
				switch (talkid)
				{
					case (int)BigNewIcon.Message.S2C_EventData:
						ModelManager.Instance.Get<BigNewIconLogic>().UpdateBigNewEventData(msg);
						break;
					case (int)BigNewIcon.Message.S2C_EventStatus:
						ModelManager.Instance.Get<BigNewIconLogic>().UpdateBigNewEventStatus(msg);
						break;
					case (int)BigNewIcon.Message.S2C_PreviewEventData:
						ModelManager.Instance.Get<BigNewIconLogic>().UpdateBigNewEventPreviewData(msg);
						break;
					case (int)BigNewIcon.Message.S2C_PreviewEventStatus:
						ModelManager.Instance.Get<BigNewIconLogic>().UpdateBigNewEventPreviewStatus(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_TREANSURE_MAP:
				switch (talkid)
				{
					case (int)treasureMapNamespace.MessageTreasureMap.Msg_S_C_Open_Action:
                        // When DisplayMap.mTarget is null, the whole method returns, not only this
                        // case. StartGoToTreasureMap never runs, and XluaAddTransLate is skipped
                        // for this message.
                        if (DisplayMap.mTarget == null)
                        { return; }
						ModelManager.Instance.Get<TreasureMapPanelLogic>().StartGoToTreasureMap(msg);
						break;
					case (int)treasureMapNamespace.MessageTreasureMap.Msg_S_C_TreasureMap_Award:
						// The award message has no such guard and is always passed to
						// TreasureMapPanelLogic, whatever DisplayMap.mTarget holds.
						ModelManager.Instance.Get<TreasureMapPanelLogic>().UpdateAwardInfo(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_REALMBOSS:
                    // Only the realm boss info message is handled, and it updates NpcMapViewData
                    // rather than a boss-specific object.
                    if (talkid == protoValue.Msg_S_C_RealmBossInfo)
					{
						ModelManager.Instance.Get<NpcMapViewData>().UpdateMapBossInfo(msg);
					}
				break;
			case MessageTypes.MSG_TYPE_QUAN_MIN_DA_TI:
				// Eight QuanMinDaTi.Message values go to QuanMinDaTiLogic: question, result,
				// answer, gift, right count, end award, choices and rank list.
				switch (talkid)
				{
					case (int)QuanMinDaTi.Message.S2C_GeneralQuestion:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().ShowLeftQuestion(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_CurQuestionResult:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateQuestionResult(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_LQInfo:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateQuestionAnswer(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_Gift:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateGift(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_RightCount:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateRightNum(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_QuestionEnd:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateAwardInfo(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_FriendChoose:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateChoose(msg);
						break;
					case (int)QuanMinDaTi.Message.S2C_RankList:
						ModelManager.Instance.Get<QuanMinDaTiLogic>().UpdateRank(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_3DSOCIAL:
				if (talkid == (int)Social.Message.S2C_ResponseCollectStatus)
				{
					// The body is never read. Receiving this talk id is enough to show the help
					// icon on Global.uiMsgReceive.littleMap.
					Global.uiMsgReceive.littleMap.ShowNeedHelpIcon(true);
				}
				break;
			case MessageTypes.MSG_TYPE_APF:
				// Only the main-panel data message is handled on this window, and it goes to
				// FriendlyTipsPanelLogic.SetApfMainPanelInfo.
				if (talkid == (int)AFPanel.Message.Msg_S_C_MainPanelData)
				{
					ModelManager.Instance.Get<FriendlyTipsPanelLogic>().SetApfMainPanelInfo(msg);
				}
				break;
			case MessageTypes.MSG_TYPE_TALISMAN:
				// Talisman panel data and the main character's talisman level both go to
				// GongMingPanelLogic, each through its own method.
				switch (talkid)
				{
					case (int)Talisman.Message.S2C_TalismanPanelInfo:
						ModelManager.Instance.Get<GongMingPanelLogic>().UpdateTalismanPanelData(msg);
						break;
					case (int)Talisman.Message.S2C_TalismanLevel:
						ModelManager.Instance.Get<GongMingPanelLogic>().UpdateMainCharacterTalismanLevel(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_INNATE_SKILL:
				// InnateSkillPanelLogic takes the full innate-skill info and the upgrade result.
				// The first of these enum values is also reused as a label under
				// MSG_normal_SHenBing further down.
				switch (talkid)
				{
					case (int)innate_skill.eMsgType.MSG_S2C_ALL_INNATE_SKILL_INFO:
						ModelManager.Instance.Get<InnateSkillPanelLogic>().UpdateInnateSkillsInfo(msg);
						break;
					case (int)innate_skill.eMsgType.MSG_S2C_UP_GRADE_RESULT:
						ModelManager.Instance.Get<InnateSkillPanelLogic>().UpdateUpgradeResult(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_ATTRIBUTE:
				switch (talkid)
				{
					case (int)Attribute.Message.Msg_SC_SetAttributeIconState:
						ModelManager.Instance.Get<AttributeLogic>().SetAttributeIconState(msg);
						break;
					case (int)Attribute.Message.Msg_SC_SetAtrIconRedPoint:
						ModelManager.Instance.Get<AttributeLogic>().SetAttributeIconRedPoint(msg);
						break;
					case (int)Attribute.Message.Msg_SC_SetBuyTipsState:
						// This talk id goes to AttributeBuyTipLogic, which has a method with the
						// same name as the one on AttributeLogic above. The talkid, not the method
						// name, decides which object receives the stream.
						ModelManager.Instance.Get<AttributeBuyTipLogic>().SetAttributeIconState(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TYPE_INTOFORWARD:
				// Guild donation data arrives on its own window id but is stored in
				// GuildSystemViewData, the same object the guild system window below writes to.
				if (talkid == (int)Lianyun2.Message.S_C_Send_Donate_Data)
				{
					ModelManager.Instance.Get<GuildSystemViewData>().Result_DonateOpen(msg);
				}
				break;
			case MessageTypes.MSG_TYPE_GUILDSYSTEM:
				// Labels from three enums share this window: Guild for core guild data,
				// guild_turntable for the turntable, and guild_storage for the depot. After the
				// int cast their values must not overlap, which the compiler enforces for constant
				// case labels.
				switch (talkid)
				{
					case (int)Guild.S_C_Send_Create_Succ:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_CreateSucc(msg);
						break;
					case (int)Guild.S_C_Send_MainGuild_Info:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_MainGuildInfo(msg);
						break;
					case (int)Guild.S_C_Send_GuildInfo:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_GuildInfo(msg);
						break;
					case (int)Guild.S_C_Send_Change_Job:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_ChangeJob(msg);
						break;
					// Interior data and its level-up result go to both GuildSystemViewData and
					// BangPaiWelfarePanelLogic, in that order, with one stream shared by the two
					// calls.
					case (int)Guild.S_C_Send_Interior:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_Interior(msg);
						ModelManager.Instance.Get<BangPaiWelfarePanelLogic>().Result_Interior(msg);
						break;
					case (int)Guild.S_C_Send_Interior_UpLv:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_InteriorUpLv(msg);
						ModelManager.Instance.Get<BangPaiWelfarePanelLogic>().Result_InteriorUpLv(msg);
						break;
					case (int)Guild.S_C_Send_Change_Flag:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_ChangeFlag(msg);
						break;
					case (int)Guild.S_C_Send_Welfare:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_Welfare(msg);
						break;
					case (int)Guild.S_C_Send_WagePanel:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_WagePanel(msg);
						break;
					case (int)Guild.Msg_S_Dissolve_Succ:
						// ResultDissolveSucc takes no arguments, so the stream is not passed on
						// and its body stays unread. Only the talk id carries the event.
						ModelManager.Instance.Get<GuildSystemViewData>().ResultDissolveSucc();
						break;
					case (int)Guild.S_C_Send_Invite_Join_Node:
						ModelManager.Instance.Get<GuildSystemViewData>().Result_InviteJointNode(msg);
						break;
					case (int)guild_turntable.MessageGuildTurntable.MSG_S_C_SendTurntableInfo:
						ModelManager.Instance.Get<UnionSystemLogic>().SetTurntableData(msg);
						break;
					case (int)guild_turntable.MessageGuildTurntable.MSG_S_C_NotifyTurntable:
						ModelManager.Instance.Get<UnionSystemLogic>().UpdateTurntableData(msg);
						break;
					case (int)guild_storage.MessageGuildStorage.MSG_S_C_DepositItem:
						ModelManager.Instance.Get<UnionSystemLogic>().OnDepositItemResult(msg);
						break;
					case (int)guild_storage.MessageGuildStorage.MSG_S_C_ExtractItem:
						ModelManager.Instance.Get<UnionSystemLogic>().OnExtractItemResult(msg);
						break;
					case (int)guild_storage.MessageGuildStorage.MSG_S_C_UdpateMoney:
						ModelManager.Instance.Get<UnionSystemLogic>().UpdateDepotMoneyData(msg);
						break;
					case (int)guild_storage.MessageGuildStorage.MSG_S_C_UpdateSetting:
						ModelManager.Instance.Get<UnionSystemLogic>().UpdateDepotSettingData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_JIUDAGE:
				// The JIUDAGE window handles a single status-bar message through
				// DuiJiuDangGeViewData.
				if (talkid == (int)xree.MsgType.S2C_StatusBarData)
				{
					ModelManager.Instance.Get<DuiJiuDangGeViewData>().Result_StatusBarData(msg);
				}
				break;
			case MessageTypes.MSG_FLOWERS:
                switch (talkid)
                {
                    case (int)flower.message.S_C_GivenFlowerData_:
                        ModelManager.Instance.Get<FlowerSystemLogic>().UpdateGivenRecord(msg);
						break;
                    case (int)flower.message.S_C_FlowerTotalData_:
                        ModelManager.Instance.Get<FlowerSystemLogic>().UpdateFloralMoney(msg);
						break;
                    case (int)flower.message.S_C_ReceivedFlowerData_:
                        ModelManager.Instance.Get<FlowerSystemLogic>().UpdateAcceptRecord(msg);
						break;
                    case (int)flower.message.S_C_SendFlowerNotify_:
						// This talk id is only logged. No handler consumes the notification, and
						// its body is never read.
						LoggerHelper.Debug("鲜花系统==收到花显示通知");
						break;
                    case (int)flower.message.S_C_RelationShipData_:
                        ModelManager.Instance.Get<FlowerSystemLogic>().UpdateGivenMemData(msg);
						break;
                    case (int)flower.message.S_C_GetFlowerNum_:
                        ModelManager.Instance.Get<FlowerSystemLogic>().OnReceiveFlowerValue(msg);
						break;
                    case (int)flower.message.S_C_HintNotice_:
						LoggerHelper.Debug("鲜花系统==赠送返回");
                        // Besides the stream, the handler gets FlowerSystemPanelView.lastRoleId, a
                        // static value read at the moment the message is dispatched.
                        ModelManager.Instance.Get<FlowerSystemOverPanelLogic>().UpdateGetShowInfo(msg, FlowerSystemPanelView.lastRoleId);
						break;
                    case (int)flower.message.S_C_GetSendRecord_:
						LoggerHelper.Debug("鲜花系统==返回收花送花记录");
                        // The send and receive records and ranks go to Ranking3DPanelLogic, not
                        // FlowerSystemLogic, even though they arrive on the flower window.
                        ModelManager.Instance.Get<Ranking3DPanelLogic>().UpDateGetAndSendJiLu(msg);
						break;
                    case (int)flower.message.S_C_GetSendRank_:
                        ModelManager.Instance.Get<Ranking3DPanelLogic>().UpDateGetAndSendNum(msg);
						break;
				}
				break;
			case MessageTypes.MSG_MARRIAGESYSTEM:
				// Ten Liebiao values go to MarrySystemLogic. Besides data for marriage, hall and
				// wedding, they cover marriage status for scene objects and for the main
				// character, and the results of concern, notice edit and proposal.
				switch (talkid)
				{
					case (int)Liebiao.S_C_Send_Marriage_Data:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateMarriageData(msg);
						break;
					case (int)Liebiao.S_C_Send_Hall_Data:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateHallData(msg);
						break;
					case (int)Liebiao.S_C_Send_Wedding_Data:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateWeddingData(msg);
						break;
					case (int)Liebiao.S_C_WeddingStart_Send_Data:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateWeddingNotifyData(msg);
						break;
					case (int)Liebiao.S_C_Send_PlayAndParterRelation:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateRelationData(msg);
						break;
					case (int)Liebiao.Msg_S_C_Concern_Rest:
						ModelManager.Instance.Get<MarrySystemLogic>().OnConcernResult(msg);
						break;
					case (int)Liebiao.Msg_S_Other_Is_Marry:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateSceneObjectMarriageStatus(msg);
						break;
					case (int)Liebiao.Msg_S_Update_NPC_Status:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateMainCharacterMarriageStatus(msg);
						break;
					case (int)Liebiao.Msg_S_C_Edit_Notice_Back:
						ModelManager.Instance.Get<MarrySystemLogic>().OnEditNoticeResult(msg);
						break;
					case (int)Liebiao.Msg_S_Response_Propose:
						ModelManager.Instance.Get<MarrySystemLogic>().OnProposeResult(msg);
						break;
				}
				break;
			case MessageTypes.MSG_WEDDINGSYSTEM:
				// The wedding window feeds WeddingPanelLogic with wedding data, progress, patrol
				// remaining and patrol data, and follow state.
				switch (talkid)
				{
					case (int)Wed.S_C_Send_Wedding_Data:
						ModelManager.Instance.Get<WeddingPanelLogic>().UpdateWeddingData(msg);
						break;
					case (int)Wed.S_C_Send_Wedding_Progress:
						ModelManager.Instance.Get<WeddingPanelLogic>().UpdateProgressData(msg);
						break;
					case (int)Wed.S_C_Send_Patrol_Left:
						ModelManager.Instance.Get<WeddingPanelLogic>().UpdatePatrolLeftData(msg);
						break;
					case (int)Wed.S_C_Send_Patrol_Data:
						ModelManager.Instance.Get<WeddingPanelLogic>().UpdatePatrolData(msg);
						break;
					case (int)Wed.S_C_Send_Follow_State:
						ModelManager.Instance.Get<WeddingPanelLogic>().UpdateFollowStateData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_GODWEAPONSYSTEM:
				// Despite the window name, all three messages update the marriage ring through
				// MarrySystemLogic: ring data, level-up result and soul-up result.
				switch (talkid)
				{
					case (int)GodWeaponSystemMsg.MSG_S_C_GodWeaponInfo:
						ModelManager.Instance.Get<MarrySystemLogic>().UpdateMarryRingData(msg);
						break;
					case (int)GodWeaponSystemMsg.MSG_S_C_GodWeaponLevelUp_Resule:
						ModelManager.Instance.Get<MarrySystemLogic>().OnRingLevelUpResult(msg);
						break;
					case (int)GodWeaponSystemMsg.MSG_S_C_GodUseNewState_Resule:
						ModelManager.Instance.Get<MarrySystemLogic>().OnRingSoulUpResult(msg);
						break;
				}
				break;
			case MessageTypes.MSG_BARRAGE:
				// BarrageLogic receives the notice edit result and the interval at which notices
				// are re-sent.
				switch (talkid)
				{
					case (int)Barrage.MESSAGE_BARRAGE.S2C_EditNotice:
						ModelManager.Instance.Get<BarrageLogic>().OnEditNoticeResult(msg);
						break;

					case (int)Barrage.MESSAGE_BARRAGE.S2C_LoopSendInterval:
						ModelManager.Instance.Get<BarrageLogic>().UpdateEditNoticeTime(msg);
						break;
				}
				break;
			case MessageTypes.MSG_JADESYSTEM:
                // The first five jade messages go to JadeSystemLogic and then to FaZhenSystemLogic
                // with the same stream. Appearance, skill and red-point messages go to
                // FaZhenSystemLogic alone.
                switch (talkid)
                {
                    case (int)jade.Message.Msg_S_C_MainInfo:
                        ModelManager.Instance.Get<JadeSystemLogic>().UpdateSystemDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSystemDate(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_MedicalResult:
                        ModelManager.Instance.Get<JadeSystemLogic>().UpdateMedicalInfo(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateMedicalInfo(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_SetMainRe:
                        ModelManager.Instance.Get<JadeSystemLogic>().OnMedicalResult(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().OnMedicalResult(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_AutoState:
                        ModelManager.Instance.Get<JadeSystemLogic>().UpdateAutoStatus(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAutoStatus(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_RightPanel:
                        ModelManager.Instance.Get<JadeSystemLogic>().UpdateRightDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateRightDate(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_Appearance:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAvatar(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_SkillInfo:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSkillList(msg);
                        break;
                    case (int)jade.Message.Msg_S_C_RedPointInfo:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdatePanelRedPointState(msg);
                        break;
                }
				break;
			case MessageTypes.MSG_PIFENGSYSTEM:
                // The Pifeng window mirrors the jade block: PifengSystemLogic then
                // FaZhenSystemLogic for the first five talk ids, and FaZhenSystemLogic alone for
                // appearance, skill and red point.
                switch (talkid)
                {
                    case (int)Pifeng.Message.Msg_S_C_MainInfo:
                        ModelManager.Instance.Get<PifengSystemLogic>().UpdateSystemDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSystemDate(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_MedicalResult:
                        ModelManager.Instance.Get<PifengSystemLogic>().UpdateMedicalInfo(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateMedicalInfo(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_SetMainRe:
                        ModelManager.Instance.Get<PifengSystemLogic>().OnMedicalResult(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().OnMedicalResult(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_AutoState:
                        ModelManager.Instance.Get<PifengSystemLogic>().UpdateAutoStatus(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAutoStatus(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_RightPanel:
                        ModelManager.Instance.Get<PifengSystemLogic>().UpdateRightDate(msg);
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateRightDate(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_Appearance:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateAvatar(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_SkillInfo:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateSkillList(msg);
                        break;
                    case (int)Pifeng.Message.Msg_S_C_RedPointInfo:
                        ModelManager.Instance.Get<FaZhenSystemLogic>().UpdatePanelRedPointState(msg);
                        break;
                }
				break;
			case MessageTypes.MSG_normal_SHenBing:
				// The labels come from innate_skill.eMsgType, a bare 2, and trump.Message. They
				// only need distinct int values to compile, and each maps to one TrumpSystemLogic
				// method.
				switch (talkid)
				{
					case (int)innate_skill.eMsgType.MSG_S2C_ALL_INNATE_SKILL_INFO:
						ModelManager.Instance.Get<TrumpSystemLogic>().UpdateSystemDate(msg);
						break;
					case 2:
						ModelManager.Instance.Get<TrumpSystemLogic>().UpdateMedicalInfo(msg);
						break;
					case (int)trump.Message.Msg_S_C_To_Client_Trump_Zhenshen_Result:
						ModelManager.Instance.Get<TrumpSystemLogic>().OnMedicalResult(msg);
						break;
					case (int)trump.Message.Msg_S_C_To_Client_Trump_Auto_State:
						ModelManager.Instance.Get<TrumpSystemLogic>().UpdateAutoStatus(msg);
						break;
					case (int)trump.Message.Msg_S_C_To_Client_Normal_Shenbing_Default_Info_:
						ModelManager.Instance.Get<TrumpSystemLogic>().UpdateRightDate(msg);
						break;
				}
				break;
			case MessageTypes.MSG_WARSOUL_EQUIP:

				// Only the equip result is handled. It goes to MaterialSystemLogic, unqualified
				// here, which resolves through the using directives.
				if (talkid == (int)Equipment.Message.Msg_S_C_EquipResult)
					ModelManager.Instance.Get<MaterialSystemLogic>().OnEquipResult(msg);
				break;
			// This window id is listed with an empty body so that it stops here instead of falling
			// to default. XluaTransLate is never called for it, but XluaAddTransLate still is.
			case MessageTypes.MSG_SYN:
				break;
			case MessageTypes.MSG_InnateGodWeaponSystem:
				// The first four talk ids go to ShenBingPanelViewDataLogic and the last five to
				// ShenBingPracticeSpiritPanelLogic. The method names on the latter match those
				// used for WingLianLingPanelLogic on the gossip window.
				switch (talkid)
				{
					case (int)InnateGodWeaponSystem.Message.S2C_GodWeaponPanelData:
						ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().OnGodWeaponResult(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Open_Roles:
						ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GodWeaponUnLockResult(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Weapon_PracticeResult:
						ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GodWeaponLevelResult(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Weapon_RefineWeapon:
						ModelManager.Instance.Get<ShenBingPanelViewDataLogic>().GodWeaponRefineResult(msg);
						break;

					case (int)InnateGodWeaponSystem.Message.S2C_Practice_Innte:
						ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().ReceivePanelInfo(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Practice_Innte_LeveUp:
						ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().ReceiveGossipLevelInfo(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Practice_Innte_Operate:
						ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().ReceiveRetOperate(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Practice_Innte_FusionTransform:
						ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().SpiritSymbolFusionTransform(msg);
						break;
					case (int)InnateGodWeaponSystem.Message.S2C_Practice_Innte_Attribute_Info:
						ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().RefineSpiritAllAttr(msg);
						break;
				}

				break;
			case MessageTypes.MSG_BIAOCHE:
				// The first label is a protoValue constant and the rest are bare literals 2 to 6.
				// All six update DataLibrary.YabiaoTaskPanelViewData, and any other talkid does
				// nothing.
				switch (talkid)
				{
					case protoValue.Msg_S_C_To_Client_Escort_Item_Data_:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().UpdateEscortItemData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().UpdateEscortTaskInfo(msg);
						break;
					case 3:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().UpdateEscortCarInfo(msg);
						break;
					case 4:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().UpdateEscortCarPos(msg);
						break;
					case 5:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().UpdateTaskFinish(msg);
						break;
					case 6:
						ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>().EventPopWindow(msg);
						break;
				}
				break;
			case MessageTypes.MSG_HORSE_SYSTEM:
                // These are four separate tests of the same condition. When talkid equals
                // Msg_S_C_FlyInfo, UpdateTime is called on Horse, Wing, FaZhen and Trace logic in
                // that order, each with the same stream. Any other talkid calls none of them.
                if (talkid == protoValue.Msg_S_C_FlyInfo)
                    ModelManager.Instance.Get<HorseSystemLogic>().UpdateTime(msg);
                if (talkid == protoValue.Msg_S_C_FlyInfo)
                    ModelManager.Instance.Get<WingSystemLogic>().UpdateTime(msg);
                if (talkid == protoValue.Msg_S_C_FlyInfo)
                    ModelManager.Instance.Get<FaZhenSystemLogic>().UpdateTime(msg);
                if (talkid == protoValue.Msg_S_C_FlyInfo)
                    ModelManager.Instance.Get<TraceSystemLogic>().UpdateTime(msg);
				break;
			case MessageTypes.MSG_BANGPAIDUIZHAN:
				// Eleven GuildZone.eMsgType values go to DataLibrary.BangPaiDuiZhanViewData,
				// covering domain info, declaring war, war start, the war icon, panel and ranking
				// data, settlement, and domain awards.
				switch (talkid)
				{
					case (int)GuildZone.eMsgType.Msg_S2C_Open_Occupy:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainInfo(msg);
						break;
					case (int)GuildZone.eMsgType.MSG_S2C_OPEN_INFO_DETAIL:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainInfoDetails(msg);
						break;
					case (int)GuildZone.eMsgType.Msg_S2C_Open_ZhanShu:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DeclareWar(msg);
						break;
					case (int)GuildZone.eMsgType.Msg_S2C_ZhanShu_End:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_WarStart(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_ICON:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainWarIcon(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_DOMAIN_WAR_OPEN_PANEL:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainWarPanelData(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_DOMAIN_WAR_UPDATE_RANKING:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainWarRankingData(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_DOMAIN_WAR_RESULTS:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainWarSettlement(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_UPDATE_CITY_DOMAIN:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Update_CityDomainInfo(msg);
						// City domain updates also feed
						// BangPaiWelfarePanelLogic.GetOccupationCityInfo, after the domain-war
						// view data has handled them.
						ModelManager.Instance.Get<BangPaiWelfarePanelLogic>().GetOccupationCityInfo(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_OPEN_DOMAIN_WAR_GETAWARD_PANEL:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_DomainAwardsPanel(msg);
						break;
					case (int)GuildZone.eMsgType.S2C_GET_PALACEDOMAIN_AWARDS:
						ModelManager.Instance.Get<DataLibrary.BangPaiDuiZhanViewData>().Result_GetDomainAwards(msg);
						break;
				}
				break;
			// Like MSG_SYN, this window is listed without a body. It is kept away from
			// XluaTransLate but still passed to XluaAddTransLate.
			case MessageTypes.MSG_INSTANCE_RESOURCES:
				break;
			case MessageTypes.MSG_INSTANCE_DUNGEON_INSTANCE:
				switch (talkid)
				{
					case (int)ClientMethodHanderS2C.ClientClientMethodHanderS2C_OpenCopyWindow:
						ModelManager.Instance.Get<InstanceDungeonViewData>().Update_OpenCopy(msg);
						break;
					case (int)ClientMethodHanderS2C.ClientClientMethodHanderS2C_ReplyMarryCopyBuy:
						LoggerHelper.Debug("情侣副本==返回==购买结婚副本的多倍收益结果");
						ModelManager.Instance.Get<InstanceDungeonViewData>().UpdateMarryCopyBuyResult(msg);
						break;
				}
				break;
			case MessageTypes.MSG_INSTANCE_DUNGEON_NUM:
				// Only the instance-count message is handled, and it refreshes the copy count in
				// InstanceDungeonViewData.
				if (talkid == (int)Cfb.Message.S2C_SendInstanceNum)
				{
					ModelManager.Instance.Get<InstanceDungeonViewData>().Refresh_CopyCount(msg);
				}
				break;
			case MessageTypes.MSG_DailyTask:
				// The daily task window splits panel data, active points and data for some
				// activities into three DailyPanelLogic methods.
				switch (talkid)
				{
					case (int)Daily.Msg_250_S_C_DailyPanelInfo:
						ModelManager.Instance.Get<DailyPanelLogic>().UpdateDailyPanelData(msg);
						break;
					case (int)Daily.Msg_250_S_C_DailyPanelInfo_Guan_Yu:
						ModelManager.Instance.Get<DailyPanelLogic>().UpdateActivePointData(msg);
						break;
					case (int)Daily.Msg_250_S_C_DailyPanelInfo_Some_Activity:
						ModelManager.Instance.Get<DailyPanelLogic>().UpdateSomeActivityData(msg);
						break;
				}
				break;
			// This bare window id has no body, so it bypasses XluaTransLate and reaches only
			// XluaAddTransLate.
			case 2003:
				break;
			case MessageTypes.MSG_GOD_SKILL:
				// Six GodSkillMessage values go to GodSkillPanelLogic: all skill data, upgrade
				// result, advance panel, skill bar activation, auto-upgrade state and appearance
				// type.
				switch (talkid)
				{
					case (int)GodSkillMessage.S2C_AllGodSkillDataResult:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateAllGodSkillData(msg);
						break;
					case (int)GodSkillMessage.S2C_UpgradeGodSkillResult:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateUpGradeGodSkillData(msg);
						break;
					case (int)GodSkillMessage.S2C_NotifyAdvancePanelShow:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateNotifyAdvancePanelData(msg);
						break;
					case (int)GodSkillMessage.S2C_NotifySkillBarActive:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateSendTaskBarActiveNotice(msg);
						break;
					case (int)GodSkillMessage.S2C_UpdateAutoUpgradeState:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateAutoUpGradeState(msg);
						break;
					case (int)GodSkillMessage.S2C_UpdateAppearType:
						ModelManager.Instance.Get<GodSkillPanelLogic>().UpdateCurGodSkillAppearanceType(msg);
						break;
				}
				break;
			case MessageTypes.MSG_INSTANCE_DUNGEON_REALM:
					// Only the spirit realm panel info is handled, and it goes to
					// RealmPanelViewData.UpdateRealmPanelInfo.
					if (talkid == protoValue.Msg_S_C_UpdateSpiritRealmPanelInfo)
                        ModelManager.Instance.Get<RealmPanelViewData>().UpdateRealmPanelInfo(msg);
				break;
			case MessageTypes.MSG_RESORT:
				// Five hot_spring.Message values go to HotSpringPanelLogic: main info, exp info,
				// an incoming invitation, the invited-player list and boss refresh time.
				switch (talkid)
				{
					case (int)hot_spring.Message.Msg_S_C_To_Client_Hot_Spring_Main_Info_:
						ModelManager.Instance.Get<HotSpringPanelLogic>().UpdateMainInfo(msg);
						break;
					case (int)hot_spring.Message.Msg_S_C_To_Client_Hot_Spring_Exp_Info_:
						ModelManager.Instance.Get<HotSpringPanelLogic>().UpdateExpInfo(msg);
						break;
					case (int)hot_spring.Message.Msg_S_C_To_Client_Invited:
						ModelManager.Instance.Get<HotSpringPanelLogic>().ShowInvitedWindow(msg);
						break;
					case (int)hot_spring.Message.Msg_S_C_To_Client_Update_Invited_Players:
						ModelManager.Instance.Get<HotSpringPanelLogic>().UpdateSelectPlayerInfo(msg);
						break;
					case (int)hot_spring.Message.Msg_S_C_To_Client_Boss_Refresh_Time:
						ModelManager.Instance.Get<HotSpringPanelLogic>().UpdateBossTimeInfo(msg);
						break;
				}
				break;
			case MessageTypes.MSG_TASKINFO_lianyun:
				switch (talkid)
				{
					case (int)Task.Msg_S_C_Reward_Task_Gather:
						ModelManager.Instance.Get<TaskPanelViewData>().UpdateRewardTaskData(msg);
						break;
					case (int)Task.Msg_S_C_Guild_Task:
						ModelManager.Instance.Get<TaskPanelViewData>().UpdateGuildTaskData(msg);
						// Guild task data updates TaskPanelViewData first and then
						// UnionSystemLogic, with the same stream.
						ModelManager.Instance.Get<UnionSystemLogic>().UpdateTaskData(msg);
						break;
					case (int)Task.Msg_S_C_Story_Task_Update:
						// The raw stream itself is the payload of this local message, so the body
						// is read by whatever listens on STORYLINE_DEBRES_PROGRESS, not by this
						// method.
						MsgDispatch.SendMsg(StorylineMsg.STORYLINE_DEBRES_PROGRESS, msg);
						break;
					case (int)Task.Msg_Active_Task:
						ModelManager.Instance.Get<DailyTaskPanelViewData>().UpdateDailyTaskPanel(msg);
						break;

				}
				break;
			case MessageTypes.MSG_CROSS_BOSS_SYSTEM:
				// Cross-server boss messages are split. Server info, guard level, officer, guard
				// change and prestige go to InterServicePanelLogic, while the boss list and status
				// messages go to NewBossViewData.
				switch (talkid)
				{
					case (int)CrossBoss.Message.S2C_ServerBattle_Info:
						ModelManager.Instance.Get<InterServicePanelLogic>().UpdateServerInfos(msg);
						break;
					case (int)CrossBoss.Message.S2C_Protect_Result:
						ModelManager.Instance.Get<InterServicePanelLogic>().UpdateGuardLevelUpInfo(msg);
						break;
					case (int)CrossBoss.Message.S2C_Cross_Server_Boss_Panel:
						ModelManager.Instance.Get<NewBossViewData>().UpdateCrossServerListData(msg);
						break;
					case (int)CrossBoss.Message.S2C_Post_Info:
						ModelManager.Instance.Get<InterServicePanelLogic>().UpdateOfficerWnd(msg);
						break;
					case (int)CrossBoss.Message.S2C_CrossBoss_Status:
						ModelManager.Instance.Get<NewBossViewData>().UpdateCrossServerBossData(msg);
						break;
					case (int)CrossBoss.Message.S2C_CrossBoss_Status_NotifySpecific:
						ModelManager.Instance.Get<NewBossViewData>().UpdateTaskCrossServerBossData(msg);
						break;
					case (int)CrossBoss.Message.S2C_Protect_Addition:
						ModelManager.Instance.Get<InterServicePanelLogic>().UpdateGuardLevelChange(msg);
						break;
					case (int)CrossBoss.Message.S2C_Push_Prestige:
						ModelManager.Instance.Get<InterServicePanelLogic>().FortressPrestigeChagne(msg);
						break;
				}
				break;
			case MessageTypes.MSG_NEW_BOSS_SYSTEM:
				// VIP, material and personal boss panels, plus world boss fatigue, each have one
				// NewBossViewData method.
				switch (talkid)
				{
					case (int)NewBoss.Message.S2C_NewBoss_Vip_Panel:
						ModelManager.Instance.Get<NewBossViewData>().UpdateVIPBossData(msg);
						break;
					case (int)NewBoss.Message.S2C_NewBoss_Material_Panel:
						ModelManager.Instance.Get<NewBossViewData>().UpdateMaterialBossData(msg);
						break;
					case (int)NewBoss.Message.S2C_NewBoss_Personal_Panel_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdatePersonalBossData(msg);
						break;
					case (int)NewBoss.Message.Msg_S_C_Update_World_Boss_Fatigue:
						ModelManager.Instance.Get<NewBossViewData>().UpdateWorldBossFatigueMsg(msg);
						break;
				}
				break;
			case MessageTypes.MSG_MRANDTASK_SECRET_BOSS:
				// The secret, select, mount, power and supreme boss windows all feed
				// NewBossViewData through their own method sets. Most follow a three-message
				// pattern of task info, left-panel data and single-boss data.
				switch (talkid)
				{
					case (int)MrTask.Message.ST2CPanelInfo:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSecretBossData(msg);
						break;
					case (int)MrTask.Message.S2CTotalPanelInfo:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSecretBossLeftPanelData(msg);
						break;
					case (int)MrTask.Message.S2CSingleLevelInfo:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSecretBossLeftPanelSingleBossData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_MRANDTASK_SELECT_BOSS:
				switch (talkid)
				{
					case (int)MrTask.Message.S2C_Self_ChooseBoss_Task_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSelfCommonBossData(msg);
						break;
					case (int)MrTask.Message.Msg_S_C_Choose_Boss_Panel_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSelfCommonBossPanelInfo(msg);
						break;
				}
				break;
			case MessageTypes.MSG_MRANDTASK_MOUNT_BOSS:
				switch (talkid)
				{
					case (int)MrTask.Message.S2C_Eye_Demon_Task_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateMountBossData(msg);
						break;
					case (int)MrTask.Message.S2C_Eye_Demon_Task_Boss_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateMountBossLeftPanelData(msg);
						break;
					case (int)MrTask.Message.S2C_Eye_Demon_Task_Menu_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateMountBossLeftPanelSingleBossData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_MRANDTASK_POWER_BOSS:
				switch (talkid)
				{
					case (int)PowerBoss.Message.S2C_PowerBoss_Task_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdatePowerBossData(msg);
						break;
					case (int)PowerBoss.Message.S2C_PowerBoss_Task_Boss_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpadtePowerBossLeftPanelData(msg);
						break;
					case (int)PowerBoss.Message.S2C_PowerBoss_Task_Menu_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdatePowerBossLeftPanelSingleBossData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_WD_BOSS:
				// The world boss panel message goes to BossSystemViewData rather than
				// NewBossViewData, unlike the boss windows around it.
				if (talkid == (int)SuperBoss.Message.S2C_Boss_Panel_World_Boss)
				{
					ModelManager.Instance.Get<BossSystemViewData>().Update_OpenWorldBoss(msg);
				}
				break;
			case MessageTypes.MSG_SUPREME_BOSS:
				switch (talkid)
				{
					case (int)SuperBoss.Message.S2C_SuperBoss_Task_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSupremeBossData(msg);
						break;
					case (int)SuperBoss.Message.S2C_SuperBoss_Task_Boss_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSupremeBossLeftPanelData(msg);
						break;
					case (int)SuperBoss.Message.S2C_SuperBoss_Task_Menu_Info:
						ModelManager.Instance.Get<NewBossViewData>().UpdateSupremeBossLeftPanelSingleBossData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_HELPUPGRADE:
				// Three HelpUpgrade.Message values go to HelpUpgradeLogic: whether the help button
				// shows, the panel data, and the bounty data.
				switch (talkid)
				{
					case (int)HelpUpgrade.Message.Msg_S2C_HelpButtonIsShow:
						ModelManager.Instance.Get<HelpUpgradeLogic>().UpdateHelpButtonIsShow(msg);
						break;
					case (int)HelpUpgrade.Message.Msg_S2C_HelpUpgradePanelData:
						ModelManager.Instance.Get<HelpUpgradeLogic>().UpdateOpenPanelData(msg);
						break;
					case (int)HelpUpgrade.Message.Msg_S2C_BrideBonusMsg:
						ModelManager.Instance.Get<HelpUpgradeLogic>().UpdateXuanShangData(msg);
						break;
				}
				break;
			case MessageTypes.MSG_GUIDEMANAGER:
				// This is a switch with a single case. Guide state arrives as one message for
				// GuideManagerLogic.UpdateGuideStateDic.
				switch (talkid)
				{
					case (int)Guide.Message.Msg_S2C_GuideDataInfo:
						ModelManager.Instance.Get<GuideManagerLogic>().UpdateGuideStateDic(msg);
						break;
				}
				break;
			// This window bundles system-wide notices. Unlike most windows, several of its cases
			// decode the body here and write global or instance state directly instead of handing
			// the stream on.
			case MessageTypes.MSG_2009:
				{
					// Unity's Debug.Log runs for every talk id on this window, with no
					// configuration check.
					Debug.Log("windowId---------2009   talkId------------" + talkid);
					switch (talkid)
					{
						case myMsg.TimeSyn:
							// Stores server time minus local time. For example, if the server
							// sends nCurTime 1000 and TimerManager.GetCurrentTime() returns 990,
							// mServerTimeDiff becomes 10, and local time plus the difference gives
							// back the server value. Both terms must use the same unit for this to
							// hold.
							TimerManager.mServerTimeDiff = Global.ProtoDeserialize<Misc.Msg_S_C_Send_Cur_Time>(msg).nCurTime
														   - TimerManager.GetCurrentTime();
							break;
						case myMsg.KillInfo:
							// The body is not read. Only the notification name
							// Msg_S_C_Notify_Kill_Record tells listeners what happened.
							MsgDispatch.SendMsg("Msg_S_C_Notify_Kill_Record", "", true);
							break;
						case myMsg.MaxLvPlayer:
							// Global.maxLevel is overwritten with the latest value each time this
							// message arrives. No earlier value is kept or compared.
							Global.maxLevel = Global.ProtoDeserialize<Misc.Msg_S_C_PlayerMaxLevel>(msg).nMaxLevel;
							break;
						case myMsg.ServerOpenDay:
							// The server open day count replaces TimerManager.serverOpenDates
							// outright, and the new value is logged.
							TimerManager.serverOpenDates = Global.ProtoDeserialize<Misc.Msg_S_C_ServerStartDay>(msg).nDay;
							LoggerHelper.Debug(TimerManager.serverOpenDates + "serverOpenDates");
							break;
						case myMsg.RecordID:
							{
								// finishStory may be null. GetStoryRecord is still called in that
								// case, with a null id list, so the story manager is told about
								// the record either way.
								Misc.Msg_S_C_Send_Finish_Story_ID finishStory =
									Global.ProtoDeserialize<Misc.Msg_S_C_Send_Finish_Story_ID>(msg);
								// An empty record comes with no body, so no message is read from it.
								StoryManager._instance.GetStoryRecord(finishStory != null ? finishStory.idList : null);
								break;
							}
						case myMsg.ThirdPartySkipAddr:
							ModelManager.Instance.Get<ThirdPartSkipAddrPanelLogic>().UpdateThirdPartSkipAddr(msg);
							break;
						case myMsg.RechargeCallbackParam:
							{
								Misc.Msg_S_C_Recharge_Callback_Param recharge = Global.ProtoDeserialize<Misc.Msg_S_C_Recharge_Callback_Param>(msg);
								// The decoded param string is passed unchanged to
								// GameSdkManager._instance.ExtrasCallback. This case keeps no
								// state of its own.
								GameSdkManager._instance.ExtrasCallback(recharge.param);
								break;
							}
						case myMsg.PreviewDataBack:
							ModelManager.Instance.Get<FunctionPreviewPanelLogic>().ReceiveFunctionPreviewInfos(msg);
							break;
						case myMsg.CTStory:
							{
								// Hides the chat and game-panel controller objects and sets the
								// main panel's alpha to 0.001. The panels stay present but are no
								// longer shown, and then btnewplayerpanel is opened.
								GameObjectExpand.AFHide(Global.uiMsgReceive._ChatMessage.gameObject);
								GameObjectExpand.AFHide(Global.uiMsgReceive._GamePanelController.gameObject);
								Global.uiMsgReceive.mMainPanel.alpha = 0.001f;
								// Opening only when the panel is not already displayed keeps a
								// repeated message from opening it a second time.
								// DisplayMap.mIsFirstInGame is cleared in both cases.
								if (!UIManager.GetInstance().IsPanelDisplay("btnewplayerpanel"))
									UIManager.GetInstance()
										.Open("btnewplayerpanel", null, 0);
								DisplayMap.mIsFirstInGame = false;
								break;
							}
						case myMsg.UGMMessage:
							// The decoded GM notice object itself is handed to properservicepanel
							// as the argument it is opened with.
							Misc.msg_s_c_gm_info_ntfy gm_f =
								Global.ProtoDeserialize<Misc.msg_s_c_gm_info_ntfy>(msg);
							UIManager.GetInstance()
								.Open("properservicepanel", gm_f);
							break;
						// From here on the talk ids are bare literals, and their order is not
						// numeric (100 sits between 16 and 17). Label order has no effect in a C#
						// switch, because each label is an exact match.
						case 15:
							ModelManager.Instance.Get<AttributeLogic>().Result_SkillCost(msg);
							break;
						case 16:
							{
								Misc.S_C_TodayWillOpenGYGT todayInfo = Global.ProtoDeserialize<Misc.S_C_TodayWillOpenGYGT>(msg);
								LoggerHelper.Info("通知今天是否会开国运国探:" + todayInfo.nFlag, null, true);
								if (todayInfo != null)
								{
									// nFlag 1 sets todayWillOpenGYGT to true. Any other value,
									// such as 0 or 2, sets it to false, and a null result leaves
									// the field unchanged.
									Global.uiMsgReceive.todayWillOpenGYGT = todayInfo.nFlag == 1;
								}
								break;
							}
						case 100:
							// soulDiscountInfo is a field, not a local. Each message overwrites
							// it, even with null, and only a non-null value is dispatched as
							// SOUL_DISCOUNT.
							soulDiscountInfo = Global.ProtoDeserialize<funcsystem.s_c_soul_discount>(msg);
							if (soulDiscountInfo != null)
							{
								MsgDispatch.SendMsg(LocalMsgType.SOUL_DISCOUNT, soulDiscountInfo);
							}
							break;
						case 17:
							ModelManager.Instance.Get<BangPaiActivityPanelLogic>().GongChengLueDiFlagsIsAttacked(msg);
							break;
						case 19:
							ModelManager.Instance.Get<AnchorSystemViewData>().Result_SendSucc(msg);
							break;
						case 26:
							// The decoded cooldown data is kept on
							// Global.uiMsgReceive.flyUpRodeData, and the dispatched message
							// carries null. The data is therefore found on that field, not in the
							// message.
							Global.uiMsgReceive.flyUpRodeData = Global.ProtoDeserialize<Misc.s_c_flyUpRoad_cd>(msg);
							MsgDispatch.SendMsg("LeftTopControllerLogic_FlyUpRodeCD", null, true);
							break;
						case 28:
							// Opens selectgotopanel without reading the body. The talk id alone
							// triggers the panel.
							UIManager.GetInstance().Open("selectgotopanel", null, 0);
							break;
					}
				}
				break;
			// Bare window ids from here on are routed the same way as the named ones, and their
			// talk ids are likewise bare literals mapped one to one onto handler methods.
			case 36:
				switch (talkid)
				{
					case 22:
						ModelManager.Instance.Get<ShenYuMoBaiLogic>().UpdateTotalData(msg);
						break;
					case 23:
						ModelManager.Instance.Get<ShenYuMoBaiLogic>().UpdateAnnouncementData(msg);
						break;
					case 26:
						ModelManager.Instance.Get<BossSystemViewData>().Update_S_C_KillDevilEndPanel(msg);
						break;
					case 27:
						ModelManager.Instance.Get<BangPaiQiangDaoViewData>().Result_QiangDaoEndPanelInfo(msg);
						break;
					case 28:
						ModelManager.Instance.Get<BossSystemViewData>().Update_BossCountryRank(msg);
						break;
				}
				break;
			case 2010:
				// Total data and single-entry data arrive on talk ids 1 and 2 and go to
				// XianyuanPanelLogic.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<XianyuanPanelLogic>().UpdateTotalData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<XianyuanPanelLogic>().UpdateSingleData(msg);
						break;
				}
				break;
			case 84:
				if (talkid == 3)
				{
					ModelManager.Instance.Get<SelectItemPanelLogic>().UpdatePanelInfo(msg);
				}
				break;
			case 2019:
				// Five talk ids, with no 5 among them, go to RunBusinessTaskPanelLogic. A talkid
				// of 5 therefore does nothing here.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().FreshPanel(msg);
						break;
					case 2:
						ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().GetNoticeFreshPanel(msg);
						break;
					case 3:
						ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().HelpOther(msg);
						break;
					case 4:
						ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().FreshSeekHelpInfo(msg);
						break;
					case 6:
						ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().UpdateFinishTaskCount(msg);
						break;
				}
				break;
			case 17:
				// Stone inlay info and the one-key compose result both go to EquipUpgradeViewData.
				// The same object also takes the equipment results on window 1011.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateStoneInlayMainInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateOnekeyComposeStoneResult(msg);
						break;
				}
				break;
			case 107:
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<VeinPanelViewData>().UpdateVeinPanelInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<VeinPanelViewData>().UpdateUpResultInfo(msg);
						break;
					case 3:
						{
							StarPulse.S_C_SendMtpOnGame mtpData = Global.ProtoDeserialize<StarPulse.S_C_SendMtpOnGame>(msg);
							// nMtp is written straight onto the main character's mVein, with no
							// view-data object involved.
							mMainCharacter.mVein = mtpData.nMtp;
							break;
						}
				}
				break;
			case 2020:
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<NewBossViewData>().UpdateBossAttentionStateRes(msg);
						// Boss attention state, the result of an attention action, and refresh
						// notices all go to NewBossViewData.
						break;
					case 2:
						ModelManager.Instance.Get<NewBossViewData>().UpdateBossAttentionActionRes(msg);
						break;
					case 3:
						ModelManager.Instance.Get<NewBossViewData>().UpdateBossRefreshNotice(msg);
						break;
				}
				break;
			case 1004:
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<ChangeStrongerLogic>().UpdateChangeStrongerAllData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<ChangeStrongerLogic>().UpdateChangeStrongerBtn(msg);
						break;
				}
				break;
			case 1005:
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<CounterAttackPanelLogic>().UpdateCounterattackResult(msg);
						break;
					case 2:
						ModelManager.Instance.Get<CounterAttackPanelLogic>().UpdateAttackerData(msg);
						break;
				}
				break;
			case 77:
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<AwakePanelLogic>().UpdateAwakePanelData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<AwakePanelLogic>().UpdateSubmitItemData(msg);
						break;
				}
				break;
			case 65:
				// Talk id 1 updates the VIP pay total. Talk id 4 decodes a recharge success here
				// and reports it to the SDK manager.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<VIPPanelViewData>().UpDateVipPayMoney(msg);
						break;
					case 4:
						{
							RechargePanelNamespace.S_C_RechargeSuccess rechargeSuccess = Global.ProtoDeserialize<RechargePanelNamespace.S_C_RechargeSuccess>(msg);
							// The recharged money is converted to a string and passed as the
							// second argument of CommonUToS.
							GameSdkManager._instance.CommonUToS("", rechargeSuccess.money.ToString());
							break;
						}
				}
				break;
			case 127:
				// Month/week card and forever card data both update VIPPanelViewData, alongside
				// the VIP window above.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<VIPPanelViewData>().UpDateMonthAndWeekCard(msg);
						break;
					case 2:
						ModelManager.Instance.Get<VIPPanelViewData>().UpdateForeverCardPanelInfo(msg);
						break;
				}
				break;
			case 1007:
				if (talkid == 1)
				{
					ModelManager.Instance.Get<TaskFlyShoesLogic>().UpdateUseSuccess(msg);
				}
				break;
			case 1008:
				// The soul skill panel and the soul skill level-up result go to SlaveSkillLogic.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<SlaveSkillLogic>().ResSoulSkillPanelFun(msg);
						break;
					case 2:
						ModelManager.Instance.Get<SlaveSkillLogic>().ResSoulSkillUpLevelResultFun(msg);
						break;
				}
				break;
			case 1010:
				// Talk ids 1 to 10 and 100 to 101 all go to DataLibrary.GodPowerEquipPanelLogic.
				// Values 11 to 99 and any other talkid do nothing in C#.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateEnterGameSendData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateGodPowerPnaelData(msg);
						break;
					case 3:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateStrengthenData(msg);
						break;
					case 4:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateEquipUpGrageSucc(msg);
						break;
					case 5:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateSubSystem(msg);
						break;
					case 6:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateEnergyData(msg);
						break;
					case 7:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdatePartInAwardsCount(msg);
						break;
					case 8:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateTotalGodPowerValue(msg);
						break;
					case 9:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateShopPanel(msg);
						break;
					case 10:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateOtherPlayerGodPowerData(msg);
						break;
					case 100:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateGodPowerBossPanel(msg);
						break;
					case 101:
						ModelManager.Instance.Get<DataLibrary.GodPowerEquipPanelLogic>().UpdateGodPowerBossLeftPanel(msg);
						break;
				}
				break;
			case 1011:
				// Equipment results are grouped by tens: 1 for level-up, 10 for fusion, 20 and 21
				// for hardening, 30 and 31 for signatures, 40 and 41 for the cape. All go to
				// EquipUpgradeViewData.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateEquipUpLevelResult(msg);
						break;
					case 10:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateEquipFusionResult(msg);
						break;
					case 20:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateAllHardenData(msg);
						break;
					case 21:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateHardenResult(msg);
						break;
					case 30:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateAllSignatureData(msg);
						break;
					case 31:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateSignatureData(msg);
						break;
					case 40:
						ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateCapeCultureResult(msg);
						break;
					case 41:
						ModelManager.Instance.Get<EquipUpgradeViewData>().NoticeCapeIsHide(msg);
						break;
				}
				break;
			case 1012:
				// Each XiaKePanelLogic case logs through MyDebugLog before its handler, which
				// means two lookups of the same logic object per message.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==侠客页面数据");
						ModelManager.Instance.Get<XiaKePanelLogic>().SendHeroDataOnEnterGame(msg);
						break;
					case 2:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==刷新侠客数据");
						ModelManager.Instance.Get<XiaKePanelLogic>().UpdateHeroData(msg);
						break;
					case 3:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==返回单个侠客详细数据");
						ModelManager.Instance.Get<XiaKePanelLogic>().SingleHeroDetail(msg);
						break;
					case 4:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==推送获得的侠客");
						ModelManager.Instance.Get<XiaKePanelLogic>().HeroAct(msg);
						break;
					case 5:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==返回提升官职结果");
						ModelManager.Instance.Get<XiaKePanelLogic>().UpOfficialPositionResult(msg);
						break;
					case 6:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==返回招募界面");
						ModelManager.Instance.Get<XiaKePanelLogic>().RecruitPanel(msg);
						break;
					case 7:
						ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("接收数据==招募结果");
						ModelManager.Instance.Get<XiaKePanelLogic>().RecruitResult(msg);
						break;
				}
				break;
			case 1013:
				// There is no handler for talk id 2. Ids 1, 3 and 4 are each logged and then
				// passed to PlaceHangUpPanelLogic.
				switch (talkid)
				{
					case 1:
						LoggerHelper.Debug("地宫挂机==返回界面数据");
						ModelManager.Instance.Get<PlaceHangUpPanelLogic>().GetPanelData(msg);
						break;
					case 3:
						LoggerHelper.Debug("地宫挂机==更新多倍经验数据");
						ModelManager.Instance.Get<PlaceHangUpPanelLogic>().UpdateMultExpInfo(msg);
						break;
					case 4:
						LoggerHelper.Debug("地宫挂机==通知玩家副本倒计时");
						ModelManager.Instance.Get<PlaceHangUpPanelLogic>().CopyCountdown(msg);
						break;
				}
				break;
			case 39:
				if (talkid == 9)
				{
					LoggerHelper.Debug("竞技==进入最高历史排名页面");
					// This case is handled by OpenArenaHistoryHighestRankPanel, a method of this
					// class, rather than by an object from ModelManager.
					OpenArenaHistoryHighestRankPanel(msg);
				}
				break;
			case 2032:
				// Both talk ids here only log. No state changes and the body is not read.
				switch (talkid)
				{
					case 1:
						LoggerHelper.Debug("对话==NPC==卧薪尝胆==此消息玩家登录时，只有领取过任务且未完成的时候才会发");
						break;
					case 2:
						LoggerHelper.Debug("对话==NPC==卧薪尝胆==任务接取与完成特效");
						break;
				}
				break;
			case 72:
				// Only talk id 1 is handled. It is logged and then refreshes GWDXTipPanelLogic.
				if (talkid == 1)
				{
					LoggerHelper.Debug("国王雕像==接收界面数据");
					ModelManager.Instance.Get<GWDXTipPanelLogic>().RefreshPanelData(msg);
				}
				break;
			case 35:
				// Guild skill panel data and single-skill updates go to BangPaiSkillPanelLogic.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<BangPaiSkillPanelLogic>().GuildSkillPanel(msg);
						break;
					case 2:
						ModelManager.Instance.Get<BangPaiSkillPanelLogic>().UpdateGuildSkill(msg);
						break;
				}
				break;
			case 2035:
				// Only talk id 1 is handled, and the panel data goes to HGYXRewardPanelLogic.
				if (talkid == 1)
				{
					ModelManager.Instance.Get<HGYXRewardPanelLogic>().MyDebugLog("返回界面数据");
					ModelManager.Instance.Get<HGYXRewardPanelLogic>().Get_PanelData(msg);
				}
				break;
			case 2036:
				if (talkid == 1)
				{
					ModelManager.Instance.Get<SyntheticPanelLogic>().MyDebugLog("返回界面数据");
					// SyntheticPanelLogic takes its panel data here, separately from the synthesis
					// result it receives on the material window.
					ModelManager.Instance.Get<SyntheticPanelLogic>().PanelDataBack(msg);
				}
				break;
			case 1019:
				// Guild shop panel, goods updates, buy success and the wine shop refresh
				// multiplier go to BangPaiShopPanelLogic.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<BangPaiShopPanelLogic>().GuildShopPanel(msg);
						break;
					case 2:
						ModelManager.Instance.Get<BangPaiShopPanelLogic>().UpdateGoodsData(msg);
						break;
					case 3:
						ModelManager.Instance.Get<BangPaiShopPanelLogic>().BuySucc(msg);
						break;
					case 4:
						ModelManager.Instance.Get<BangPaiShopPanelLogic>().SetWineShopRefreshMult(msg);
						break;
				}
				break;
			case 1025:
				{
					// This window carries plain text, not a protobuf body. The whole stream is
					// read as one string using StreamReader's default UTF-8 decoding.
					string callerName = new StreamReader(msg).ReadToEnd();
					// If the caller is the main character, a success alert is shown and break
					// leaves the outer switch. The talkid switch is skipped, so the player never
					// receives their own call as an incoming one.
					if (Global.mInterClient.mMainCharacter.mName.Equals(callerName))
					{
						Global.Alert(Global.GetTip("CallAllSucc"), false);
						break;
					}
					// Only other players' names are shortened with StringHelper.GetShortName. Talk
					// id 1 then goes to Result_NationCall and talk id 2 to Result_GuildCall.
					callerName = StringHelper.GetShortName(callerName);
					switch (talkid)
					{
						case 1:
							ModelManager.Instance.Get<AnchorSystemViewData>().Result_NationCall(callerName);
							break;
						case 2:
							ModelManager.Instance.Get<AnchorSystemViewData>().Result_GuildCall(callerName);
							break;
					}
				}
				break;
			case 1020:
				// There is no handler for talk id 3. Panel info, secret-realm boss data and the
				// settlement panel go to BangPaiActivityPanelLogic, each logged first.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==界面数据");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().BackPanelInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==秘境 BossPanel 数据");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MiJingBossPanelData(msg);
						break;
					case 4:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==秘境 结算页面 数据");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MiJingOverPanel(msg);
						break;
				}
				break;
			case 2040:
				// Only talk id 1 is handled. FuHuoLogic.SaveData keeps the data.
				if (talkid == 1)
				{
					ModelManager.Instance.Get<FuHuoLogic>().SaveData(msg);
				}
				break;
			case 2041:
				switch (talkid)
				{
					case 2:
						ModelManager.Instance.Get<WinLookingForPanelLogic>().MyDebugLog("数据返回==界面数据");
						ModelManager.Instance.Get<WinLookingForPanelLogic>().ReceivePanelData(msg);
						break;
					case 3:
						ModelManager.Instance.Get<WinLookingForPanelLogic>().MyDebugLog("数据返回==资源信息");
						ModelManager.Instance.Get<WinLookingForPanelLogic>().ReceiveResourceInfo(msg);
						break;
				}
				break;
			case 1022:
				// Pig events go to BangPaiActivityPanelLogic, the same object that takes the
				// pig-meeting message on the boss window. Talk ids 8 to 10 are not handled here.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==更新本帮派猪所在的位置");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().UpdatePigPos(msg);
						break;
					case 2:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==返回与猪对话界面");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().TalkWithPigPanle(msg);
						break;
					case 3:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==返回成长进度");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().PigGrowthProgress(msg);
						break;
					case 4:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==返回袭击者信息");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().AttackInfo(msg);
						break;
					case 5:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==返回喂养界面");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().FeedPanel(msg);
						break;
					case 6:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==帮派养猪通知事件");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().NotifyPigAttacked(msg);
						break;
					case 7:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==击杀猪奖励弹窗");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().KillPigAwards(msg);
						break;
					case 11:
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().MyDebugLog("数据返回==领取养猪道具成功");
						ModelManager.Instance.Get<BangPaiActivityPanelLogic>().GetCallPigItemResult(msg);
						break;
				}
				break;
			case 2042:
				// Four talk ids go to SummonPanelViewData: summon command, can-use check, item
				// use, and item countdown.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<SummonPanelViewData>().GetSummonCommond(msg);
						break;
					case 2:
						ModelManager.Instance.Get<SummonPanelViewData>().CheckCanUseSummonRet(msg);
						break;
					case 3:
						ModelManager.Instance.Get<SummonPanelViewData>().UpdateSummonItemUse(msg);
						break;
					case 4:
						ModelManager.Instance.Get<SummonPanelViewData>().UpdateSummonItemCountTime(msg);
						break;
				}
				break;
			case 2044:
				// BaoQiPanelLogic receives panel data, request results and total attributes, with
				// a debug log before each one.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<BaoQiPanelLogic>().MyDebugLog("返回界面数据");
						ModelManager.Instance.Get<BaoQiPanelLogic>().ReceivePanelData(msg);
						break;
					case 2:
						ModelManager.Instance.Get<BaoQiPanelLogic>().MyDebugLog("请求返回");
						ModelManager.Instance.Get<BaoQiPanelLogic>().RequestBack(msg);
						break;
					case 3:
						ModelManager.Instance.Get<BaoQiPanelLogic>().MyDebugLog("总属性返回");
						ModelManager.Instance.Get<BaoQiPanelLogic>().RetTreasureWareInfo(msg);
						break;
				}
				break;
			case 1026:
				// Only talk id 1 is handled. The full border boss info goes to
				// BianJingBossPanelLogic.Receive_BroderBossInfo after a debug log.
				if (talkid == 1)
				{
					ModelManager.Instance.Get<BianJingBossPanelLogic>().MyDebugLog("数据返回==边境Boss全部信息");
					ModelManager.Instance.Get<BianJingBossPanelLogic>().Receive_BroderBossInfo(msg);
				}
				break;
			case 1027:
				// Six talk ids go to EscortPrincessPanelViewData, from panel info to the final
				// result display.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().UpdatePanelInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().SuccessResult(msg);
						break;
					case 3:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().BeginFight(msg);
						break;
					case 4:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().UpdatePrincessMsg(msg);
						break;
					case 5:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().UpdateKillRank(msg);
						break;
					case 6:
						ModelManager.Instance.Get<EscortPrincessPanelViewData>().ShowResult(msg);
						break;
				}
				break;
			case 1028:
				// There is no case for talk id 5. The others update CampSystemPanelViewData's camp
				// war views and awards.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<CampSystemPanelViewData>().CampWarUpdateOpenInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<CampSystemPanelViewData>().Result_HistroyInfo(msg);
						break;
					case 3:
						ModelManager.Instance.Get<CampSystemPanelViewData>().Result_DeclareWar(msg);
						break;
					case 4:
						ModelManager.Instance.Get<CampSystemPanelViewData>().UpdateLeftPanel(msg);
						break;
					case 6:
						ModelManager.Instance.Get<CampSystemPanelViewData>().EndCampWar(msg);
						break;
					case 7:
						ModelManager.Instance.Get<CampSystemPanelViewData>().Result_CampWarFightStartPanel(msg);
						break;
					case 8:
						ModelManager.Instance.Get<CampSystemPanelViewData>().GetAwardReceive_CampWarAwardPanel(msg);
						break;
				}
				break;
			case 2052:
				// Hidden weapon open info and the results of activate, recast, strengthen and
				// refine go to HiddenWeaponSystemViewData.
				switch (talkid)
				{
					case 1:
						ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Result_OpenInfo(msg);
						break;
					case 2:
						ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Result_Active(msg);
						break;
					case 3:
						ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Result_Recast(msg);
						break;
					case 4:
						ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Result_Strengthen(msg);
						break;
					case 5:
						ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Result_Refine(msg);
						break;
				}
				break;
			case 3000000:
				if (talkid == 2)
				{
					// Only talk id 2 is handled. The body is decoded here and passed to
					// CheckOpenChangeName, a method of this class.
					ChangeName.s_c_login_check_change_name checkData = Global.ProtoDeserialize<ChangeName.s_c_login_check_change_name>(msg);
					CheckOpenChangeName(checkData);
				}
				break;
			// These two window ids have empty bodies so that they bypass XluaTransLate while still
			// reaching XluaAddTransLate.
			case 30:
				break;
			case 96:
				break;
			default:
				// Only window ids with no case above reach this call, so no C# handler has seen
				// these messages. A known window with an unknown talk id never comes here.
				XluaTransLate(windowid, talkid, msg);
				break;
		}
		// This post-hook is reached by every message that the hotfix delegate, XluaChangeTranslate
		// or the treasure-map early return did not cut off. It runs after any C# handler and
		// receives the same Stream instance, which includes default-case messages that
		// XluaTransLate has already seen.
		XluaAddTransLate(windowid, talkid, msg);
	}
}

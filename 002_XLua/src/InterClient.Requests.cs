/*
 * Turns client actions into outgoing server requests. Most public methods either hand their
 * arguments to a matching static hotfix delegate, when one is set, or build a message with BuildBA
 * from a Client2Server code, append their parameters with ByteArray writes or writeString, and
 * pass it to SendMsg. The delegate fields are static, so one assignment redirects that request for
 * every InterClient instance. Most methods only encode their arguments; LuaMsg, ByteLuaMsg and
 * GroupChat reject or trim input first, and ListGuildMember records shared guild view state.
 * BagUseItem checks level and map state and may open a confirm box or send a Lua message instead
 * of a use-item request.
 */
using System;
using UnityEngine;
using System.Net.Sockets;
using AllaNor;
using System.Text;
using UnityStandardAssets.ImageEffects;
using DataLibrary;
using InterMsg;
using XLua;

#region Conditional Error
#pragma warning disable
#endregion

public partial class InterClient : MonoBehaviour
{
    /// <summary>
    /// Each static delegate below pairs with the request method of the same suffix. When it is
    /// non-null, that method calls it with this and its own arguments and skips its own encoding.
    /// The delegate type differs only to match each method's parameter list.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate2527 __Hotfix0_ByteLuaMsg;
    private static XLua.__XLua_Gen_Delegate2527 __Hotfix0_CreateGuild;
    private static XLua.__XLua_Gen_Delegate2528 __Hotfix0_IconTalk;
    private static XLua.__XLua_Gen_Delegate2529 __Hotfix0_ItemTalk;
    private static XLua.__XLua_Gen_Delegate2527 __Hotfix0_LuaMsg;
    private static XLua.__XLua_Gen_Delegate2528 __Hotfix0_SetGuildInfo;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_AgreeInviteGroup;
    private static XLua.__XLua_Gen_Delegate704 __Hotfix0_AgreeJoinGroup;
    private static XLua.__XLua_Gen_Delegate681 __Hotfix0_BagUseItem;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_CancelCollectPlant;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_CancelTask;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ChangeAttackMode;
    private static XLua.__XLua_Gen_Delegate367 __Hotfix0_ChangeEnemyGuild;
    private static XLua.__XLua_Gen_Delegate367 __Hotfix0_ChangeFriendGuild;
    private static XLua.__XLua_Gen_Delegate1168 __Hotfix0_ChangeGuildMemberTitle;
    private static XLua.__XLua_Gen_Delegate1167 __Hotfix0_ChangeGuildSet;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClearGroupInviteList;
    private static XLua.__XLua_Gen_Delegate434 __Hotfix0_CollectPlant;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_CreateGroup;
    private static XLua.__XLua_Gen_Delegate388 __Hotfix0_DecomposeEquip;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_DestoryItem;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_DropItem;
    private static XLua.__XLua_Gen_Delegate388 __Hotfix0_EquipComposite;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_EquipPrayerUpgrade;
    private static XLua.__XLua_Gen_Delegate704 __Hotfix0_FriendChange;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_FriendFresh;
    private static XLua.__XLua_Gen_Delegate377 __Hotfix0_GetChartPlayerFacade;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_GetGuildInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_GetMatchStatus;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_GroupChat;
    private static XLua.__XLua_Gen_Delegate377 __Hotfix0_GroupKickMember;
    private static XLua.__XLua_Gen_Delegate377 __Hotfix0_InviteGroup;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_ItemPositionExchange;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_JoinGroup;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_JoinGuild;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LeaveGroup;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LeaveGuild;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ListGuild;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ListGuildEnemy;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ListGuildFriend;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_ListGuildMember;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_MatchGroup;
    private static XLua.__XLua_Gen_Delegate388 __Hotfix0_MaterialSynthesis;
    private static XLua.__XLua_Gen_Delegate1164 __Hotfix0_NpcBuy;
    private static XLua.__XLua_Gen_Delegate558 __Hotfix0_NpcTalk;
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_OneKeyDecomposeEquip;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_OneKeyGroupTalk;
    private static XLua.__XLua_Gen_Delegate1165 __Hotfix0_PickUp;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_Relive;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ReqAutoDecomQualitySet;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ReqCanJoinGroupPlayer;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ReqChangeMapLine;
    private static XLua.__XLua_Gen_Delegate388 __Hotfix0_ReqGetStatus;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReqGroupInviteList;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ReqGroupList;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReqGroupMemberList;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReqGroupSet;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReqGuildEvent;
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_SavePlayerSetting;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ServerScript;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SortItem;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SwithSlaveAIMode;
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_TaskClick;
    private static XLua.__XLua_Gen_Delegate1166 __Hotfix0_TriggerGhostItem;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UnapplyGuild;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_UndressItem;
    private static XLua.__XLua_Gen_Delegate367 __Hotfix0_UpdateChinaLimit;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_UpgradeEquip;

    /// <summary>
    /// Payload is the plant id as one unsigned 32-bit value.
    /// </summary>
    public void CollectPlant(uint paramID)
    {
        // When the hotfix delegate is set it takes over completely: the fallback is skipped and
        // nothing is sent here unless the delegate sends it. The same check opens each method in
        // this file.
        if (__Hotfix0_CollectPlant != null)
        {
            __Hotfix0_CollectPlant(this, paramID);
        }
        else
        {
            // BuildBA gets the Client2Server code cast to int. The writes that follow form the
            // payload in the order shown, so reordering them changes the bytes sent.
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_CollectPlant);
            inter_msg_ex.writeUnsignedInt(paramID);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The request is only its code and does not carry the id that CollectPlant sent.
    /// </summary>
    public void CancelCollectPlant()
    {
        if (__Hotfix0_CancelCollectPlant != null)
        {
            __Hotfix0_CancelCollectPlant(this);
        }
        else
        {
            var ba = BuildBA((int)Client2Server.Client2Server_CancelCollectPlant);
            SendMsg(ba);
        }
    }

    /// <summary>
    /// Payload is the npc id as unsigned, the param string, then two ints. Callers that omit the
    /// last two arguments send 0 and 0.
    /// </summary>
    public void NpcTalk(int npcid, string param, int iFunTaskID = 0, int iFunTaskFlag = 0) {
        if (__Hotfix0_NpcTalk != null)
        {
            __Hotfix0_NpcTalk(this, npcid, param, iFunTaskID, iFunTaskFlag);
        }
        else
        {
            LoggerHelper.Debug("Npc对话==请求对话");
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_NpcTalk);
            // The cast reinterprets negative ids rather than rejecting them. For example, -1 is
            // written as 4294967295.
            inter_msg_ex.writeUnsignedInt((uint)npcid);
            writeString(inter_msg_ex, param);
            inter_msg_ex.writeInt(iFunTaskID);// 0-表示不是从功能任务对话界面打开npc图标的
            inter_msg_ex.writeInt(iFunTaskFlag);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Writes three strings through writeString in the order funcname, map, param, so they go out
    /// as three consecutive string fields.
    /// </summary>
    public void IconTalk(string funcname, string map, string param)
    {
        if (__Hotfix0_IconTalk != null)
        {
            __Hotfix0_IconTalk(this, funcname, map, param);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_IconTalk);
            writeString(inter_msg_ex, funcname);
            writeString(inter_msg_ex, map);
            writeString(inter_msg_ex, param);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is sysname, msgid, then data as a length-prefixed block of UTF-8 bytes.
    /// </summary>
    public void LuaMsg(string sysname, int msgid, string data = "")
    {
        if (__Hotfix0_LuaMsg != null)
        {
            __Hotfix0_LuaMsg(this, sysname, msgid, data);
        }
        else
        {
            // A null or empty sysname returns silently before any message is built. This check
            // does not apply to the hotfix path above.
            if (string.IsNullOrEmpty(sysname)) return;

            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_LuaMsg);
            writeString(inter_msg_ex, sysname);
            inter_msg_ex.writeInt(msgid);
            // The length counts UTF-8 bytes, not characters: "abc" gives 3, while a non-ASCII
            // character takes two to four bytes. Null and empty data both send a length of 0 with
            // no bytes after it.
            int length = 0;
            if (!string.IsNullOrEmpty(data))
            {
                length = System.Text.Encoding.UTF8.GetBytes(data).Length;
                inter_msg_ex.writeInt(length);
                inter_msg_ex.writeBytes(System.Text.Encoding.UTF8.GetBytes(data));
            }
            else
            {
                inter_msg_ex.writeInt(length);
            }
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Uses the same Client2Server_LuaMsg code and header fields as LuaMsg. The body, though, is
    /// caller-supplied raw bytes followed by one extra zero byte.
    /// </summary>
    public void ByteLuaMsg(string sysname, int msgid, byte[] array)
    {
        if (__Hotfix0_ByteLuaMsg != null)
        {
            __Hotfix0_ByteLuaMsg(this, sysname, msgid, array);
        }
        else
        {
            if (string.IsNullOrEmpty(sysname)) return;

            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_LuaMsg);
            writeString(inter_msg_ex, sysname);
            inter_msg_ex.writeInt(msgid);
            // The length field is array.Length and does not count the zero byte written after the
            // data. A 4-byte array writes 4, then 5 bytes. A null array throws here.
            inter_msg_ex.writeInt(array.Length);
            inter_msg_ex.writeBytes(array);
            inter_msg_ex.writeByte(0);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The request is only its code; no guild name is sent.
    /// </summary>
    public void LeaveGuild()
    {
        if (__Hotfix0_LeaveGuild != null)
        {
            __Hotfix0_LeaveGuild(this);
        }
        else
        {
            var ba = BuildBA((int)Client2Server.Client2Server_GuildLeave);
            SendMsg(ba);
        }
    }

    /// <summary>
    /// Payload is item_id and seed as signed ints, then param as a string.
    /// </summary>
    public void ItemTalk(int item_id, int seed, string param) {
        if (__Hotfix0_ItemTalk != null)
        {
            __Hotfix0_ItemTalk(this, item_id, seed, param);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ItemTalk);
            inter_msg_ex.writeInt(item_id);
            inter_msg_ex.writeInt(seed);
            writeString(inter_msg_ex, param);
            SendMsg(inter_msg_ex);
        }
    }

    public void NpcBuy(uint npcid, int page, int pos, int good_id, int type_id, int num) {
        if (__Hotfix0_NpcBuy != null)
        {
            __Hotfix0_NpcBuy(this, npcid, page, pos, good_id, type_id, num);
        }
    }

    /// <summary>
    /// Sends the item id and then the x and y floats unchanged. Whatever coordinate space the
    /// caller uses is what goes out.
    /// </summary>
    public void PickUp(uint itemid, float x, float y)
    {
        if (__Hotfix0_PickUp != null)
        {
            __Hotfix0_PickUp(this, itemid, x, y);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_PickUp);
            inter_msg_ex.writeUnsignedInt(itemid);
            inter_msg_ex.writeFloat(x);
            inter_msg_ex.writeFloat(y);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The order is source id, item x, item y, player x, player y. Swapping the item and player
    /// pairs would not fail; it would send the wrong positions.
    /// </summary>
    public void TriggerGhostItem(uint srcID, float itemX, float itemY, float playerX, float playerY)
    {
        if (__Hotfix0_TriggerGhostItem != null)
        {
            __Hotfix0_TriggerGhostItem(this, srcID, itemX, itemY, playerX, playerY);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_TriggerGhostItem);
            inter_msg_ex.writeUnsignedInt(srcID);
            inter_msg_ex.writeFloat(itemX);
            inter_msg_ex.writeFloat(itemY);
            inter_msg_ex.writeFloat(playerX);
            inter_msg_ex.writeFloat(playerY);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The request goes under Client2Server_GetPlayerIDAndName. Its payload is the id and name
    /// strings, then type as an int.
    /// </summary>
    public void UpdateChinaLimit(string id, string name, int type)
    {
        if (__Hotfix0_UpdateChinaLimit != null)
        {
            __Hotfix0_UpdateChinaLimit(this, id, name, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GetPlayerIDAndName);
            writeString(inter_msg_ex, id);
            writeString(inter_msg_ex, name);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 升级祷告
    /// </summary>
    public void EquipPrayerUpgrade(int posEquip, int type)//20170425
    {
        // Payload is posEquip then type, the same two-int shape as UpgradeEquip but under its own
        // code.
        if (__Hotfix0_EquipPrayerUpgrade != null)
        {
            __Hotfix0_EquipPrayerUpgrade(this, posEquip, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_EquipPrayerUpgrade);
            inter_msg_ex.writeInt(posEquip);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }

    }
    
    /// <summary>
    /// No mode value is sent; the request is only its code.
    /// </summary>
    public void SwithSlaveAIMode()
    {
        if (__Hotfix0_SwithSlaveAIMode != null)
        {
            __Hotfix0_SwithSlaveAIMode(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_SlaveAIMode);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 队伍聊天
    /// </summary>
    public void GroupChat(string msg, int pos = Int32.MaxValue)
    {
        // msg must not be null, because the fallback reads msg.Length.
        if (__Hotfix0_GroupChat != null)
        {
            __Hotfix0_GroupChat(this, msg, pos);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GroupTalk);
            // Truncation counts UTF-16 chars against chatMaxLength. A message one char over the
            // limit is sent without its last char; at or under the limit it is sent whole.
            if (msg.Length > chatMaxLength)
            {
                msg = msg.Substring(0, chatMaxLength);
            }
            writeString(inter_msg_ex, msg);
            // pos is written as given. Callers that omit it send Int32.MaxValue (2147483647).
            inter_msg_ex.writeInt(pos);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is task_id as an int, then param as a string.
    /// </summary>
    public void TaskClick(int task_id, string param)
    {
        if (__Hotfix0_TaskClick != null)
        {
            __Hotfix0_TaskClick(this, task_id, param);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_TaskClick);
            inter_msg_ex.writeInt(task_id);
            writeString(inter_msg_ex, param);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Decides locally whether using a bag item becomes a Client2Server_BagUseItem request. Items
    /// with a SummonDB entry go to the Summon Lua channel, and ITEM_SUBTYPE_YINGJIU items open a
    /// confirm box. Treasure map items are only sent on a matching map. All other items, including
    /// type ids with no itemdef entry, are sent directly.
    /// </summary>
    public void BagUseItem(int position, int type_id, int use_count = 1, int system_id = 0, int attributetran = 0) {
        if (__Hotfix0_BagUseItem != null)
        {
            __Hotfix0_BagUseItem(this, position, type_id, use_count, system_id, attributetran);
        }
        else
        {
            // Summon path: both the summon open level and the itemdef need level must be met. Then
            // a C_S_ReqSummonCanUse holding only the item type id goes through Global.SendLuaMsg
            // under "Summon", and no bag-use request is sent from this branch.
            SummonDB summonDB = JsonDB.Get_SummonDB(type_id);
            if (summonDB != null)
            {
                if (Global.mInterClient.mMainCharacter.mLevel >= summonDB._openLevel)
                {
                    var ItemdefDB = JsonDB.Get_itemdefDB(type_id);
                    // If the itemdef entry is missing, the summon path ends with no request and no
                    // alert.
                    if (ItemdefDB != null)
                    {
                        if (Global.mInterClient.mMainCharacter.mLevel >= ItemdefDB._need_level)
                        {
                            Summon.C_S_ReqSummonCanUse reqCanUseSummon = new Summon.C_S_ReqSummonCanUse();
                            reqCanUseSummon.nItemId = type_id;
                            Global.SendLuaMsg("Summon", (int)Summon.Server2ClientMsg.S_C_AckCanUseSummon, reqCanUseSummon);
                        }
                        else
                        {
                            // Tip key P&S_U_P&7 is the alert for every failed level check in this
                            // method.
                            Global.Alert(Global.GetTip("P&S_U_P&7"), false);
                        }
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("P&S_U_P&7"), false);
                }
            }
            else
            {
                // def may be null here. Both subtype checks test it first, so a null def falls
                // through to the plain send at the end.
                itemdefDB def = JsonDB.Get_itemdefDB(type_id);
                if (def != null && def._sub_type == (int)ITEM_SUBTYPE.ITEM_SUBTYPE_YINGJIU)
                {
                    if (Global.mInterClient.mMainCharacter.mLevel >= def._need_level)
                    {
                        // ITEM_SUBTYPE_YINGJIU items are never sent to the server from here. Only
                        // pressing the confirm box's right button acts: it looks up the
                        // MeetingWine activity window and enters that activity with its id and
                        // npc.
                        TipParam tipParam = new TipParam();
                        tipParam.Title = Global.GetTip("YingJiu_1");
                        tipParam.Text = Global.GetTip("YingJiu_2");
                        tipParam.RCallBack += () =>
                        {
                            // The lookup runs when the button is pressed, not when the box is
                            // built.
                            ActivitywindowDB _db = JsonDB.Get_ActivitywindowDB((int)Activity.MeetingWine);
                            SystemOpenUtil.EnterActivity(_db._activityID, _db._npc);
                        };
                        MsgDispatch.SendMsg(MenuType.MenuType_ConfirmBox, tipParam);
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("P&S_U_P&7"), false);
                    }
                }
                else
                {
                    // Treasure map items are sent only when the current map id contains "jydy" and
                    // that map's country equals the player's nation. Any other map shows the
                    // guidance box instead, and a level shortfall shows the alert.
                    if(def != null && InterItemDef.IsTreasureMapItem(def._item_id)){
                        if (Global.mInterClient.mMainCharacter.mLevel >= def._need_level){
                            if(Global.mInterClient.mMap.mMap_ID.Contains("jydy")){
                                // Example: on a "jydy" map of another nation, GetMapCountry
                                // differs from mNation, so the box below is shown and nothing is
                                // sent.
                                if(Global.GetMapCountry(Global.mInterClient.mMap.mMap_ID)!=Global.mInterClient._mMainCharacter.mNation){
                                        TipParam tipParam = new TipParam();
                                        tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                                        tipParam.Text = Global.GetTip("GrazeTreasure_Map_Tip");
                                        tipParam.RButtonFont = Global.GetTip("WAR_N_1");
                                        // The right button targets the player's own nation's
                                        // "jydy" map at GetTreasureMapVec. If GetShonesId() is
                                        // above 0, it calls Send_C_S_UseFlyingShoes with that map,
                                        // x, y and 0. Otherwise it closes "afmenu" and starts one
                                        // cross-map auto path toward the target country.
                                        tipParam.RCallBack += () =>
                                        {
                                            var vec = Global.GetTreasureMapVec();
                                            if(Global.GetShonesId()>0){
                                                Global.mInterClient.Send_C_S_UseFlyingShoes(Global.GetCountryJydyMap(Global.mInterClient._mMainCharacter.mNation),
                                                    vec.x,
                                                    vec.y,
                                                    0
                                                );
                                            }else{
                                                UIManager.GetInstance().Close("afmenu");
                                                DisplayMap.CrossAutoFindRoad(Global.GetCountryJydyMap(Global.mInterClient._mMainCharacter.mNation),
                                                    vec.x,
                                                    vec.y,
                                                    "",
                                                    (int)DISPLAY_MAP_OPER_TYPE.DISPLAY_MAP_OPER_TYPE_ONCE,
                                                    FindCountryType.TargetCountry
                                                );
                                            }
                                        };
                                        MsgDispatch.SendMsg(MenuType.MenuType_ConfirmBox, tipParam);
                                }else {
                                    // This is the only treasure-map case that reaches the server,
                                    // and it uses the same six-int layout as the default send
                                    // below.
                                    InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_BagUseItem);
                                    inter_msg_ex.writeInt(position);
                                    inter_msg_ex.writeInt(type_id);
                                    inter_msg_ex.writeInt(use_count);
                                    inter_msg_ex.writeInt(system_id);
                                    inter_msg_ex.writeInt(attributetran);
                                    // mUseItemSendTag is incremented before it is written, so each
                                    // send carries a new tag: if it held 4, the request carries 5.
                                    // Both send sites in this method share the field.
                                    mUseItemSendTag++;
                                    inter_msg_ex.writeInt(mUseItemSendTag);
                                    SendMsg(inter_msg_ex);
                                }
                            }else{
                            // Same box and callback as for a foreign "jydy" map. It is shown here
                            // because the current map id does not contain "jydy" at all.
                            TipParam tipParam = new TipParam();
                            tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                            tipParam.Text = Global.GetTip("GrazeTreasure_Map_Tip");
                            tipParam.RButtonFont = Global.GetTip("WAR_N_1");
                            tipParam.RCallBack += () =>
                            {
                                var vec = Global.GetTreasureMapVec();
                                if(Global.GetShonesId()>0){
                                    Global.mInterClient.Send_C_S_UseFlyingShoes(Global.GetCountryJydyMap(Global.mInterClient._mMainCharacter.mNation),
                                        vec.x,
                                        vec.y,
                                        0
                                    );
                                }else{
                                    UIManager.GetInstance().Close("afmenu");
                                    DisplayMap.CrossAutoFindRoad(Global.GetCountryJydyMap(Global.mInterClient._mMainCharacter.mNation),
                                        vec.x,
                                        vec.y,
                                        "",
                                        (int)DISPLAY_MAP_OPER_TYPE.DISPLAY_MAP_OPER_TYPE_ONCE,
                                        FindCountryType.TargetCountry
                                    );
                                }
                            };
                            MsgDispatch.SendMsg(MenuType.MenuType_ConfirmBox, tipParam);
                        }
                        }else{
                            // The treasure map level check failed, so nothing is sent.
                            Global.Alert(Global.GetTip("P&S_U_P&7"), false);
                        }
                    }
                    else
                    {
                        // Default send: six ints in the order position, type_id, use_count,
                        // system_id, attributetran, then the incremented tag. use_count defaults
                        // to 1, and system_id and attributetran default to 0.
                        InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_BagUseItem);
                        inter_msg_ex.writeInt(position);
                        inter_msg_ex.writeInt(type_id);
                        inter_msg_ex.writeInt(use_count);
                        inter_msg_ex.writeInt(system_id);
                        inter_msg_ex.writeInt(attributetran);
                        mUseItemSendTag++;
                        inter_msg_ex.writeInt(mUseItemSendTag);
                        SendMsg(inter_msg_ex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 包裹整理
    /// </summary>
    public void SortItem(int flags)
    {
        // flags is passed through as one int; no values are checked here.
        if (__Hotfix0_SortItem != null)
        {
            __Hotfix0_SortItem(this, flags);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_SortItem);
            inter_msg_ex.writeInt(flags);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 升级装备
    /// </summary>
    /// <param name="posEquip">装备所在比表位置（装备栏）</param>
    /// <param name="type">0-表示合成石合成，1-表示合成器合成（合成精华），//2-(新的合成策划推送代码结构修改的时候，想生成系统道具不消耗任何道具,这里传了个2,目前没什么用)</param>
    public void UpgradeEquip(int posEquip, int type)
    {
        if (__Hotfix0_UpgradeEquip != null)
        {
            __Hotfix0_UpgradeEquip(this, posEquip, type);
        }
        else
        {
            // posEquip and type are written with no range check, so a type outside the documented
            // values is still sent.
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_UpgradeEquip);
            inter_msg_ex.writeInt(posEquip);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 材料合成
    /// </summary>
    /// <param name="type">0-绑定 1-非绑定</param>
    public void MaterialSynthesis(int type, int typeid, int num = 1)
    {
        // The request goes under Client2Server_ItemCompose. Callers that omit num send 1.
        if (__Hotfix0_MaterialSynthesis != null)
        {
            __Hotfix0_MaterialSynthesis(this, type, typeid, num);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ItemCompose);
            inter_msg_ex.writeInt(type);
            inter_msg_ex.writeInt(typeid);
            inter_msg_ex.writeInt(num);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Both the slot and the item type id are sent, so the request names the position and the type
    /// expected there.
    /// </summary>
    public void DestoryItem(int position, int type_id) {
        if (__Hotfix0_DestoryItem != null)
        {
            __Hotfix0_DestoryItem(this, position, type_id);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_DestoryItem);
            inter_msg_ex.writeInt(position);
            inter_msg_ex.writeInt(type_id);
            SendMsg(inter_msg_ex);
        }
    }
    
    /// <summary>
    /// The slots are written in from, to order; swapping the arguments sends a different request.
    /// </summary>
    public void ItemPositionExchange(int _from, int to)
    {
        if (__Hotfix0_ItemPositionExchange != null)
        {
            __Hotfix0_ItemPositionExchange(this, _from, to);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ItemPositionExchange);
            inter_msg_ex.writeInt(_from);
            inter_msg_ex.writeInt(to);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求公会列表
    /// </summary>
    public void ListGuild(int flags)
    {
        // flags is written as one int under Client2Server_GuildList.
        if (__Hotfix0_ListGuild != null)
        {
            __Hotfix0_ListGuild(this, flags);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildList);
            inter_msg_ex.writeInt(flags);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 设置公会简介与通告
    /// </summary>
    public void SetGuildInfo(string guild_name, string desp, string notice)
    {
        // Payload is three strings in the order guild_name, desp, notice, under
        // Client2Server_GuildMsg.
        if (__Hotfix0_SetGuildInfo != null)
        {
            __Hotfix0_SetGuildInfo(this, guild_name, desp, notice);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildMsg);
            writeString(inter_msg_ex, guild_name);
            writeString(inter_msg_ex, desp);
            writeString(inter_msg_ex, notice);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 改变公会设置
    /// </summary>
    /// <param name="guild_name">公会名称</param>
    /// <param name="opera">0申请，1加入</param>
    /// <param name="limitlevel">等级限制</param>
    /// <param name="limitpower">更换战力</param>
    public void ChangeGuildSet(string guild_name, uint opera, int limitlevel = 0, int limitpower = 0)
    {
        // opera is written as unsigned. limitlevel and limitpower default to 0 and are written as
        // signed ints.
        if (__Hotfix0_ChangeGuildSet != null)
        {
            __Hotfix0_ChangeGuildSet(this, guild_name, opera, limitlevel, limitpower);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildChangeSet);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeUnsignedInt(opera);
            inter_msg_ex.writeInt(limitlevel);
            inter_msg_ex.writeInt(limitpower);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 分解装备
    /// </summary>
    public void OneKeyDecomposeEquip(int bigPosFlag, string posFlag)
    {
        // Payload is bigPosFlag as an int, then posFlag as a string passed through exactly as the
        // caller built it.
        if (__Hotfix0_OneKeyDecomposeEquip != null)
        {
            __Hotfix0_OneKeyDecomposeEquip(this, bigPosFlag, posFlag);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_OneKeyDecomposeEquip);
            inter_msg_ex.writeInt(bigPosFlag);
            writeString(inter_msg_ex, posFlag);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Writes the entry count first, then each entry's k and v. Two entries give five ints: 2, k0,
    /// v0, k1, v1. An empty array sends only 0, and a null array throws at array.Length.
    /// </summary>
    public void ReqAutoDecomQualitySet(setInfo[] array)
    {
        if (__Hotfix0_ReqAutoDecomQualitySet != null)
        {
            __Hotfix0_ReqAutoDecomQualitySet(this, array);
        }
        else
        {
            ByteArray ba = BuildBA((int)Client2Server.Client2Server_AutoDecomQualitySet);
            ba.writeInt(array.Length);
            foreach (var info in array)
            {
                ba.writeInt(info.k);
                ba.writeInt(info.v);
            }
            SendMsg(ba);
        }
    }

    /// <summary>
    /// 分解装备
    /// </summary>
    public void DecomposeEquip(int position, int itemTypeID, int num = 1)
    {
        // Payload is position, item type and a count that defaults to 1, the same three-int shape
        // as MaterialSynthesis.
        if (__Hotfix0_DecomposeEquip != null)
        {
            __Hotfix0_DecomposeEquip(this, position, itemTypeID, num);
        }
        else
        {
            InterMsg.ByteArray ba = BuildBA((int)Client2Server.Client2Server_DecomposeEquip);
            ba.writeInt(position);
            ba.writeInt(itemTypeID);
            ba.writeInt(num);
            SendMsg(ba);
        }
    }

    /// <summary>
    /// The request is only its code.
    /// </summary>
    public void ReqGuildEvent()
    {
        if (__Hotfix0_ReqGuildEvent != null)
        {
            __Hotfix0_ReqGuildEvent(this);
        }
        else
        {
            var ba = BuildBA((int)Client2Server.Client2Server_GuildEvent);
            SendMsg(ba);
        }
    }

    /// <summary>
    /// 切换线路
    /// </summary>
    /// <param name="line"></param>
    public void ReqChangeMapLine(int line)
    {
        // line is written as an int with no check against the lines that exist.
        if (__Hotfix0_ReqChangeMapLine != null)
        {
            __Hotfix0_ReqChangeMapLine(this, line);
        }
        else
        {
            InterMsg.ByteArray ba = BuildBA((int)Client2Server.Client2Server_ReqChangeMapLine);
            ba.writeInt(line);
            SendMsg(ba);
        }
    }

    /// <summary>
    /// Payload is the guild name string, then flags as an int.
    /// </summary>
    public void GetGuildInfo(string guild_name, int flags)
    {
        if (__Hotfix0_GetGuildInfo != null)
        {
            __Hotfix0_GetGuildInfo(this, guild_name, flags);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildInfo);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeInt(flags);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// roleid goes out through writeInt64 and title through writeInt, so the two fields have
    /// different widths.
    /// </summary>
    public void FriendChange(long roleid, int title)
    {
        if (__Hotfix0_FriendChange != null)
        {
            __Hotfix0_FriendChange(this, roleid, title);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_FriendChange);
            inter_msg_ex.writeInt64(roleid);
            inter_msg_ex.writeInt(title);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The request is only its code.
    /// </summary>
    public void FriendFresh()
    {
        if (__Hotfix0_FriendFresh != null)
        {
            __Hotfix0_FriendFresh(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_FriendFresh);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The payload is only the guild name string.
    /// </summary>
    public void UnapplyGuild(string guildName)
    {
        if (__Hotfix0_UnapplyGuild != null)
        {
            __Hotfix0_UnapplyGuild(this, guildName);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildUnapply);
            writeString(inter_msg_ex, guildName);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is the guild name string, then flags as an int, under Client2Server_GuildJoin.
    /// </summary>
    public void JoinGuild(string guild_name, int flags)
    {
        if (__Hotfix0_JoinGuild != null)
        {
            __Hotfix0_JoinGuild(this, guild_name, flags);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildJoin);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeInt(flags);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is a string, an int and a string: guild_name, flags, flagStr.
    /// </summary>
    public void CreateGuild(string guild_name, int flags, string flagStr)
    {
        if (__Hotfix0_CreateGuild != null)
        {
            __Hotfix0_CreateGuild(this, guild_name, flags, flagStr);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildCreate);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeInt(flags);
            writeString(inter_msg_ex, flagStr);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// param is sent unchanged as one string under Client2Server_ScriptCmd; its content is not
    /// checked here.
    /// </summary>
    public void ServerScript(string param)
    {
        if (__Hotfix0_ServerScript != null)
        {
            __Hotfix0_ServerScript(this, param);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ScriptCmd);
            writeString(inter_msg_ex, param);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求公会成员
    /// 【新需求说明】 13.1.	公会列表-左侧菜单，增加查询公会名称功能
    /// 后端已经完成的工作：左侧菜单，增加查询公会名称功能，实现点击了可以在公会频道看到搜索公会名字的公会成员
    /// 接口逻辑：传参传需要查询的公会名称即可，查询结果会在公会频道信息展示列表刷新，左侧菜单不需要显示
    /// 需要客户端做的工作：点击按钮在公会成员列表选择公会名字显示 
    /// 参数对照表
    /// 103LIST_GUILD_MEMBER请求公会成员列表
    ///    string guildName//公会名字
    ///    int listType    //获取列表类型 @$ = 1
    ///    100 - 成员,101-查询其他公会成员（13.1	公会列表-左侧菜单，增加查询公会名称功能）
    /// 后端已完成： 服务器返回这个规范（GIuid,member_count,[gui,gtsj,gtname,role_id,title,level{,name,lastlogin}]）
    /// </summary>
    /// <param name="guild_name"></param>
    /// <param name="list_type"></param>
    public void ListGuildMember(string guild_name, int list_type)
    {
        if (__Hotfix0_ListGuildMember != null)
        {
            __Hotfix0_ListGuildMember(this, guild_name, list_type);
        }
        else
        {
            // list_type is stored in the static GuildSystemViewData before the request is sent, so
            // it is already in place when any reply arrives. A later call overwrites it.
            DataLibrary.GuildSystemViewData.GetGuildMemberType = list_type;//记录一下获取类型 由公会界面信息传入
            // Only type 101 updates needGetGuildName. For other types the field keeps the name
            // from the last 101 call.
            if (list_type == 101)
            {
                DataLibrary.GuildSystemViewData.needGetGuildName = guild_name;
            }
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildMemberList);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeInt(list_type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Differs from ListGuildFriend only in its code: both send the guild name alone.
    /// </summary>
    public void ListGuildEnemy(string guild_name)
    {
        if (__Hotfix0_ListGuildEnemy != null)
        {
            __Hotfix0_ListGuildEnemy(this, guild_name);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildGetEnemy);
            writeString(inter_msg_ex, guild_name);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Differs from ListGuildEnemy only in its code.
    /// </summary>
    public void ListGuildFriend(string guild_name)
    {
        if (__Hotfix0_ListGuildFriend != null)
        {
            __Hotfix0_ListGuildFriend(this, guild_name);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildGetFriend);
            writeString(inter_msg_ex, guild_name);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is the guild name, rollid as 64-bit, dir, then toTitle, which is 200 when omitted.
    /// </summary>
    public void ChangeGuildMemberTitle(string guild_name, long rollid, int dir, int toTitle = 200)
    {
        if (__Hotfix0_ChangeGuildMemberTitle != null)
        {
            __Hotfix0_ChangeGuildMemberTitle(this, guild_name, rollid, dir, toTitle);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildSetMemberTitle);
            writeString(inter_msg_ex, guild_name);
            inter_msg_ex.writeInt64(rollid);
            inter_msg_ex.writeInt(dir);
            inter_msg_ex.writeInt(toTitle);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is two strings, the own guild then the enemy guild, followed by the action int.
    /// ChangeFriendGuild uses the same layout.
    /// </summary>
    public void ChangeEnemyGuild(string guild_name, string enemy_guild_name, int action)
    {
        if (__Hotfix0_ChangeEnemyGuild != null)
        {
            __Hotfix0_ChangeEnemyGuild(this, guild_name, enemy_guild_name, action);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildSetEnemy);
            writeString(inter_msg_ex, guild_name);
            writeString(inter_msg_ex, enemy_guild_name);
            inter_msg_ex.writeInt(action);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Same layout as ChangeEnemyGuild under Client2Server_GuildSetFriend.
    /// </summary>
    public void ChangeFriendGuild(string guild_name, string friend_guild_name, int action)
    {
        if (__Hotfix0_ChangeFriendGuild != null)
        {
            __Hotfix0_ChangeFriendGuild(this, guild_name, friend_guild_name, action);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GuildSetFriend);
            writeString(inter_msg_ex, guild_name);
            writeString(inter_msg_ex, friend_guild_name);
            inter_msg_ex.writeInt(action);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 脱下物品
    /// </summary>
    public void UndressItem(int position)
    {
        // The payload is only the slot position.
        if (__Hotfix0_UndressItem != null)
        {
            __Hotfix0_UndressItem(this, position);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_UndressItem);
            inter_msg_ex.writeInt(position);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The payload is only the task id.
    /// </summary>
    public void CancelTask(int task_id)
    {
        if (__Hotfix0_CancelTask != null)
        {
            __Hotfix0_CancelTask(this, task_id);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_CancelTask);
            inter_msg_ex.writeInt(task_id);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// targetequip_pos defaults to int.MaxValue (2147483647) and is written as is when no target
    /// slot is given.
    /// </summary>
    public void EquipComposite(int equip_pos, int type, int targetequip_pos = int.MaxValue)
    {
        if (__Hotfix0_EquipComposite != null)
        {
            __Hotfix0_EquipComposite(this, equip_pos, type, targetequip_pos);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_EquipComposite);
            inter_msg_ex.writeInt(equip_pos);
            inter_msg_ex.writeInt(type);
            inter_msg_ex.writeInt(targetequip_pos);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// The request goes under Client2Server_GetRoleAvatar, with the role id written as 64-bit.
    /// </summary>
    public void GetChartPlayerFacade(Int64 roldID)
    {
        if (__Hotfix0_GetChartPlayerFacade != null)
        {
            __Hotfix0_GetChartPlayerFacade(this, roldID);
        }
        else
        {
            ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GetRoleAvatar);
            inter_msg_ex.writeInt64(roldID);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is pos then type_id, the same layout as DestoryItem under its own code.
    /// </summary>
    public void DropItem(int pos, int type_id)
    {
        if (__Hotfix0_DropItem != null)
        {
            __Hotfix0_DropItem(this, pos, type_id);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_DropItem);
            inter_msg_ex.writeInt(pos);
            inter_msg_ex.writeInt(type_id);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// size, not obj.Length, controls how many values are written.
    /// </summary>
    public void SavePlayerSetting(int size, object[] obj)
    {
        if (__Hotfix0_SavePlayerSetting != null)
        {
            __Hotfix0_SavePlayerSetting(this, size, obj);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_SaveSetting);
            inter_msg_ex.writeInt(size);
            int len;
            // Each obj[len] is unboxed with (int), so obj needs at least size entries and each
            // must be a boxed int, or an exception stops the send. With size 3 and {1, 0, 5}, the
            // ints 3, 1, 0, 5 are written.
            for (len = 0; len < size; len++)
            {
                inter_msg_ex.writeInt((int)obj[len]);
            }
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// attack_mode is written as one int with no range check.
    /// </summary>
    public void ChangeAttackMode(int attack_mode)
    {
        if (__Hotfix0_ChangeAttackMode != null)
        {
            __Hotfix0_ChangeAttackMode(this, attack_mode);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ChangeAttackMode);
            inter_msg_ex.writeInt(attack_mode);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 复活
    /// </summary>
    /// <param name="type"></param>
    public void Relive(int type, int cost = 100)
    {
        // cost is 100 when omitted and is sent as given, with no client-side check.
        if (__Hotfix0_Relive != null)
        {
            __Hotfix0_Relive(this, type, cost);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_Relive);
            inter_msg_ex.writeInt(type);
            inter_msg_ex.writeInt(cost);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// Payload is srcID, flag and status as ints; status is 0 when omitted.
    /// </summary>
    public void ReqGetStatus(int srcID, int flag, int status = 0)
    {
        if (__Hotfix0_ReqGetStatus != null)
        {
            __Hotfix0_ReqGetStatus(this, srcID, flag, status);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ReqGetState);
            inter_msg_ex.writeInt(srcID);
            inter_msg_ex.writeInt(flag);
            inter_msg_ex.writeInt(status);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 创建队伍
    /// </summary>
    /// <param name="type">队伍类型</param>
    public void CreateGroup(int type)
    {
        // The payload is only the group type.
        if (__Hotfix0_CreateGroup != null)
        {
            __Hotfix0_CreateGroup(this, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_CreateGroup);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求队伍列表
    /// </summary>
    public void ReqGroupList(int type)
    {
        // The payload is only the group type.
        if (__Hotfix0_ReqGroupList != null)
        {
            __Hotfix0_ReqGroupList(this, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GroupList);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 队伍审核
    /// </summary>
    /// <param name="type">队伍类型</param>
    /// <param name="operate">操作类型 0 申请   1 审核队伍  2 退出审核队伍</param>
    public void MatchGroup(int type, int operate)
    {
        // Payload is the group type, then the operate code from the doc comment, both as ints.
        if (__Hotfix0_MatchGroup != null)
        {
            __Hotfix0_MatchGroup(this, type, operate);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_MatchGroup);
            inter_msg_ex.writeInt(type);
            inter_msg_ex.writeInt(operate);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 获得队伍匹配状态
    /// </summary>
    public void GetMatchStatus()
    {
        // The request is only its code.
        if (__Hotfix0_GetMatchStatus != null)
        {
            __Hotfix0_GetMatchStatus(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GetMatchStatus);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 加入队伍
    /// </summary>
    /// <param name="group_id">队伍ID</param>
    public void JoinGroup(int group_id)
    {
        // The payload is only the group id as an int.
        if (__Hotfix0_JoinGroup != null)
        {
            __Hotfix0_JoinGroup(this, group_id);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_JoinGroup);
            inter_msg_ex.writeInt(group_id);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 同意队伍邀请
    /// </summary>
    /// <param name="type">0 拒绝 1，邀请，2请求</param>
    public void AgreeJoinGroup(Int64 rollid, int type)
    {
        // Payload is rollid as 64-bit, then type as an int.
        if (__Hotfix0_AgreeJoinGroup != null)
        {
            __Hotfix0_AgreeJoinGroup(this, rollid, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_AgreeJoinGroup);
            inter_msg_ex.writeInt64(rollid);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 退出队伍
    /// </summary>
    public void LeaveGroup()
    {
        // The request is only its code.
        if (__Hotfix0_LeaveGroup != null)
        {
            __Hotfix0_LeaveGroup(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_LeaveGroup);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求队伍成员信息
    /// </summary>
    public void ReqGroupMemberList()
    {
        // The request is only its code.
        if (__Hotfix0_ReqGroupMemberList != null)
        {
            __Hotfix0_ReqGroupMemberList(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GroupMemberList);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 踢出队伍
    /// </summary>
    /// <param name="rollid">被踢玩家id</param>
    public void GroupKickMember(Int64 rollid)
    {
        // The payload is only the 64-bit id of the member to remove.
        if (__Hotfix0_GroupKickMember != null)
        {
            __Hotfix0_GroupKickMember(this, rollid);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GroupKickMember);
            inter_msg_ex.writeInt64(rollid);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求可加入的队伍玩家
    /// </summary>
    /// <param name="type">队伍类型</param>
    public void ReqCanJoinGroupPlayer(int type)
    {
        // The request goes under Client2Server_GetCanGroupPlayerList with the group type as its
        // only field.
        if (__Hotfix0_ReqCanJoinGroupPlayer != null)
        {
            __Hotfix0_ReqCanJoinGroupPlayer(this, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GetCanGroupPlayerList);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 邀请玩家加入队伍
    /// </summary>
    /// <param name="rollid">被邀请玩家id</param>
    public void InviteGroup(Int64 rollid)
    {
        // The payload is only the 64-bit id of the invited player.
        if (__Hotfix0_InviteGroup != null)
        {
            __Hotfix0_InviteGroup(this, rollid);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_InviteGroup);
            inter_msg_ex.writeInt64(rollid);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求队伍邀请列表
    /// </summary>
    public void ReqGroupInviteList()
    {
        // The request is only its code.
        if (__Hotfix0_ReqGroupInviteList != null)
        {
            __Hotfix0_ReqGroupInviteList(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_GetInviteGroupList);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 清空队伍邀请列表
    /// </summary>
    public void ClearGroupInviteList()
    {
        // The request is only its code; it sends no list entries.
        if (__Hotfix0_ClearGroupInviteList != null)
        {
            __Hotfix0_ClearGroupInviteList(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ClearInviteGroupList);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 搜索同意队伍邀请
    /// </summary>
    public void AgreeInviteGroup(int group_id)
    {
        // Takes a 32-bit group id, unlike AgreeJoinGroup, which identifies a player by a 64-bit
        // rollid.
        if (__Hotfix0_AgreeInviteGroup != null)
        {
            __Hotfix0_AgreeInviteGroup(this, group_id);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_AgreeInviteGroup);
            inter_msg_ex.writeInt(group_id);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 一键操作，如为组队聊天
    /// </summary>
    /// <param name="type"></param>
    public void OneKeyGroupTalk(int type)
    {
        // The payload is only type as an int.
        if (__Hotfix0_OneKeyGroupTalk != null)
        {
            __Hotfix0_OneKeyGroupTalk(this, type);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_OneKeyGroupTalk);
            inter_msg_ex.writeInt(type);
            SendMsg(inter_msg_ex);
        }
    }

    /// <summary>
    /// 请求队伍一键设置
    /// </summary>
    public void ReqGroupSet()
    {
        // The request is only its code; no setting values go with it.
        if (__Hotfix0_ReqGroupSet != null)
        {
            __Hotfix0_ReqGroupSet(this);
        }
        else
        {
            InterMsg.ByteArray inter_msg_ex = BuildBA((int)Client2Server.Client2Server_ReqGroupSet);
            SendMsg(inter_msg_ex);
        }
    }
}

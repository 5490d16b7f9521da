/*
 * The networking half of InterClient: it builds outgoing requests, frames and masks them onto the
 * socket, and drains the buffers the socket has queued. A request starts with BuildBA or
 * BuildByteArray, which writes the two-byte message id. The caller appends its fields with the
 * ByteArray writers or writeString, then passes the buffer to SendMsg, which adds the header and
 * masks the body. On the receiving side, Update hands each queued buffer to ParseMsg, which calls
 * the handlers here. Each handler reads its fields in wire order and either updates shared client
 * state (ghost names, block keys, group members, consign items, refine data) or hands a list or
 * dictionary to dispatchMsg. Reading one field too many or too few shifts every later field and
 * breaks the end-tag check in Update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using UnityEngine.Scripting;

//模块外位置,数据被此模块调用的(包括接收和发送)类放到这里
public partial class InterClient
{
    /// <summary>
    /// The stream is passed to the panel unread, together with the value 1000 that UIManager.Open
    /// receives as is.
    /// </summary>
    private void OpenArenaHistoryHighestRankPanel(Stream msg)
    {
        UIManager.GetInstance().Open("arenahistoryhighestrankpanel", msg, 1000);
    }

    /// <summary>
    /// The change-name panel opens on the Chapter layer only when res is 1; any other value leaves
    /// the UI as it is.
    /// </summary>
    private void CheckOpenChangeName(ChangeName.s_c_login_check_change_name s_change_name)
    {
        if (s_change_name.res == 1)
        {
            UIManager.GetInstance().Open("changenamepanel", 2, 0, null, null, false, UIManager.UILayerType.Chapter);
        }
    }

    [Skip]
    private bool XluaChangeTranslate(int windowid, int talkid, Stream msg)
    {
        // Returns false for any input and leaves the stream unread.
        return false;
    }

    [Skip]
    private void XluaTransLate(int windowid, int talkid, Stream msg)
    {
        // Returns at once and leaves the stream unread.
        return;
    }

    [Skip]
    private void XluaAddTransLate(int windowid, int talkid, Stream msg)
    {
        // Returns at once and leaves the stream unread.
        return;
    }

    public void DeletEmail(int iIndex)
    {
        // The body is the short id followed by the index as one int.
        InterMsg.ByteArray ba = BuildBA((int)CommandID.C_S_DELET_EMAIL);
        ba.writeInt(iIndex);
        SendMsg(ba);
    }

    /// <summary>
    /// Starts a request: a new buffer holding the two-byte message id; the caller writes the
    /// fields after it and hands the buffer to SendMsg.
    /// </summary>
    public InterMsg.ByteArray BuildBA(int msgId)
    {
        InterMsg.ByteArray ba = new InterMsg.ByteArray();
        ba.writeShort(msgId);
        return ba;
    }

    /// <summary>
    /// A string on the wire: an int byte count, the UTF-8 bytes, then one zero byte that the count
    /// leaves out (readMultiByte skips it; ByteLuaMsg lays out its byte array the same way).
    /// </summary>
    public void writeString(InterMsg.ByteArray ba, string value)
    {
        // A null value goes out as an empty string: count 0, no text bytes, then the zero byte.
        // For example, "ab" takes seven bytes: four for the count 2, two for the text and one for
        // the zero.
        byte[] data = Encoding.UTF8.GetBytes(value ?? "");
        ba.writeInt(data.Length);
        ba.writeBytes(data);
        ba.writeByte(0);
    }

    public string readString(InterMsg.ByteArray ba)
    {
        // Reads the count that writeString put first. A negative count is clamped to 0, so the
        // read asks for no bytes instead of a negative length.
        int length = ba.readInt();
        if (length < 0)
        {
            length = 0;
        }
        return ba.readMultiByte(length, "utf-8");
    }

    /// <summary>
    /// Frames the written bytes as the socket reads a frame: a four-byte header carrying the frame
    /// length (header included), then the body with the same masks AFSocket.QueueRev takes off.
    /// Nothing is sent without a connected socket.
    /// </summary>
    public void SendMsg(InterMsg.ByteArray ba)
    {
        if (ba == null || null == this.socket || !this.socket.Connected)
        {
            LoggerHelper.Debug("gamenet--->>SendMsg dropped: no connection");
            return;
        }
        // wpos is how many bytes were written, the id included. The buffer can be larger, so only
        // the first wpos bytes are framed.
        int bodyLength = ba.wpos;
        // For example, a 10-byte body gives a frame length of 14.
        int frameLength = bodyLength + 4;
        // The header keeps only 16 bits of length.
        if (frameLength > 0xffff)
        {
            LoggerHelper.Error("gamenet--->>SendMsg dropped: message too long " + bodyLength);
            return;
        }
        InterMsg.ByteArray frame = new InterMsg.ByteArray(frameLength);
        // The length is XORed with a fixed key, and its four bytes go out as the top byte, the
        // lowest byte, the second byte and then the third. This is neither plain big-endian nor
        // plain little-endian, so the reader has to undo the same order.
        uint header = (uint)frameLength ^ 0xc5f8b67f;
        frame.writeByte((int)(header >> 24));
        frame.writeByte((int)header);
        frame.writeByte((int)(header >> 8));
        frame.writeByte((int)(header >> 16));
        // Whole four-byte words are masked in turn with these four masks: word 0 and word 4 take
        // the first mask, word 1 and word 5 the second, and so on.
        uint[] intMasks = { 0x39cda6e8, 0xe8a9c63d, 0xa839c6ed, 0x6ea3c8d9 };
        int words = bodyLength / 4;
        for (int i = 0; i < words; i++)
        {
            // BitConverter.ToUInt32 takes the four bytes in the platform's byte order, so the
            // masked result depends on that order as well as on the order writeUnsignedInt uses.
            uint word = BitConverter.ToUInt32(ba.bytes, i * 4);
            frame.writeUnsignedInt(word ^ intMasks[i % 4]);
        }
        int[] byteMasks = { 0xa8, 0x3e, 0x73 };
        // The 0 to 3 bytes left after the whole words are masked one at a time. Because i starts
        // at 1, the first leftover byte takes byteMasks[1]. For example, a 10-byte body has two
        // words, then byte 8 takes mask index 1 and byte 9 takes mask index 2.
        for (int i = 1; i <= bodyLength % 4; i++)
        {
            frame.writeByte(ba.bytes[words * 4 + i - 1] ^ byteMasks[i % 3]);
        }
        // Only the written part of the frame is copied, so spare capacity in frame.bytes is never
        // sent.
        byte[] data = new byte[frame.wpos];
        Array.Copy(frame.bytes, data, frame.wpos);
        this.socket.WriteBytes(data);
    }

    /// <summary>
    /// Drains every buffer the socket has queued. One buffer can hold several messages back to
    /// back. After ParseMsg reads one message, a short equal to S_C_PLAYER_END must follow. Any
    /// other value is logged with the last command, and the rest of that buffer is dropped.
    /// </summary>
    public void Update()
    {
        int uReceiveSize;
        if (null == this.socket || null == this.socket.msgBuffer)
            return;

        while (this.socket.msgBuffer.Count > 0)
        {
            InterMsg.ByteArray ba = this.socket.msgBuffer.Dequeue();
            // The inner loop goes on only while more than two bytes remain unread, so a buffer
            // that ends right after its last end tag stops there.
            while ((ba.wpos - ba.rpos) > 2)
            {
                ParseMsg(ba);

                if (ba == null) break;
                uReceiveSize = ba.readShort();
                if (((int)CommandID.S_C_PLAYER_END) != uReceiveSize)
                {
                    LoggerHelper.Error("endtag-----------------------------------------------------------------" + mLastCommand.ToString() + "==endtag-->" + uReceiveSize.ToString());
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The first int picks the action: 0 removes keys, 1 adds them, and any other value reads the
    /// keys without changing anything. The second int is the key count. Adds skip keys already
    /// present and removes skip missing ones, so this method never puts a key into the shared list
    /// twice. The ground is refreshed once, after all keys are handled, and only when a map ground
    /// exists.
    /// </summary>
    public void S_C_Map_DBlock_Key_Change(InterMsg.ByteArray msg)
    {
        int addOrRemove = msg.readInt();
        int countTemp = msg.readInt();
        for (int i = 0; i < countTemp; i++)
        {
            int blockKeyTemp = msg.readInt();
            if (addOrRemove == 0)
            {
                if (DisplayGround.mBlockKeyList.Contains(blockKeyTemp))
                {
                    DisplayGround.mBlockKeyList.Remove(blockKeyTemp);
                }
            }
            else if (addOrRemove == 1)
            {
                if (!DisplayGround.mBlockKeyList.Contains(blockKeyTemp))
                {
                    DisplayGround.mBlockKeyList.Add(blockKeyTemp);
                }
            }
        }
        if (null != DisplayMap.mGround)
        {
            DisplayMap.mGround.UpdateBlockKey();
        }
    }

    void S_C_ChangeName(InterMsg.ByteArray msg)
    {
        uint roleID = msg.readUnsignedInt();
        // This string is read and thrown away so that the next read lands on the new name.
        readString(msg);
        string newName = readString(msg);
        // Ghosts are keyed by the role id's decimal string. An unknown role gets a new ghost with
        // only its id and name set.
        if (mMap.mGhosts.ContainsKey(roleID.ToString()))
        {
            mMap.mGhosts[roleID.ToString()].mName = newName;
        }
        else
        {
            InterMsg.InterGhost ghost = new InterMsg.InterGhost();
            ghost.mID = roleID;
            ghost.mName = newName;
            mMap.mGhosts[ghost.mID.ToString()] = ghost;
        }
        // The main character is renamed as well when the id matches the local player.
        if (mMainCharacter.mID == roleID)
        {
            mMainCharacter.mName = newName;
        }

        dispatchMsg((int)CommandID.S_C_CHANGE_NAME, roleID);

        // The role data report is sent after listeners have been told of the rename.
        GameHttpReportedManager._instance.ReportedRoleDataUpdateLog(1);
    }
    void S_C_OnlineLoadJson(InterMsg.ByteArray msg)
    {
        // The JSON text is dispatched as read; it is not parsed here.
        string json = readString(msg);
        dispatchMsg(InterMsg.InterProtocol.S_C_Online_Load_Json, json);
    }
    void S_C_OnNewMessageReceived(int command, InterMsg.ByteArray msg)
    {
        // The buffer is wrapped under its command id, the same one-entry dictionary shape that
        // S_C_GetChatMsg takes.
        Dictionary<int, object> newMsgReceived = new Dictionary<int, object>();
        newMsgReceived.Add(command, msg);
        GetNewMsgReceived(newMsgReceived);
    }

    [NoToLua]
    private void GetNewMsgReceived(Dictionary<int, object> param)
    {
    }

    /// <summary>
    /// Builds one world-chat entry from whichever key the dictionary holds, checking the player's
    /// own echoed message first. The own form carries only title, server id, text and country on
    /// the wire, and fills the rest from mMainCharacter. The other form carries every field. With
    /// neither key, the defaults below stand.
    /// </summary>
    void S_C_GetChatMsg(Dictionary<int, object> param)
    {
        // These are the defaults used when neither known command key is present, e.g. gender 200
        // and every id 0.
        int title = 0, serverId = 0, vip = 0, countryId = 0, office = 0, level = 0,
           appearanceHeadID = 0, appearanceFrameID = 0, chatFrameID = 0, gender = 200, isSelfServer = 0, tablePos = 0;
        string name = "";
        string msg = "";
        long roleID = 0;
        bool isRightTemp = false;
        object tempMsg;
        Dictionary<string, object> tableAddKV = new Dictionary<string, object>();

        // In the own form the wire order is title, server id, text and country, with country read
        // last after the character lookups.
        if (param.TryGetValue((int)CommandID.C_S_SELF_PLAYER_CHAT_MSG_RES, out tempMsg))
        {
            InterMsg.ByteArray mSelf = (InterMsg.ByteArray)tempMsg;
            title = mSelf.readInt();
            serverId = mSelf.readInt();
            roleID = Global.mInterClient.mMainCharacter.roleID;
            msg = Global.mInterClient.readString(mSelf);
            name = Global.mInterClient.mMainCharacter.mName;
            isRightTemp = true;
            vip = Global.mInterClient.mMainCharacter.mVip;
            tablePos = Global.mInterClient.mMainCharacter.mGhostJob;
            level = Global.mInterClient.mMainCharacter.mLevel;
            isSelfServer = 1;
            appearanceFrameID = Global.mInterClient.mMainCharacter.GetAppearanceID((int)ShopSystem.EShopGoodsType.HeadFrame);
            appearanceHeadID = Global.mInterClient.mMainCharacter.GetAppearanceID((int)ShopSystem.EShopGoodsType.Headicon);
            chatFrameID = Global.mInterClient.mMainCharacter.GetAppearanceID((int)ShopSystem.EShopGoodsType.ChatFrame);
            gender = Global.mInterClient.mMainCharacter.mGender;
            countryId = mSelf.readInt();
            office = Global.mInterClient.mMainCharacter.officeId;
            tableAddKV.Add("playerName", name);
        }
        else if (param.TryGetValue((int)CommandID.S_C_PLAYER_CHAT_MSG, out tempMsg))
        {
            InterMsg.ByteArray mOther = (InterMsg.ByteArray)tempMsg;
            // The other form's wire order runs from serverId down to office. Every field is read
            // even when it is unused, so that the two strings line up.
            serverId = mOther.readInt();
            isSelfServer = mOther.readInt();
            roleID = mOther.readInt64();
            vip = mOther.readInt();
            tablePos = mOther.readInt();
            title = mOther.readInt();
            level = mOther.readInt();
            name = Global.mInterClient.readString(mOther);
            msg = Global.mInterClient.readString(mOther);
            appearanceFrameID = mOther.readInt();
            appearanceHeadID = mOther.readInt();
            chatFrameID = mOther.readInt();
            gender = mOther.readInt();
            countryId = mOther.readInt();
            office = mOther.readInt();
            // Another player's name becomes a link whose event name ends with the name itself. For
            // example, Bob becomes [url=event.local_name_Bob]Bob.
            tableAddKV.Add("playerName", StringHelper.BuildString("[url=event.local_name_", name, "]", name));
        }
        tableAddKV.Add("title", title);
        tableAddKV.Add("msg", msg);
        tableAddKV.Add("serverid", serverId);
        tableAddKV.Add("isSelfServer", isSelfServer);
        tableAddKV.Add("VipLv", vip);
        tableAddKV.Add("countryId", countryId);
        tableAddKV.Add("office", office);

        // The horn panel gets the key/value table before the chat entry is built.
        SetLabaChat(tableAddKV);

        ChatItemParam param1 = new ChatItemParam();
        param1.isRight = isRightTemp;
        param1.msg = msg;
        StringBuilder servername = new StringBuilder();
        // Own-server messages get one colour tag and other servers the other.
        if (isSelfServer == 1)
        {
            StringHelper.AddString("[00ff00]", ref servername);
        }
        else
        {
            StringHelper.AddString("[ff0000]", ref servername);
        }
        // serverId % 100 picks a tip text for 1, 2 or 3. A remainder of 4 keeps only the colour
        // tag, and any other remainder sets servername to null. For example, server 203 takes tip
        // I_C_10274, while 105 gives null.
        if (serverId % 100 == 1)
        {
            StringHelper.AddString(Global.GetTip("I_C_10272"), ref servername);
        }
        else if (serverId % 100 == 2)
        {
            StringHelper.AddString(Global.GetTip("I_C_10273"), ref servername);
        }
        else if (serverId % 100 == 3)
        {
            StringHelper.AddString(Global.GetTip("I_C_10274"), ref servername);
        }
        else if (serverId % 100 != 4)
        {
            servername = null;
        }
        param1.name = name;
        param1.roleid = roleID;
        param1.job = tablePos;
        param1.title = title;
        param1.level = level;
        param1.vipLv = vip;
        param1.type = 7;
        param1.itemType = 7;
        // The entry is shown only in the World channel.
        param1.showTypes.Add((int)Chat.ChannelType.World);
        // Note the field mapping as written: head icon goes to headIconID, head frame to
        // headBackgroundID and chat frame to chatBubbleID.
        param1.headIconID = appearanceHeadID;
        param1.headBackgroundID = appearanceFrameID;
        param1.chatBubbleID = chatFrameID;
        param1.sex = gender;
        // History is capped at 200 entries. Once it holds 200 or more, the oldest entry is removed
        // before the new one is added.
        if (Global.ShiJieChatList.Count >= 200)
        {
            Global.ShiJieChatList.RemoveAt(0);
        }
        Global.ShiJieChatList.Add(param1);
        // Listeners receive the same object that was just stored in the history.
        AllaNor.MsgDispatch.SendMsg("ChatPanel_SendMsg", param1, true);
    }
    [Skip]
    void SetLabaChat(Dictionary<string, object> tb)
    {
        // The horn item data is loaded on first use.
        if (Global.uiMsgReceive.GetChatHornItemData() == null)
        {
            Global.uiMsgReceive.LoadChatHornItemData();
        }

        var mChatHornItemData = Global.uiMsgReceive.GetChatHornItemData();

        // A null table, or item data that is still null after loading, drops the entry.
        if (tb != null && mChatHornItemData != null)
        {
            // The entry shows at once only when nothing is queued and the item is hidden.
            // Otherwise it waits in mLabaDataTb.
            if (Global.uiMsgReceive._GamePanelController.mLabaDataTb.Count <= 0 && !mChatHornItemData.gameObject.activeSelf)
            {
                mChatHornItemData.gameObject.AFShow();
                mChatHornItemData.InitMsg(tb);
            }
            else
            {
                // Adds to the queue are made under a lock on the queue itself.
                lock (Global.uiMsgReceive._GamePanelController.mLabaDataTb)
                {
                    Global.uiMsgReceive._GamePanelController.mLabaDataTb.Add(tb);
                }

            }

        }
    }

    /// <summary>
    /// The three fields go out under string keys, and the dispatch uses the command id the handler
    /// was called with, not a fixed id.
    /// </summary>
    void S_C_Monster_Dead_Effect_Ntfy(InterMsg.ByteArray msg, int commond)
    {
        int srcId = msg.readInt();
        int deadEffectType = msg.readInt();
        string effectId = Global.mInterClient.readString(msg);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["srcId"] = srcId;
        param["deadEffectType"] = deadEffectType;
        param["effectId"] = effectId;
        dispatchMsg(commond, param);
    }

    void S_C_GetOtherPlayerEuqipRefineMsg(InterMsg.ByteArray msg)
    {
        uint roleId = msg.readUnsignedInt();
        // deskPos is read only to keep the fields in line; it is not stored.
        int deskPos = msg.readInt();
        int pos = msg.readInt();
        int len = msg.readInt();
        List<int> refineData = new List<int>();
        // A count of zero or less gives an empty list and reads no further ints.
        if (len > 0)
        {
            for(int i = 0; i < len ; i++)
            {
                refineData.Add(msg.readInt());
            }
        }
        // Refine values are stored per role id, then per equip position.
        if(!mOtherPlayerEquipRefineDataTb.ContainsKey(roleId))
        {
            Dictionary<long, List<int>> newTb = new Dictionary<long, List<int>>();
            newTb.Add(pos, refineData);
            mOtherPlayerEquipRefineDataTb.Add(roleId, newTb);
        }
        else
        {
            // For a known role the indexer adds the position or replaces its list, so the latest
            // message for a role and position wins.
            mOtherPlayerEquipRefineDataTb[roleId][pos] = refineData;
        }
    }

    void S_C_GetConsignItemChangeMsg(InterMsg.ByteArray msg)
    {
        // The fields are read in fixed wire order. Note that addpotential is stored into mZipNum.
        long sid = msg.readInt64();
        int typeId = msg.readInt();
        int duraMax = msg.readInt();
        int duration = msg.readInt();
        int validation = msg.readInt();
        int remainTime = msg.readInt();
        int itemFlags = msg.readInt();
        int addPower = msg.readInt();
        int addDefence = msg.readInt();
        int addMDefence = msg.readInt();
        int addpotential = msg.readInt();
        long combat_effectiveness = msg.readInt64();
        InterMsg.InterItem temp = new InterMsg.InterItem();
        temp.mTypeID = typeId;
        temp.mDuraMax = duraMax;
        temp.mDuration = duration;
        temp.mValidation = validation;
        temp.mRemainTime = remainTime;
        temp.mItemFlags = itemFlags;
        temp.addPower = addPower;
        temp.addDefence = addDefence;
        temp.addMDefence = addMDefence;
        temp.mZipNum = addpotential;
        temp.mComat_effectiveness = combat_effectiveness;
        // Any earlier record for the same sid is replaced.
        if (mConsignEquipInfoMsgTb.ContainsKey(sid))
        {
            mConsignEquipInfoMsgTb[sid] = temp;
        }
        else
        {
            mConsignEquipInfoMsgTb.Add(sid, temp);
        }
    }


    /// <summary>
    /// 获取ownerId
    /// </summary>
    private void S_C_GetOwnerId(InterMsg.ByteArray msg)
    {
        int mapItemId = msg.readInt();
        int type = msg.readInt();
        int id = msg.readInt();
        int viplevel = msg.readInt();
        int level = msg.readInt();
        MapItemOwner mapItemOwner = new MapItemOwner(type, id, viplevel, level);
        // The map item id is cast to uint for the key, and a later owner for the same item
        // replaces the earlier one.
        mMapItemOwnerIdDic[(uint)mapItemId] = mapItemOwner;
    }

    private void S_C_GetNPCData(InterMsg.ByteArray msg)
    {
        // The four fields are read in order so they are consumed from the buffer; none of them is
        // kept.
        uint npcid = msg.readUnsignedInt();
        string name = readString(msg);
        int typeid = msg.readInt();
        string icon = readString(msg);
    }





    #region 组队, 分线, 分解设置, 运镖 (ParseMsg cases)
    // No client code writes these messages, so the field order is taken from the record each one
    // fills: the fields are read in the order the record declares them.

    private InterMsg.InterGroupMember ReadGroupMember(InterMsg.ByteArray msg)
    {
        // Messages 895, 896, 897 and 901 all read members with this layout, so a change here
        // affects all four.
        InterMsg.InterGroupMember member = new InterMsg.InterGroupMember();
        member.rollid = msg.readInt64();
        member.name = readString(msg);
        member.type = msg.readInt();
        member.job = msg.readInt();
        member.level = msg.readInt();
        member.curHp = msg.readInt64();
        member.maxHp = msg.readInt64();
        member.compat = msg.readInt64();
        member.clothId = msg.readInt();
        member.weaponId = msg.readInt();
        member.status = msg.readInt();
        member.isFriend = msg.readInt();
        member.headIconID = msg.readInt();
        member.frameID = msg.readInt();
        member.sex = msg.readInt();
        member.guildName = readString(msg);
        member.country = msg.readInt();
        member.site = readString(msg);
        return member;
    }

    // 884: the groups of one type, as List<InterGroup>.
    private void S_C_Group_Get_Group_List_By_Type(InterMsg.ByteArray msg)
    {
        List<InterMsg.InterGroup> list = new List<InterMsg.InterGroup>();
        // The count comes first; a count of 0 dispatches an empty list.
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            InterMsg.InterGroup group = new InterMsg.InterGroup();
            group.m_groupId = msg.readInt();
            group.m_groupType = msg.readInt();
            group.m_leaderid = msg.readInt64();
            group.m_leaderName = readString(msg);
            group.m_leaderLevel = msg.readInt();
            group.m_memberCount = msg.readInt();
            group.m_hadApply = msg.readInt();
            group.createTime = msg.readUnsignedInt();
            group.leaderIconID = msg.readInt();
            group.leaderFrameID = msg.readInt();
            group.leaderSex = msg.readInt();
            group.leaderJob = msg.readInt();
            group.m_groupLv = msg.readInt();
            group.m_gropupPower = msg.readInt64();
            list.Add(group);
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Group_Get_Group_List_By_Type, list);
    }

    // 895: the whole member list of the player's group.
    private void S_C_Get_Group_Member_List(InterMsg.ByteArray msg)
    {
        // The group id is stored on the main character before the list. The shared list is cleared
        // and refilled, and listeners get that same list object, so later 896 to 898 changes show
        // in it.
        mMainCharacter.mGroupID = msg.readInt();
        int count = msg.readInt();
        mGroupMemberList.Clear();
        for (int i = 0; i < count; i++)
        {
            mGroupMemberList.Add(ReadGroupMember(msg));
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Get_Group_Member_List, mGroupMemberList);
    }

    // 896: one member joined.
    private void S_C_Add_Group_Member(InterMsg.ByteArray msg)
    {
        InterMsg.InterGroupMember member = ReadGroupMember(msg);
        // Any entry with the same role id is removed first, so a repeated join replaces the entry
        // instead of duplicating it.
        mGroupMemberList.RemoveAll(m => m.rollid == member.rollid);
        mGroupMemberList.Add(member);
        dispatchMsg(InterMsg.InterProtocol.S_C_Add_Group_Member, member);
    }

    // 897: one member's record changed; an unknown member is added.
    private void S_C_Update_Group_Member(InterMsg.ByteArray msg)
    {
        InterMsg.InterGroupMember member = ReadGroupMember(msg);
        // Members are matched by role id; a match is replaced in place, which keeps its position
        // in the list.
        int index = mGroupMemberList.FindIndex(m => m.rollid == member.rollid);
        if (index >= 0)
        {
            mGroupMemberList[index] = member;
        }
        else
        {
            mGroupMemberList.Add(member);
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Update_Group_Member, member);
    }

    // 898: one member left, by role id.
    private void S_C_Del_Group_Member(InterMsg.ByteArray msg)
    {
        long rollid = msg.readInt64();
        // Every entry with that id is removed. An unknown id changes nothing but is still
        // dispatched.
        mGroupMemberList.RemoveAll(m => m.rollid == rollid);
        dispatchMsg(InterMsg.InterProtocol.S_C_Del_Group_Member, rollid);
    }

    // 901: players who can be asked into the group, as List<InterGroupMember>.
    private void S_C_Group_Get_Can_Join_Player(InterMsg.ByteArray msg)
    {
        // The candidates go into a new list, not mGroupMemberList, so they never appear as
        // members.
        List<InterMsg.InterGroupMember> players = new List<InterMsg.InterGroupMember>();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            players.Add(ReadGroupMember(msg));
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Group_Get_Can_Join_Player, players);
    }

    // 904: an invitation: the inviter's role id ("rollid") and the group ("groupId").
    private void S_C_Be_Invite_Group(InterMsg.ByteArray msg)
    {
        // Values are boxed long and int, so listeners have to unbox them as exactly those types.
        Dictionary<object, object> info = new Dictionary<object, object>();
        info.Add("rollid", msg.readInt64());
        info.Add("groupId", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.S_C_Be_Invite_Group, info);
    }

    // 906: the invitations waiting, as List<InterGroupInvitor>.
    private void S_C_Group_Get_Invite_List(InterMsg.ByteArray msg)
    {
        List<InterMsg.InterGroupInvitor> list = new List<InterMsg.InterGroupInvitor>();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            InterMsg.InterGroupInvitor invitor = new InterMsg.InterGroupInvitor();
            invitor.groupId = msg.readInt();
            invitor.groupType = msg.readInt();
            invitor.leaderid = msg.readInt64();
            invitor.leaderName = readString(msg);
            invitor.leaderJob = msg.readInt();
            invitor.leaderLevel = msg.readInt();
            invitor.compat = msg.readInt64();
            invitor.memberCount = msg.readInt();
            invitor.createTime = msg.readUnsignedInt();
            invitor.headIconID = msg.readInt();
            invitor.frameID = msg.readInt();
            invitor.sex = msg.readInt();
            list.Add(invitor);
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Group_Get_Invite_List, list);
    }

    // 914: the group's settings; the listeners cast limitCompat to long and the rest to int.
    private void S_C_Group_GET_SET_INFO(InterMsg.ByteArray msg)
    {
        Dictionary<object, object> setInfo = new Dictionary<object, object>();
        setInfo.Add("groupId", msg.readInt());
        setInfo.Add("groupType", msg.readInt());
        setInfo.Add("limitLevel", msg.readInt());
        setInfo.Add("limitCompat", msg.readInt64());
        setInfo.Add("autoAgree", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.S_C_Group_GET_SET_INFO, setInfo);
    }

    // 920: a player asks to join; the listeners take the role id.
    private void S_C_Someone_Want_To_Join_Group(InterMsg.ByteArray msg)
    {
        // The 64-bit role id is dispatched on its own, without a wrapper.
        dispatchMsg(InterMsg.InterProtocol.S_C_Someone_Want_To_Join_Group, msg.readInt64());
    }

    // 922: the players asking to join, as List<InterApplyGroupPlayerInfo>.
    private void S_C_Want_To_Join_List_Group(InterMsg.ByteArray msg)
    {
        List<InterMsg.InterApplyGroupPlayerInfo> list = new List<InterMsg.InterApplyGroupPlayerInfo>();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            InterMsg.InterApplyGroupPlayerInfo info = new InterMsg.InterApplyGroupPlayerInfo();
            info.rollid = msg.readInt64();
            info.m_name = readString(msg);
            info.m_compat = msg.readInt64();
            info.m_job = msg.readInt();
            info.m_level = msg.readInt();
            info.m_createTime = msg.readUnsignedInt();
            list.Add(info);
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Want_To_Join_List_Group, list);
    }

    // 1075: the number of players on each line of the map, line 1 first.
    private void S_C_Scene_Line_Map_Info(InterMsg.ByteArray msg)
    {
        List<int> linePeople = new List<int>();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            linePeople.Add(msg.readInt());
        }
        dispatchMsg(InterMsg.InterProtocol.S_C_Scene_Line_Map_Info, linePeople);
    }

    // 228: the auto-decompose switches, as List<setInfo> (k the switch, v its value).
    private void ReceiveBrokenSetting(InterMsg.ByteArray msg)
    {
        // The count comes first, then a k and v int pair for each switch.
        List<setInfo> settings = new List<setInfo>();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            setInfo info = new setInfo();
            info.k = msg.readInt();
            info.v = msg.readInt();
            settings.Add(info);
        }
        dispatchMsg(InterMsg.InterProtocol.cNtyAutoBrokenSetting, settings);
    }

    // 229: one escort car's state, as the Dictionary<string, int> GameMsgReceive reads.
    private void netNotifyEscortCarInfo(InterMsg.ByteArray msg)
    {
        // Five ints read in this order. A listener that reads a key missing from this dictionary
        // would throw.
        Dictionary<string, int> pkg = new Dictionary<string, int>();
        pkg["uid"] = msg.readInt();
        pkg["status"] = msg.readInt();
        pkg["carQua"] = msg.readInt();
        pkg["isChangeQua"] = msg.readInt();
        pkg["carState"] = msg.readInt();
        dispatchMsg(InterMsg.InterProtocol.cNtyEscortCarInfo, pkg);
    }
    #endregion

    /// <summary>
    /// Asks for the mail list; the reply comes as cResMail (1005).
    /// </summary>
    public void OpenMail()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.cReqMail));
    }

    /// <summary>
    /// Hands a message made on the client to the listeners as if it came from the server, its
    /// values under "nParam" and "strParam". No listener shows what form it expects.
    /// </summary>
    public void FrontMsg(int msgid, int nParam, string strParam)
    {
        // Nothing goes over the socket; only local listeners are called.
        Dictionary<object, object> param = new Dictionary<object, object>();
        param.Add("nParam", nParam);
        param.Add("strParam", strParam);
        dispatchMsg(msgid, param);
    }

    /// <summary>
    /// Ends this client: stops its timers and closes the connection, so nothing more is read or
    /// sent through it.
    /// </summary>
    public void DestroyTheEnd()
    {
        // Coroutines stop first, then the socket is closed and cleared. With socket null, SendMsg
        // drops every request and Update returns at once.
        StopAllCoroutines();
        if (this.socket != null)
        {
            this.socket.Close();
            this.socket = null;
        }
    }

    private void JustTestOutputLog(string tag, string message)
    {
        // Logs at error level whatever the tag.
        LoggerHelper.Error(tag + ": " + message);
    }

    // Hands the pending crash reports to the crash-report SDK on devices; that SDK is not part of
    // this build, so there is nothing to hand them to.
    private void __CrashSightOfJust8d8()
    {
    }

    #region Requests other classes send (ids from InterProtocol; the fields are the arguments in order)

    // The team the player is on in the three-boundary duel.
    public int teamID = 0;

    // The consigned item whose tips the auction panel shows.
    public long mShowAuctionMsgConsingId = 0;

    // Reward lists InvestmentLayoutData reads; no C# code fills them.
    public List<GameActivity.NotifyRewardInfo> mActivityRewardList = new List<GameActivity.NotifyRewardInfo>();
    public List<GameActivity.NotifyRewardInfo> mLvTrainRewardList = new List<GameActivity.NotifyRewardInfo>();
    public List<GameActivity.NotifyRewardInfo> mEquipCapacityRewardList = new List<GameActivity.NotifyRewardInfo>();

    /// <summary>
    /// A request buffer for classes without a client at hand: the two-byte message id first.
    /// </summary>
    public static InterMsg.ByteArray BuildByteArray(int msgId)
    {
        // The same layout as BuildBA, but needs no instance.
        InterMsg.ByteArray ba = new InterMsg.ByteArray();
        ba.writeShort(msgId);
        return ba;
    }

    public void SendByteArrayMsg(InterMsg.ByteArray ba)
    {
        // Forwards to SendMsg, so the same framing and drop rules apply.
        SendMsg(ba);
    }

    // The ping that case 10 starts and case 158 answers; the watchdog counts the unanswered ones.
    public void Ping()
    {
        // The send time is stamped and the counter raised before sending, so the counter rises
        // even when SendMsg drops the request for lack of a connection.
        this.mPingTick = getcurtime();
        this.mPingWatchDog += 1U;
        SendMsg(BuildBA(InterMsg.InterProtocol.cReqPing));
    }

    public void GetMailTitle(int index)
    {
        // The body is the short id followed by the mail index.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqMailTitle);
        ba.writeInt(index);
        SendMsg(ba);
    }

    public void GetMailData(int index)
    {
        // The body is the short id followed by the mail index.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqMailData);
        ba.writeInt(index);
        SendMsg(ba);
    }

    // index -1 asks for the items of every mail.
    public void GetMailItem(int index)
    {
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqMailItem);
        ba.writeInt(index);
        SendMsg(ba);
    }

    public void GetItemDesp(int typeID, string itemName)
    {
        // typeID goes as an int, then the name through writeString, with its count and trailing
        // zero byte.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqGetItemDesp);
        ba.writeInt(typeID);
        writeString(ba, itemName);
        SendMsg(ba);
    }

    public void MainPlayerLocalPosition(float x, float y, int dir)
    {
        // Sends x, y and dir in that order: two floats, then an int.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqMainPlayerLocalPosition);
        ba.writeFloat(x);
        ba.writeFloat(y);
        ba.writeInt(dir);
        SendMsg(ba);
    }

    // Player3D sends 1 to get on the mount and 2 to get off.
    public void OperatorMount(int operate, int param)
    {
        // Sends the operation first, then its parameter, as two ints.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqOperatorMount);
        ba.writeInt(operate);
        ba.writeInt(param);
        SendMsg(ba);
    }

    public void GroupDisband()
    {
        // The request has no body beyond the id.
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Group_Disband));
    }

    public void GroupReqFollow()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Group_Leader_Follow));
    }

    public void GroupCancelFollow()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Group_Cancel_Follow));
    }

    public void GroupSetLeader(long rollid)
    {
        // The role id goes out as 64 bits, matching how member ids are read.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.C_S_Group_Set_Leader);
        ba.writeInt64(rollid);
        SendMsg(ba);
    }

    // Clears the list of players asking to join the group.
    public void ClearReqList()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Group_Clear_GroupInvite));
    }

    // Walks to the group leader.
    public void ReqLeaderPos()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Group_FindRoadAndGoTo));
    }

    // 申请人的列表: the players asking to join the group; the answer comes as 922.
    public void ReqGroupList()
    {
        SendMsg(BuildBA(InterMsg.InterProtocol.C_S_Want_To_Join_List_Group));
    }

    // Sorts the treasure depot; the server answers with S_C_Sort_Item_Begin and _End.
    public void SortTreasureDepot(int flags)
    {
        // flags goes out as a single int after the id.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.cReqSortItem);
        ba.writeInt(flags);
        SendMsg(ba);
    }

    // 抢红包: goes out through the red packet panel logic's script message.
    public void GrabRedPacket(int redPacketId)
    {
        // Does nothing when the logic model is not available. The id goes through the logic's own
        // SendMsg, not this class's framing.
        LogicLibrary.SendRedPacketPanelLogic logic = ModelManager.Instance.Get<LogicLibrary.SendRedPacketPanelLogic>();
        if (logic != null)
        {
            logic.SendMsg(RedPacket.MsgID.Msg_C2S_RedPacket_Notify_Get_VALUE, redPacketId);
        }
    }

    public void ChangeGroupSet(int groupType, int limitLevel, int limitPower, int autoAgree)
    {
        // Sends the four settings as ints in argument order.
        InterMsg.ByteArray ba = BuildBA(InterMsg.InterProtocol.C_S_Group_SET);
        ba.writeInt(groupType);
        ba.writeInt(limitLevel);
        ba.writeInt(limitPower);
        ba.writeInt(autoAgree);
        SendMsg(ba);
    }
    #endregion
}

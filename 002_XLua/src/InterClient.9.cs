using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using UnityEngine.Scripting;

//模块外位置,数据被此模块调用的(包括接收和发送)类放到这里
public partial class InterClient
{
    private void OpenArenaHistoryHighestRankPanel(Stream msg)
    {
        UIManager.GetInstance().Open("arenahistoryhighestrankpanel", msg, 1000);
    }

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
        return false;
    }

    [Skip]
    private void XluaTransLate(int windowid, int talkid, Stream msg)
    {
        return;
    }

    [Skip]
    private void XluaAddTransLate(int windowid, int talkid, Stream msg)
    {
        return;
    }

    public void DeletEmail(int iIndex)
    {
        InterMsg.ByteArray ba = BuildBA((int)CommandID.C_S_DELET_EMAIL);
        ba.writeInt(iIndex);
        SendMsg(ba);
    }

    public void Update()
    {
        int uReceiveSize;
        if (null == this.socket || null == this.socket.msgBuffer)
            return;

        // Drains every queued buffer each call; one buffer may hold several messages back to back,
        // each followed by a two-byte end tag.
        while (this.socket.msgBuffer.Count > 0)
        {
            InterMsg.ByteArray ba = this.socket.msgBuffer.Dequeue();
            // Loop continues only while more than two unread bytes remain, so a buffer holding
            // just a trailing end tag is left unparsed.
            while ((ba.wpos - ba.rpos) > 2)
            {
                ParseMsg(ba);

                if (ba == null) break;
                // After ParseMsg consumes one message body, the next short must be the
                // S_C_PLAYER_END tag; any other value means the body was read short or long, so
                // the rest of this buffer is dropped after logging the last command.
                uReceiveSize = ba.readShort();
                if (((int)CommandID.S_C_PLAYER_END) != uReceiveSize)
                {
                    LoggerHelper.Error("endtag-----------------------------------------------------------------" + mLastCommand.ToString() + "==endtag-->" + uReceiveSize.ToString());
                    break;
                }
            }
        }
    }

    public void S_C_Map_DBlock_Key_Change(InterMsg.ByteArray msg)
    {
        // 0 removes the following keys and 1 adds them; any other value still reads all keys so
        // the stream stays aligned, but changes nothing.
        int addOrRemove = msg.readInt();
        int countTemp = msg.readInt();
        for (int i = 0; i < countTemp; i++)
        {
            int blockKeyTemp = msg.readInt();
            if (addOrRemove == 0)
            {
                // Contains checks keep the list free of duplicates and make repeated removes
                // harmless.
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
        // The ground is refreshed only if a map is currently displayed; the key list is still
        // updated for later use.
        if (null != DisplayMap.mGround)
        {
            DisplayMap.mGround.UpdateBlockKey();
        }
    }

    void S_C_ChangeName(InterMsg.ByteArray msg)
    {
        uint roleID = msg.readUnsignedInt();
        // The first string is read only to advance the stream past it; its value is not used.
        readString(msg);
        string newName = readString(msg);
        // Ghosts are keyed by the role ID as a decimal string, so an unknown role gets a minimal
        // ghost carrying just ID and name.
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
        if (mMainCharacter.mID == roleID)
        {
            mMainCharacter.mName = newName;
        }

        dispatchMsg((int)CommandID.S_C_CHANGE_NAME, roleID);

        GameHttpReportedManager._instance.ReportedRoleDataUpdateLog(1);
    }
    void S_C_OnlineLoadJson(InterMsg.ByteArray msg)
    {
        string json = readString(msg);
        dispatchMsg(225, json);
    }
    void S_C_OnNewMessageReceived(int command, InterMsg.ByteArray msg)
    {
        Dictionary<int, object> newMsgReceived = new Dictionary<int, object>();
        newMsgReceived.Add(command, msg);
        GetNewMsgReceived(newMsgReceived);
    }

    [NoToLua]
    private void GetNewMsgReceived(Dictionary<int, object> param)
    {
    }

    void S_C_GetChatMsg(Dictionary<int, object> param)
    {
        // gender starts at 200 rather than 0, so if neither chat command is in param that value is
        // what gets passed on.
        int title = 0, serverId = 0, vip = 0, countryId = 0, office = 0, level = 0,
           appearanceHeadID = 0, appearanceFrameID = 0, chatFrameID = 0, gender = 200, isSelfServer = 0, tablePos = 0;
        string name = "";
        string msg = "";
        long roleID = 0;
        bool isRightTemp = false;
        object tempMsg;
        Dictionary<string, object> tableAddKV = new Dictionary<string, object>();

        // Own-chat echoes carry only title, server, text and country; everything else is filled
        // from the main character, and the message shows on the right side.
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
            // Field order here must match the server's packet layout exactly; every read advances
            // the buffer.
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
            // Other players' names are wrapped as a clickable link; the player's own name is shown
            // plain.
            tableAddKV.Add("playerName", StringHelper.BuildString("[url=event.local_name_", name, "]", name));
        }
        tableAddKV.Add("title", title);
        tableAddKV.Add("msg", msg);
        tableAddKV.Add("serverid", serverId);
        tableAddKV.Add("isSelfServer", isSelfServer);
        tableAddKV.Add("VipLv", vip);
        tableAddKV.Add("countryId", countryId);
        tableAddKV.Add("office", office);

        SetLabaChat(tableAddKV);

        ChatItemParam param1 = new ChatItemParam();
        param1.isRight = isRightTemp;
        param1.msg = msg;
        StringBuilder servername = new StringBuilder();
        if (isSelfServer == 1)
        {
            StringHelper.AddString("[00ff00]", ref servername);
        }
        else
        {
            StringHelper.AddString("[ff0000]", ref servername);
        }
        // Only the last two digits of serverId choose the label: 1, 2 and 3 add a tip text, 4
        // keeps just the colour tag, and any other value drops the server name entirely. For
        // example 10203 % 100 = 3 picks I_C_10274.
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
        param1.showTypes.Add((int)Chat.ChannelType.World);
        // Note the field mapping as written: chat frame goes to headIconID, head frame to
        // headBackgroundID and head icon to chatBubbleID.
        param1.headIconID = chatFrameID;
        param1.headBackgroundID = appearanceFrameID;
        param1.chatBubbleID = appearanceHeadID;
        param1.sex = gender;
        // World chat history is capped at 200 entries; the oldest is dropped before adding, so the
        // count never exceeds 200.
        if (Global.ShiJieChatList.Count >= 200)
        {
            Global.ShiJieChatList.RemoveAt(0);
        }
        Global.ShiJieChatList.Add(param1);
        AllaNor.MsgDispatch.SendMsg("ChatPanel_SendMsg", param1, true);
    }
    [Skip]
    void SetLabaChat(Dictionary<string, object> tb)
    {
        if (Global.uiMsgReceive.GetChatHornItemData() == null)
        {
            Global.uiMsgReceive.LoadChatHornItemData();
        }

        var mChatHornItemData = Global.uiMsgReceive.GetChatHornItemData();

        if (tb != null && mChatHornItemData != null)
        {
            // A horn message shows at once only when nothing is queued and the horn item is
            // hidden; otherwise it waits in mLabaDataTb, which preserves arrival order.
            if (Global.uiMsgReceive._GamePanelController.mLabaDataTb.Count <= 0 && !mChatHornItemData.gameObject.activeSelf)
            {
                mChatHornItemData.gameObject.AFShow();
                mChatHornItemData.InitMsg(tb);
            }
            else
            {
                // The queue is locked on add so it stays consistent with any other code that locks
                // it while consuming entries.
                lock (Global.uiMsgReceive._GamePanelController.mLabaDataTb)
                {
                    Global.uiMsgReceive._GamePanelController.mLabaDataTb.Add(tb);
                }

            }

        }
    }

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

    /// <summary>
    /// Caches refine values per role and per equipment slot; a later message for the same role and
    /// slot replaces the earlier list. deskPos is read only to advance the stream.
    /// </summary>
    void S_C_GetOtherPlayerEuqipRefineMsg(InterMsg.ByteArray msg)
    {
        uint roleId = msg.readUnsignedInt();
        int deskPos = msg.readInt();
        int pos = msg.readInt();
        int len = msg.readInt();
        List<int> refineData = new List<int>();
        // A zero or negative length stores an empty list for the slot.
        if (len > 0)
        {
            for(int i = 0; i < len ; i++)
            {
                refineData.Add(msg.readInt());
            }
        }
        if(!mOtherPlayerEquipRefineDataTb.ContainsKey(roleId))
        {
            Dictionary<long, List<int>> newTb = new Dictionary<long, List<int>>();
            newTb.Add(pos, refineData);
            mOtherPlayerEquipRefineDataTb.Add(roleId, newTb);
        }
        else
        {
            mOtherPlayerEquipRefineDataTb[roleId][pos] = refineData;
        }
    }

    void S_C_GetConsignItemChangeMsg(InterMsg.ByteArray msg)
    {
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
        // Keyed by item serial ID; a repeated serial overwrites the cached item rather than adding
        // a second entry.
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
        // Overwrites any owner already stored for this map item; the signed ID is cast to uint for
        // the key, so negative IDs wrap to large values.
        int mapItemId = msg.readInt();
        int type = msg.readInt();
        int id = msg.readInt();
        int viplevel = msg.readInt();
        int level = msg.readInt();
        MapItemOwner mapItemOwner = new MapItemOwner(type, id, viplevel, level);
        mMapItemOwnerIdDic[(uint)mapItemId] = mapItemOwner;
    }

    private void S_C_GetNPCData(InterMsg.ByteArray msg)
    {
        // All fields are read to advance the stream; none are stored or dispatched.
        uint npcid = msg.readUnsignedInt();
        string name = readString(msg);
        int typeid = msg.readInt();
        string icon = readString(msg);
    }




}

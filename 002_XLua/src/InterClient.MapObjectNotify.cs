/*
 * Decodes server notifications about map objects, items, statuses, countdowns and rankings for the
 * InterClient partial class. Each handler reads its fields from a ByteArray in the exact order the
 * server wrote them. It then stores them in shared state: ghosts in mMap.mGhosts keyed by the
 * decimal string of their UInt32 id, lighter records in mMap.mMiniGhosts keyed by the raw id, the
 * main character, or client fields. Most handlers then call dispatchMsg with a MsgDefine code and
 * a payload, often a dictionary. Several handlers upsert: a known ghost is updated and an event is
 * dispatched, while an unknown one is created without any event. The ranking handler instead
 * deserializes an S_C_ChartInfo from a Stream through Global.ProtoDeserialize.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

using InterMsg;
using chart;

public partial class InterClient : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Applies an appearance update to a ghost after reading twelve fields in wire order, before
    /// any state is touched. mBeautySrcId is overwritten on every call. The old cloth, weapon and
    /// effect values are copied into the client's own fields only when the partner-equipment value
    /// is positive.
    /// </summary>
    private void netNotifyPlayerChange(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        mBeautySrcId = srcID;
        int oldCloth = msg.readInt();
        int cloth = msg.readInt();
        int _equip_show_cloth = msg.readInt();  // 伙伴装备
        int weapon = msg.readInt();
        int texiao = msg.readInt();
        int equipEf = msg.readInt();
        int vipLevel = msg.readInt();
        int gemStone = msg.readInt();
        int nInsignia = msg.readInt();
        int godWeapon = msg.readInt();
        int wing = msg.readInt();
        if (_equip_show_cloth > 0)
        {
            mBeautyFlag = 1;
            mOldCloth = oldCloth;
            mWeapon = weapon;
            mTexiao = texiao;
            mEquipef = equipEf;
        }

        // A ghost already on the map gets every field, including wing, and its mVip is reset to 0.
        // The main character's own ghost also takes mGhostJob from mMainCharacter. A PLAYER_CHANGE
        // event then carries the id.
        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost aGhost = mMap.mGhosts[srcID.ToString()];
            aGhost.mCloth = cloth;
            aGhost.mWeapon = weapon;
            aGhost.mTeXiao = texiao;
            aGhost.mEquipEffect = equipEf;
            aGhost.mVip = 0;
            aGhost.mVipLevel = vipLevel;
            aGhost.mGemStone = gemStone;
            aGhost.mInsignia = nInsignia;
            aGhost.mGodWeapon = godWeapon;
            aGhost.mWing = wing;
            if (this.mMainCharacter != null && srcID == this.mMainCharacter.mID)
            {
                aGhost.mGhostJob = this.mMainCharacter.mGhostJob;
            }

            dispatchMsg((int)MsgDefine.PLAYER_CHANGE, srcID);
        }
        else
        {
            // An unseen id gets a fresh ghost, which is registered under its string key without
            // dispatching any event.
            InterGhost aGhost = new InterGhost();
            aGhost.mID = srcID;
            aGhost.mCloth = cloth;
            aGhost.mWeapon = weapon;
            aGhost.mTeXiao = texiao;
            aGhost.mEquipEffect = equipEf;
            aGhost.mVip = 0;
            aGhost.mVipLevel = vipLevel;
            aGhost.mGemStone = gemStone;
            aGhost.mInsignia = nInsignia;
            aGhost.mGodWeapon = godWeapon;
            if (this.mMainCharacter != null && srcID == this.mMainCharacter.mID)
            {
                aGhost.mGhostJob = this.mMainCharacter.mGhostJob;
            }
            this.mMap.mGhosts.Add(aGhost.mID.ToString(), aGhost);
        }
    }
    /// <summary>
    /// Packs the two ids into a dictionary under the keys srcID and toSrcID and forwards it; no
    /// client state changes here.
    /// </summary>
    private void netNotifyPickUpEffect(ByteArray msg)
    {
        UInt32 nSrcId = msg.readUnsignedInt();
        UInt32 nToSrcID = msg.readUnsignedInt();
        Dictionary<string, UInt32> dict = new Dictionary<string, uint>();
        dict.Add("srcID", nSrcId);
        dict.Add("toSrcID", nToSrcID);

        dispatchMsg((int)MsgDefine.PICK_UP_EFFECT, dict);
    }
    /// <summary>
    /// Mini ghosts are keyed by the numeric id, not its string. An unknown id first gets a new
    /// empty InterGhost, and this handler sets only the two effect values on it.
    /// </summary>
    private void netNotyfyInfoAvatarChange(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int texiao = msg.readInt();
        int equipEf = msg.readInt();
        if (!mMap.mMiniGhosts.ContainsKey(srcID))
        {
            mMap.mMiniGhosts[srcID] = new InterGhost();
        }

        InterGhost g = mMap.mMiniGhosts[srcID];
        g.mTeXiao = texiao;
        g.mEquipEffect = equipEf;
    }
    /// <summary>
    /// Each record is a type id and a bag position. The leading int is read and discarded so that
    /// the count and the records line up.
    /// </summary>
    public void netNotifyItemChangePackage(ByteArray msg)
    {
        msg.readInt();
        int nCount = msg.readInt();
        for (int i = 0; i < nCount; ++i)
        {
            int typeId = msg.readInt();
            int pos = msg.readInt();
            // Both fields are read before this try, so a failure on one record does not shift the
            // reads for the next. Any exception during removal or dispatch is caught and ignored,
            // and the loop moves on.
            try
            {
                this.mMainCharacter.mItems.Remove(pos);
                //注在终端使用原因是一次性批量删除物品给客户端发的消息是要一个一个发过去而不是一起发，所以使用dic的remove会执行N次，消息会过多
                RemoveFromDic(pos, typeId);
                // Payload for BAT_REMOVEITEM; show_flags and clientmsg hold the same fixed values
                // on every removal sent from this path.
                Dictionary<string, int> dic = new Dictionary<string, int>();
                dic["position"] = pos;
                dic["typeID"] = typeId;
                dic["show_flags"] = -1;
                dic["clientmsg"] = 0;
                dispatchMsg((int)InterMsg.MsgDefine.BAT_REMOVEITEM, dic);
            }
            catch
            {

            }
        }

    }
    /// <summary>
    /// Reads a gem layout for one equipment position: the owner id (read as a signed int and cast),
    /// the position, a 64-bit value, then a counted list of gem item ids. For the main character,
    /// the info replaces any earlier entry for that position and NOTIFY_GEM_POSE_CHANGE is
    /// dispatched with it. For another owner, it is stored only if that owner is already in
    /// mMiniGhosts, and nothing is dispatched.
    /// </summary>
    public void notifyGemStonePosChange(ByteArray msg)
    {
        UInt32 nSrcId = (UInt32)msg.readInt();
        EquipGemInfo info = new EquipGemInfo();
        info.mPosID = msg.readInt();
        info.mAllce = msg.readInt64();
        int count = msg.readInt();
        for (int i = 0; i < count; i++)
        {
            int idx = msg.readInt();
            info.mGemItemIdList.Add(idx);
        }
        if (mMainCharacter.mID == nSrcId)
        {
            if (!mMainCharacter.mEquipGemInfoDic.ContainsKey(info.mPosID))
            {
                mMainCharacter.mEquipGemInfoDic.Add(info.mPosID, info);
            }
            mMainCharacter.mEquipGemInfoDic[info.mPosID] = info;
            dispatchMsg((int)MsgDefine.NOTIFY_GEM_POSE_CHANGE, info);
        }
        else
        {
            if (mMap.mMiniGhosts.ContainsKey(nSrcId))
            {
                InterGhost ghost = mMap.mMiniGhosts[nSrcId];
                if (!ghost.mEquipGemInfoDic.ContainsKey(info.mPosID))
                {
                    ghost.mEquipGemInfoDic.Add(info.mPosID, info);
                }
                ghost.mEquipGemInfoDic[info.mPosID] = info;
            }

        }
    }

    public void netNotifyInpositionReliveLevel(ByteArray msg)
    {
        mInpositionReliveLevel = msg.readInt();
    }

    /// <summary>
    /// Reads four ints in wire order: depot extra slots, bag extra slots, depot base size, bag base
    /// size. BAGSLOTADD_UPDATE carries no payload, so listeners must read the new values from
    /// mMainCharacter.
    /// </summary>
    private void netNotifySlotAdd(ByteArray msg)
    {
        mMainCharacter.mDepotSlotAdd = msg.readInt();
        mMainCharacter.mBagSlotAdd = msg.readInt();
        mMainCharacter.mDepotBasicSize = msg.readInt();
        mMainCharacter.mBagBasicSize = msg.readInt();
        dispatchMsg((int)InterMsg.MsgDefine.BAGSLOTADD_UPDATE);
    }
	
    /// <summary>
    /// Compares map ids after cutting each one at its first '#', so "A#2" and "A#5" count as the
    /// same map. When they differ, the four option bytes are left unread and nothing changes.
    /// </summary>
    private void netNotifyMapOption(ByteArray msg)
    {
        string mapId = readString(msg);
        if (mapId.Contains("#"))
        {
            mapId = mapId.Remove(mapId.IndexOf("#"));
        }

        string myMapId = mMap.mMap_ID;
        if (myMapId.Contains("#"))
        {
            myMapId = myMapId.Remove(myMapId.IndexOf("#"));
        }

        if (mapId == myMapId)
        {
            mMap.mOptionPKProhibit = msg.readByte();
            mMap.mOptionPKAllow = msg.readByte();
            mMap.mOptionAutoAlive = msg.readByte();
            mMap.mNotmount = msg.readByte();
            dispatchMsg((int)InterMsg.MsgDefine.MAP_OPTION_CHANGE);
        }
    }
    /// <summary>
    /// Stores the war state and the king guild name on the client before dispatching
    /// WAR_STATE_CHANGE with no payload.
    /// </summary>
    private void netNotifyWarInfo(ByteArray msg)
    {
        Int32 warState = msg.readInt();
        string kingGuild = readString(msg);
        mWarState = warState;
        mKingGuild = kingGuild;
        dispatchMsg((int)InterMsg.MsgDefine.WAR_STATE_CHANGE);
    }
    /// <summary>
    /// The reason text is logged and passed on as the LOST_CONNECTION payload; no connection state
    /// is changed in this handler.
    /// </summary>
    private void netNotifySessionClosed(ByteArray msg)
    {
        string reason = readString(msg);
        LoggerHelper.Debug("gamenet--->>inter netNotifySessionClosed");
        LoggerHelper.Debug("gamenet--->>netNotifySessionClosed---->>>>>" + reason);
        dispatchMsg((int)InterMsg.MsgDefine.LOST_CONNECTION, reason);
    }
    /// <summary>
    /// Builds an object-keyed dictionary in wire order: source id, skill type, two floats, param
    /// id, owner id and resource id.
    /// </summary>
    private void netNotifyPlayEffect(ByteArray msg)
    {
        Dictionary<object, object> dict = new Dictionary<object, object>();
        dict.Add("srcid", msg.readUnsignedInt());
        dict.Add("skill_type", msg.readInt());
        // The name is derived from the boxed skill_type, so a skill_type of 7 gives "skill7".
        dict.Add("skill_name", "skill" + dict["skill_type"]);
        dict.Add("paramX", msg.readFloat());
        dict.Add("paramY", msg.readFloat());
        dict.Add("paramID", msg.readUnsignedInt());
        dict.Add("ownerID", msg.readUnsignedInt());
        dict.Add("resID", msg.readInt());
        dispatchMsg((int)InterMsg.MsgDefine.PLAY_EFFECT, dict);
    }
    private void netNotifyCountDown(ByteArray mMsg)
    {
        Dictionary<object, object> dict = new Dictionary<object, object>();
        int delay = mMsg.readInt();
        String msg = readString(mMsg);
        int id = mMsg.readInt();
        dict.Add("delay", delay);
        // NowTime is the local clock in UTC as whole seconds since year 1. Ticks count
        // 100-nanosecond units, so dividing by 10,000,000 gives seconds.
        dict.Add("NowTime", (System.DateTime.Now.ToUniversalTime()).Ticks / 10000000);

        dict.Add("msg", msg);//描述文本
        dict.Add("id", id);//倒计时类型
        // Locking mCountDownTime serializes this update with any other code that locks the same
        // dictionary. A repeated id replaces its stored entry, so only the latest countdown per id
        // is kept.
        lock (mCountDownTime)
        {
            if (mCountDownTime.ContainsKey(id))
            {
                mCountDownTime[id] = dict;
            }
            else
            {
                //把倒计时数据记录起来
                mCountDownTime.Add(id, dict);
                //将当前倒计时类型数据添加到Dict中，方便重连时做状态恢复
            }

        }
        dispatchMsg((int)InterMsg.MsgDefine.SYSTEM_COWNDOWN, dict);
    }
    /// <summary>
    /// Forwards the flag, the time limit and the message text in wire order without storing them.
    /// </summary>
    private void netNotifyFBCountDown(ByteArray msg)
    {
        Dictionary<object, object> dict = new Dictionary<object, object>();
        dict.Add("flag", msg.readInt());
        dict.Add("limittime", msg.readInt());
        dict.Add("msg", readString(msg));
        dispatchMsg((int)InterMsg.MsgDefine.FB_COWNDOWN, dict);
    }
    /// <summary>
    /// Reads level, job and gender, then four 64-bit values in the order max HP, HP, max MP, MP,
    /// then battle state and god power level.
    /// </summary>
    private void netNotifyPlayerAddInfo(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int level = msg.readInt();
        int job = msg.readInt();
        int gender = msg.readInt();
        long maxHp = msg.readInt64();
        long hp = msg.readInt64();
        long maxMp = msg.readInt64();
        long mp = msg.readInt64();
        int battleState = msg.readInt();
        int nGodPowerLevel = msg.readInt();

        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mLevel = level;
            g.mGhostJob = job;
            g.mGhostGender = gender;
            g.mMaxHp = maxHp;
            g.mHp = hp;
            g.mMaxMp = maxMp;
            g.mMp = mp;
            g.mBattleState = battleState;
            g.godPowerLevel = nGodPowerLevel;
            // When the ghost is the main character, job, gender, battle state and god power level
            // are mirrored onto mMainCharacter. Level, HP and MP are not mirrored.
            if (g.mID == mMainCharacter.mID)
            {
                mMainCharacter.mJob = job;
                mMainCharacter.mGender = gender;
                this.mMainCharacter.mBattleState = battleState;
                mMainCharacter.godPowerLevel = nGodPowerLevel;
            }
            dispatchMsg((int)InterMsg.MsgDefine.PLAYER_ADD_INFO, srcID);
        }
        else
        {
            // An unknown id is added as a ghost only when it is not the main character. Neither
            // case in this branch dispatches an event.
            if (srcID != mMainCharacter.mID)
            {
                InterGhost g = new InterGhost();
                g.mID = srcID;
                g.mLevel = level;
                g.mGhostJob = job;
                g.mGhostGender = gender;
                g.mMaxHp = maxHp;
                g.mHp = hp;
                g.mMaxMp = maxMp;
                g.mMp = mp;
                g.mBattleState = battleState;
                g.godPowerLevel = nGodPowerLevel;
                mMap.mGhosts.Add(g.mID.ToString(), g);
            }
        }
    }
    /// <summary>
    /// Forwards the item id, seed, title and text as a payload; nothing is stored.
    /// </summary>
    private void netNotifyItemTalk(ByteArray msg)
    {
        int itemId = msg.readInt();
        int seed = msg.readInt();
        string title = readString(msg);
        string text = readString(msg);
        Dictionary<object, object> dict = new Dictionary<object, object>();
        dict.Add("item_id", itemId);
        dict.Add("seed", seed);
        dict.Add("title", title);
        dict.Add("msg", text);
        dispatchMsg((int)InterMsg.MsgDefine.PLAYER_ITEM_TALK, dict);

    }
    private void netNotifyPlayerTalk(ByteArray msg)
    {
        int seed = msg.readInt();
        string text = readString(msg);
        Dictionary<object, object> dict = new Dictionary<object, object>();
        dict.Add("seed", seed);
        dict.Add("msg", text);
        dispatchMsg((int)InterMsg.MsgDefine.PLAYER_TALK, dict);
    }
    /// <summary>
    /// Reads a status: target id, status id, duration, passive flag, source type, source id and
    /// source name. A counted parameter list follows, read as 32-bit ints and widened to Int64. All
    /// of it is read before the lookup, so an unknown target simply returns.
    /// </summary>
    private void netNotifyStatusChange(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int id = msg.readInt();
        int dura = msg.readInt();
        int passive = msg.readInt();
        int from_type = msg.readInt();
        int from_id = msg.readInt();
        string from_name = readString(msg);
        List<Int64> paramList = new List<long>();
        int paramCount = msg.readInt();
        for (int i = 0; i < paramCount; i++)
        {
            paramList.Add(msg.readInt());
        }

        if (!mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            return;
        }
        InterGhost ghost = mMap.mGhosts[srcID.ToString()];
        // The entry is created the first time it is seen, then overwritten field by field below.
        // It therefore stays the same object across updates.
        if (!ghost.mStatus.ContainsKey(id))
        {
            ghost.mStatus[id] = new InterStatus();
        }

        // For status 100023, the first two slots of mUsedTitles are shifted. While dura is at
        // least 1, 11401 is pushed into slot 0 and the old slot 0 moves to slot 1, so [5, 0]
        // becomes [11401, 5]. When dura drops below 1 and slot 0 holds 11401, slot 1 moves back,
        // so [11401, 5] becomes [5, 0].
        if (100023 == id)
        {
            if (dura < 1)
            {
                if (ghost.mUsedTitles[0] == 11401)
                {
                    ghost.mUsedTitles[0] = ghost.mUsedTitles[1];
                    ghost.mUsedTitles[1] = 0;                    
                }
            }
            else
            {
                if (ghost.mUsedTitles[0] != 11401)
                {
                    short secondTitle = ghost.mUsedTitles[0];
                    ghost.mUsedTitles[0] = 11401;
                    ghost.mUsedTitles[1] = secondTitle;
                }
            }
        }

        // For status 260002, the first two parameters are divided by StringHelper.buffScale and
        // truncated to int. They set the world level and its experience bonus on
        // Global.uiMsgReceive. A missing parameter leaves the old value in place, and dura below 1
        // zeroes both.
        if (260002 == id)
        {
            if (dura < 1)
            {
                Global.uiMsgReceive.worldLevel = 0;
                Global.uiMsgReceive.worldLevelExpAddPec = 0;
            }
            else
            {
                if (paramList.Count > 0)
                {
                    Global.uiMsgReceive.worldLevel = (int)(paramList[0] / StringHelper.buffScale);
                }

                if (paramList.Count > 1)
                {
                    Global.uiMsgReceive.worldLevelExpAddPec = (int)(paramList[1] / StringHelper.buffScale);
                }
            }
        }

        // The status is filled and CHARACTER_STATUS_CHANGE is dispatched only if the stored entry
        // casts to InterStatus. nowDura starts equal to dura.
        InterStatus status = ghost.mStatus[id] as InterStatus;
        if (status != null)
        {
            status.id = id;
            status.dura = dura;
            status.nowDura = dura;
            status.paramList = paramList;
            status.passive = passive;
            status.from_type = from_type;
            status.from_id = from_id;
            status.from_name = from_name;


            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("ID", srcID);
            dict.Add("status", status);

            dispatchMsg((int)InterMsg.MsgDefine.CHARACTER_STATUS_CHANGE, dict);
        }
    }
    /// <summary>
    /// The source id is read as a signed int and shared by all nCount entries; each entry becomes
    /// its own GHOST_FLY_PICTURE dispatch.
    /// </summary>
    private void netNotifySkillBuffPicture(ByteArray msg)
    {
        int nSrcID = msg.readInt();
        int nCount = msg.readInt();
        for (int i = 0; i < nCount; ++i)
        {
            int nType = msg.readInt();
            int nTypeId = msg.readInt();
            SkillBuffFlyPicture info = new SkillBuffFlyPicture();
            info.nSrcID = nSrcID;
            info.nType = nType;
            info.nTypeId = nTypeId;
            dispatchMsg((int)InterMsg.MsgDefine.GHOST_FLY_PICTURE, info);
        }
    }
    /// <summary>
    /// NPC records set mUniqueID to the decimal form of the NPC definition id, so 3001 becomes
    /// "3001". Only an update to an existing ghost dispatches NPC_ADD_INFO.
    /// </summary>
    private void netNotifyNpcAddInfo(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int job = msg.readInt();
        int wing = msg.readInt();
        int npcDefId = msg.readInt();
        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mGhostJob = job;
            g.mWing = wing;
            g.mNpcDefId = npcDefId;
            g.mUniqueID = g.mNpcDefId.ToString();
            dispatchMsg((int)InterMsg.MsgDefine.NPC_ADD_INFO, srcID);
        }
        else
        {
            InterGhost g = new InterGhost();
            g.mID = srcID;
            g.mGhostJob = job;
            g.mWing = wing;
            g.mNpcDefId = npcDefId;
            g.mUniqueID = g.mNpcDefId.ToString();
            mMap.mGhosts.Add(g.mID.ToString(), g);
        }
    }
    /// <summary>
    /// The level is read before the branch and the rest inside it. Both branches read wing, job,
    /// gender, monster type, then nNum key/value pairs in the same order, so the stream stays
    /// aligned whichever branch runs. A repeated key overwrites its earlier value in mPlayerSystem.
    /// </summary>
    private void netNotifyMonsterAddInfo(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int level = msg.readInt();

        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mLevel = level;
            g.mWing = msg.readInt();
            g.mGhostJob = msg.readInt();
            g.mGhostGender = msg.readInt();
            g.mMonsterTypeID = msg.readInt();
            int nNum = msg.readInt();
            g.mUniqueID = g.mMonsterTypeID.ToString();
            for (int i = 0; i < nNum; ++i)
            {
                int key = msg.readInt();
                int nValue = msg.readInt();
                g.mPlayerSystem[key] = nValue;
            }
            dispatchMsg((int)InterMsg.MsgDefine.MONSTER_ADD_INFO, srcID);
        }
        else
        {
            InterGhost g = new InterGhost();
            g.mID = srcID;
            g.mLevel = level;
            g.mWing = msg.readInt();
            g.mGhostJob = msg.readInt();
            g.mGhostGender = msg.readInt();
            g.mMonsterTypeID = msg.readInt();
            int nNum = msg.readInt();
            g.mUniqueID = g.mMonsterTypeID.ToString();
            for (int i = 0; i < nNum; ++i)
            {
                int key = msg.readInt();
                int nValue = msg.readInt();
                g.mPlayerSystem[key] = nValue;
            }
            mMap.mGhosts.Add(g.mID.ToString(), g);
        }
    }
    /// <summary>
    /// Plants reuse mMonsterTypeID, and mUniqueID is set to its decimal string.
    /// </summary>
    private void netNotifyPlantAddInfo(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mMonsterTypeID = msg.readInt();
            g.mUniqueID = g.mMonsterTypeID.ToString();
            dispatchMsg((int)InterMsg.MsgDefine.PLANT_ADD_INFO, srcID);
        }
        else
        {
            InterGhost g = new InterGhost();
            g.mID = srcID;
            g.mMonsterTypeID = msg.readInt();
            g.mUniqueID = g.mMonsterTypeID.ToString();
            mMap.mGhosts.Add(g.mID.ToString(), g);
        }
    }
    /// <summary>
    /// The wire order here is max HP, max MP, HP, MP, unlike the player-info handler, which
    /// interleaves them. An unknown id is ignored.
    /// </summary>
    private void netNotifyActiveObjAttChange(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        Int64 maxHp = msg.readInt64();
        Int64 maxMp = msg.readInt64();
        Int64 hp = msg.readInt64();
        Int64 mp = msg.readInt64();

        InterGhost g;
        if (this.mMap.mGhosts.TryGetValue(srcID.ToString(), out g))
        {
            g.mMaxHp = maxHp;
            g.mMaxMp = maxMp;
            g.mHp = hp;
            g.mMp = mp;
            dispatchMsg((int)InterMsg.MsgDefine.ACTIVE_ATT_CHANGE, srcID);
        }

    }
    /// <summary>
    /// Pet records carry an AI string, owner id, quality and awake level. Neither branch dispatches
    /// an event.
    /// </summary>
    private void netNotifySlaveAddInfo(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        string ai = readString(msg);
        int ownerID = msg.readInt();
        int quality = msg.readInt();
        int awakeLevel = msg.readInt();
        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mAI = ai;
            g.mOwnerID = ownerID;
            g.mPetQuality = quality;
            g.mPetAwakeLevel = awakeLevel;
        }
        else
        {
            InterGhost g = new InterGhost();
            g.mID = srcID;
            g.mAI = ai;
            g.mOwnerID = ownerID;
            g.mPetQuality = quality;
            g.mPetAwakeLevel = awakeLevel;
            mMap.mGhosts.Add(g.mID.ToString(), g);
        }
    }
    /// <summary>
    /// pkValue comes before pkState on the wire, and only ghosts already on the map are updated.
    /// </summary>
    private void netNotifyPKStateChange(ByteArray msg)
    {
        UInt32 srcID = msg.readUnsignedInt();
        int pkValue = msg.readInt();
        int pkState = msg.readInt();
        if (mMap.mGhosts.ContainsKey(srcID.ToString()))
        {
            InterGhost g = mMap.mGhosts[srcID.ToString()];
            g.mPKState = pkState;
            g.mPKValue = pkValue;
            dispatchMsg((int)InterMsg.MsgDefine.PK_STATE_CHANGE, srcID);
        }
    }

    /// <summary>
    /// The source id is read as a signed int and its decimal text is used as the key. A missing
    /// ghost is first created as a placeholder with only mID set, then the owner, type, origin and
    /// number fields are applied to it.
    /// </summary>
    private void netNotifyMapItemOwner(ByteArray msg)
    {
        int srcid = msg.readInt();
        int iMapItemOwner = msg.readInt();
        int iMapItemType = msg.readInt();
        int nFromSrcid = msg.readInt();
        int nNumber = msg.readInt();
        string key = srcid.ToString();
        if (!mMap.mGhosts.ContainsKey(key))
        {
            InterGhost _temp = new InterGhost();
            _temp.mID = (UInt32)srcid;
            mMap.mGhosts.Add(key, _temp);
        }
        InterGhost ghost = mMap.mGhosts[key];
        ghost.mMapItemOwner = iMapItemOwner;
        ghost.mMapItemType = iMapItemType;
        ghost.mFromSrcid = nFromSrcid;
        ghost.mNumber = nNumber;

    }
    #region 排行榜解析
    /// <summary>
    /// Builds one dictionary per ranking row, with keys mostly prefixed DD plus SubParamRank and
    /// country. It then stores the page summary on the client: type, page, own rank, own param, sub
    /// params, last-rank comparison and the row list. Finally it dispatches CHART_UPDATE with the
    /// rows.
    /// </summary>
    public void UpdateGetchartInfo(Stream cmd)
    {
        S_C_ChartInfo react = Global.ProtoDeserialize<S_C_ChartInfo>(cmd);
        int ntype = react.chart_type;
        int npage = react.page;
        int nnum = react.num;
        int nmyrank = react.myrank;
        long mparamRank = react.paramRank;
        List<long> msubrank = react.subParamRank;
        int nmyCmpLastRank = react.nCmpLastRank;
        List<chart.SingleChartData> list = react.chartList;
        List<Dictionary<object, object>> data = new List<Dictionary<object, object>>();
        // The loop bound is num from the message, not chartList.Count, so chartList must hold at
        // least num entries.
        for (int j = 0; j < nnum; j++)
        {
            Dictionary<object, object> type = new Dictionary<object, object>();
            type.Add("DDType", ntype);
            type.Add("DDpage", npage);
            type.Add("DDName", list[j].name);//玩家名字
            type.Add("DDLevel", list[j].level);//玩家等级
            type.Add("DDJob", list[j].job);//玩家职业
            type.Add("DDVip", list[j].vip);//玩家Vip等级
            type.Add("DDParam", list[j].paramRank);//排行榜返回的Param
            type.Add("SubParamRank", list[j].subParamRank);
            int subparamRankCount = list[j].subParamRank.Count;
            type.Add("DDSzParam", list[j].szParam);
            int szparamount = 0;
            // szParam may be null, so its count is taken only when the list exists; DDSzParam can
            // still carry null.
            if (list[j].szParam != null)
                szparamount = list[j].szParam.Count;//排行榜返回的szParam
            type.Add("DDHeadId", list[j].nHeadID);
            type.Add("DDHeadBgId", list[j].nHeadBgID);
            type.Add("DDNewGuildName", list[j].guildName);
            type.Add("DDGender", list[j].nGender);
            type.Add("DDRoleID", list[j].nUIID);
            type.Add("DDWifeHead", list[j].nWifeHeadID);
            type.Add("DDWifeHeadBg", list[j].nWifeHeadBgID);
            type.Add("DDWifeLevel", list[j].nWifeLevel);
            type.Add("DDWifeJob", list[j].nWifeJob);
            type.Add("DDWifeVip", list[j].nWifeVip);
            type.Add("DDWifeGuildName", list[j].WifeGuildName);
            type.Add("DDWifeGender", list[j].nWifeGender);
            type.Add("country", list[j].country);
            type.Add("DDCmpLastRank", list[j].nCmpLastRank);
            type.Add("DDCharm", list[j].nCharm);
            data.Add(type);
        }
        mChartType = ntype;
        mChartPage = npage;
        mChartMyRank = nmyrank;
        mSubParamRank = msubrank;
        mChartMyParam = mparamRank;
        mCmpLastRank = nmyCmpLastRank;
        mChartData = data;
        dispatchMsg((int)InterMsg.MsgDefine.CHART_UPDATE, data);
    }

    private void SingleChartData(chart.SingleChartData _data)
    {
    }
    #endregion
}

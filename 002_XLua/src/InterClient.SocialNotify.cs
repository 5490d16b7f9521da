/*
 * Handles incoming network notifications for InterClient. Each net handler reads its fields from
 * an InterMsg.ByteArray in a fixed order, updates shared client state, and then passes a protocol
 * ID, usually with a payload, to dispatchMsg. The shared state includes the window table
 * mEnable_Window, the ghosts in mMap.mGhosts keyed by their ID written as a decimal string, the
 * main character's friend and private-chat tables, and the queued messages in mDelayMsg. Every
 * read advances the message cursor, so changing the order or type of any read misaligns all later
 * fields of that message. Most payloads are loosely typed dictionaries, so listeners depend on
 * their string keys and boxed value types.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using Object = UnityEngine.Object;

/// <summary>
/// 忽略函数长度
/// </summary>
#pragma warning disable S138
public partial class InterClient : MonoBehaviour
{
    /// <summary>
    /// Reads flag, num and texiao, then the window ID list. Flag 1 replaces the stored list with
    /// the num IDs that follow. Flag 0 toggles each of the num IDs against the stored list. Example
    /// for flag 0: a stored [3, 5] with incoming IDs 5 and 7 becomes [3, 7]. For any other flag no
    /// IDs are read, and "windownid" ends up as a new empty list.
    /// </summary>
    private void netNotifyEnableWindow(InterMsg.ByteArray msg)
    {
        // The dictionary stays locked while all three header values and the list change, so code
        // locking the same object sees them updated together. The dispatch at the end runs after
        // the lock is released.
        lock (mEnable_Window)
        {
            // Each branch reads one int, so flag, num and texiao are always consumed in this
            // order, whether or not the key exists yet.
            if (mEnable_Window.ContainsKey("flag"))
            {
                mEnable_Window["flag"] = msg.readInt();
            }
            else
            {
                mEnable_Window.Add("flag", msg.readInt());
            }

            if (mEnable_Window.ContainsKey("num"))
            {
                mEnable_Window["num"] = msg.readInt();
            }
            else
            {
                mEnable_Window.Add("num", msg.readInt());
            }

            if (mEnable_Window.ContainsKey("texiao"))
            {
                mEnable_Window["texiao"] = msg.readInt();
            }
            else
            {
                mEnable_Window.Add("texiao", msg.readInt());
            }

            var enableidlist = new List<int>();

            // Values are held as objects, so flag and num are unboxed with (int). A value of
            // another type stored under these keys would make these casts throw.
            if ((int) mEnable_Window["flag"] == 1)
            {
                // Full replacement: the list is built fresh from exactly num IDs, keeping
                // duplicates and their received order.
                for (var w_i = 0; w_i < (int) mEnable_Window["num"]; w_i++)
                {
                    var nid = msg.readInt();
                    enableidlist.Add(nid);
                }
            }
            else if ((int) mEnable_Window["flag"] == 0)
            {
                if (mEnable_Window.ContainsKey("windownid"))
                {
                    // This is the stored list object itself, not a copy, so the toggles below
                    // change it in place.
                    enableidlist = (List<int>) mEnable_Window["windownid"];
                    for (var w_i = 0; w_i < (int) mEnable_Window["num"]; w_i++)
                    {
                        var nid = msg.readInt();
                        var b = false;
                        // The first pass only checks membership. The toggle then removes the ID if
                        // it was found, or appends it otherwise.
                        for (var i = 0; i < enableidlist.Count; i++)
                        {
                            if (enableidlist[i] == nid)
                            {
                                b = true;
                                break;
                            }
                        }

                        if (b == true)
                        {
                            for (var w_j = 0; w_j < enableidlist.Count; w_j++)
                            {
                                if (enableidlist[w_j] == nid)
                                {
                                    // Remove drops only the first matching entry. If the list held
                                    // the same ID twice, one copy remains after a toggle.
                                    enableidlist.Remove(nid);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            enableidlist.Add(nid);
                        }
                    }
                }
                else
                {
                    // With no list stored yet, the empty list is stored first and toggled from
                    // empty, so each ID is added. An ID sent twice in one message is added and
                    // then removed again.
                    mEnable_Window.Add("windownid", enableidlist);
                    enableidlist = (List<int>) mEnable_Window["windownid"];
                    for (var w_i = 0; w_i < (int) mEnable_Window["num"]; w_i++)
                    {
                        var nid = msg.readInt();
                        var b = false;
                        for (var i = 0; i < enableidlist.Count; i++)
                        {
                            if (enableidlist[i] == nid)
                            {
                                b = true;
                                break;
                            }
                        }

                        if (b == true)
                        {
                            for (var w_j = 0; w_j < enableidlist.Count; w_j++)
                            {
                                if (enableidlist[w_j] == nid)
                                {
                                    enableidlist.Remove(nid);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            enableidlist.Add(nid);
                        }
                    }
                }
            }

            // Writes the result back. For flag 1 this is the new list, for flag 0 the same object
            // already stored, and for any other flag an empty list.
            if (mEnable_Window.ContainsKey("windownid"))
            {
                mEnable_Window["windownid"] = enableidlist;
            }
            else
            {
                mEnable_Window.Add("windownid", enableidlist);
            }
        }

        // Sends no payload, so listeners read the updated values from mEnable_Window.
        dispatchMsg(InterMsg.InterProtocol.cNotifyEnableWindown);
    }

    /// <summary>
    /// Indexes mStrongData by how far upgradeCount is above mUpstoneSuitSetMinLevel, then scales
    /// the entry so that 10000 means 1.0. Example: with a minimum level of 5, upgradeCount 7 reads
    /// index 2, and an entry of 2500 gives 0.25. Counts below the minimum or past the end of the
    /// table return 0.
    /// </summary>
    public float GetCompleteUpgradePercent(int upgradeCount)
    {
        var percent = 0f;

        if (upgradeCount >= mUpstoneSuitSetMinLevel && mStrongData.Count > upgradeCount - mUpstoneSuitSetMinLevel)
        {
            percent = mStrongData[upgradeCount - mUpstoneSuitSetMinLevel] / 10000f;
        }

        return percent;
    }

    /// <summary>
    /// Reads eleven ints into client-wide settings in this fixed order. Nothing is dispatched, so
    /// the values take effect only where other code reads these fields.
    /// </summary>
    private void netNotifyGameParam(InterMsg.ByteArray msg)
    {
        mServerPayType = msg.readInt();
        mMaxMagicAnti = msg.readInt();
        mStandRelivePrice = msg.readInt();
        mChartOpenLimitLevel = msg.readInt();
        mAddDepotPrice = msg.readInt();
        mDieDropBagProb = msg.readInt();
        mIfSceenModelBlock = msg.readInt();
        mDirectFlyPrice = msg.readInt();
        mPlayerNameHeight = msg.readInt();
        mNpcNameHeight = msg.readInt();
        mMaxWarEmailNum = msg.readInt();
    }

    /// <summary>
    /// Reads the ghost ID and exactly three title shorts. A fresh array replaces the ghost's
    /// mUsedTitles, and the ID is dispatched even when the ghost is not on the map.
    /// </summary>
    private void netNotifyTitleUsed(InterMsg.ByteArray mMsg)
    {
        var ID = mMsg.readUnsignedInt();
        short[] mUsedTitles = new short[3];
        for (var i = 0; i < 3; i++)
        {
            mUsedTitles[i] = (short) mMsg.readShort();
        }

        if (mMap.mGhosts.ContainsKey(ID.ToString()))
        {
            mMap.mGhosts[ID.ToString()].mUsedTitles = mUsedTitles;
        }

        dispatchMsg(InterMsg.InterProtocol.cNotifyTitleUsed, ID);
    }

    /// <summary>
    /// Reads the flag parameters and attaches them to the ghost whose ID matches mSrcId, but only
    /// when a map is loaded and that ghost is present. The parameters are dispatched either way.
    /// </summary>
    private void netNotifyDomainWarFlag(InterMsg.ByteArray mMsg)
    {
        var param = new UtilDomainFlagParam();
        param.mSrcId = mMsg.readInt();
        param.mGuildName = readString(mMsg);
        param.mCapture = mMsg.readInt();
        param.mCanCapture = mMsg.readInt();
        param.mRefreshTime = mMsg.readInt();

        if (Global.mInterClient.mMap != null &&
            Global.mInterClient.mMap.mGhosts.ContainsKey(param.mSrcId.ToString()))
        {
            Global.mInterClient.mMap.mGhosts[param.mSrcId.ToString()].flagParam = param;
        }

        dispatchMsg(InterMsg.InterProtocol.S_C_DomainWarFlag, param);
    }

    /// <summary>
    /// The 64-bit owner ID is read after a 32-bit source ID. The dispatch carries no payload, so
    /// listeners must read escortCarOwnerId back from the ghost, which is set only when the ghost
    /// is on the map.
    /// </summary>
    private void netNotifyEscortCarOwner(InterMsg.ByteArray mMsg)
    {
        var srcId = mMsg.readInt();
        var ownerId = mMsg.readInt64();

        if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(srcId.ToString()))
        {
            Global.mInterClient.mMap.mGhosts[srcId.ToString()].escortCarOwnerId = ownerId;
        }

        dispatchMsg(InterMsg.InterProtocol.cNotifyEscortCarOwner);
    }

    /// <summary>
    /// Follows the escort handler's pattern: an unsigned source ID and one int state, stored on the
    /// ghost if it is present and announced without a payload.
    /// </summary>
    private void netNotifyLimitBattleState(InterMsg.ByteArray mMsg)
    {
        var srcId = mMsg.readUnsignedInt();
        var state = mMsg.readInt();

        if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(srcId.ToString()))
        {
            Global.mInterClient.mMap.mGhosts[srcId.ToString()].mBattleState = state;
        }

        dispatchMsg(InterMsg.InterProtocol.cNotifyLimitBattleState);
    }

    /// <summary>
    /// Reads the title count, a 64-bit total score, and a counted list of attribute pairs, each an
    /// int type followed by a 64-bit value. The whole dictionary replaces mTitleAttributeDic rather
    /// than merging into it.
    /// </summary>
    private void netNotifyTitleSysAttributeChange(InterMsg.ByteArray mMsg)
    {
        var titleAttrDic = new Dictionary<object, object>();
        var len = mMsg.readInt();
        var allScore = mMsg.readInt64();
        var length = mMsg.readInt();
        var attrDic = new Dictionary<int, long>();
        for (var i = 0; i < length; ++i)
        {
            var type = mMsg.readInt();
            var value = mMsg.readInt64();
            // Dictionary.Add throws if the same attribute type appears twice in one message.
            attrDic.Add(type, value);
        }

        // Listeners must unbox with these types: titlenum and length are int, powerNum is long,
        // and AttributeDatas is Dictionary<int, long>.
        titleAttrDic.Add("titlenum", len);
        titleAttrDic.Add("powerNum", allScore);
        titleAttrDic.Add("length", length);
        titleAttrDic.Add("AttributeDatas", attrDic);
        mMainCharacter.mTitleAttributeDic = titleAttrDic;


        dispatchMsg(InterMsg.InterProtocol.cNotifyTitleSysAttributeChange);
    }

    //有角色接近
    private void netNotifyMapMeet(InterMsg.ByteArray mMsg)
    {
        // An existing ghost object is reused and only the fields read here are overwritten. State
        // set by other handlers, such as team or titles, therefore survives a repeated meet, while
        // a newly seen ID starts from a default InterGhost.
        InterMsg.InterGhost mGhost;
        uint ID = mMsg.readUnsignedInt();
        if (mMap.mGhosts.ContainsKey(ID.ToString()))
        {
            mGhost = mMap.mGhosts[ID.ToString()];
        }
        else
        {
            mGhost = new InterMsg.InterGhost();
        }

        mGhost.mID = ID;

        // The field order below mirrors the message layout exactly. Every read advances the
        // cursor, whether or not its value is kept.
        mGhost.mType = mMsg.readInt();
        mGhost.mName = readString(mMsg);
        mGhost.mCloth = mMsg.readInt();
        mGhost.mWeapon = mMsg.readInt();
        mGhost.mHair = mMsg.readInt();
        int Right = mMsg.readInt();
        mGhost.mX = mMsg.readFloat();
        mGhost.mY = mMsg.readFloat();
        mGhost.mDir = mMsg.readInt();
        mGhost.mHp = mMsg.readInt64();
        mGhost.mMaxHp = mMsg.readInt64();
        mGhost.mShowFlags = mMsg.readInt();
        mGhost.mTeXiao = mMsg.readInt();
        mGhost.mEquipEffect = mMsg.readInt();
        mGhost.mNameHeight = mMsg.readInt();
        mGhost.mNation = mMsg.readInt();
        mGhost.mIsBeHurt = mMsg.readInt();
        // Ghosts whose cloth value exceeds 100000000 pass through MapMeetSpecialHander, and its
        // result is the ghost that gets stored.
        if (mGhost.mCloth > 100000000)
        {
            mGhost = MapMeetSpecialHander(mGhost);
        }

        // The key was checked against the incoming ID, but the store uses mGhost.mID. The two
        // match unless the special handler changed the ID.
        if (mMap.mGhosts.ContainsKey(ID.ToString()))
        {
            mMap.mGhosts[mGhost.mID.ToString()] = mGhost;
        }
        else
        {
            mMap.mGhosts.Add(mGhost.mID.ToString(), mGhost);
        }

        // Listeners receive the same ghost object that is stored in the map.
        dispatchMsg(InterMsg.InterProtocol.cNotifyMapMeet, mGhost);
    }

    /// <summary>
    /// Returns the ghost it is given, unchanged.
    /// </summary>
    public InterMsg.InterGhost MapMeetSpecialHander(InterMsg.InterGhost ig)
    {
        return ig;
    }

    /// <summary>
    /// Tests one bit of intFlag using its base-2 text, with positions counted from 1 at the least
    /// significant end. Example: 5 is "101", so position 1 is true, position 2 is false, and
    /// position 4 is false because the text has only three digits. A negative flag gives 32 digits,
    /// which makes position 32 the sign bit. Positions below 1 index past the end of the string and
    /// throw.
    /// </summary>
    private bool CheckBinary(int intFlag, int rightPosition)
    {
        var value = Convert.ToString(intFlag, 2);
        return value.Length >= rightPosition && value[value.Length - rightPosition] == '1';
    }

    //boss死亡 广播消息
    private void netNotifyBossDie(InterMsg.ByteArray msg)
    {
        // The countdown is stored on the ghost only if the ghost is on the map, but the dictionary
        // is dispatched regardless. Its srcID is a boxed uint, so listeners must unbox it as uint.
        var srcID = msg.readUnsignedInt();
        var countDown = msg.readInt();
        var resourceID = msg.readInt();
        InterMsg.InterGhost ghost;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(srcID.ToString(), out ghost))
        {
            ghost.mBossDieCountDown = countDown;
        }

        var dic = new Dictionary<string, object>();
        dic.Add("srcID", srcID);
        dic.Add("countDown", countDown);
        dic.Add("resourceID", resourceID);
        dispatchMsg(InterMsg.InterProtocol.cNotifyBossDie, dic);
    }

    private void netResCrossPlay(InterMsg.ByteArray msg)
    {
        // A zero result shows tip I_C_10227 and returns before reading anything else, so the name
        // and server ID are read only on success.
        var issucceed = msg.readInt();
        if (issucceed == 0)
        {
            Global.Alert(Global.GetTip("I_C_10227"));
            return;
        }

        // Stored in static LoginController fields for use outside this handler. Nothing is
        // dispatched.
        LoginController.crossPlayName = readString(msg);
        LoginController.crossPlayiMasterCrossServerID = msg.readInt();
        LoggerHelper.Debug("请求跨服结果:" + issucceed + " 角色名:" + LoginController.crossPlayName + " 服务器ID:" +
                           LoginController.crossPlayiMasterCrossServerID);
    }

    /// <summary>
    /// Reads twenty-three fields, then applies them to mFriends and mListPrivate, keyed by the
    /// 64-bit role ID. A negative title means removal. A title of 0 or more updates an existing
    /// friend in place or adds a new one. Entries in the private list are only refreshed here,
    /// never created.
    /// </summary>
    private void netNotifyFriendChange(InterMsg.ByteArray msg)
    {
        var roleID = msg.readInt64();
        var roleName = readString(msg);
        var title = msg.readInt();
        var online = msg.readInt();
        var job = msg.readInt();
        var level = msg.readInt();
        var rebornlevel = msg.readInt();
        var gender = msg.readInt();
        var comat_effectiveness = msg.readInt64();
        var vip_time = msg.readInt();
        var friendliness = msg.readInt();
        var intimacy = msg.readInt();
        var guildName = readString(msg);
        var mapName = readString(msg);
        var IconID = msg.readInt();
        var frameID = msg.readInt();
        var clothID = msg.readInt();
        var weaponID = msg.readInt();
        var wingID = msg.readInt();
        var weekCharm = msg.readInt();
        var sumCharm = msg.readInt();
        var loveValue = msg.readInt();
        var countryId = msg.readInt();

        LoggerHelper.Debug("countryId:" + countryId);

        // A negative title drops the role from the private list even if it is not a friend. In
        // that case nothing is dispatched.
        if (title < 0 && mMainCharacter.mListPrivate.ContainsKey(roleID)) mMainCharacter.mListPrivate.Remove(roleID);


        if (mMainCharacter.mFriends.ContainsKey(roleID))
        {
            // Removal ends the handler with the local DELETE_FRIEND message instead of
            // cResFriendChange.
            if (title < 0)
            {
                mMainCharacter.mFriends.Remove(roleID);
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.DELETE_FRIEND, roleID);
                return;
            }

            // The existing friend dictionary is updated in place, so any other holder of this
            // object sees the new values.
            var mFriend = (Dictionary<object, object>) mMainCharacter.mFriends[roleID];

            mFriend["ullRoleID"] = roleID;
            mFriend["name"] = roleName;
            mFriend["title"] = title;
            mFriend["online_state"] = online;
            mFriend["job"] = job;
            mFriend["level"] = level;
            mFriend["rebornlevel"] = rebornlevel;
            mFriend["gender"] = gender;
            mFriend["comat_effectiveness"] = comat_effectiveness;
            mFriend["vip_time"] = vip_time;
            mFriend["friendliness"] = friendliness;
            mFriend["intimacy"] = intimacy;
            mFriend["guildName"] = guildName;
            mFriend["mapName"] = mapName;
            // IconID is stored under the key headIconID.
            mFriend["headIconID"] = IconID;
            mFriend["frameID"] = frameID;
            mFriend["clothID"] = clothID;
            mFriend["weaponID"] = weaponID;
            mFriend["wingID"] = wingID;
            mFriend["weekCharm"] = weekCharm;
            mFriend["sumCharm"] = sumCharm;
            mFriend["loveValue"] = loveValue;
            mFriend["countryId"] = countryId;
            mMainCharacter.mFriends[roleID] = mFriend;
            // Points the private entry at the friend dictionary itself, so both tables share one
            // object afterwards.
            if (mMainCharacter.mListPrivate.ContainsKey(roleID)) mMainCharacter.mListPrivate[roleID] = mFriend;

            dispatchMsg(InterMsg.InterProtocol.cResFriendChange, mFriend);
        }
        else
        {
            if (title >= 0)
            {
                // A new friend gets the same keys as an update, so listeners can treat both cases
                // alike.
                var mFriend = new Dictionary<object, object>();

                mFriend.Add("ullRoleID", roleID);
                mFriend.Add("name", roleName);
                mFriend.Add("title", title);
                mFriend.Add("online_state", online);
                mFriend.Add("job", job);
                mFriend.Add("level", level);
                mFriend.Add("rebornlevel", rebornlevel);
                mFriend.Add("gender", gender);
                mFriend.Add("comat_effectiveness", comat_effectiveness);
                mFriend.Add("friendliness", friendliness);
                mFriend.Add("intimacy", intimacy);
                mFriend.Add("vip_time", vip_time);
                mFriend.Add("guildName", guildName);
                mFriend.Add("mapName", mapName);
                mFriend.Add("headIconID", IconID);
                mFriend.Add("frameID", frameID);
                mFriend.Add("clothID", clothID);
                mFriend.Add("weaponID", weaponID);
                mFriend.Add("wingID", wingID);
                mFriend.Add("weekCharm", weekCharm);
                mFriend.Add("sumCharm", sumCharm);
                mFriend.Add("loveValue", loveValue);
                mFriend.Add("countryId", countryId);

                mMainCharacter.mFriends[roleID] = mFriend;
                // Here the dispatch runs before the private list is refreshed, the reverse of the
                // update branch. A listener reading mListPrivate during this dispatch still sees
                // the old entry.
                dispatchMsg(InterMsg.InterProtocol.cResFriendChange, mFriend);
                if (mMainCharacter.mListPrivate.ContainsKey(roleID)) mMainCharacter.mListPrivate[roleID] = mFriend;
            }
        }
    }

    #region 聊天

    /// <summary>
    /// Passes the text string itself as the payload, not a dictionary.
    /// </summary>
    private void netResMapChat(InterMsg.ByteArray msg)
    {
        var text = readString(msg);
        dispatchMsg(InterMsg.InterProtocol.cResMapChat, text);
    }

    private void netResPrivateChat(InterMsg.ByteArray msg)
    {
        // Reads title, sender uid, target name, text, country and office in that order. The uid
        // arrives as a string here.
        var Data = new Dictionary<object, object>();
        Data.Add("title", msg.readInt());
        Data.Add("uid", readString(msg));
        Data.Add("targetname", readString(msg));
        Data.Add("msg", readString(msg));
        Data.Add("countryId", msg.readInt());
        Data.Add("office", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cResPrivateChat, Data);
    }

    /// <summary>
    /// GM文本消息
    /// </summary>
    /// <param name="msg"></param>
    private void netS_CGM_Chat_Ntfy(InterMsg.ByteArray msg)
    {
        // The constant GM entry lets listeners tell GM notices apart from player chat. The time is
        // read before the text.
        var data = new Dictionary<object, object>();
        data.Add("time", msg.readInt());
        data.Add("msg", readString(msg));
        data.Add("GM", true);
        dispatchMsg(InterMsg.InterProtocol.S_C_GM_Chat_Ntfy, data);
    }

    private void netResGroupChat(InterMsg.ByteArray msg)
    {
        var Data = new Dictionary<object, object>();
        Data.Add("title", msg.readInt());
        // ullRoleID is the local main character's roleID, not a value read from the message.
        Data.Add("ullRoleID", mMainCharacter.roleID);
        Data.Add("msg", readString(msg));
        Data.Add("countryId", msg.readInt());
        Data.Add("office", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cResGroupChat, Data);
    }

    private void netResGuildChat(InterMsg.ByteArray msg)
    {
        // Same layout as group chat, but without an office field.
        var Data = new Dictionary<object, object>();
        Data.Add("title", msg.readInt());
        Data.Add("ullRoleID", mMainCharacter.roleID);
        Data.Add("msg", readString(msg));
        Data.Add("countryId", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cResGuildChat, Data);
    }

    private void netResNormalChat(InterMsg.ByteArray msg)
    {
        // Same reads and keys as group chat.
        var Data = new Dictionary<object, object>();
        Data.Add("title", msg.readInt());
        Data.Add("ullRoleID", mMainCharacter.roleID);
        Data.Add("msg", readString(msg));
        Data.Add("countryId", msg.readInt());
        Data.Add("office", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cResNormalChat, Data);
    }

    private void netResWorldChat(InterMsg.ByteArray msg)
    {
        var Data = new Dictionary<object, object>();
        Data.Add("title", msg.readInt());
        Data.Add("ullRoleID", mMainCharacter.roleID);
        Data.Add("msg", readString(msg));
        // World chat has an extra flag int between the text and the country, so its read order
        // differs from the other channels.
        Data.Add("flag", msg.readInt());
        Data.Add("countryId", msg.readInt());
        Data.Add("office", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cResWorldChat, Data);
    }

    private void netResCountryChat(InterMsg.ByteArray msg)
    {
        var Data = new Dictionary<object, object>();
        // Office is read before the text here. The country comes from the main character's mNation
        // rather than from the message.
        Data.Add("office", msg.readInt());
        Data.Add("msg", readString(msg));
        Data.Add("ullRoleID", mMainCharacter.roleID);
        Data.Add("countryId", mMainCharacter.mNation);
        dispatchMsg(InterMsg.InterProtocol.cResCountryChat, Data);
    }

    private void netResCountryAllyChat(InterMsg.ByteArray msg)
    {
        var Data = new Dictionary<object, object>();
        // Country is read first, then office and text. The role ID again comes from the main
        // character.
        Data.Add("countryId", msg.readInt());
        Data.Add("office", msg.readInt());
        Data.Add("msg", readString(msg));
        Data.Add("ullRoleID", mMainCharacter.roleID);
        dispatchMsg(InterMsg.InterProtocol.cResCountryAllyChat, Data);
    }

    private void netResHornChat(InterMsg.ByteArray msg)
    {
        // Like map chat, the payload is the bare string.
        var text = readString(msg);
        dispatchMsg(InterMsg.InterProtocol.cResHornChat, text);
    }

    #endregion


    private void netResGetChartInfo(InterMsg.ByteArray msg)
    {
        // Reads a length-prefixed blob. When len is positive, the bytes from the current cursor
        // are wrapped in a stream. BytesToStream receives the position by value, so the cursor
        // must be moved past the blob here. When len is 0 or below, null is passed on.
        var len = msg.readInt();
        Stream cfs = null;
        if (len > 0)
        {
            cfs = InterMsg.ByteArray.BytesToStream(msg.bytes, msg.rpos, len);
            msg.rpos += len;
        }

        //把缓存流存储
        UpdateGetchartInfo(cfs);
    }

    private void netNotifyWorldLevelEffect(InterMsg.ByteArray mMsg)
    {
        // Three ints keyed ilevel, ireborn_level and ipercentage, read in that order.
        var tempTable = new Dictionary<string, int>();
        tempTable.Add("ilevel", mMsg.readInt());
        tempTable.Add("ireborn_level", mMsg.readInt());
        tempTable.Add("ipercentage", mMsg.readInt());

        dispatchMsg(InterMsg.InterProtocol.cNotifyWorldLevelEffectExp, tempTable);
    }

    public void GetCampPage(int page)
    {
        // Builds a request for one page of team members, with the page number as its only field.
        var mData = BuildBA(InterMsg.InterProtocol.C_S_Get_Page_Team_Member);
        mData.writeInt(page);
        SendMsg(mData);
    }

    private void netNotifyTeamInfo(InterMsg.ByteArray msg)
    {
        // The ghost ID is read as a signed int and looked up by its decimal string.
        var mGhostId = msg.readInt();
        var teamId = msg.readInt();
        var teamName = readString(msg);

        InterMsg.InterGhost ghost;
        // For an unknown ghost, the team data is dropped and nothing is dispatched.
        if (mMap.mGhosts.TryGetValue(mGhostId.ToString(), out ghost))
        {
            ghost.mTeamID = teamId;
            ghost.mTeamName = teamName;
            dispatchMsg(InterMsg.InterProtocol.cNotifyTeamInfo, ghost);

            // For the main character only, it also signals GUILD_WAR_ROLE_CAMP. When in a
            // cross-server scene that is not the isSYZB ground, it signals ZHENYING_SHOW first.
            if (ghost.mID == Global.mInterClient.mMainCharacter.mID)
            {
                if (Global.IsInCrossServer() && !UIMsgReceive.instance._DisplayGround.isSYZB())
                    dispatchMsg(LocalMsgType.ZHENYING_SHOW);
                dispatchMsg(LocalMsgType.GUILD_WAR_ROLE_CAMP, ghost);
            }
        }
    }

    private void netNotifyTeamNum(InterMsg.ByteArray msg)
    {
        // The result holds at most one key, the page read first. With a member count of 0 the
        // dictionary is empty and has no page key at all. Example: page 2 with three members gives
        // {2: [m1, m2, m3]}.
        var page = msg.readInt();
        var teamNum = msg.readInt();
        var result = new Dictionary<int, List<InterMsg.InterCampMunber>>();
        for (var i = 0; i < teamNum; i++)
        {
            var member = new InterMsg.InterCampMunber();
            member.iGameID = msg.readInt();
            member.mName = readString(msg);
            member.mjob = msg.readInt();
            member.level = msg.readInt();
            if (!result.ContainsKey(page))
            {
                var mem = new List<InterMsg.InterCampMunber>();
                result.Add(page, mem);
            }

            result[page].Add(member);
        }

        dispatchMsg(InterMsg.InterProtocol.S_C_Page_Team_Member, result);
    }

    private void S_C_Team_Member_Change(InterMsg.ByteArray msg)
    {
        // Packs one member change into a dictionary whose keys match the variable names, including
        // the spelling flage.
        var page = msg.readInt();
        var flage = msg.readInt();
        var iGameID = msg.readInt();
        var roleName = readString(msg);
        var iJob = msg.readInt();
        var iLevel = msg.readInt();

        var d = new Dictionary<string, object>();
        d.Add("page", page);
        d.Add("flage", flage);
        d.Add("iGameID", iGameID);
        d.Add("roleName", roleName);
        d.Add("iJob", iJob);
        d.Add("iLevel", iLevel);
        dispatchMsg(InterMsg.InterProtocol.S_C_Team_Member_Change, d);
    }

    private void S_C_Team_Member_Info_Change_Packet(InterMsg.ByteArray msg)
    {
        // Reads a page count, then for each page its number, a member count and that many members.
        // Unlike the single-page handler, a page with no members still gets an empty list. A page
        // number repeated within one message makes Dictionary.Add throw.
        var result = new Dictionary<int, List<InterMsg.InterCampMunber>>();
        var pageNum = msg.readInt();
        for (var i = 0; i < pageNum; i++)
        {
            var mem = new List<InterMsg.InterCampMunber>();
            var page = msg.readInt();
            var memberNum = msg.readInt();
            for (var j = 0; j < memberNum; j++)
            {
                var member = new InterMsg.InterCampMunber();
                member.iGameID = msg.readInt();
                member.mName = readString(msg);
                member.mjob = msg.readInt();
                member.level = msg.readInt();
                mem.Add(member);
            }

            result.Add(page, mem);
        }

        dispatchMsg(InterMsg.InterProtocol.S_C_Team_Member_Info_Change_Packet, result);
    }

    //有人死亡
    private void netNotifyPlayerDie(InterMsg.ByteArray msg)
    {
        // The capacity of 6 matches the six keys this record ends up with: msgid, srcid, ttdelay,
        // tttime, attacker and change. The record uses msgid 170, while queued entries with msgid
        // 169 are the injuries applied below.
        var mMsg = new Dictionary<object, object>(6);
        mMsg.Add("msgid", 170);
        // srcid is a boxed uint. The comparisons below go through ToString, so they match by
        // decimal text whatever numeric type the queued entry holds.
        mMsg.Add("srcid", msg.readUnsignedInt());
        mMsg.Add("ttdelay", msg.readInt());
        dispatchMsg(InterMsg.InterProtocol.cReqDebug, "ttdelay:" + mMsg["ttdelay"]);
        // tttime is the current time from getcurtime plus the delay, narrowed to int. ttdelay must
        // be unboxed as int, the type it was read as.
        mMsg.Add("tttime", (int) (getcurtime() + (int) mMsg["ttdelay"]));
        mMsg.Add("attacker", msg.readInt());

        // change starts as a boxed int 0 and is replaced by a boxed long below only when the ghost
        // is on the map. Listeners must therefore accept either type.
        mMsg["change"] = 0;
        // Every queued message for this source is settled and removed before the death is applied.
        // i only advances when nothing is removed, because RemoveRange shifts the following
        // entries down into slot i.
        for (var i = 0; i < mDelayMsg.Count;)
        {
            var msg1 = (Dictionary<object, object>) mDelayMsg[i];
            if (msg1 != null && msg1["srcid"].ToString() == mMsg["srcid"].ToString())
            {
                var flag = true;
                // Queued injuries with msgid 169 are applied to the ghost's HP first. Queued
                // entries with other IDs for this source are dropped without being dispatched.
                if ((int) msg1["msgid"] == 169)
                {
                    //如果先死后血 复合处理
                    if (mMap.mGhosts.ContainsKey(msg1["srcid"].ToString()))
                    {
                        // For damage, newhp is applied only if it is below the current HP, and a
                        // ghost already marked dead is forced to 0. Otherwise newhp is recomputed
                        // from the current HP. Example: current HP 300, a queued newhp of 500 and
                        // a change of -100 give newhp 200 for the dispatch, while the ghost keeps
                        // 300 until the death below. change and newhp must be boxed longs, or
                        // these casts throw.
                        if ((long) msg1["change"] < 0)
                        {
                            if ((long) msg1["newhp"] < mMap.mGhosts[msg1["srcid"].ToString()].mHp)
                            {
                                mMap.mGhosts[msg1["srcid"].ToString()].mHp = (long) msg1["newhp"];
                                if (mMap.mGhosts[msg1["srcid"].ToString()].mDead != 0)
                                {
                                    mMap.mGhosts[msg1["srcid"].ToString()].mHp = 0;
                                }
                            }
                            else
                            {
                                msg1["newhp"] = mMap.mGhosts[msg1["srcid"].ToString()].mHp + (long) msg1["change"];
                            }
                        }
                        else //回血
                        {
                            // Healing is applied as sent, and is again forced to 0 for a ghost
                            // already marked dead.
                            mMap.mGhosts[msg1["srcid"].ToString()].mHp = (long) msg1["newhp"];
                            if (mMap.mGhosts[msg1["srcid"].ToString()].mDead != 0)
                            {
                                mMap.mGhosts[msg1["srcid"].ToString()].mHp = 0;
                            }
                        }
                    }

                    // freshHPMP runs for each queued injury, even when the ghost is not on the
                    // map.
                    freshHPMP();
                    if (mMap.mGhosts.ContainsKey(msg1["srcid"].ToString()))
                    {
                        // Clamps a negative HP to 0 after the refresh.
                        if (mMap.mGhosts[msg1["srcid"].ToString()].mHp < 0) mMap.mGhosts[msg1["srcid"].ToString()].mHp = 0;
                    }

                    // flag is still true here, so each settled injury is dispatched as
                    // cNotifyInjury before it leaves the queue.
                    if (flag) dispatchMsg(InterMsg.InterProtocol.cNotifyInjury, msg1);
                }

                mDelayMsg.RemoveRange(i, 1);
            }
            else
            {
                i++;
            }
        }

        // Death records the lost HP as a negative change, then zeroes HP and marks the ghost dead.
        // Example: HP 850 gives a change of -850. For an unknown ghost, change stays 0 and nothing
        // is marked.
        if (mMap.mGhosts.ContainsKey(mMsg["srcid"].ToString()))
        {
            mMsg["change"] = -mMap.mGhosts[mMsg["srcid"].ToString()].mHp;
            mMap.mGhosts[mMsg["srcid"].ToString()].mHp = 0;
            mMap.mGhosts[mMsg["srcid"].ToString()].mDead = 1;
        }

        // Dispatched whether or not the ghost was on the map.
        dispatchMsg(InterMsg.InterProtocol.cNotifyDie, mMsg);
    }
}

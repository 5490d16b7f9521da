/*
 * Decodes one server message for the client. A short command id is read from the ByteArray first.
 * The switch case for that id then reads the payload in wire order, updates shared client state
 * and usually dispatches the command with a decoded payload. That state includes the main
 * character, map ghosts keyed by id text, the character and guild lists, chat history, the
 * delayed-message queue and static item and currency dictionaries. Many ids go whole to a named
 * handler method on the same class, and ids without a case go to S_C_OnNewMessageReceived. Fields
 * are read strictly in sequence, so an extra, missing or wrongly sized read in any case shifts
 * every later field of that message.
 */
using System;
using UnityEngine;
using InterMsg;
using AllaNor;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;

public partial class InterClient : MonoBehaviour
{
    /// <summary>
    /// Reads the command id and runs the matching case. Each case must leave the stream positioned
    /// after its own fields. Most cases end with dispatchMsg, carrying a value, a dictionary or a
    /// client object. After the switch the command is remembered in mLastCommand unless a case
    /// returns early.
    /// </summary>
    private void ParseMsg(ByteArray mMsg)
    {
        // The command id is the only field read before the switch and is read as a short. Every
        // case starts reading its payload right after it, in the exact order and widths the server
        // writes them.
        int command = mMsg.readShort();
        // Shared by the guild-list and guild-info cases below. Each assigns a fresh InterGuild
        // here before filling it, so no guild object is reused between messages.
        InterGuild interguild = null;
        switch (command)
        {
            case InterProtocol.cResAuthenticate:
            {
                // The single int result is passed on unchanged as the dispatch payload. No client
                // state is touched.
                int nValue = mMsg.readInt();
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.cResEnterGame:
            {
                // The paired GameTimeWatchLog calls bracket this case's work. The character-load
                // and map-enter cases use the same start and end pairing.
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cResEnterGame 0开始");
                int result = mMsg.readInt();
                // Only a result of 100 starts the ping cycle. Any other value is still dispatched
                // to listeners, but no ping is sent and the ping fields keep their old values.
                if (result == 100)
                {
                    InterClient interClient = this;
                    DateTime now = DateTime.Now;
                    // startdt keeps the local wall-clock time of entering the game. mPingTick
                    // keeps the getcurtime reading taken at the same moment.
                    interClient.startdt = now.ToLocalTime();
                    this.mPingTick = this.getcurtime();
                    // mPingWatchDog counts pings sent without an answer, and this increment pairs
                    // with the reset to 0 in the cResPing case. For example, it goes from 0 to 1
                    // here and returns to 0 when the ping response arrives.
                    this.mPingWatchDog += 1U;
                    // The ping request is built and sent right away, so the first round trip
                    // starts as soon as the server accepts the game entry.
                    ByteArray nMsg = this.BuildBA(InterProtocol.cReqPing);
                    this.SendMsg(nMsg);
                }
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cResEnterGame 1结束");
                this.dispatchMsg(command, result);
                break;
            }
            case InterProtocol.cResListCharacter:
            {
                // The first int of the listing is stored as mCharListChinaLimit, together with the
                // getcurtime tick at which it arrived.
                this.mCharListChinaLimit = mMsg.readInt();
                this.mCharListChinaLimitTick = this.getcurtime();
                int charCount = mMsg.readInt();
                // Both lists are rebuilt from scratch on every listing. That keeps index i of
                // LoginController.ullRoleIDList and index i of mCharList describing the same
                // character.
                this.mCharList.Clear();
                LoginController.ullRoleIDList.Clear();
                for (int i = 0; i < charCount; i++)
                {
                    // The role id comes first for each character but goes into the separate static
                    // list, not onto InterChar. The remaining fields are read in wire order into
                    // the new entry.
                    LoginController.ullRoleIDList.Add(mMsg.readInt64());
                    InterChar interChar = new InterChar();
                    interChar.mLevel = mMsg.readInt();
                    interChar.mJob = mMsg.readInt();
                    interChar.mGender = mMsg.readInt();
                    interChar.mOnline = mMsg.readInt();
                    interChar.mName = this.readString(mMsg);
                    interChar.mServerID = mMsg.readInt();
                    interChar.weapon = mMsg.readInt();
                    interChar.cloth = mMsg.readInt();
                    interChar.wing = mMsg.readInt();
                    interChar.mount = mMsg.readInt();
                    interChar.faZhen = mMsg.readInt();
                    interChar.tuTeng = mMsg.readInt();
                    interChar.country = mMsg.readInt();
                    interChar.guild = this.readString(mMsg);
                    interChar.nCE = mMsg.readInt64();
                    this.mCharList.Add(interChar);
                }
                // The nation block follows the character block in the same message. The character
                // loop must therefore consume all its fields before this count is read.
                int nationCount = mMsg.readInt();
                // Type0CountryList is rebuilt on every listing, while NationStateDic is only
                // upserted. A nation missing from this message keeps whatever state it had before.
                Global.Type0CountryList.Clear();
                for (int i = 0; i < nationCount; i++)
                {
                    int nationId = mMsg.readInt();
                    int nationState = mMsg.readInt();
                    if (Global.NationStateDic.ContainsKey(nationId))
                    {
                        Global.NationStateDic[nationId] = nationState;
                    }
                    else
                    {
                        Global.NationStateDic.Add(nationId, nationState);
                    }
                    // Only nations whose state is 1 enter Type0CountryList. For example, nation 3
                    // with state 1 and nation 5 with state 2 leave the list holding just 3, while
                    // both states are stored in NationStateDic.
                    if (nationState == 1)
                    {
                        Global.Type0CountryList.Add(nationId);
                    }
                }
                // The payload is the character count, not the list. mCharList and the role id list
                // are already filled when listeners run.
                this.dispatchMsg(command, charCount);
                break;
            }
            case InterProtocol.cResPlayerStatusCollecting:
            {
                // A collect start carries the source id and plant id under the keys src_id and
                // plantID. The end-collect case below sends only src_id.
                int srcId = mMsg.readInt();
                int plantId = mMsg.readInt();
                Dictionary<string, object> nValue13 = new Dictionary<string, object>(2);
                nValue13.Add("src_id", srcId);
                nValue13.Add("plantID", plantId);
                this.dispatchMsg(command, nValue13);
                break;
            }
            case InterProtocol.cResPPlayerStatusEndCollect:
            {
                int srcId = mMsg.readInt();
                Dictionary<string, object> nValue14 = new Dictionary<string, object>(1);
                nValue14.Add("src_id", srcId);
                this.dispatchMsg(command, nValue14);
                break;
            }
            case InterProtocol.cResCreateCharacter:
            {
                // All eight fields are read before the result is checked, so the stream is fully
                // consumed whether creation succeeded or not.
                long roleId = mMsg.readInt64();
                int result = mMsg.readInt();
                string nodeValue = this.readString(mMsg);
                // The creation time is written to mMainCharacter for every result, including
                // results other than 100.
                this.mMainCharacter.mCreatTime = mMsg.readUnsignedInt();
                int job = mMsg.readInt();
                int gender = mMsg.readInt();
                int level = mMsg.readInt();
                int country = mMsg.readInt();
                // Only a result of 100 appends a new character to mCharList. Its role id goes into
                // the payload but, unlike in the listing case, is not added to
                // LoginController.ullRoleIDList.
                if (result == 100)
                {
                    InterChar interChar2 = new InterChar();
                    interChar2.mLevel = level;
                    interChar2.mJob = job;
                    interChar2.mGender = gender;
                    interChar2.mName = nodeValue;
                    interChar2.country = country;
                    this.mCharList.Add(interChar2);
                }
                // The payload repeats the result, name, role id, country, job and gender, so
                // listeners need not look up the new mCharList entry.
                Dictionary<string, object> nValue2 = new Dictionary<string, object>(4)
                {
                    {
                        "result",
                        result
                    },
                    {
                        "resname",
                        nodeValue
                    },
                    {
                        "ullRoleID",
                        roleId
                    },
                    {
                        "country",
                        country
                    },
                    {
                        "job",
                        job
                    },
                    {
                        "gender",
                        gender
                    }
                };
                this.dispatchMsg(command, nValue2);
                break;
            }
            case InterProtocol.cResDeleteCharacter:
            {
                // The deleted character is identified by name. On a result of 100, the first
                // mCharList entry whose mName matches is removed and the loop stops at once, so
                // the removal never disturbs later iteration. If no name matches, the list is
                // unchanged.
                int nValue = mMsg.readInt();
                string b = this.readString(mMsg);
                if (nValue == 100)
                {
                    for (int j = 0; j < this.mCharList.Count; j++)
                    {
                        InterChar interChar3 = this.mCharList[j];
                        if (interChar3.mName == b)
                        {
                            this.mCharList.Remove(interChar3);
                            break;
                        }
                    }
                }
                // Only the result int is dispatched, whatever its value.
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.cNotifyCharacterLoad:
            {
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cNotifyCharacterLoad 0开始");
                // The main character is loaded field by field in wire order. mTempSrcId keeps a
                // second copy of the object id read just above it.
                this.mMainCharacter.roleID = mMsg.readInt64();
                this.mMainCharacter.mName = this.readString(mMsg);
                this.mMainCharacter.mID = mMsg.readUnsignedInt();
                this.mTempSrcId = this.mMainCharacter.mID;
                this.mMainCharacter.mX = mMsg.readFloat();
                this.mMainCharacter.mY = mMsg.readFloat();
                this.mMainCharacter.mDir = mMsg.readInt();
                this.mMainCharacter.mCloth = mMsg.readInt();
                this.mMainCharacter.mWeapon = mMsg.readInt();
                this.mMainCharacter.mHair = mMsg.readInt();
                this.mMainCharacter.mExperience = mMsg.readInt64();
                this.mMainCharacter.mLevel = mMsg.readInt();
                this.mMainCharacter.mHp = mMsg.readInt64();
                this.mMainCharacter.mMaxHp = mMsg.readInt64();
                this.mMainCharacter.mMp = mMsg.readInt64();
                this.mMainCharacter.mMaxMp = mMsg.readInt64();
                this.mMainCharacter.mJob = mMsg.readInt();
                this.mMainCharacter.mGender = mMsg.readInt();
                this.mMainCharacter.mTeXiao = mMsg.readInt();
                this.mMainCharacter.mEquipEffect = mMsg.readInt();
                this.mMainCharacter.mDiamondAccu = mMsg.readInt();
                this.mMainCharacter.mVipLevel = mMsg.readInt();
                // Ghost gender and job are copied from the values just read. mType is set to
                // InterGhost.GHOST_TYPE_THIS for the local player's ghost.
                this.mMainCharacter.mGhostGender = this.mMainCharacter.mGender;
                this.mMainCharacter.mGhostJob = this.mMainCharacter.mJob;
                this.mMainCharacter.mType = InterGhost.GHOST_TYPE_THIS;
                this.mMainCharacter.mLoadtime = mMsg.readInt();
                this.mMainCharacter.mCreatTime = mMsg.readUnsignedInt();
                this.mMainCharacter.mFromServerID = mMsg.readInt();
                this.mMainCharacter.mNation = mMsg.readInt();
                this.mMainCharacter.officeId = mMsg.readInt();
                // officeDB is looked up from the office id immediately, so
                // NationSystemPanelViewData holds the record for the office just read.
                NationSystemPanelViewData.officeDB = JsonDB.Get_country_officeDB(this.mMainCharacter.officeId);
                this.mMainCharacter.mAllyNation = mMsg.readInt();
                // Player system data and every static bag, depot, equipment, card, bead, talisman
                // and mount-skill dictionary are emptied. No entry left from a previously loaded
                // character survives into this one.
                this.mMainCharacter.mPlayerSystem.Clear();
                BagItemDic.Clear();
                DepotItemDic.Clear();
                DigDepotItemDic.Clear();
                BagItemNumDic.Clear();
                CurrencyNumDic.Clear();
                PetItemDic.Clear();
                EquipInRole.Clear();
                EquipInBag.Clear();
                FourSysEquipInBag.Clear();
                CardBagItemDic.Clear();
                CardBagNumDic.Clear();
                DragonBeadBagItemDic.Clear();
                EquipDragonBeadItemDic.Clear();
                BaGuaItemDic.Clear();
                LingFuBagItemDic.Clear();
                ShenBing_BaGuaItemDic.Clear();
                ShenBing_LingFuBagItemDic.Clear();
                MountSkillBookItemDic.Clear();
                MountSkilItemDic.Clear();
                // The main character is registered in mMap.mGhosts under its id as decimal text,
                // the key form every ghost lookup in this method uses. The movement, HP and guild
                // cases below therefore also find the local player.
                this.mMap.mGhosts[this.mMainCharacter.mID.ToString()] = this.mMainCharacter;
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cNotifyCharacterLoad 1结束");
                // The dispatch payload is the mMainCharacter object itself, filled before
                // listeners run.
                this.dispatchMsg(command, this.mMainCharacter);
                break;
            }
            case InterProtocol.cNotifyAttributeChange:
            {
                // The old combat power and five stats (mAC, mMAC, mAccuracy, mDodge, mCritRate)
                // are captured before any field is overwritten. They feed oldAllce and the
                // attrChange deltas at the end of this case.
                long oldAllce = this.mMainCharacter.mAllce;
                int acValue = this.mMainCharacter.mAC;
                int macValue = this.mMainCharacter.mMAC;
                int accuracyValue = this.mMainCharacter.mAccuracy;
                int dodgeValue = this.mMainCharacter.mDodge;
                int critRateValue = this.mMainCharacter.mCritRate;
                this.mMainCharacter.mWalkSpeed = mMsg.readInt();
                this.mMainCharacter.attack_speed = mMsg.readInt();
                this.mMainCharacter.mLuckyValue = mMsg.readInt();
                this.mMainCharacter.mVipLevel = mMsg.readInt();
                this.mMainCharacter.mAngerMax = mMsg.readInt();
                this.mMainCharacter.mZhenqi = mMsg.readInt();
                this.mMainCharacter.mAllce = mMsg.readInt64();
                // A count above 50 returns from ParseMsg at once. The seven fields read above stay
                // updated, while mAttriDic and the mapped stat fields keep their old values.
                // Nothing is dispatched, and mLastCommand is not set because the return skips the
                // assignment after the switch.
                int intAttrCount = mMsg.readInt();
                if (intAttrCount > 50)
                {
                    return;
                }
                // Int-valued and long-valued attributes share one dictionary keyed by attribute
                // id. Values are boxed as int or long according to the block they came from.
                Dictionary<int, object> attriDic = new Dictionary<int, object>();
                for (int i = 0; i < intAttrCount; i++)
                {
                    int attrKey = mMsg.readInt();
                    int attrValue = mMsg.readInt();
                    // The indexer is used rather than Add, so a key repeated within the packet
                    // keeps its last value instead of throwing.
                    attriDic[attrKey] = attrValue;
                }
                // The long block has its own count and the same limit of 50, with the same early
                // return when it is exceeded.
                int longAttrCount = mMsg.readInt();
                if (longAttrCount > 50)
                {
                    return;
                }
                for (int i = 0; i < longAttrCount; i++)
                {
                    int attrKey = mMsg.readInt();
                    long attrValue = mMsg.readInt64();
                    // A long entry with the same id as an int entry replaces it. For example, int
                    // id 4 = 30 followed by long id 4 = 35 leaves 35 under key 4.
                    attriDic[attrKey] = attrValue;
                }
                // mAttriDic is replaced as a whole, so an id absent from this message also
                // disappears from it. The typed fields below keep their previous values for any id
                // that is absent.
                this.mMainCharacter.mAttriDic = attriDic;
                // Convert.ToInt64 and Convert.ToInt32 accept either a boxed int or a boxed long,
                // so each id may arrive in either block. Convert.ToInt32 throws OverflowException
                // if a long outside the int range arrives for an int field.
                if (attriDic.ContainsKey(1))
                {
                    this.mMainCharacter.vitality = Convert.ToInt64(attriDic[1]);
                }
                if (attriDic.ContainsKey(2))
                {
                    this.mMainCharacter.mAttackMin = Convert.ToInt64(attriDic[2]);
                }
                if (attriDic.ContainsKey(3))
                {
                    this.mMainCharacter.mAttackMax = Convert.ToInt64(attriDic[3]);
                }
                if (attriDic.ContainsKey(4))
                {
                    this.mMainCharacter.mAC = Convert.ToInt32(attriDic[4]);
                }
                if (attriDic.ContainsKey(5))
                {
                    this.mMainCharacter.mMAC = Convert.ToInt32(attriDic[5]);
                }
                if (attriDic.ContainsKey(6))
                {
                    this.mMainCharacter.mAccuracy = Convert.ToInt32(attriDic[6]);
                }
                if (attriDic.ContainsKey(7))
                {
                    this.mMainCharacter.mDodge = Convert.ToInt32(attriDic[7]);
                }
                if (attriDic.ContainsKey(8))
                {
                    this.mMainCharacter.mCritRate = Convert.ToInt32(attriDic[8]);
                }
                if (attriDic.ContainsKey(9))
                {
                    this.mMainCharacter.anti_crit_rate = Convert.ToInt32(attriDic[9]);
                }
                if (attriDic.ContainsKey(10))
                {
                    this.mMainCharacter.crit_dmg_rate = Convert.ToInt32(attriDic[10]);
                }
                if (attriDic.ContainsKey(11))
                {
                    this.mMainCharacter.anti_crit_dmg_rate = Convert.ToInt32(attriDic[11]);
                }
                if (attriDic.ContainsKey(12))
                {
                    this.mMainCharacter.dmg_reduce_rate = Convert.ToInt32(attriDic[12]);
                }
                if (attriDic.ContainsKey(13))
                {
                    this.mMainCharacter.mArmor_penetration = Convert.ToInt32(attriDic[13]);
                }
                if (attriDic.ContainsKey(14))
                {
                    this.mMainCharacter.mWalkSpeed_0 = Convert.ToInt32(attriDic[14]);
                }
                if (attriDic.ContainsKey(15))
                {
                    this.mMainCharacter.attack_speed_0 = Convert.ToInt32(attriDic[15]);
                }
                if (attriDic.ContainsKey(16))
                {
                    this.mMainCharacter.mCrit_rate = Convert.ToInt32(attriDic[16]);
                }
                if (attriDic.ContainsKey(17))
                {
                    this.mMainCharacter.mResist_crit_rate = Convert.ToInt32(attriDic[17]);
                }
                if (attriDic.ContainsKey(18))
                {
                    this.mMainCharacter.mSmite_power = Convert.ToInt32(attriDic[18]);
                }
                if (attriDic.ContainsKey(19))
                {
                    this.mMainCharacter.mSmite_resist = Convert.ToInt32(attriDic[19]);
                }
                if (attriDic.ContainsKey(20))
                {
                    this.mMainCharacter.mHarm_bounce = Convert.ToInt32(attriDic[20]);
                }
                if (attriDic.ContainsKey(21))
                {
                    this.mMainCharacter.mSuck_blood_rate = Convert.ToInt32(attriDic[21]);
                }
                if (attriDic.ContainsKey(22))
                {
                    this.mMainCharacter.mWA = Convert.ToInt32(attriDic[22]);
                }
                if (attriDic.ContainsKey(23))
                {
                    this.mMainCharacter.mWAR = Convert.ToInt32(attriDic[23]);
                }
                if (attriDic.ContainsKey(24))
                {
                    this.mMainCharacter.mFA = Convert.ToInt32(attriDic[24]);
                }
                if (attriDic.ContainsKey(25))
                {
                    this.mMainCharacter.mFAR = Convert.ToInt32(attriDic[25]);
                }
                if (attriDic.ContainsKey(26))
                {
                    this.mMainCharacter.mTA = Convert.ToInt32(attriDic[26]);
                }
                if (attriDic.ContainsKey(27))
                {
                    this.mMainCharacter.mTAR = Convert.ToInt32(attriDic[27]);
                }
                if (attriDic.ContainsKey(28))
                {
                    this.mMainCharacter.sacred_dmg = Convert.ToInt32(attriDic[28]);
                }
                if (attriDic.ContainsKey(29))
                {
                    this.mMainCharacter.mCorrosion_rate = Convert.ToInt32(attriDic[29]);
                }
                if (attriDic.ContainsKey(30))
                {
                    this.mMainCharacter.mAtkAdd = Convert.ToInt32(attriDic[30]);
                }
                if (attriDic.ContainsKey(31))
                {
                    this.mMainCharacter.mAtkMinus = Convert.ToInt32(attriDic[31]);
                }
                if (attriDic.ContainsKey(32))
                {
                    this.mMainCharacter.mAtk = Convert.ToInt32(attriDic[32]);
                }
                if (attriDic.ContainsKey(33))
                {
                    this.mMainCharacter.mEAtk = Convert.ToInt32(attriDic[33]);
                }
                if (attriDic.ContainsKey(34))
                {
                    this.mMainCharacter.mEResi = Convert.ToInt32(attriDic[34]);
                }
                // Ids 10000 and 10001 feed the 64-bit maximum HP and MP fields.
                if (attriDic.ContainsKey(10000))
                {
                    this.mMainCharacter.mMaxHp = Convert.ToInt64(attriDic[10000]);
                }
                if (attriDic.ContainsKey(10001))
                {
                    this.mMainCharacter.mMaxMp = Convert.ToInt64(attriDic[10001]);
                }
                // The first dispatch carries the walk speed and the combat power before and after
                // this message, so listeners can compare oldAllce with newAllce.
                Dictionary<object, object> nValue15 = new Dictionary<object, object>(1);
                nValue15.Add("walkSpeed", this.mMainCharacter.mWalkSpeed);
                nValue15.Add("oldAllce", oldAllce);
                nValue15.Add("newAllce", this.mMainCharacter.mAllce);
                this.dispatchMsg(command, nValue15);
                // Each difference below compares the new value with the snapshot taken at the
                // start of this case, before the fields were updated.
                Dictionary<string, int> attrChange = new Dictionary<string, int>(14);
                // Only increases are reported. For example, mAC going from 120 to 150 adds wufan =
                // 30, while a drop or no change adds nothing, so attrChange can end up empty.
                int wufan = this.mMainCharacter.mAC - acValue;
                if (wufan > 0)
                {
                    attrChange.Add("wufan", wufan);
                }
                int fanban = this.mMainCharacter.mMAC - macValue;
                if (fanban > 0)
                {
                    attrChange.Add("fanban", fanban);
                }
                int mingzhong = this.mMainCharacter.mAccuracy - accuracyValue;
                if (mingzhong > 0)
                {
                    attrChange.Add("mingzhong", mingzhong);
                }
                int shanbi = this.mMainCharacter.mDodge - dodgeValue;
                if (shanbi > 0)
                {
                    attrChange.Add("shanbi", shanbi);
                }
                int baoju = this.mMainCharacter.mCritRate - critRateValue;
                if (baoju > 0)
                {
                    attrChange.Add("baoju", baoju);
                }
                // A second message follows the protocol dispatch, sent under
                // LocalMsgType.SHOW_ATTRIBUTE_CHANGE even when attrChange is empty.
                this.dispatchMsg(LocalMsgType.SHOW_ATTRIBUTE_CHANGE, attrChange);
                break;
            }
            case InterProtocol.cNotifyRebornAttributeChange:
                // The rest of this message is decoded by Character_NotifyRebornAttributeChange,
                // which receives the command id along with the message.
                this.Character_NotifyRebornAttributeChange(mMsg, command);
                break;
            case InterProtocol.cNotifyMapEnter:
            {
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cNotifyMapEnter 0开始");
                // The delayed queue, which holds the injury entries built in cNotifyInjury, is
                // emptied under the list's lock on every map entry. No injury entry queued on the
                // previous map is kept.
                List<object> delayMsg = this.mDelayMsg;
                lock (delayMsg)
                {
                    this.mDelayMsg.RemoveRange(0, this.mDelayMsg.Count);
                }
                // The map field has the form id#line. Split always returns at least one element,
                // so the text before the first '#' becomes mMap_ID and the next part becomes
                // mLine. For example, "1001#3" gives mMap_ID "1001" and mLine 3; with no '#',
                // mMap_ID is the whole text and mLine keeps its previous value.
                string[] array = this.readString(mMsg).Split(new char[]
                {
                    '#'
                });
                if (array.Length != 0)
                {
                    this.mMap.mMap_ID = array[0];
                }
                if (array.Length > 1)
                {
                    // AFUtil.ParseInt is given 0 as its fallback argument for the line part.
                    this.mMap.mLine = AFUtil.ParseInt(array[1], 0);
                }
                this.mMainCharacter.mX = mMsg.readFloat();
                this.mMainCharacter.mY = mMsg.readFloat();
                LoggerHelper.Debug("NPC==对话==解析字段==地图通知==进入==" + this.mMap.mMap_ID, null);
                // The entry position is copied into DisplayMap's static mEnterMapX and mEnterMapY
                // as well as onto the main character.
                DisplayMap.mEnterMapX = this.mMainCharacter.mX;
                DisplayMap.mEnterMapY = this.mMainCharacter.mY;
                this.mMainCharacter.mDir = mMsg.readInt();
                this.mMap.mMiniMapID = mMsg.readInt();
                this.mMap.mMapFile = this.readString(mMsg);
                this.mMap.mName = this.readString(mMsg);
                // mapFlags is read here but decoded only after the PK mode list, because that list
                // sits between them on the wire.
                int mapFlags = mMsg.readInt();
                int pkModeCount = mMsg.readInt();
                // pkMode is cleared and refilled with one int per entry, so it holds exactly the
                // modes sent for the new map.
                this.mMap.pkMode.Clear();
                for (int i = 0; i < pkModeCount; i++)
                {
                    this.mMap.pkMode.Add(mMsg.readInt());
                }
                // Bit 0 of mapFlags sets mRunMonster and bit 1 sets mRunPlayer. For example, flags
                // 3 sets both, 2 sets only mRunPlayer and 0 sets neither.
                this.mMap.mRunMonster = ((mapFlags & 1) != 0);
                this.mMap.mRunPlayer = ((mapFlags & 2) != 0);
                // Safe areas and stop-block positions are replaced only when
                // DisplayMap.IsSameMapVdm returns false, and are kept otherwise. The mini NPC
                // list, the mini ghosts and the ground block lists are reset on every entry.
                if (!DisplayMap.IsSameMapVdm())
                {
                    this.mMap.mSafeArea = new Dictionary<int, InterMapSafeArea>();
                    this.mMap.mMapStopBlockPos = new Dictionary<int, InterMapBlockFlagPos>();
                }
                this.mMap.mMiniNpc = new List<InterMapMiniNpc>();
                this.mMap.mMiniGhosts = new Dictionary<object, InterGhost>();
                DisplayGround.mBlockKeyList.Clear();
                DisplayGround.mBlockList.Clear();
                // ResetMapState is called only when a ground object already exists; otherwise this
                // step is skipped.
                if (DisplayMap.mGround != null)
                {
                    DisplayMap.mGround.ResetMapState();
                }
                GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法cNotifyMapEnter 1结束");
                // Listeners receive the whole mMap object after all of its fields for the new map
                // are set.
                this.dispatchMsg(command, this.mMap);
                break;
            }
            case InterProtocol.cNotifyMapMeet:
                this.netNotifyMapMeet(mMsg);
                break;
            case InterProtocol.cNotifyMapLeave:
                // On leaving, the current map id and file are kept as mLastMap_ID and mLastMapFile
                // before mMap_ID is blanked and the position zeroed. Nothing is read from the
                // message.
                this.mMap.mLastMap_ID = this.mMap.mMap_ID;
                LoggerHelper.Debug("NPC==对话==解析字段==地图通知==离开==" + this.mMap.mLastMap_ID, null);
                this.mMap.mLastMapFile = this.mMap.mMapFile;
                this.mMap.mMap_ID = "";
                this.mMainCharacter.mX = 0f;
                this.mMainCharacter.mY = 0f;
                this.dispatchMsg(command, null);
                // After the protocol dispatch, a separate local OPEN_FAILED_UI message is sent
                // with no payload.
                MsgDispatch.SendMsg(LocalMsgType.OPEN_FAILED_UI, null);
                break;
            case InterProtocol.cNotifyMapBye:
            {
                uint nValue3 = mMsg.readUnsignedInt();
                string key4 = nValue3.ToString();
                // The dispatch happens before the ghost is removed from mGhosts, so a listener
                // called during dispatchMsg can still look up the departing ghost by its id key.
                this.dispatchMsg(command, nValue3);
                if (this.mMap.mGhosts.ContainsKey(key4))
                {
                    this.mMap.mGhosts.Remove(key4);
                }
                break;
            }
            case InterProtocol.cNotifyMapChat:
            {
                // Map chat entries are built in wire order and tagged with a channel label from
                // Global.GetTip. The other chat cases below use the same dictionary shape with
                // more or fewer fields.
                Dictionary<object, object> dictionary19 = new Dictionary<object, object>(5);
                dictionary19.Add("srcid", mMsg.readUnsignedInt());
                dictionary19.Add("ullRoleID", mMsg.readInt64());
                dictionary19.Add("name", this.readString(mMsg));
                dictionary19.Add("msg", this.readString(mMsg));
                dictionary19.Add("type", Global.GetTip("P_S_10286", new object[0]));
                dictionary19.Add("countryId", mMsg.readInt());
                dictionary19.Add("office", mMsg.readInt());
                // Each entry is appended to mChatHistroy before dispatch. When the count then
                // exceeds 300 the oldest entry is removed, so the 301st message evicts index 0 and
                // the history stays at 300.
                this.mChatHistroy.Add(dictionary19);
                this.dispatchMsg(command, dictionary19);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                break;
            }
            case InterProtocol.cNotifyHornChat:
            {
                // Horn chat adds the VIP flag, head background, chat bubble, head icon and sex to
                // map chat's fields. Its read order is the wire order and differs from world and
                // private chat.
                Dictionary<object, object> dictionary22 = new Dictionary<object, object>(12);
                dictionary22.Add("srcid", mMsg.readUnsignedInt());
                dictionary22.Add("ullRoleID", mMsg.readInt64());
                dictionary22.Add("vipflag", mMsg.readInt());
                dictionary22.Add("name", this.readString(mMsg));
                dictionary22.Add("msg", this.readString(mMsg));
                dictionary22.Add("type", Global.GetTip("P_S_10287", new object[0]));
                dictionary22.Add("headBackgroundID", mMsg.readInt());
                dictionary22.Add("chatBubbleID", mMsg.readInt());
                dictionary22.Add("headIconID", mMsg.readInt());
                dictionary22.Add("sex", mMsg.readInt());
                dictionary22.Add("countryId", mMsg.readInt());
                dictionary22.Add("office", mMsg.readInt());
                // Horn chat shares mChatHistroy and its 300-entry cap with the other channels.
                this.mChatHistroy.Add(dictionary22);
                this.dispatchMsg(command, dictionary22);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                break;
            }
            case InterProtocol.cNotifyWorldChat:
            {
                LoggerHelper.Debug("频道消息==世界频道", null);
                // World chat reads job, title and level between the VIP flag and the name. It also
                // has an extra flag after the message text.
                Dictionary<object, object> dictionary23 = new Dictionary<object, object>(16);
                dictionary23.Add("srcid", mMsg.readUnsignedInt());
                dictionary23.Add("ullRoleID", mMsg.readInt64());
                dictionary23.Add("vipflag", mMsg.readInt());
                dictionary23.Add("job", mMsg.readInt());
                dictionary23.Add("title", mMsg.readInt());
                dictionary23.Add("level", mMsg.readInt());
                dictionary23.Add("name", this.readString(mMsg));
                dictionary23.Add("msg", this.readString(mMsg));
                dictionary23.Add("type", Global.GetTip("C_word", new object[0]));
                dictionary23.Add("flag", mMsg.readInt());
                dictionary23.Add("headBackgroundID", mMsg.readInt());
                dictionary23.Add("chatBubbleID", mMsg.readInt());
                dictionary23.Add("headIconID", mMsg.readInt());
                dictionary23.Add("sex", mMsg.readInt());
                dictionary23.Add("countryId", mMsg.readInt());
                dictionary23.Add("office", mMsg.readInt());
                // World chat joins the shared history with the same cap of 300.
                this.mChatHistroy.Add(dictionary23);
                this.dispatchMsg(command, dictionary23);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                // Global.AutoPlaySoundMessage is called after world, country, ally, guild, group
                // and nearby chat. Map, horn and private chat do not call it.
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.cNotifyCountryChat:
            {
                LoggerHelper.Debug("频道消息==国家频道", null);
                // Country chat starts with the name and message text, unlike the channels above,
                // which start with a source id or role id.
                Dictionary<object, object> dictionary20 = new Dictionary<object, object>();
                dictionary20.Add("name", this.readString(mMsg));
                dictionary20.Add("msg", this.readString(mMsg));
                dictionary20.Add("ullRoleID", mMsg.readInt64());
                // The int read under type only advances the stream. The next statement overwrites
                // its value with the channel label.
                dictionary20.Add("type", mMsg.readInt());
                dictionary20["type"] = Global.GetTip("C_Country", new object[0]);
                dictionary20.Add("job", mMsg.readInt());
                dictionary20.Add("sex", mMsg.readInt());
                dictionary20.Add("headIconID", mMsg.readInt());
                dictionary20.Add("chatBubbleID", mMsg.readInt());
                dictionary20.Add("office", mMsg.readInt());
                // Country chat carries no country id on the wire, so the main character's own
                // nation is filled in. The ally channel below reads its country id from the
                // message instead.
                dictionary20.Add("countryId", Global.mInterClient.mMainCharacter.mNation);
                this.mChatHistroy.Add(dictionary20);
                this.dispatchMsg(command, dictionary20);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.cNotifyCountryAllyChat:
            {
                LoggerHelper.Debug("频道消息==盟国频道", null);
                // Ally chat follows the country chat layout, but with a country id read from the
                // wire before the office field.
                Dictionary<object, object> dictionary21 = new Dictionary<object, object>();
                dictionary21.Add("name", this.readString(mMsg));
                dictionary21.Add("msg", this.readString(mMsg));
                dictionary21.Add("ullRoleID", mMsg.readInt64());
                // As in country chat, this int is read only to keep the stream in step and is then
                // replaced by the label.
                dictionary21.Add("type", mMsg.readInt());
                dictionary21["type"] = Global.GetTip("C_CountryAlly", new object[0]);
                dictionary21.Add("job", mMsg.readInt());
                dictionary21.Add("sex", mMsg.readInt());
                dictionary21.Add("headIconID", mMsg.readInt());
                dictionary21.Add("chatBubbleID", mMsg.readInt());
                dictionary21.Add("countryId", mMsg.readInt());
                dictionary21.Add("office", mMsg.readInt());
                this.mChatHistroy.Add(dictionary21);
                this.dispatchMsg(command, dictionary21);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.cNotifyPrivateChat:
            {
                // Private chat places the name right after the role id, before the VIP flag, job,
                // title and level.
                Dictionary<object, object> dictionary24 = new Dictionary<object, object>(15);
                dictionary24.Add("srcid", mMsg.readUnsignedInt());
                dictionary24.Add("ullRoleID", mMsg.readInt64());
                dictionary24.Add("name", this.readString(mMsg));
                dictionary24.Add("vipflag", mMsg.readInt());
                dictionary24.Add("job", mMsg.readInt());
                dictionary24.Add("title", mMsg.readInt());
                dictionary24.Add("level", mMsg.readInt());
                dictionary24.Add("msg", this.readString(mMsg));
                dictionary24.Add("type", Global.GetTip("F_pri_chat", new object[0]));
                dictionary24.Add("headBackgroundID", mMsg.readInt());
                dictionary24.Add("chatBubbleID", mMsg.readInt());
                dictionary24.Add("headIconID", mMsg.readInt());
                dictionary24.Add("sex", mMsg.readInt());
                dictionary24.Add("countryId", mMsg.readInt());
                dictionary24.Add("office", mMsg.readInt());
                this.mChatHistroy.Add(dictionary24);
                this.dispatchMsg(command, dictionary24);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                // Private chat also sends its entry through the RedPointState local message after
                // the dispatch and history trim.
                MsgDispatch.SendMsg("RedPointState", dictionary24);
                break;
            }
            case InterProtocol.cNotifyGuildChat:
            {
                LoggerHelper.Debug("频道消息==帮派频道", null);
                // Guild chat has no source id, ends with the country id and has no office field.
                Dictionary<object, object> dictionary25 = new Dictionary<object, object>(14);
                dictionary25.Add("ullRoleID", mMsg.readInt64());
                dictionary25.Add("name", this.readString(mMsg));
                dictionary25.Add("vipflag", mMsg.readInt());
                dictionary25.Add("job", mMsg.readInt());
                dictionary25.Add("title", mMsg.readInt());
                dictionary25.Add("level", mMsg.readInt());
                dictionary25.Add("msg", this.readString(mMsg));
                dictionary25.Add("type", Global.GetTip("P_S_10288", new object[0]));
                dictionary25.Add("headBackgroundID", mMsg.readInt());
                dictionary25.Add("chatBubbleID", mMsg.readInt());
                dictionary25.Add("headIconID", mMsg.readInt());
                dictionary25.Add("sex", mMsg.readInt());
                dictionary25.Add("countryId", mMsg.readInt());
                this.mChatHistroy.Add(dictionary25);
                this.dispatchMsg(command, dictionary25);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.cNotifyTurn:
            {
                Dictionary<object, object> dictionary26 = new Dictionary<object, object>(2);
                dictionary26.Add("srcid", mMsg.readUnsignedInt());
                dictionary26.Add("dir", mMsg.readInt());
                // Ghost keys are the decimal text of the id. Dictionary values are unboxed with
                // the exact type they were read as: uint for srcid, int for dir, float for
                // coordinates. Changing a read type also requires changing these casts, or the
                // unboxing throws InvalidCastException.
                string key9 = dictionary26["srcid"].ToString();
                // The direction is applied only to a ghost already in mGhosts; the message is
                // dispatched either way.
                if (this.mMap.mGhosts.ContainsKey(key9))
                {
                    this.mMap.mGhosts[key9].mDir = (int)dictionary26["dir"];
                }
                this.dispatchMsg(command, dictionary26);
                break;
            }
            case InterProtocol.cNotifyWalk:
            {
                Dictionary<object, object> dictionary27 = new Dictionary<object, object>(5);
                // The walk packet interleaves its fields: new x, direction, source id, new y, an
                // unused int, then the walk speed gap.
                dictionary27.Add("newx", mMsg.readFloat());
                dictionary27.Add("dir", mMsg.readInt());
                dictionary27.Add("srcid", mMsg.readUnsignedInt());
                dictionary27.Add("newy", mMsg.readFloat());
                // This int is read only to step past it, and its value is not kept.
                mMsg.readInt();
                int walkSpeedGap = mMsg.readInt();
                dictionary27.Add("walkSpeedGap", walkSpeedGap);
                string key10 = dictionary27["srcid"].ToString();
                // A known ghost gets the new direction and position; an unknown id only reaches
                // listeners.
                if (this.mMap.mGhosts.ContainsKey(key10))
                {
                    InterGhost interGhost9 = this.mMap.mGhosts[key10];
                    interGhost9.mDir = (int)dictionary27["dir"];
                    interGhost9.mX = (float)dictionary27["newx"];
                    interGhost9.mY = (float)dictionary27["newy"];
                }
                this.dispatchMsg(command, dictionary27);
                break;
            }
            case InterProtocol.cNotifyForceMove:
            {
                // A forced move updates a known ghost the same way a walk does. Its action value
                // is only passed on to listeners.
                Dictionary<object, object> dictionary28 = new Dictionary<object, object>(5);
                dictionary28.Add("srcid", mMsg.readUnsignedInt());
                dictionary28.Add("newx", mMsg.readFloat());
                dictionary28.Add("newy", mMsg.readFloat());
                dictionary28.Add("dir", mMsg.readInt());
                dictionary28.Add("action", mMsg.readInt());
                string key11 = dictionary28["srcid"].ToString();
                if (this.mMap.mGhosts.ContainsKey(key11))
                {
                    InterGhost interGhost10 = this.mMap.mGhosts[key11];
                    interGhost10.mDir = (int)dictionary28["dir"];
                    interGhost10.mX = (float)dictionary28["newx"];
                    interGhost10.mY = (float)dictionary28["newy"];
                }
                this.dispatchMsg(command, dictionary28);
                break;
            }
            case InterProtocol.cResWalk:
            {
                // The walk response is for the main character. A non-negative step is stored as
                // mMoveStepRes, while a negative step leaves mMoveStepRes unchanged.
                int moveStep = mMsg.readInt();
                if (moveStep >= 0)
                {
                    this.mMoveStepRes = moveStep;
                }
                Dictionary<object, object> dictionary29 = new Dictionary<object, object>(4);
                dictionary29.Add("dir", mMsg.readInt());
                dictionary29.Add("newy", mMsg.readFloat());
                dictionary29.Add("newx", mMsg.readFloat());
                // Direction and position are applied to the main character before the step check,
                // so they update even when nothing is dispatched.
                this.mMainCharacter.mDir = (int)dictionary29["dir"];
                this.mMainCharacter.mX = (float)dictionary29["newx"];
                this.mMainCharacter.mY = (float)dictionary29["newy"];
                dictionary29.Add("walkSpeedGap", mMsg.readInt());
                // Listeners are notified only when mMoveStep equals mMoveStepRes, which drops
                // responses to older steps. With mMoveStep 7, a response for step 5 updates the
                // position silently, while step 7 is dispatched with moveStep 7. A negative step
                // dispatches with the main character's id as srcid, provided the stored steps
                // already match.
                if (this.mMoveStep == this.mMoveStepRes)
                {
                    if (moveStep < 0)
                    {
                        dictionary29.Add("srcid", this.mMainCharacter.mID);
                    }
                    else
                    {
                        dictionary29.Add("moveStep", moveStep);
                    }
                    // The payload is sent under cResRun, not under the cResWalk command that
                    // arrived.
                    this.dispatchMsg(InterProtocol.cResRun, dictionary29);
                }
                break;
            }
            case InterProtocol.cResNPCTalk:
            {
                // NPC talk and talk-window replies are passed on as dictionaries without touching
                // client state.
                Dictionary<object, object> dictionary30 = new Dictionary<object, object>(5);
                dictionary30.Add("srcid", mMsg.readUnsignedInt());
                dictionary30.Add("flags", mMsg.readInt());
                dictionary30.Add("param", mMsg.readInt());
                dictionary30.Add("title", this.readString(mMsg));
                dictionary30.Add("msg", this.readString(mMsg));
                this.dispatchMsg(command, dictionary30);
                break;
            }
            case InterProtocol.cResNPCTalkWindow:
            {
                Dictionary<object, object> dictionary31 = new Dictionary<object, object>(4);
                dictionary31.Add("srcid", mMsg.readUnsignedInt());
                dictionary31.Add("windowid", mMsg.readInt());
                dictionary31.Add("talkid", mMsg.readInt());
                dictionary31.Add("msg", this.readString(mMsg));
                this.dispatchMsg(command, dictionary31);
                break;
            }
            case InterProtocol.cNotifyNpcName:
            {
                // A collection initializer evaluates its entries top to bottom, so the reads still
                // happen in wire order.
                Dictionary<object, object> nValue5 = new Dictionary<object, object>(4)
                {
                    {
                        "srcid",
                        mMsg.readUnsignedInt()
                    },
                    {
                        "time",
                        mMsg.readInt()
                    },
                    {
                        "title",
                        this.readString(mMsg)
                    },
                    {
                        "msg",
                        this.readString(mMsg)
                    }
                };
                this.dispatchMsg(command, nValue5);
                break;
            }
            case InterProtocol.cNotifyInjury:
            {
                Dictionary<object, object> dictionary = new Dictionary<object, object>(10);
                // Injury messages are not dispatched directly. Each becomes an entry in mDelayMsg,
                // tagged with the fixed value 169 under msgid and with the time it is due.
                dictionary.Add("msgid", 169);
                dictionary.Add("srcid", mMsg.readUnsignedInt());
                dictionary.Add("newhp", mMsg.readInt64());
                dictionary.Add("change", mMsg.readInt64());
                dictionary.Add("ttdelay", mMsg.readInt());
                dictionary.Add("attacker", mMsg.readInt());
                // tttime is the current getcurtime value plus the delay from the message; for
                // example, 5000 plus a ttdelay of 200 gives 5200. ttdelay must be added to the
                // dictionary before this statement, because it is read back from there.
                dictionary.Add("tttime", (int)((long)this.getcurtime() + (int)dictionary["ttdelay"]));
                dictionary.Add("flags", mMsg.readInt());
                dictionary.Add("nAttackerType", mMsg.readInt());
                // In this method mDelayMsg is only changed under its own lock: here, in the
                // map-enter clear and in the relive removal.
                List<object> delayMsg = this.mDelayMsg;
                lock (delayMsg)
                {
                    this.mDelayMsg.Add(dictionary);
                }
                break;
            }
            case InterProtocol.cNotifyDie:
                // Death handling is done by netNotifyPlayerDie after a debug line records the
                // receipt.
                LoggerHelper.Debug("死亡复活==收到数据==333==死亡通知", null);
                this.netNotifyPlayerDie(mMsg);
                break;
            case InterProtocol.cNotifySlaveState:
                // The bare int that follows the command is dispatched as the payload.
                this.dispatchMsg(command, mMsg.readInt());
                break;
            case InterProtocol.cNotifyPlayerChange:
                this.netNotifyPlayerChange(mMsg);
                break;
            case InterProtocol.cNotyfyInfoAvatarChange:
                this.netNotyfyInfoAvatarChange(mMsg);
                break;
            case InterProtocol.cNtyPickUpEffect:
                this.netNotifyPickUpEffect(mMsg);
                break;
            case InterProtocol.cNotifyItemChangePack:
                this.netNotifyItemChangePackage(mMsg);
                break;
            case InterProtocol.cNotifyGemStonePosChange:
                this.notifyGemStonePosChange(mMsg);
                break;
            case InterProtocol.cNotifyNameAdd:
            {
                InterGhost interGhost3 = null;
                // A ghost entry is created if the id is unknown. The lookup that follows therefore
                // always succeeds, and every message sets the names and dispatches the id.
                uint ghostId = mMsg.readUnsignedInt();
                string nodeValue2 = this.readString(mMsg);
                string ticket = this.readString(mMsg);
                if (!this.mMap.mGhosts.ContainsKey(ghostId.ToString()))
                {
                    this.mMap.mGhosts[ghostId.ToString()] = new InterGhost();
                }
                if (this.mMap.mGhosts.ContainsKey(ghostId.ToString()))
                {
                    interGhost3 = this.mMap.mGhosts[ghostId.ToString()];
                    interGhost3.mNamePre = nodeValue2;
                    // Replace removes every occurrence of the marker. A prefix without the marker
                    // leaves mIconAdd at whatever value it already had.
                    if (interGhost3.mNamePre.IndexOf("##icon##") >= 0)
                    {
                        interGhost3.mIconAdd = 1;
                        // The marker is stripped from mNamePre; mIconAdd records that it was there.
                        interGhost3.mNamePre = interGhost3.mNamePre.Replace("##icon##", "");
                    }
                    interGhost3.mNamePro = ticket;
                    this.dispatchMsg(command, ghostId);
                }
                break;
            }
            case InterProtocol.cNotifySkillChange:
            {
                // Skill entries live in mMainCharacter.mSkills keyed by skill type, and are
                // created on first mention.
                int skillType = -1;
                skillType = mMsg.readInt();
                int skillLevel = mMsg.readInt();
                int nValue4 = mMsg.readInt();
                if (!this.mMainCharacter.mSkills.ContainsKey(skillType))
                {
                    this.mMainCharacter.mSkills[skillType] = new InterSkill();
                }
                InterSkill interSkill = (InterSkill)this.mMainCharacter.mSkills[skillType];
                // The old level is captured before it is overwritten, because the upgrade sound
                // depends on the comparison.
                int mLevel = interSkill.mLevel;
                interSkill.mTypeID = skillType;
                interSkill.mLevel = skillLevel;
                interSkill.mPos = nValue4;
                // The sound plays only when a previous level existed and rose. For example, 3 to 4
                // plays it, while an entry at level 0 going to 1 does not.
                if (mLevel != 0 && interSkill.mLevel > mLevel)
                {
                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "upgradeskill", true);
                }
                if (skillType == 0)
                {
                    this.mMainCharacter.mSkills = new Dictionary<object, object>();
                }
                // skill_Exp is always 0 in the payload, since no experience field is read from
                // this message.
                Dictionary<object, object> nValue5 = new Dictionary<object, object>(1)
                {
                    {
                        "skill_type",
                        skillType
                    },
                    {
                        "skill_Level",
                        skillLevel
                    },
                    {
                        "skill_Exp",
                        0
                    },
                    {
                        "skill_pos",
                        nValue4
                    }
                };
                this.dispatchMsg(command, nValue5);
                break;
            }
            case InterProtocol.cNotifyUseSkill:
            {
                Dictionary<object, object> dictionary32 = new Dictionary<object, object>(7);
                dictionary32.Add("srcid", mMsg.readUnsignedInt());
                dictionary32.Add("skill_type", mMsg.readInt());
                // skill_name is built from the type, so type 12 gives "skill12".
                dictionary32.Add("skill_name", "skill" + dictionary32["skill_type"]);
                dictionary32.Add("paramX", mMsg.readFloat());
                dictionary32.Add("paramY", mMsg.readFloat());
                dictionary32.Add("paramID", mMsg.readUnsignedInt());
                dictionary32.Add("skill_id", mMsg.readInt());
                dictionary32.Add("godSkillAppearType", mMsg.readInt());
                this.dispatchMsg(command, dictionary32);
                break;
            }
            case InterProtocol.cNotifyBossUseSkill:
            {
                // For boss skill use, the second int is passed on as skillTypeId alongside the
                // source id and type. Nothing is stored.
                int nSrcId2 = mMsg.readInt();
                int nSelectIndex = mMsg.readInt();
                int type = mMsg.readInt();
                Dictionary<object, object> nValue9 = new Dictionary<object, object>();
                nValue9.Add("srcId", nSrcId2);
                nValue9.Add("skillTypeId", nSelectIndex);
                nValue9.Add("type", type);
                this.dispatchMsg(command, nValue9);
                break;
            }
            case InterProtocol.S_C_TriggerJump:
            {
                // Jump trigger results are read in wire order and passed on. No ghost position is
                // updated here.
                Dictionary<object, object> nValue9 = new Dictionary<object, object>(7);
                nValue9.Add("result", mMsg.readInt());
                nValue9.Add("srcid", mMsg.readInt());
                nValue9.Add("startX", mMsg.readFloat());
                nValue9.Add("startY", mMsg.readFloat());
                nValue9.Add("endX", mMsg.readFloat());
                nValue9.Add("endY", mMsg.readFloat());
                nValue9.Add("type", mMsg.readInt());
                this.dispatchMsg(command, nValue9);
                break;
            }
            case InterProtocol.cNotifyTriggerGhostItem:
                // Both uints are read only to consume the message; nothing is stored or
                // dispatched.
                mMsg.readUnsignedInt();
                mMsg.readUnsignedInt();
                break;
            case InterProtocol.cNotifyPlayerRoleID:
            {
                // The role id is attached to a ghost. An unknown id first gets a bare InterGhost
                // with only mID set. Nothing is dispatched.
                int ghostId = mMsg.readInt();
                long roleId = mMsg.readInt64();
                string ghostKey = ghostId.ToString();
                if (!this.mMap.mGhosts.ContainsKey(ghostKey))
                {
                    InterGhost interGhost6 = new InterGhost();
                    interGhost6.mID = (uint)ghostId;
                    this.mMap.mGhosts.Add(ghostKey, interGhost6);
                }
                this.mMap.mGhosts[ghostKey].roleID = roleId;
                break;
            }
            case InterProtocol.cNotifyGameMoneyChange:
            {
                Dictionary<object, object> dictionary2 = new Dictionary<object, object>(15);
                // Each entry is (currency id, new total, change). The total overwrites both the
                // matching mMainCharacter field and CurrencyNumDic, and the change goes into the
                // payload under a per-currency key.
                int currencyCount = mMsg.readInt();
                for (int k = 0; k < currencyCount; k++)
                {
                    int currencyId = mMsg.readInt();
                    int total = mMsg.readInt();
                    int change = mMsg.readInt();
                    // Ids without a case hit continue and are skipped without error. A currency id
                    // repeated within one packet makes dictionary2.Add throw on its second
                    // occurrence.
                    switch (currencyId)
                    {
                        case 19000:
                            this.mMainCharacter.mCourage = total;
                            CurrencyNumDic[19000] = total;
                            dictionary2.Add("courage_change", change);
                            break;
                        case 19007:
                            this.mMainCharacter.mHonor = total;
                            CurrencyNumDic[19007] = total;
                            dictionary2.Add("honor_change", change);
                            break;
                        case 19008:
                        {
                            // The delta sent to GameSdkManager is computed from the previously
                            // stored total, so it must run before mDiamond is overwritten. For
                            // example, 500 stored and 450 received sends "-50". It is computed
                            // separately from the change field read from the message.
                            int diamondDelta = total - this.mMainCharacter.mDiamond;
                            GameSdkManager._instance.CommonUToS("transactionInfo", diamondDelta.ToString());
                            this.mMainCharacter.mDiamond = total;
                            CurrencyNumDic[19008] = total;
                            dictionary2.Add("diamond_change", change);
                            break;
                        }
                        case 19009:
                        {
                            // The bound currency follows the same order under the bindCoinUpload
                            // key: delta from the old mDiamondBind first, then overwrite.
                            int bindDiamondDelta = total - this.mMainCharacter.mDiamondBind;
                            GameSdkManager._instance.CommonUToS("bindCoinUpload", bindDiamondDelta.ToString());
                            this.mMainCharacter.mDiamondBind = total;
                            CurrencyNumDic[19009] = total;
                            dictionary2.Add("diamond_bind_change", change);
                            break;
                        }
                        case 19010:
                            this.mMainCharacter.mSkillPotential = total;
                            CurrencyNumDic[19010] = total;
                            dictionary2.Add("skill_potential_change", change);
                            break;
                        case 19011:
                            this.mMainCharacter.mGold = total;
                            CurrencyNumDic[19011] = total;
                            dictionary2.Add("gold_change", change);
                            break;
                        case 19012:
                            this.mMainCharacter.mBangGong = total;
                            CurrencyNumDic[19012] = total;
                            dictionary2.Add("banggong_change", change);
                            break;
                        case 19013:
                            this.mMainCharacter.mHuntingIntegrate = total;
                            CurrencyNumDic[19013] = total;
                            dictionary2.Add("huntintegrate_change", change);
                            break;
                        case 19014:
                            this.mMainCharacter.mGangMoney = total;
                            CurrencyNumDic[19014] = total;
                            dictionary2.Add("gangmoney_change", change);
                            break;
                        case 19015:
                            this.mMainCharacter.mGangConstruction = total;
                            CurrencyNumDic[19015] = total;
                            dictionary2.Add("gangconstruction_change", change);
                            break;
                        case 19016:
                            this.mMainCharacter.mShengWang = total;
                            CurrencyNumDic[19016] = total;
                            dictionary2.Add("shengwang_change", change);
                            break;
                        case 19017:
                            this.mMainCharacter.mYinzi = total;
                            CurrencyNumDic[19017] = total;
                            dictionary2.Add("yinzi_change", change);
                            break;
                        case 19019:
                            this.mMainCharacter.mGongXun = total;
                            CurrencyNumDic[19019] = total;
                            dictionary2.Add("gongxun_change", change);
                            break;
                        case 19021:
                            this.mMainCharacter.mAchievePoint = total;
                            CurrencyNumDic[19021] = total;
                            dictionary2.Add("achievepoint_change", change);
                            break;
                        case 19022:
                            this.mMainCharacter.mGnosisValue = total;
                            CurrencyNumDic[19022] = total;
                            dictionary2.Add("gnosisValue_change", change);
                            break;
                        case 19030:
                            this.mMainCharacter.mSpiritValue = total;
                            CurrencyNumDic[19030] = total;
                            dictionary2.Add("spiritValue_change", change);
                            break;
                        case 19033:
                            this.mMainCharacter.mGodPowerScore = total;
                            CurrencyNumDic[19033] = total;
                            dictionary2.Add("godpowerscore_change", change);
                            break;
                        case 19034:
                            this.mMainCharacter.mBloodValue = total;
                            CurrencyNumDic[19034] = total;
                            dictionary2.Add("bloodValue_change", change);
                            break;
                        case 19035:
                            // 19035 updates only CurrencyNumDic; no mMainCharacter field is set
                            // for it.
                            CurrencyNumDic[19035] = total;
                            dictionary2.Add("heroValue_change", change);
                            break;
                        case 19036:
                            this.mMainCharacter.mRedPacketIntegral = total;
                            CurrencyNumDic[19036] = total;
                            dictionary2.Add("redPacketIntegral_change", change);
                            // The 19036 case also writes an info log line with the total and the
                            // change.
                            LoggerHelper.Info("收到的红包积分----》" + total + "===" + change, null, true);
                            break;
                        case 19037:
                            this.mMainCharacter.mFashionClothCoin = total;
                            CurrencyNumDic[19037] = total;
                            dictionary2.Add("fashionClothCoin_change", change);
                            break;
                        case 19038:
                            this.mMainCharacter.mDragonSuol = total;
                            CurrencyNumDic[19038] = total;
                            dictionary2.Add("dragonSoulValue_change", change);
                            break;
                        case 19039:
                            this.mMainCharacter.mDragonCrystal = total;
                            CurrencyNumDic[19039] = total;
                            dictionary2.Add("dragonCrystalValue_change", change);
                            break;
                        case 19040:
                            this.mMainCharacter.mAnchorScore = total;
                            CurrencyNumDic[19040] = total;
                            dictionary2.Add("anchor_score_change", change);
                            break;
                        case 19041:
                            this.mMainCharacter.mElreFen = total;
                            CurrencyNumDic[19041] = total;
                            dictionary2.Add("elreFen_change", change);
                            break;
                        case 19042:
                            this.mMainCharacter.mEquipTreasureHuntScore = total;
                            CurrencyNumDic[19042] = total;
                            dictionary2.Add("equiptreasurehuntscore_change", change);
                            break;
                        case 19043:
                            this.mMainCharacter.mDiamondTreasureHuntScore = total;
                            CurrencyNumDic[19043] = total;
                            dictionary2.Add("diamondtreasurehuntscore_change", change);
                            break;
                        default:
                            continue;
                    }
                }
                // One dispatch carries every change from the packet. A packet containing only
                // unknown ids dispatches an empty dictionary.
                this.dispatchMsg(command, dictionary2);
                break;
            }
            case InterProtocol.cNotifyHPMPChange:
            {
                Dictionary<object, object> dictionary3 = new Dictionary<object, object>(5);
                dictionary3.Add("id", mMsg.readUnsignedInt());
                dictionary3.Add("hp", mMsg.readInt64());
                dictionary3.Add("mp", mMsg.readInt64());
                dictionary3.Add("flag", mMsg.readInt());
                // Negative HP or MP values are clamped to 0 before they are stored or compared.
                if ((long)dictionary3["hp"] < 0L)
                {
                    dictionary3["hp"] = 0L;
                }
                if ((long)dictionary3["mp"] < 0L)
                {
                    dictionary3["mp"] = 0L;
                }
                string key2 = dictionary3["id"].ToString();
                if (this.mMap.mGhosts.ContainsKey(key2))
                {
                    // hp_change is computed against the stored HP before mHp is overwritten below.
                    // For example, stored 1000 and received 800 gives -200. It is added for the
                    // main character and for a ghost whose mOwnerID equals the main character's
                    // id.
                    if (this.mMainCharacter.mID == (uint)dictionary3["id"])
                    {
                        dictionary3.Add("hp_change", (long)dictionary3["hp"] - this.mMainCharacter.mHp);
                    }
                    if (this.mMap.mGhosts[key2].mOwnerID == (long)((ulong)this.mMainCharacter.mID))
                    {
                        dictionary3.Add("hp_change", (long)dictionary3["hp"] - this.mMap.mGhosts[key2].mHp);
                    }
                    // HP and MP are stored only for ghosts already in mGhosts. Unknown ids are
                    // still dispatched, without hp_change.
                    this.mMap.mGhosts[key2].mHp = (long)dictionary3["hp"];
                    this.mMap.mGhosts[key2].mMp = (long)dictionary3["mp"];
                }
                this.dispatchMsg(command, dictionary3);
                break;
            }
            case InterProtocol.cNotifyTaskChange:
            {
                // The task entry replaces any earlier one with the same id in
                // mMainCharacter.mTasks. taskTime is a copy of mParam_4.
                InterTask interTask = new InterTask();
                interTask.mTaskID = mMsg.readInt();
                interTask.mFlags = mMsg.readInt();
                interTask.mState = mMsg.readShort();
                interTask.mParam_1 = mMsg.readShort();
                interTask.mParam_2 = mMsg.readShort();
                interTask.mParam_3 = mMsg.readShort();
                interTask.mParam_4 = mMsg.readInt();
                interTask.taskTime = interTask.mParam_4;
                InterTask.IsShouHuBianJinTask(interTask.mTaskID);
                this.mMainCharacter.mTasks[interTask.mTaskID] = interTask;
                this.dispatchMsg(command, interTask);
                break;
            }
            case InterProtocol.cNotifyExpChange:
            {
                // Experience and the next-level threshold are stored on the main character. The
                // change value and the multiplier go only into the payload.
                this.mMainCharacter.mExperience = mMsg.readInt64();
                this.mMainCharacter.mExperienceNext = mMsg.readInt64();
                Dictionary<object, object> nValue6 = new Dictionary<object, object>(2)
                {
                    {
                        "ExperienceChangeValue",
                        mMsg.readInt64()
                    },
                    {
                        "Multiple",
                        mMsg.readInt()
                    }
                };
                this.dispatchMsg(command, nValue6, true);
                break;
            }
            case InterProtocol.cNotifyLevelChange:
            {
                this.mMainCharacter.mLevel = mMsg.readInt();
                this.mMainCharacter.mLevelUpTime = mMsg.readUnsignedInt();
                this.dispatchMsg(command, null);
                // After the level dispatch, a role-data update is reported through
                // GameHttpReportedManager with the argument 1.
                GameHttpReportedManager._instance.ReportedRoleDataUpdateLog(1);
                break;
            }
            case InterProtocol.cNotLoadSetting:
            {
                // A counted list of ints is passed on as a List<int>; a count of 0 dispatches an
                // empty list.
                List<int> list2 = new List<int>();
                int count = mMsg.readInt();
                for (int i = 0; i < count; i++)
                {
                    list2.Add(mMsg.readInt());
                }
                this.dispatchMsg(command, list2);
                break;
            }
            case InterProtocol.cNotApplyGuildChange:
            {
                List<string> guildNames = new List<string>();
                // The names are read before the switch, so the stream is consumed whatever the
                // change type.
                int changeType = mMsg.readInt();
                int nameCount = mMsg.readInt();
                for (int i = 0; i < nameCount; i++)
                {
                    guildNames.Add(this.readString(mMsg));
                }
                // Type 0 removes the listed names, or clears the list when none are sent. Type 1
                // adds names not already present, and type 2 replaces the list with the received
                // one. Any other value leaves it unchanged. For example, starting from [A, B],
                // type 1 with [B, C] gives [A, B, C], and then type 0 with [A] gives [B, C].
                switch (changeType)
                {
                    case 0:
                        if (nameCount == 0)
                        {
                            this.applyGuildNameList.Clear();
                        }
                        else
                        {
                            foreach (string guildName in guildNames)
                            {
                                if (this.applyGuildNameList.Contains(guildName))
                                {
                                    this.applyGuildNameList.Remove(guildName);
                                }
                            }
                        }
                        break;
                    case 1:
                        foreach (string guildName in guildNames)
                        {
                            if (!this.applyGuildNameList.Contains(guildName))
                            {
                                this.applyGuildNameList.Add(guildName);
                            }
                        }
                        break;
                    case 2:
                        this.applyGuildNameList = guildNames;
                        break;
                }
                // Listeners get no payload and read applyGuildNameList themselves.
                this.dispatchMsg(command, null);
                break;
            }
            case InterProtocol.cNotGuildStateChange:
            {
                int joinState = mMsg.readInt();
                string guildName = this.readString(mMsg);
                // State 0 clears the guild name and sends Voice_CallChange with 3, while state 1
                // stores the received name. Any other state changes nothing but is still
                // dispatched.
                if (joinState == 0)
                {
                    this.mMainCharacter.mGuildName = "";
                    MsgDispatch.SendMsg("Voice_CallChange", 3);
                }
                else if (joinState == 1)
                {
                    this.mMainCharacter.mGuildName = guildName;
                }
                this.dispatchMsg(command, joinState);
                break;
            }
            case InterProtocol.cNotifyGuildInfo:
            {
                // The old title and name are kept to decide afterwards whether the office data
                // must be refreshed.
                int lastGuildTitle = this.mMainCharacter.mGuildTitle;
                string lastGuildName = this.mMainCharacter.mGuildName;
                this.mMainCharacter.mGuildName = this.readString(mMsg);
                this.mMainCharacter.mGuildTitle = mMsg.readInt();
                this.mMainCharacter.GuildDonation = mMsg.readInt();
                this.mMainCharacter.MemberDonation = mMsg.readInt();
                this.mMainCharacter.mGuildSet = mMsg.readUnsignedInt();
                this.mMainCharacter.mGuildLimitLevel = mMsg.readInt();
                this.mMainCharacter.mGuildLimitPower = mMsg.readInt64();
                this.mMainCharacter.mGuildId = mMsg.readInt64();
                // guildChanged compares the received values before the title-100 rule blanks the
                // name, so a title of 100 still counts the received name in the comparison.
                bool guildChanged = lastGuildTitle != this.mMainCharacter.mGuildTitle || lastGuildName != this.mMainCharacter.mGuildName;
                // A title of 100 forces an empty guild name on the main character, after the
                // change check.
                if (this.mMainCharacter.mGuildTitle == 100)
                {
                    this.mMainCharacter.mGuildName = "";
                }
                if (guildChanged)
                {
                    // ChangeOffice runs only when the title or the name differs from before.
                    ModelManager.Instance.Get<NationSystemPanelViewData>().ChangeOffice();
                }
                this.dispatchMsg(command, null);
                break;
            }
            case InterProtocol.cReqGuildMemberEnd:
            {
                // This ends a member listing of type 101: the members gathered in
                // mRealMembersCeche by cResListGuildMember become mRealMembers. A copy is made
                // before the cache is cleared, because the cache may be the very dictionary built
                // from the first page.
                if (GuildSystemViewData.GetGuildMemberType == 101)
                {
                    if (this.mGuildList.ContainsKey(GuildSystemViewData.needGetGuildName))
                    {
                        InterGuild interGuild3 = this.mGuildList[GuildSystemViewData.needGetGuildName];
                        interGuild3.mRealMembers = new Dictionary<object, object>(interGuild3.mRealMembersCeche);
                        interGuild3.mRealMembersCeche.Clear();
                        // GetGuildMemberEnd is sent only when the guild named by
                        // GuildSystemViewData.needGetGuildName is in mGuildList and the listing
                        // type is 101.
                        MsgDispatch.SendMsg(GuildSystemViewData.GetGuildMemberEnd, "", true);
                    }
                }
                break;
            }
            case InterProtocol.cNotifyListGuildBegin:
                // A guild listing begins by recording mReqGuildTime and emptying mGuildList; the
                // end message only dispatches.
                this.mMainCharacter.mReqGuildTime = mMsg.readInt();
                this.mGuildList.Clear();
                break;
            case InterProtocol.cNotifyListGuildEnd:
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.cNotifyListGuildItem:
            {
                // Each item packet clears mGuildList again before filling it, so after several
                // item packets only the guilds of the last one remain.
                this.mGuildList.Clear();
                int guildCount = mMsg.readInt();
                for (int m = 0; m < guildCount; m++)
                {
                    interguild = new InterGuild();
                    interguild.mName = this.readString(mMsg);
                    interguild.mMemberNumber = mMsg.readInt();
                    interguild.mMasterLevel = mMsg.readInt();
                    interguild.mMasterName = this.readString(mMsg);
                    interguild.mDonation = mMsg.readInt();
                    interguild.mLevel = mMsg.readInt();
                    interguild.Member_Max = mMsg.readInt();
                    interguild.guild_set = mMsg.readUnsignedInt();
                    interguild.mGuildPower = mMsg.readInt64();
                    interguild.needLevel = mMsg.readInt();
                    interguild.needPower = mMsg.readInt64();
                    interguild.mGuildId = mMsg.readInt64();
                    interguild.mGuildFlag = this.readString(mMsg);
                    interguild.isApplyFull = mMsg.readInt();
                    // Guilds are keyed by name, so a repeated name keeps the later entry.
                    if (this.mGuildList.ContainsKey(interguild.mName))
                    {
                        this.mGuildList[interguild.mName] = interguild;
                    }
                    else
                    {
                        this.mGuildList.Add(interguild.mName, interguild);
                    }
                }
                break;
            }
            case InterProtocol.cNotifyGuildEventLog:
            {
                int eventCount = mMsg.readInt();
                // Event entries are keyed by their position in the message, from 0 to count minus
                // 1.
                Dictionary<int, object> nValue5 = new Dictionary<int, object>(eventCount);
                for (int i = 0; i < eventCount; i++)
                {
                    Dictionary<string, object> dictionary14 = new Dictionary<string, object>(5);
                    dictionary14.Add("nType", mMsg.readInt());
                    dictionary14.Add("nTime", mMsg.readInt());
                    dictionary14.Add("szName1", this.readString(mMsg));
                    dictionary14.Add("szName2", this.readString(mMsg));
                    dictionary14.Add("nParam1", mMsg.readInt());
                    dictionary14.Add("nParam2", mMsg.readInt());
                    nValue5.Add(i, dictionary14);
                }
                this.dispatchMsg(command, nValue5);
                break;
            }
            case InterProtocol.cResPing:
                // Any ping response resets the unanswered-ping counter raised in cResEnterGame.
                this.mPingWatchDog = 0U;
                break;
            case InterProtocol.cResGetGuildInfo:
            {
                // A full guild record replaces any entry with the same name in mGuildList, so the
                // member, enemy and friend cases below can find it by name.
                interguild = new InterGuild();
                interguild.mName = this.readString(mMsg);
                interguild.mMemberNumber = mMsg.readInt();
                interguild.mDesp = this.readString(mMsg);
                interguild.mNotice = this.readString(mMsg);
                interguild.mDonation = mMsg.readInt();
                interguild.mMasterName = this.readString(mMsg);
                interguild.mMydonation = mMsg.readInt();
                interguild.mMasterLevel = mMsg.readInt();
                interguild.mLevel = mMsg.readInt();
                interguild.IsKingGuild = mMsg.readInt();
                interguild.Member_Max = mMsg.readInt();
                interguild.mGuildPower = mMsg.readInt64();
                interguild.mNextLevelDonation = mMsg.readInt();
                interguild.guild_set = mMsg.readUnsignedInt();
                interguild.mGuildMoney = mMsg.readInt();
                interguild.mGuildDailyCost = mMsg.readInt();
                interguild.mGuildStruction = mMsg.readInt();
                interguild.mRank = mMsg.readInt();
                // mNation is not on the wire; it is copied from the main character.
                interguild.mNation = Global.mInterClient.mMainCharacter.mNation;
                // Each facade is keyed by a string and holds ten ints in the order read. A
                // repeated key keeps the last one.
                int facadeCount = mMsg.readInt();
                Dictionary<string, object> dictionary6 = new Dictionary<string, object>();
                for (int i = 0; i < facadeCount; i++)
                {
                    string key3 = this.readString(mMsg);
                    Dictionary<string, int> dictionary7 = new Dictionary<string, int>();
                    dictionary7.Add("cloth", mMsg.readInt());
                    dictionary7.Add("weapon", mMsg.readInt());
                    dictionary7.Add("mount", mMsg.readInt());
                    dictionary7.Add("wing", mMsg.readInt());
                    dictionary7.Add("helmet", mMsg.readInt());
                    dictionary7.Add("auratype", mMsg.readInt());
                    dictionary7.Add("addparam1", mMsg.readInt());
                    dictionary7.Add("addparam2", mMsg.readInt());
                    dictionary7.Add("gender", mMsg.readInt());
                    dictionary7.Add("job", mMsg.readInt());
                    dictionary6[key3] = dictionary7;
                }
                interguild.mFacades = dictionary6;
                if (this.mGuildList.ContainsKey(interguild.mName))
                {
                    this.mGuildList[interguild.mName] = interguild;
                }
                else
                {
                    this.mGuildList.Add(interguild.mName, interguild);
                }
                this.dispatchMsg(command, interguild);
                break;
            }
            case InterProtocol.cResListGuildMember:
            {
                // The listing type is stored in GuildSystemViewData.GetGuildMemberType, which
                // cReqGuildMemberEnd checks later.
                string guildName = this.readString(mMsg);
                int getGuildMemberType = mMsg.readInt();
                GuildSystemViewData.GetGuildMemberType = getGuildMemberType;
                int memberCount = mMsg.readInt();
                Dictionary<object, object> dictionary8 = new Dictionary<object, object>(memberCount);
                for (int i = 0; i < memberCount; i++)
                {
                    Dictionary<object, object> dictionary9 = new Dictionary<object, object>(14);
                    dictionary9.Add("rollid", mMsg.readInt64());
                    dictionary9.Add("nick_name", this.readString(mMsg));
                    dictionary9.Add("title", mMsg.readShort());
                    dictionary9.Add("online", mMsg.readShort());
                    dictionary9.Add("gender", mMsg.readShort());
                    dictionary9.Add("job", mMsg.readShort());
                    dictionary9.Add("level", mMsg.readShort());
                    dictionary9.Add("lasttime", mMsg.readInt());
                    dictionary9.Add("headIconID", mMsg.readInt());
                    dictionary9.Add("frameID", mMsg.readInt());
                    dictionary9.Add("historyDonation", mMsg.readInt());
                    dictionary9.Add("weekDonation", mMsg.readInt());
                    dictionary9.Add("surplusDonation", mMsg.readInt());
                    dictionary9.Add("power", mMsg.readInt64());
                    dictionary9.Add("nation", mMsg.readInt());
                    dictionary9.Add("joinTime", mMsg.readInt());
                    // Members are keyed by nick_name, so a repeated name within one page keeps the
                    // later record.
                    dictionary8[dictionary9["nick_name"]] = dictionary9;
                }
                // Pages for a guild not in mGuildList are decoded and dropped, but still
                // dispatched.
                if (this.mGuildList.ContainsKey(guildName))
                {
                    InterGuild interGuild = this.mGuildList[guildName];
                    if (getGuildMemberType == 101)
                    {
                        // Type 101 pages accumulate. The first page becomes the cache, and later
                        // pages are concatenated into a new dictionary. ToDictionary throws if a
                        // nick_name already in the cache appears again.
                        if (interGuild.mRealMembersCeche == null || interGuild.mRealMembersCeche.Count == 0)
                        {
                            interGuild.mRealMembersCeche = dictionary8;
                        }
                        else
                        {
                            interGuild.mRealMembersCeche = interGuild.mRealMembersCeche.Concat(dictionary8).ToDictionary((KeyValuePair<object, object> k) => k.Key, (KeyValuePair<object, object> v) => v.Value);
                        }
                    }
                    // Type 100 replaces mEnteringMembers with this page alone, without
                    // accumulation.
                    if (getGuildMemberType == 100)
                    {
                        interGuild.mEnteringMembers = dictionary8;
                    }
                }
                this.dispatchMsg(command, null);
                break;
            }
            case InterProtocol.cResListGuildEnemy:
            {
                string guildName = this.readString(mMsg);
                int enemyCount = mMsg.readInt();
                Dictionary<object, object> dictionary10 = new Dictionary<object, object>(enemyCount);
                for (int i = 0; i < enemyCount; i++)
                {
                    Dictionary<object, object> dictionary11 = new Dictionary<object, object>(2);
                    dictionary11.Add("guild_name", this.readString(mMsg));
                    dictionary10[dictionary11["guild_name"]] = dictionary11;
                }
                if (this.mGuildList.ContainsKey(guildName))
                {
                    InterGuild interGuild2 = this.mGuildList[guildName];
                    // An empty enemy list stores null rather than an empty dictionary, while the
                    // friend case below stores an empty dictionary.
                    if (enemyCount == 0)
                    {
                        interGuild2.mEnemys = null;
                    }
                    else
                    {
                        interGuild2.mEnemys = dictionary10;
                    }
                }
                this.dispatchMsg(command, null);
                break;
            }
            case InterProtocol.cResListGuildFriend:
            {
                string guildName = this.readString(mMsg);
                int friendCount = mMsg.readInt();
                Dictionary<object, object> dictionary12 = new Dictionary<object, object>(friendCount);
                for (int i = 0; i < friendCount; i++)
                {
                    Dictionary<object, object> dictionary13 = new Dictionary<object, object>(1);
                    dictionary13.Add("guild_name", this.readString(mMsg));
                    dictionary12[dictionary13["guild_name"]] = dictionary13;
                }
                // Friends are stored only for a guild already in mGuildList; the dispatch carries
                // no payload either way.
                if (this.mGuildList.ContainsKey(guildName))
                {
                    this.mGuildList[guildName].mFriends = dictionary12;
                }
                this.dispatchMsg(command, null);
                break;
            }
            case InterProtocol.cNotifyGhostGuildInfo:
            {
                Dictionary<object, object> nValue12 = new Dictionary<object, object>(3);
                nValue12.Add("id", mMsg.readUnsignedInt());
                nValue12.Add("guild_name", this.readString(mMsg));
                nValue12.Add("guild_title", mMsg.readInt());
                string key8 = nValue12["id"].ToString();
                // Guild info for a ghost is upserted: an unknown id gets a new InterGhost carrying
                // just the id and the guild fields.
                if (this.mMap.mGhosts.ContainsKey(key8))
                {
                    this.mMap.mGhosts[key8].mGuildName = (nValue12["guild_name"] as string);
                    this.mMap.mGhosts[key8].mGuildTitle = (int)nValue12["guild_title"];
                }
                else
                {
                    InterGhost interGhost8 = new InterGhost();
                    interGhost8.mID = (uint)nValue12["id"];
                    interGhost8.mGuildName = (nValue12["guild_name"] as string);
                    interGhost8.mGuildTitle = (int)nValue12["guild_title"];
                    this.mMap.mGhosts[interGhost8.mID.ToString()] = interGhost8;
                }
                this.dispatchMsg(command, nValue12);
                break;
            }
            case InterProtocol.cNotifyGroupInfo:
            {
                Dictionary<object, object> dictionary33 = new Dictionary<object, object>(4);
                dictionary33.Add("id", mMsg.readUnsignedInt());
                dictionary33.Add("group_id", mMsg.readInt());
                dictionary33.Add("group_name", this.readString(mMsg));
                dictionary33.Add("group_leader", mMsg.readInt64());
                string key12 = dictionary33["id"].ToString();
                // Group fields are applied only to ghosts already known; unlike guild info, no
                // ghost is created.
                if (this.mMap.mGhosts.ContainsKey(key12))
                {
                    this.mMap.mGhosts[key12].mGroupID = (int)dictionary33["group_id"];
                    this.mMap.mGhosts[key12].mGroupName = (string)dictionary33["group_name"];
                    this.mMap.mGhosts[key12].mGroupLeader = (long)dictionary33["group_leader"];
                }
                this.dispatchMsg(command, dictionary33);
                break;
            }
            case InterProtocol.cNotifyAlert:
            {
                // Alert level, flags and text are passed on as read, without touching client
                // state.
                Dictionary<object, object> nValue7 = new Dictionary<object, object>(3)
                {
                    {
                        "lv",
                        mMsg.readInt()
                    },
                    {
                        "flags",
                        mMsg.readInt()
                    },
                    {
                        "msg",
                        this.readString(mMsg)
                    }
                };
                this.dispatchMsg(command, nValue7);
                break;
            }
            case InterProtocol.cNotifyRelive:
            {
                Dictionary<object, object> nValue10 = new Dictionary<object, object>(2);
                // Any queued injury entry with the same srcid is removed under the lock, so none
                // for the revived source stays in mDelayMsg.
                uint srcId = mMsg.readUnsignedInt();
                nValue10.Add("srcid", srcId);
                nValue10.Add("type", mMsg.readInt());
                List<object> delayMsg = this.mDelayMsg;
                lock (delayMsg)
                {
                    int i = 0;
                    // The index advances only when nothing is removed, because RemoveAt shifts the
                    // next entry into position i. Two matching entries in a row are both removed.
                    while (i < this.mDelayMsg.Count)
                    {
                        Dictionary<object, object> dictionary17 = (Dictionary<object, object>)this.mDelayMsg[i];
                        // The srcid comparison unboxes as uint, matching the uint stored in each
                        // entry by cNotifyInjury.
                        if (dictionary17 != null && (uint)dictionary17["srcid"] == (uint)nValue10["srcid"])
                        {
                            this.mDelayMsg.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                string key6 = nValue10["srcid"].ToString();
                if (this.mMap.mGhosts.ContainsKey(key6))
                {
                    // mDead is reset to 0 for a known ghost.
                    this.mMap.mGhosts[key6].mDead = 0;
                }
                // For the local player the FuHuo_Close local message is sent before the dispatch.
                if (srcId == Global.mInterClient.mMainCharacter.mID)
                {
                    MsgDispatch.SendMsg("FuHuo_Close", null);
                }
                this.dispatchMsg(command, nValue10);
                break;
            }
            case InterProtocol.cNotifyCharmChange:
                this.mMainCharacter.mSumCharm = mMsg.readInt();
                this.mMainCharacter.mWeekCharm = mMsg.readInt();
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.cResChangeAttackMode:
                // The new attack mode is stored and dispatched before the current attack target is
                // checked against it.
                this.mMainCharacter.mAttackMode = mMsg.readInt();
                this.dispatchMsg(command, null);
                // This check runs only when there is a current target and the mode is not 100.
                // Modes 101, 102 and 103 test the target with PeaceFilter, TeamFilter and
                // GuildFilter, and clear DisplayMap.mTarget.AttackTarget when the filter returns
                // false. Other modes keep the target.
                if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null && this.mMainCharacter != null && this.mMainCharacter.mAttackMode != 100)
                {
                    AttackTargetFinder attackTargetFinder = new AttackTargetFinder(DisplayMap.mTarget);
                    if (this.mMainCharacter.mAttackMode == 101)
                    {
                        if (!attackTargetFinder.PeaceFilter(DisplayMap.mTarget.AttackTarget as Player3D))
                        {
                            DisplayMap.mTarget.AttackTarget = null;
                        }
                    }
                    else if (this.mMainCharacter.mAttackMode == 102)
                    {
                        if (!attackTargetFinder.TeamFilter(DisplayMap.mTarget.AttackTarget as Player3D))
                        {
                            DisplayMap.mTarget.AttackTarget = null;
                        }
                    }
                    else if (this.mMainCharacter.mAttackMode == 103 && !attackTargetFinder.GuildFilter(DisplayMap.mTarget.AttackTarget as Player3D))
                    {
                        DisplayMap.mTarget.AttackTarget = null;
                    }
                }
                break;
            case InterProtocol.cNotifyMapMiniNpc:
            {
                InterMapMiniNpc interMapMiniNpc = new InterMapMiniNpc();
                interMapMiniNpc.mMapID = this.readString(mMsg);
                interMapMiniNpc.mNpcName = this.readString(mMsg);
                interMapMiniNpc.mAliasName = this.readString(mMsg);
                interMapMiniNpc.mX = mMsg.readFloat();
                interMapMiniNpc.mY = mMsg.readFloat();
                interMapMiniNpc.mNpcDefId = mMsg.readInt();
                string[] array2 = interMapMiniNpc.mMapID.Split(new char[]
                {
                    '#'
                });
                // A mini-map NPC is kept only when the text before '#' in its map id equals
                // mMap.mMap_ID, which cNotifyMapEnter stores without the line part. For example,
                // "1001#2" is kept while the current map is "1001". Nothing is dispatched.
                if (array2 != null && array2.Length != 0 && this.mMap.mMap_ID == array2[0])
                {
                    this.mMap.mMiniNpc.Add(interMapMiniNpc);
                }
                break;
            }
            case InterProtocol.cNotifyNpcShowFlags:
            {
                uint ghostId = mMsg.readUnsignedInt();
                int npcShowFlags = mMsg.readInt();
                string key5 = ghostId.ToString();
                // Show flags are stored and dispatched only for a ghost already in mGhosts, and
                // the payload is the ghost itself.
                if (this.mMap.mGhosts.ContainsKey(key5))
                {
                    InterGhost interGhost2 = this.mMap.mGhosts[key5];
                    interGhost2.mNpcShowFlags = npcShowFlags;
                    this.dispatchMsg(command, interGhost2);
                }
                break;
            }
            case InterProtocol.cResInfoPlayer:
                this.netResInfoPlayer(mMsg);
                break;
            case InterProtocol.cNotifyFindRoadGotoNotify:
            {
                // The map, coordinates, target text and walk value are passed on unchanged.
                Dictionary<object, object> dictionary34 = new Dictionary<object, object>(5);
                dictionary34.Add("map", this.readString(mMsg));
                dictionary34.Add("x", mMsg.readFloat());
                dictionary34.Add("y", mMsg.readFloat());
                dictionary34.Add("target", this.readString(mMsg));
                dictionary34.Add("walk", mMsg.readInt());
                this.dispatchMsg(command, dictionary34);
                break;
            }
            case InterProtocol.cNotifyGroupChat:
            {
                LoggerHelper.Debug("频道消息==组队频道", null);
                // Group chat has the same field order as guild chat, plus a trailing office field.
                Dictionary<object, object> dictionary35 = new Dictionary<object, object>(8);
                dictionary35.Add("ullRoleID", mMsg.readInt64());
                dictionary35.Add("name", this.readString(mMsg));
                dictionary35.Add("vipflag", mMsg.readInt());
                dictionary35.Add("job", mMsg.readInt());
                dictionary35.Add("title", mMsg.readInt());
                dictionary35.Add("level", mMsg.readInt());
                dictionary35.Add("msg", this.readString(mMsg));
                dictionary35.Add("type", Global.GetTip("O_P_3", new object[0]));
                dictionary35.Add("headBackgroundID", mMsg.readInt());
                dictionary35.Add("chatBubbleID", mMsg.readInt());
                dictionary35.Add("headIconID", mMsg.readInt());
                dictionary35.Add("sex", mMsg.readInt());
                dictionary35.Add("countryId", mMsg.readInt());
                dictionary35.Add("office", mMsg.readInt());
                this.mChatHistroy.Add(dictionary35);
                this.dispatchMsg(command, dictionary35);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.cNotifyNoramlChat:
            {
                LoggerHelper.Debug("频道消息==附近频道", null);
                // Nearby chat reads the same layout as group chat under its own channel label.
                Dictionary<object, object> dictionary36 = new Dictionary<object, object>(8);
                dictionary36.Add("ullRoleID", mMsg.readInt64());
                dictionary36.Add("name", this.readString(mMsg));
                dictionary36.Add("vipflag", mMsg.readInt());
                dictionary36.Add("job", mMsg.readInt());
                dictionary36.Add("title", mMsg.readInt());
                dictionary36.Add("level", mMsg.readInt());
                dictionary36.Add("msg", this.readString(mMsg));
                dictionary36.Add("type", Global.GetTip("P_S_10289", new object[0]));
                dictionary36.Add("headBackgroundID", mMsg.readInt());
                dictionary36.Add("chatBubbleID", mMsg.readInt());
                dictionary36.Add("headIconID", mMsg.readInt());
                dictionary36.Add("sex", mMsg.readInt());
                dictionary36.Add("countryId", mMsg.readInt());
                dictionary36.Add("office", mMsg.readInt());
                this.mChatHistroy.Add(dictionary36);
                this.dispatchMsg(command, dictionary36);
                if (this.mChatHistroy.Count > 300)
                {
                    this.mChatHistroy.RemoveRange(0, 1);
                }
                Global.AutoPlaySoundMessage();
                break;
            }
            case InterProtocol.S_C_Been_Friend_By:
            {
                // The sender's profile fields are dispatched without storing anything on the
                // client.
                Dictionary<object, object> dictionary18 = new Dictionary<object, object>(7);
                dictionary18.Add("ullRoleID", mMsg.readInt64());
                dictionary18.Add("name", this.readString(mMsg));
                dictionary18.Add("job", mMsg.readInt());
                dictionary18.Add("gender", mMsg.readInt());
                dictionary18.Add("level", mMsg.readInt());
                dictionary18.Add("rebornlevel", mMsg.readInt());
                dictionary18.Add("combat_effectiveness", mMsg.readInt64());
                dictionary18.Add("head_icon", mMsg.readInt());
                dictionary18.Add("head_bg_id", mMsg.readInt());
                int countryId = mMsg.readInt();
                dictionary18.Add("countryId", countryId);
                LoggerHelper.Debug("countryId==1==" + countryId.ToString(), null);
                this.dispatchMsg(command, dictionary18);
                break;
            }
            case InterProtocol.cResUseSkill:
            {
                Dictionary<object, object> dictionary37 = new Dictionary<object, object>(2);
                dictionary37.Add("skill_param", mMsg.readInt());
                dictionary37.Add("skill_type", mMsg.readInt());
                this.dispatchMsg(command, dictionary37);
                // This debug line, like the one in the task-status case, is written only when
                // GameConfigManager.IS_AF_DEMO() is true.
                if (GameConfigManager.IS_AF_DEMO())
                {
                    LoggerHelper.Debug("cResUseSkill id-->mainID: " + this.mMainCharacter.mID.ToString() + "  skill_param: " + dictionary37["skill_param"], null);
                }
                break;
            }
            case InterProtocol.cNotifyMapItemOwner:
                this.netNotifyMapItemOwner(mMsg);
                break;
            case InterProtocol.cRes_Task_Forbit_Staus:
            {
                int taskId = mMsg.readInt();
                int taskState = mMsg.readInt();
                if (GameConfigManager.IS_AF_DEMO())
                {
                    LoggerHelper.Debug("对话==NPC==请求任务前往返回==TaskId==" + taskId.ToString() + "==TaskState==" + taskState.ToString(), null);
                }
                // The task id and state are passed on under the keys TaskId and State.
                Dictionary<object, object> dictionary38 = new Dictionary<object, object>(2);
                dictionary38.Add("TaskId", taskId);
                dictionary38.Add("State", taskState);
                this.dispatchMsg(command, dictionary38);
                break;
            }
            case InterProtocol.cNotifyPKStateChange:
                // From here, most cases hand the rest of the message to a handler method on this
                // class, which reads its own fields.
                this.netNotifyPKStateChange(mMsg);
                break;
            case InterProtocol.cNotifyMonsterAddInfo:
                this.netNotifyMonsterAddInfo(mMsg);
                break;
            case InterProtocol.S_C_Plant_Add_InfoNtfy:
                this.netNotifyPlantAddInfo(mMsg);
                break;
            case InterProtocol.cNtyNpcAddInfo:
                this.netNotifyNpcAddInfo(mMsg);
                break;
            case InterProtocol.cNotifySlaveAddInfo:
                this.netNotifySlaveAddInfo(mMsg);
                break;
            case InterProtocol.cNotifyActiveObjAttChange:
                this.netNotifyActiveObjAttChange(mMsg);
                break;
            case InterProtocol.cNotifyStatusChange:
                this.netNotifyStatusChange(mMsg);
                break;
            case InterProtocol.S_C_SKILLBUFF_PICTURE_Ntfy:
                this.netNotifySkillBuffPicture(mMsg);
                break;
            case InterProtocol.cNotifyItemTalk:
                this.netNotifyItemTalk(mMsg);
                break;
            case InterProtocol.cNotifyPlayerTalk:
                this.netNotifyPlayerTalk(mMsg);
                break;
            case InterProtocol.cNotifyPlayerAddInfo:
                this.netNotifyPlayerAddInfo(mMsg);
                break;
            case InterProtocol.cNotifyCountDown:
                this.netNotifyCountDown(mMsg);
                break;
            case InterProtocol.cNotifyFBCountDown:
                this.netNotifyFBCountDown(mMsg);
                break;
            case InterProtocol.cNotifyEnableWindown:
                this.netNotifyEnableWindow(mMsg);
                break;
            case InterProtocol.cNotifyPlayEffect:
                this.netNotifyPlayEffect(mMsg);
                break;
            case InterProtocol.cNotifyGameParam:
                this.netNotifyGameParam(mMsg);
                break;
            case InterProtocol.cNotifyInfoItemChange:
                this.netNotifyInfoItemChange(mMsg);
                break;
            case InterProtocol.cNotifyStatusChangePacket:
                this.netNotifyStatusChangePacket(mMsg);
                break;
            case InterProtocol.cNotifySessionClosed:
                this.netNotifySessionClosed(mMsg);
                break;
            case InterProtocol.cNotifyWarInfo:
                this.netNotifyWarInfo(mMsg);
                break;
            case InterProtocol.cNotifyMapOption:
                this.netNotifyMapOption(mMsg);
                break;
            case InterProtocol.cNotifySlotAdd:
                this.netNotifySlotAdd(mMsg);
                break;
            case InterProtocol.cNotifyInPositionReliveLevel:
                this.netNotifyInpositionReliveLevel(mMsg);
                break;
            case InterProtocol.cNotifyTeamInfo:
                this.netNotifyTeamInfo(mMsg);
                break;
            case InterProtocol.S_C_Page_Team_Member:
                this.netNotifyTeamNum(mMsg);
                break;
            case InterProtocol.S_C_Team_Member_Change:
                this.S_C_Team_Member_Change(mMsg);
                break;
            case InterProtocol.S_C_GM_Chat_Ntfy:
                this.netS_CGM_Chat_Ntfy(mMsg);
                break;
            case InterProtocol.S_C_Team_Member_Info_Change_Packet:
                this.S_C_Team_Member_Info_Change_Packet(mMsg);
                break;
            case InterProtocol.cResGetChartInfo:
                this.netResGetChartInfo(mMsg);
                break;
            case InterProtocol.cResMapChat:
                this.netResMapChat(mMsg);
                break;
            case InterProtocol.cResPrivateChat:
                this.netResPrivateChat(mMsg);
                break;
            case InterProtocol.cResGroupChat:
                this.netResGroupChat(mMsg);
                break;
            case InterProtocol.cResGuildChat:
                this.netResGuildChat(mMsg);
                break;
            case InterProtocol.cResWorldChat:
                this.netResWorldChat(mMsg);
                break;
            case InterProtocol.cResCountryChat:
                // Country and ally chat responses write a debug line before their handlers run.
                LoggerHelper.Debug("主界面聊天==消息返回==国家频道", null);
                this.netResCountryChat(mMsg);
                break;
            case InterProtocol.cResCountryAllyChat:
                LoggerHelper.Debug("主界面聊天==消息返回==盟国频道", null);
                this.netResCountryAllyChat(mMsg);
                break;
            case InterProtocol.cResHornChat:
                this.netResHornChat(mMsg);
                break;
            case InterProtocol.cResNormalChat:
                this.netResNormalChat(mMsg);
                break;
            case InterProtocol.cResFriendChange:
                this.netNotifyFriendChange(mMsg);
                break;
            case InterProtocol.cResFriendFresh:
                // The friend refresh response carries no fields, so only the command is
                // dispatched.
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.cResCrossPlay:
                this.netResCrossPlay(mMsg);
                break;
            case InterProtocol.cNotifyBossDie:
                this.netNotifyBossDie(mMsg);
                break;
            case InterProtocol.cNotifyAutoFight:
                this.netNotifyAutoFight(mMsg);
                break;
            case InterProtocol.cNotifyEmailChangePack:
                this.netNotifyEmailChangePack(mMsg);
                break;
            case InterProtocol.cNotifyVipChange:
                this.netNotifyVipChange(mMsg);
                break;
            case InterProtocol.cNotifyGuildLevel:
                this.netNotifyGuildLevel(mMsg);
                break;
            case InterProtocol.cNotifyEveryDayWindowid:
                this.cNotifyEveryDayWindowid(mMsg);
                break;
            case InterProtocol.cResMainPlayerLocalPosition:
                this.netNotifyMainPlayerLocalPosition(mMsg);
                break;
            case InterProtocol.cNotifyNewMail:
                this.netNotifyNewMail(mMsg);
                break;
            case InterProtocol.cNotifyDeleteMessages:
                this.netNotifyDeleteMessages(mMsg);
                break;
            case InterProtocol.cResMail:
                this.netNotifyMail(mMsg);
                break;
            case InterProtocol.cResMailTitle:
                this.netNotifyMailTitle(mMsg);
                break;
            case InterProtocol.cResMailData:
                LoggerHelper.Debug("邮件内容==返回数据", null);
                this.netNotifyMailData(mMsg);
                break;
            case InterProtocol.cResMailItem:
                this.netNotifyMailItem(mMsg);
                break;
            case InterProtocol.cNotifyNPCNameChange:
                this.netNotifyNPCNameChange(mMsg);
                break;
            case InterProtocol.cNotifyInfoItemStrongChange:
                this.netNotifyInfoItemStrongChange(mMsg);
                break;
            case InterProtocol.cNotifyInfoItemTalismanChange:
                this.netNotifyInfoItemTalismanChange(mMsg);
                break;
            case InterProtocol.cResChartPlayerFacade:
                this.netNotifyChartPlayerFacade(mMsg);
                break;
            case InterProtocol.cNotifyTitleSysAttributeChange:
                this.netNotifyTitleSysAttributeChange(mMsg);
                break;
            case InterProtocol.cNotifyTitleUsed:
                this.netNotifyTitleUsed(mMsg);
                break;
            case InterProtocol.cNotifyWorldLevelEffectExp:
                this.netNotifyWorldLevelEffect(mMsg);
                break;
            case InterProtocol.cResCommonLuaMsg:
                this.netResCommonLuaMsg(mMsg);
                break;
            case InterProtocol.cResCommonItem:
                this.netcResCommonItemMsg(mMsg);
                break;
            case InterProtocol.cNotifyPlayerSystemData:
                this.netNotifyPlayerSystem(mMsg);
                break;
            case InterProtocol.cNotifyWindowIcon:
                this.netNotifyWindowIcon(mMsg);
                break;
            case InterProtocol.S_C_NPCProtoTalk:
                this.OnS_C_NPCProtoTalk(mMsg);
                break;
            case InterProtocol.S_C_Sort_Item_Begin:
            {
                // Sort begin and sort end each dispatch the single int that follows.
                int nValue = mMsg.readInt();
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.S_C_Sort_Item_End:
            {
                int nValue = mMsg.readInt();
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.S_C_Create_Group:
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.S_C_Group_Get_Group_List_By_Type:
                this.S_C_Group_Get_Group_List_By_Type(mMsg);
                break;
            case InterProtocol.S_C_Group_Match:
            {
                int state = mMsg.readInt();
                int nFlag = mMsg.readInt();
                // The wire order is state then flag, and the payload stores them as state and
                // type.
                Dictionary<string, int> nValue11 = new Dictionary<string, int>(2)
                {
                    {
                        "type",
                        nFlag
                    },
                    {
                        "state",
                        state
                    }
                };
                this.dispatchMsg(command, nValue11);
                break;
            }
            case InterProtocol.S_C_Join_Group:
            {
                int nValue = mMsg.readInt();
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.S_C_Agree_Join_Group:
            {
                // Agree-join and invite both dispatch the 64-bit value read from the message.
                long groupValue = mMsg.readInt64();
                this.dispatchMsg(command, groupValue);
                break;
            }
            case InterProtocol.S_C_Leave_Group:
                // Leaving a group zeroes mGroupID and empties mGroupMemberList before listeners
                // run.
                this.mMainCharacter.mGroupID = 0;
                this.mGroupMemberList.Clear();
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.S_C_Get_Group_Member_List:
                this.S_C_Get_Group_Member_List(mMsg);
                break;
            case InterProtocol.S_C_Add_Group_Member:
                this.S_C_Add_Group_Member(mMsg);
                break;
            case InterProtocol.S_C_Update_Group_Member:
                this.S_C_Update_Group_Member(mMsg);
                break;
            case InterProtocol.S_C_Del_Group_Member:
                this.S_C_Del_Group_Member(mMsg);
                break;
            case InterProtocol.S_C_Group_Get_Can_Join_Player:
                this.S_C_Group_Get_Can_Join_Player(mMsg);
                break;
            case InterProtocol.S_C_Invite_Group:
            {
                long groupValue = mMsg.readInt64();
                this.dispatchMsg(command, groupValue);
                break;
            }
            case InterProtocol.S_C_Be_Invite_Group:
                this.S_C_Be_Invite_Group(mMsg);
                break;
            case InterProtocol.S_C_Group_Get_Invite_List:
                this.S_C_Group_Get_Invite_List(mMsg);
                break;
            case InterProtocol.S_C_Agree_Invite_Group:
            {
                int nValue = mMsg.readInt();
                this.dispatchMsg(command, nValue);
                break;
            }
            case InterProtocol.S_C_Group_GET_SET_INFO:
                this.S_C_Group_GET_SET_INFO(mMsg);
                break;
            case InterProtocol.S_C_Group_SET:
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.S_C_Group_Leader_Follow:
                this.dispatchMsg(command, null);
                break;
            case InterProtocol.S_C_Group_Update_Follow_OBJ_ID:
                // The follow target id is dispatched as a uint.
                this.dispatchMsg(command, mMsg.readUnsignedInt());
                break;
            case InterProtocol.S_C_Someone_Want_To_Join_Group:
                this.S_C_Someone_Want_To_Join_Group(mMsg);
                break;
            case InterProtocol.S_C_Want_To_Join_List_Group:
                this.S_C_Want_To_Join_List_Group(mMsg);
                break;
            case InterProtocol.S_C_Scene_Line_Map_Info:
                this.S_C_Scene_Line_Map_Info(mMsg);
                break;
            case InterProtocol.S_C_Map_DBlock_Key_Change:
                this.S_C_Map_DBlock_Key_Change(mMsg);
                break;
            case InterProtocol.S_C_Monster_Title_Info_Ntfy:
                this.S_C_Monster_Title_Info_Ntfy(mMsg);
                break;
            case InterProtocol.S_C_ChangeName:
                this.S_C_ChangeName(mMsg);
                break;
            case InterProtocol.S_C_Online_Load_Json:
                this.S_C_OnlineLoadJson(mMsg);
                break;
            case InterProtocol.S_C_Cross_Server_Horn_Chat:
            case InterProtocol.S_C_Cross_Server_Horn_Chat_Ntfy:
            {
                // Cross-server horn chat is not decoded here. The command and the ByteArray, still
                // positioned after the id, are wrapped in a one-entry dictionary and handed to
                // S_C_GetChatMsg.
                Dictionary<int, object> dictionary16 = new Dictionary<int, object>();
                dictionary16.Add(command, mMsg);
                this.S_C_GetChatMsg(dictionary16);
                break;
            }
            case InterProtocol.S_C_Monster_Dead_Effect_Ntfy:
                this.S_C_Monster_Dead_Effect_Ntfy(mMsg, command);
                break;
            case InterProtocol.S_C_Info_Item_Refine_Change_Ntfy:
                this.S_C_GetOtherPlayerEuqipRefineMsg(mMsg);
                break;
            case InterProtocol.S_C_Consign_Item_Change_Ntfy:
                this.S_C_GetConsignItemChangeMsg(mMsg);
                break;
            case InterProtocol.S_C_MapItemOwner_Ntfy:
                this.S_C_GetOwnerId(mMsg);
                break;
            case InterProtocol.S_C_NPC_Team_ID:
                this.S_C_GetNPCData(mMsg);
                break;
            case InterProtocol.S_C_Info_Item_Spirit_Equip_Purify_Change_Ntfy:
            {
                uint nSrcId = mMsg.readUnsignedInt();
                int nEntityClassId = mMsg.readInt();
                int key = mMsg.readInt();
                int nValue3 = mMsg.readInt();
                // The purify level changes only when the ghost is known, has an info item at the
                // given slot key, and that item's mTypeID equals the entity class id. Only then is
                // the source id dispatched.
                if (this.mMap.mGhosts.ContainsKey(nSrcId.ToString()))
                {
                    InterGhost interGhost = this.mMap.mGhosts[nSrcId.ToString()];
                    if (interGhost.mInfoItems.ContainsKey(key))
                    {
                        InterItem interItem = (InterItem)interGhost.mInfoItems[key];
                        if (interItem != null && interItem.mTypeID == nEntityClassId)
                        {
                            interItem.mPurifyLevel = nValue3;
                            this.dispatchMsg(command, nSrcId);
                        }
                    }
                }
                break;
            }
            case InterProtocol.S_C_Ntfy_Realm_Info:
            {
                int nid = mMsg.readInt();
                int realm = mMsg.readInt();
                // Realm, meditation, double-mount and ship messages all upsert a ghost. An unknown
                // id gets a new InterGhost whose mID is the int id cast to uint.
                string ghostKey = nid.ToString();
                if (this.mMap.mGhosts.ContainsKey(ghostKey))
                {
                    this.mMap.mGhosts[ghostKey].mRealm = realm;
                }
                else
                {
                    InterGhost interGhost4 = new InterGhost();
                    interGhost4.mID = (uint)nid;
                    interGhost4.mRealm = realm;
                    this.mMap.mGhosts[interGhost4.mID.ToString()] = interGhost4;
                }
                this.dispatchMsg(command, nid);
                break;
            }
            case InterProtocol.S_C_OnLineMeditationStatusChange:
            {
                int playerObjId = mMsg.readInt();
                int sittingState = mMsg.readInt();
                Dictionary<string, object> nValue12 = new Dictionary<string, object>()
                {
                    {
                        "nPlayerObjId",
                        playerObjId
                    },
                    {
                        "nStatus",
                        sittingState
                    }
                };
                // The meditation state is stored on the ghost, and listeners receive the object id
                // and status under nPlayerObjId and nStatus.
                string key7 = playerObjId.ToString();
                if (this.mMap.mGhosts.ContainsKey(key7))
                {
                    this.mMap.mGhosts[key7].mSittingState = sittingState;
                }
                else
                {
                    InterGhost interGhost7 = new InterGhost();
                    interGhost7.mID = (uint)playerObjId;
                    interGhost7.mSittingState = sittingState;
                    this.mMap.mGhosts[interGhost7.mID.ToString()] = interGhost7;
                }
                this.dispatchMsg(command, nValue12);
                break;
            }
            case InterProtocol.S_C_DoubleMount_State_Ntfy:
            {
                int srcId = mMsg.readInt();
                int state = mMsg.readInt();
                int targetId = mMsg.readInt();
                int followType = mMsg.readInt();
                int srcMountId = mMsg.readInt();
                string targetName = this.readString(mMsg);
                int targetJob = mMsg.readInt();
                int targetGender = mMsg.readInt();
                int targetCloth = mMsg.readInt();
                int targetWeapon = mMsg.readInt();
                int targetWing = mMsg.readInt();
                string ghostKey = srcId.ToString();
                // A missing ghost is created first, so the follow record below can always be
                // written. The payload is the ghost key string.
                if (!this.mMap.mGhosts.ContainsKey(ghostKey))
                {
                    InterGhost interGhost11 = new InterGhost();
                    interGhost11.mID = (uint)srcId;
                    this.mMap.mGhosts[ghostKey] = interGhost11;
                }
                InterGhost followGhost = this.mMap.mGhosts[ghostKey];
                // The fields are written one by one onto the ghost's existing
                // mDoubleMountFollowInfo, which is not replaced.
                followGhost.mDoubleMountFollowInfo.nSrcID = srcId;
                followGhost.mDoubleMountFollowInfo.nState = state;
                followGhost.mDoubleMountFollowInfo.nTargetID = targetId;
                followGhost.mDoubleMountFollowInfo.nType = followType;
                followGhost.mDoubleMountFollowInfo.nSrcMountID = srcMountId;
                followGhost.mDoubleMountFollowInfo.szTName = targetName;
                followGhost.mDoubleMountFollowInfo.nTJob = targetJob;
                followGhost.mDoubleMountFollowInfo.nTGender = targetGender;
                followGhost.mDoubleMountFollowInfo.nTCloth = targetCloth;
                followGhost.mDoubleMountFollowInfo.nTWeapon = targetWeapon;
                followGhost.mDoubleMountFollowInfo.nTWing = targetWing;
                this.dispatchMsg(command, ghostKey);
                break;
            }
            case InterProtocol.S_C_UpdateShipInfo_Ntfy:
            {
                int ghostId = mMsg.readInt();
                int shipId = mMsg.readInt();
                string ghostKey = ghostId.ToString();
                // The ship id is stored on the ghost, and the ghost key string is dispatched.
                if (this.mMap.mGhosts.ContainsKey(ghostKey))
                {
                    this.mMap.mGhosts[ghostKey].mShipID = shipId;
                }
                else
                {
                    InterGhost interGhost5 = new InterGhost();
                    interGhost5.mID = (uint)ghostId;
                    interGhost5.mShipID = shipId;
                    this.mMap.mGhosts[ghostKey] = interGhost5;
                }
                this.dispatchMsg(command, ghostKey);
                break;
            }
            case InterProtocol.S_C_EmailItem_StrongInfo_Ntfy:
                // The six email item handlers and the owner and combat-power handlers below
                // receive the command id along with the message.
                this.netNotifyEmailItemStrongInfo(mMsg, command);
                break;
            case InterProtocol.S_C_EmailItem_WashPrayInfo_Ntfy:
                this.netNotifyEmailItemWashPrayInfo(mMsg, command);
                break;
            case InterProtocol.S_C_EmailItem_RefineInfo_Ntfy:
                this.netNotifyEmailItemRefineInfo(mMsg, command);
                break;
            case InterProtocol.S_C_EmailItem_PurifyInfo_Ntfy:
                this.netNotifyEmailItemPurifyInfo(mMsg, command);
                break;
            case InterProtocol.S_C_EmailItem_CommonInfo_Ntfy:
                this.netNotifyEmailItemCommonInfoInfo(mMsg, command);
                break;
            case InterProtocol.S_C_EmailItem_AttrInfo_Ntfy:
                this.netNotifyEmailItemAttrInfoInfo(mMsg, command);
                break;
            case InterProtocol.S_C_DynamicOwnerInfoChange:
                this.netNotifyDynamicOwnerInfoChange(mMsg, command);
                break;
            case InterProtocol.S_C_Equip_CE_Change:
                this.netNotifyEquipCEChange(mMsg, command);
                break;
            case InterProtocol.cNtyAutoBrokenSetting:
                this.ReceiveBrokenSetting(mMsg);
                break;
            case InterProtocol.cNtyEscortCarInfo:
                this.netNotifyEscortCarInfo(mMsg);
                break;
            case InterProtocol.S_C_DomainWarFlag:
                this.netNotifyDomainWarFlag(mMsg);
                break;
            case InterProtocol.cNotifyEscortCarOwner:
                this.netNotifyEscortCarOwner(mMsg);
                break;
            case InterProtocol.cNotifyLimitBattleState:
                this.netNotifyLimitBattleState(mMsg);
                break;
            default:
                // Any command without a case goes to S_C_OnNewMessageReceived with its id and the
                // message positioned after the id.
                this.S_C_OnNewMessageReceived(command, mMsg);
                break;
        }
        // mLastCommand records the last command handled. The early returns in the attribute case
        // skip this assignment.
        this.mLastCommand = command;
    }
}

/*
 * Decodes server messages about player profiles, items, NPC talk, system icons and Lua payloads,
 * reading each ByteArray field by field in the exact order the sender wrote it. Most handlers then
 * update cached state: ghosts in mMap.mMiniGhosts (keyed by uint) or mMap.mGhosts (keyed by the id
 * as a string), the main character, or serverSystemOpenDic. They then forward a payload to
 * listeners through dispatchMsg. Length-prefixed blobs are checked with HasRemainingBytes before
 * they are wrapped in a Stream, and rpos is advanced past them so later reads stay aligned. NPC
 * talk can be held back in a coroutine until the UI state allows it.
 */
#define developMode
#define ObsoleteMsg
using InterMsg;
using LogicLibrary;
using AllaNor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
public partial class InterClient : MonoBehaviour 
{
	/// <summary>
	/// Updates the six wash/pray bonus and flag pairs of one item held by a mini ghost.
	/// </summary>
	private void netNotifyInfoItemTalismanChange(ByteArray mMsg) {

		// All fifteen ints are read before any lookup, so the read position moves past the whole
		// record even when the update is skipped.
		int ghostId = mMsg.readInt();
		int itemTypeId = mMsg.readInt();
		int index = mMsg.readInt();
		int washPrayAdd1 = mMsg.readInt();
		int washPrayflags1 = mMsg.readInt();
		int washPrayAdd2 = mMsg.readInt();
		int washPrayflags2 = mMsg.readInt();
		int washPrayAdd3 = mMsg.readInt();
		int washPrayflags3 = mMsg.readInt();

		int washPrayAdd4 = mMsg.readInt();
		int washPrayflags4 = mMsg.readInt();
		int washPrayAdd5 = mMsg.readInt();
		int washPrayflags5 = mMsg.readInt();
		int washPrayAdd6 = mMsg.readInt();
		int washPrayflags6 = mMsg.readInt();
		// The update applies only when the ghost is cached, it has an item in slot index, and that
		// item's type id matches itemTypeId. If any check fails, the message is dropped silently.
		if(mMap.mMiniGhosts.ContainsKey((uint)ghostId))
		{
			InterGhost ghost = mMap.mMiniGhosts[(uint)ghostId];
			if(ghost.mInfoItems.ContainsKey(index))
			{
				InterItem item = ghost.mInfoItems[index] as InterItem;
				if(item.mTypeID == itemTypeId)
				{
					item.mWashPrayAdd1 = washPrayAdd1;
					item.mWashPrayflags1 = washPrayflags1;
					item.mWashPrayAdd2 = washPrayAdd2;
					item.mWashPrayflags2 = washPrayflags2;
					item.mWashPrayAdd3 = washPrayAdd3;
					item.mWashPrayflags3 = washPrayflags3;
					item.mWashPrayAdd4 = washPrayAdd4;
					item.mWashPrayflags4 = washPrayflags4;
					item.mWashPrayAdd5 = washPrayAdd5;
					item.mWashPrayflags5 = washPrayflags5;
					item.mWashPrayAdd6 = washPrayAdd6;
					item.mWashPrayflags6 = washPrayflags6;
				}
			}
		}
	}
	/// <summary>
	/// Packs a player's appearance fields into a string-keyed payload. Each read must stay in
	/// sender order; roleid is the only 64-bit field, and a mismatch shifts every later value.
	/// </summary>
	private void netNotifyChartPlayerFacade(ByteArray mMsg) {
		Dictionary<string,object> mPayload = new Dictionary<string,object>();
		mPayload.Add("cloth",mMsg.readInt());
		mPayload.Add("weapon",mMsg.readInt());
		mPayload.Add("mount",mMsg.readInt());
		mPayload.Add("wing",mMsg.readInt());
		mPayload.Add("helmet",mMsg.readInt());
		mPayload.Add("auratype",mMsg.readInt());
		mPayload.Add("addparam1",mMsg.readInt());
		mPayload.Add("addparam2",mMsg.readInt());
		mPayload.Add("gender",mMsg.readInt());
		mPayload.Add("roleid",mMsg.readInt64());
		mPayload.Add("country",mMsg.readInt());
		mPayload.Add("Job",mMsg.readInt());
		mPayload.Add("hardenEffecdId",mMsg.readInt());
		mPayload.Add("cloakId", mMsg.readInt());
		dispatchMsg(InterProtocol.cResChartPlayerFacade,mPayload);
	}
	/// <summary>
	/// Reads a full player profile into a payload and copies it onto the mini ghost for that player
	/// id, creating the ghost if needed. It then dispatches cResInfoPlayer.
	/// </summary>
	private void netResInfoPlayer(ByteArray mMsg) {
		Dictionary<object, object> mPayload = new Dictionary<object, object>();
		mPayload.Add("player_id",mMsg.readUnsignedInt());
		// mTempSrcId is set as soon as the id is read, so it changes even if the method later
		// returns early on an oversized attribute count.
		mTempSrcId = (uint)mPayload["player_id"];
		
		// Later code unboxes these values with casts such as (long) and (int). An unboxing cast
		// must name the exact boxed type, so changing a read width here means changing the
		// matching cast below.
		mPayload.Add("role_id",mMsg.readInt64());
		mPayload.Add("name",readString(mMsg));
		mPayload.Add("guild",readString(mMsg));
		mPayload.Add("guildTitle",mMsg.readInt());
		mPayload.Add("mNation",mMsg.readInt());
		mPayload.Add("gender",mMsg.readInt());
		mPayload.Add("gamemoney",mMsg.readInt());
		mPayload.Add("rebornlevel",mMsg.readInt());
		mPayload.Add("vipLevel",mMsg.readInt());
		mPayload.Add("job",mMsg.readInt());
		mPayload.Add("lucky",mMsg.readInt());
		mPayload.Add("now_exp",mMsg.readInt64());
		mPayload.Add("max_exp",mMsg.readInt64());
		mPayload.Add("walk_speed",mMsg.readInt());
		mPayload.Add("attack_speed",mMsg.readInt());
		mPayload.Add("level",mMsg.readInt());
		mPayload.Add("allce",mMsg.readInt64());
		mPayload.Add("gemstone",mMsg.readInt());
		mPayload.Add("mWeapon", mMsg.readInt());
		mPayload.Add("mCloth",mMsg.readInt());
		mPayload.Add("mWing",mMsg.readInt());
		mPayload.Add("mPKValue",mMsg.readInt());
		mPayload.Add("nTitleID",mMsg.readInt());
		mPayload.Add("head_background_id",mMsg.readInt());
		mPayload.Add("head_icon_id",mMsg.readInt());
		mPayload.Add("sum_charm_value",mMsg.readInt());
		mPayload.Add("week_charm_value",mMsg.readInt());
		mPayload.Add("realm_level",mMsg.readInt());
		mPayload.Add("ullMateRoleId",mMsg.readInt64());
		mPayload.Add("talismanLevel",mMsg.readInt());
		mPayload.Add("szMateName",readString(mMsg));
		mPayload.Add("hardenEffectId",mMsg.readInt());
        mPayload.Add("cloakId", mMsg.readInt());
		
		// The count above 50 ends the method before the ghost is touched or anything is
		// dispatched. A zero or negative count just skips the loop.
		int attriCount = mMsg.readInt();
		if(attriCount > 50)
			return;
		// Maps attribute id to a boxed value. Duplicate ids keep the last value read.
		Dictionary<int,object> mPayloadAttriDic1 = new Dictionary<int, object>();
		for (int i = 0; i < attriCount; i++)
		{
			int attriID = mMsg.readInt();
			int attriValue = mMsg.readInt();
			if(mPayloadAttriDic1.ContainsKey(attriID))
			{
				mPayloadAttriDic1[attriID] = attriValue;
			}
			else
			{
				mPayloadAttriDic1.Add(attriID,attriValue);
			}
		}

		// The second list carries 64-bit values. It is merged into the same dictionary, so an id
		// present in both lists ends up with the long from this list.
		int attriCount2 = mMsg.readInt();
		if(attriCount2 > 50)
			return;
		for (int j = 0; j < attriCount2; j++)
		{
			int attriID = mMsg.readInt();
			long lAttriValue = mMsg.readInt64();
			if(mPayloadAttriDic1.ContainsKey(attriID))
			{
				mPayloadAttriDic1[attriID] = lAttriValue;
			}
			else
			{
				mPayloadAttriDic1.Add(attriID,lAttriValue);
			}
		}
		
		// Only ids present in the lists become payload keys; absent ids leave the matching ghost
		// fields untouched. For example, first list (5, 120) and second list (1, 5000000000) give
		// mMAC = 120 and vitality = 5000000000 as long. Convert is used because a value may be
		// boxed as either int or long.
		if(mPayloadAttriDic1.ContainsKey(1))
		{
			mPayload.Add("vitality",Convert.ToInt64(mPayloadAttriDic1[1]));
		}
		if(mPayloadAttriDic1.ContainsKey(2))
		{
			mPayload.Add("mAttackMin",Convert.ToInt32(mPayloadAttriDic1[2]));
		}
		if(mPayloadAttriDic1.ContainsKey(3))
		{
			mPayload.Add("mAttackMax",Convert.ToInt32(mPayloadAttriDic1[3]));
		}
		if(mPayloadAttriDic1.ContainsKey(4))
		{
			mPayload.Add("mAC",Convert.ToInt32(mPayloadAttriDic1[4]));
		}
		if(mPayloadAttriDic1.ContainsKey(5))
		{
			mPayload.Add("mMAC",Convert.ToInt32(mPayloadAttriDic1[5]));
		}
		if(mPayloadAttriDic1.ContainsKey(6))
		{
			mPayload.Add("mAccuracy",Convert.ToInt32(mPayloadAttriDic1[6]));
		}
		if(mPayloadAttriDic1.ContainsKey(7))
		{
			mPayload.Add("mDodge",Convert.ToInt32(mPayloadAttriDic1[7]));
		}
		if(mPayloadAttriDic1.ContainsKey(8))
		{
			mPayload.Add("mCritRate",Convert.ToInt32(mPayloadAttriDic1[8]));
		}
		if(mPayloadAttriDic1.ContainsKey(9))
		{
			mPayload.Add("anti_crit_rate",Convert.ToInt32(mPayloadAttriDic1[9]));
		}
		if(mPayloadAttriDic1.ContainsKey(10))
		{
			mPayload.Add("crit_dmg_rate",Convert.ToInt32(mPayloadAttriDic1[10]));
		}
		if(mPayloadAttriDic1.ContainsKey(11))
		{
			mPayload.Add("anti_crit_dmg_rate",Convert.ToInt32(mPayloadAttriDic1[11]));
		}
		if(mPayloadAttriDic1.ContainsKey(12))
		{
			mPayload.Add("dmg_reduce_rate",Convert.ToInt32(mPayloadAttriDic1[12]));
		}
		if(mPayloadAttriDic1.ContainsKey(13))
		{
			mPayload.Add("mArmor_penetration",Convert.ToInt32(mPayloadAttriDic1[13]));
		}
		if(mPayloadAttriDic1.ContainsKey(14))
		{
			mPayload.Add("mWalkSpeed_0",Convert.ToInt32(mPayloadAttriDic1[14]));
		}
		if(mPayloadAttriDic1.ContainsKey(15))
		{
			mPayload.Add("attack_speed_0",Convert.ToInt32(mPayloadAttriDic1[15]));
		}
		if(mPayloadAttriDic1.ContainsKey(16))
		{
			mPayload.Add("mCrit_rate",Convert.ToInt32(mPayloadAttriDic1[16]));
		}
		if(mPayloadAttriDic1.ContainsKey(17))
		{
			mPayload.Add("mResist_crit_rate",Convert.ToInt32(mPayloadAttriDic1[17]));
		}
		if(mPayloadAttriDic1.ContainsKey(18))
		{
			mPayload.Add("mSmite_power",Convert.ToInt32(mPayloadAttriDic1[18]));
		}
		if(mPayloadAttriDic1.ContainsKey(19))
		{
			mPayload.Add("mSmite_resist",Convert.ToInt32(mPayloadAttriDic1[19]));
		}
		if(mPayloadAttriDic1.ContainsKey(20))
		{
			mPayload.Add("mHarm_bounce",Convert.ToInt32(mPayloadAttriDic1[20]));
		}
		if(mPayloadAttriDic1.ContainsKey(21))
		{
			mPayload.Add("mSuck_blood_rate",Convert.ToInt32(mPayloadAttriDic1[21]));
		}
		if(mPayloadAttriDic1.ContainsKey(22))
		{
			mPayload.Add("mWA",Convert.ToInt32(mPayloadAttriDic1[22]));
		}
		if(mPayloadAttriDic1.ContainsKey(23))
		{	
			mPayload.Add("mWAR",Convert.ToInt32(mPayloadAttriDic1[23]));
		}
		if(mPayloadAttriDic1.ContainsKey(24))
		{
			mPayload.Add("mFA",Convert.ToInt32(mPayloadAttriDic1[24]));
		}
		if(mPayloadAttriDic1.ContainsKey(25))
		{
			mPayload.Add("mFAR",Convert.ToInt32(mPayloadAttriDic1[25]));
		}
		if(mPayloadAttriDic1.ContainsKey(26))
		{			
			mPayload.Add("mTA",Convert.ToInt32(mPayloadAttriDic1[26]));
		}
		if(mPayloadAttriDic1.ContainsKey(27))
		{	
			mPayload.Add("mTAR",Convert.ToInt32(mPayloadAttriDic1[27]));
		}
		if(mPayloadAttriDic1.ContainsKey(28))
		{
			mPayload.Add("sacred_dmg",Convert.ToInt32(mPayloadAttriDic1[28]));
		}
		if(mPayloadAttriDic1.ContainsKey(29))
		{
			mPayload.Add("mCorrosion_rate",Convert.ToInt32(mPayloadAttriDic1[29]));
		}
		if(mPayloadAttriDic1.ContainsKey(30))
		{
			mPayload.Add("mAtkAdd",Convert.ToInt32(mPayloadAttriDic1[30]));
		}
		if(mPayloadAttriDic1.ContainsKey(31))
		{
			mPayload.Add("mAtkMinus",Convert.ToInt32(mPayloadAttriDic1[31]));
		}
		if(mPayloadAttriDic1.ContainsKey(32))
		{
			mPayload.Add("mAtk",Convert.ToInt32(mPayloadAttriDic1[32]));
		}
		if(mPayloadAttriDic1.ContainsKey(33))
		{
			mPayload.Add("mEAtk",Convert.ToInt32(mPayloadAttriDic1[33]));
		}
		if(mPayloadAttriDic1.ContainsKey(34))
		{
			mPayload.Add("mEResi",Convert.ToInt32(mPayloadAttriDic1[34]));
		}		
		// Ids 10000 and 10001 sit outside the 1 to 34 run and feed max HP and max MP.
		if(mPayloadAttriDic1.ContainsKey(10000))
		{
			mPayload.Add("mMaxHp",Convert.ToInt32(mPayloadAttriDic1[10000]));
		}
		
		if(mPayloadAttriDic1.ContainsKey(10001))
		{
			mPayload.Add("mMaxMp",Convert.ToInt32(mPayloadAttriDic1[10001]));
		}
		// A new InterGhost is stored before its fields are filled, so the dictionary entry and
		// mGhost are the same object.
		InterGhost mGhost;
		if (mMap.mMiniGhosts.ContainsKey((uint)mPayload["player_id"])){
			mGhost = mMap.mMiniGhosts[(uint)mPayload["player_id"]];
		}
		else
		{
			mMap.mMiniGhosts[(uint)mPayload["player_id"]] = new InterGhost();
			mGhost = mMap.mMiniGhosts[(uint)mPayload["player_id"]];
		}
		// The ghost takes the attribute dictionary itself, not a copy, so later changes through
		// either reference are shared.
		mGhost.mAttriDic = mPayloadAttriDic1;
		mGhost.mID = (uint) mPayload["player_id"];
		mGhost.roleID = (long) mPayload["role_id"];
		mGhost.mName = (string) mPayload["name"];
		mGhost.mGuildName = (string) mPayload["guild"];
		mGhost.mGuildTitle =  (int) mPayload["guildTitle"];
		mGhost.mNation = (int) mPayload["mNation"];
		
		mGhost.mGhostGender = (int) mPayload["gender"];
		mGhost.mGold = (int) mPayload["gamemoney"];
		mGhost.mRebornLevel = (int) mPayload["rebornlevel"];
		// mVip is reset to 0 on every profile message; only mVipLevel comes from the message.
		mGhost.mVip = 0;
		mGhost.mVipLevel = (int) mPayload["vipLevel"];
		mGhost.mGhostJob = (int) mPayload["job"];
		mGhost.mLuckyValue = (int) mPayload["lucky"];
		mGhost.mNowExp = (long) mPayload["now_exp"];
		mGhost.mMaxExp = (long) mPayload["max_exp"];
		mGhost.mWalkSpeed = (int) mPayload["walk_speed"];
		mGhost.attack_speed = (int) mPayload["attack_speed"];
		mGhost.mLevel = (int) mPayload["level"];
		mGhost.mAllce = (long) mPayload["allce"];
		mGhost.mGemStone = (int) mPayload["gemstone"];
		
		mGhost.mCloth = (int) mPayload["mCloth"];
		mGhost.mWeapon = (int) mPayload["mWeapon"];
		mGhost.mWing = (int) mPayload["mWing"];
		mGhost.mPKValue = (int) mPayload["mPKValue"];
		int nTitleID =(int) mPayload["nTitleID"];
		mGhost.mTitleID =nTitleID;		
		// The title id is also written into the first used-title slot, narrowed to short.
		mGhost.mUsedTitles[0] = (short)nTitleID; 
		mGhost.hardenEffectId =(int)mPayload["hardenEffectId"];
		// mPlayerSystem slot 2000 takes the head background id and slot 2200 the head icon id.
		// Each is overwritten if present and added if not.
		if(mGhost.mPlayerSystem.ContainsKey(2000))
		{
			mGhost.mPlayerSystem[2000] = (int)mPayload["head_background_id"];
		}
		else
		{
			mGhost.mPlayerSystem.Add(2000,(int)mPayload["head_background_id"]);
		}
		
		if(mGhost.mPlayerSystem.ContainsKey(2200))
		{
			mGhost.mPlayerSystem[2200] = (int)mPayload["head_icon_id"];
		}
		else
		{
			mGhost.mPlayerSystem.Add(2200,(int)mPayload["head_icon_id"]);
		}
		
		mGhost.mSumCharm = (int) mPayload["sum_charm_value"];
		mGhost.mWeekCharm = (int) mPayload["week_charm_value"];
		mGhost.mRealm = (int) mPayload["realm_level"];
		mGhost.mCoupleName = (string) mPayload["szMateName"];
		if(mPayload.ContainsKey("mianzuo"))
		{
			mGhost.mMianZuo = (int) mPayload["mianzuo"];
		}
		
		// These blocks test mPayloadAttriDic1 rather than mPayload. That is equivalent, because
		// each payload key above was added under the same id test.
		if(mPayloadAttriDic1.ContainsKey(1))
		{
			mGhost.vitality = (long)mPayload["vitality"];
		}
		if(mPayloadAttriDic1.ContainsKey(2))
		{
			mGhost.mAttackMin = (int)mPayload["mAttackMin"];
		}
		if(mPayloadAttriDic1.ContainsKey(3))
		{
			mGhost.mAttackMax = (int)mPayload["mAttackMax"];
		}
		if(mPayloadAttriDic1.ContainsKey(4))
		{
			mGhost.mAC = (int)mPayload["mAC"];
		}
		if(mPayloadAttriDic1.ContainsKey(5))
		{
			mGhost.mMAC = (int)mPayload["mMAC"];
		}
		if(mPayloadAttriDic1.ContainsKey(6))
		{
			mGhost.mAccuracy = (int)mPayload["mAccuracy"];
		}
		if(mPayloadAttriDic1.ContainsKey(7))
		{
			mGhost.mDodge = (int)mPayload["mDodge"];
		}
		if(mPayloadAttriDic1.ContainsKey(8))
		{
			mGhost.mCritRate = (int)mPayload["mCritRate"];
		}
		if(mPayloadAttriDic1.ContainsKey(9))
		{
			mGhost.anti_crit_rate = (int)mPayload["anti_crit_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(10))
		{
			mGhost.crit_dmg_rate = (int)mPayload["crit_dmg_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(11))
		{
			mGhost.anti_crit_dmg_rate = (int)mPayload["anti_crit_dmg_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(12))
		{
			mGhost.dmg_reduce_rate = (int)mPayload["dmg_reduce_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(13))
		{
			mGhost.mArmor_penetration = (int)mPayload["mArmor_penetration"];
		}
		if(mPayloadAttriDic1.ContainsKey(14))
		{
			mGhost.mWalkSpeed_0 = (int)mPayload["mWalkSpeed_0"];
		}
		if(mPayloadAttriDic1.ContainsKey(15))
		{
			mGhost.attack_speed_0 = (int)mPayload["attack_speed_0"];
		}
		if(mPayloadAttriDic1.ContainsKey(16))
		{
			mGhost.mCrit_rate = (int)mPayload["mCrit_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(17))
		{
			mGhost.mResist_crit_rate = (int)mPayload["mResist_crit_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(18))
		{
			mGhost.mSmite_power = (int)mPayload["mSmite_power"];
		}
		if(mPayloadAttriDic1.ContainsKey(19))
		{
			mGhost.mSmite_resist = (int)mPayload["mSmite_resist"];
		}
		if(mPayloadAttriDic1.ContainsKey(20))
		{
			mGhost.mHarm_bounce = (int)mPayload["mHarm_bounce"];
		}
		if(mPayloadAttriDic1.ContainsKey(21))
		{
			mGhost.mSuck_blood_rate = (int)mPayload["mSuck_blood_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(22))
		{
			mGhost.mWA = (int)mPayload["mWA"];
		}
		if(mPayloadAttriDic1.ContainsKey(24))
		{
			mGhost.mFA = (int)mPayload["mFA"];
		}
		if(mPayloadAttriDic1.ContainsKey(26))
		{			
			mGhost.mTA = (int)mPayload["mTA"];
		}
		if(mPayloadAttriDic1.ContainsKey(23))
		{	
			mGhost.mWAR = (int)mPayload["mWAR"];
		}
		if(mPayloadAttriDic1.ContainsKey(25))
		{
			mGhost.mFAR = (int)mPayload["mFAR"];
		}
		if(mPayloadAttriDic1.ContainsKey(27))
		{	
			mGhost.mTAR = (int)mPayload["mTAR"];
		}
		if(mPayloadAttriDic1.ContainsKey(28))
		{
			mGhost.sacred_dmg = (int)mPayload["sacred_dmg"];
		}
		if(mPayloadAttriDic1.ContainsKey(29))
		{
			mGhost.mCorrosion_rate = (int)mPayload["mCorrosion_rate"];
		}
		if(mPayloadAttriDic1.ContainsKey(30))
		{
			mGhost.mAtkAdd = (int)mPayload["mAtkAdd"];
		}
		if(mPayloadAttriDic1.ContainsKey(31))
		{
			mGhost.mAtkMinus = (int)mPayload["mAtkMinus"];
		}
		if(mPayloadAttriDic1.ContainsKey(32))
		{
			mGhost.mAtk = (int)mPayload["mAtk"];
		}
		if(mPayloadAttriDic1.ContainsKey(33))
		{
			mGhost.mEAtk = (int)mPayload["mEAtk"];
		}
		if(mPayloadAttriDic1.ContainsKey(34))
		{
			mGhost.mEResi = (int)mPayload["mEResi"];
		}		
		if(mPayloadAttriDic1.ContainsKey(10000))
		{
			mGhost.mMaxHp = (int)mPayload["mMaxHp"];
		}
		
		if(mPayloadAttriDic1.ContainsKey(10001))
		{
			mGhost.mMaxMp = (int)mPayload["mMaxMp"];
		}
		// Slot 2900 of mPlayerSystem holds the cloak id read near the start of the message.
		if (mGhost.mPlayerSystem.ContainsKey(2900)) {
			mGhost.mPlayerSystem [2900] = (int)mPayload ["cloakId"];
		} else {
			mGhost.mPlayerSystem.Add (2900, (int)mPayload ["cloakId"]);
		}
		dispatchMsg(InterProtocol.cResInfoPlayer,mPayload);
	}

	/// <summary>
	/// Handles an NPC dialogue message: npc id, message id, then a length-prefixed body wrapped as
	/// a Stream.
	/// </summary>
	void OnS_C_NPCProtoTalk(ByteArray mMsg){
		uint mNpcid = mMsg.readUnsignedInt();
		int msgID = mMsg.readInt();
		int length = mMsg.readInt();
		// If the stated length runs past the buffer, the message is dropped before any state
		// changes.
		if (!HasRemainingBytes(mMsg, length)) {
			return;
		}
		Stream mBuffer = ByteArray.BytesToStream(mMsg.bytes,mMsg.rpos,length);
		mMsg.rpos +=length;
		// Stops any earlier wait, so at most one deferred NPC dialogue is pending and only the
		// latest one is shown.
		if (NPCPanelCoroutine != null) {
			StopCoroutine (NPCPanelCoroutine);
		}
		Dictionary<object,object> messageObj = new Dictionary<object, object>();
		messageObj.Add("npcID",mNpcid);
		messageObj.Add("msgID",msgID);
		messageObj.Add("length",length);
		LoggerHelper.Debug ("对话==NPC==length==" + length.ToString ());
		messageObj.Add("msg",mBuffer);
		LoggerHelper.Debug ("对话==NPC==点击对话按钮==反馈");
		// When a guide, window or stop-task panel is open, the dispatch waits in
		// CheckCanShowNPCPanel; otherwise it is sent immediately.
		if (hasMainPanelOpen()) {
			LoggerHelper.Debug ("对话==NPC==点击对话按钮==反馈==111");
			NPCPanelCoroutine = StartCoroutine (CheckCanShowNPCPanel(messageObj));
		} else {
			LoggerHelper.Debug ("对话==NPC==点击对话按钮==反馈==222");
			dispatchMsg(InterProtocol.S_C_NPCProtoTalk,messageObj);
		}
	}

	/// <summary>
	/// True when length is non-negative and fits in the unread part of bytes. For example, with 100
	/// bytes and rpos 90, a length of 10 passes and a length of 11 fails.
	/// </summary>
	private bool HasRemainingBytes(ByteArray msg, int length) {
		return length >= 0 && msg.bytes != null && length <= msg.bytes.Length - msg.rpos;
	}

	/// <summary>
	/// Waits frame by frame until CheckCanExcute returns true, then dispatches the stored NPC talk
	/// payload.
	/// </summary>
	IEnumerator CheckCanShowNPCPanel(object param) {
		yield return new WaitUntil(() => CheckCanExcute());
		Dictionary<object,object> messageObj = param as Dictionary<object, object>;
		LoggerHelper.Debug ("对话==NPC==点击对话按钮==反馈==333");
		dispatchMsg(InterProtocol.S_C_NPCProtoTalk,messageObj);
	}

	/// <summary>
	/// Returns true only while the game is in the Playing state, neither window manager has a
	/// current or last window, the main panel exists, and no stop-task panel is open.
	/// </summary>
	bool CheckCanExcute(){
		if (Global.GameStateCur != (int)GameState.Playing || 
			AfWindowMgrView.Instance.curWindow != null
			|| AfWindowMgrView.Instance.lastWindow != null || 
			mWindowMgrView.Instance.curWindow != null
			|| mWindowMgrView.Instance.lastWindow != null || 
			PverUIManager.Instance.mainPanel == null
			|| UIManager.GetInstance().HasStopTaskPanel()
		) {
   			return false;
		}
		return true;
	}

	/// <summary>
	/// Reports true while guiding is active, an Af window is current, or a stop-task panel is open.
	/// These are the conditions that defer NPC dialogue.
	/// </summary>
	bool hasMainPanelOpen(){
        if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding){
            return true;
        }
        if (AfWindowMgrView.Instance && AfWindowMgrView.Instance.curWindow)
        {
            return true;
        }
		if (UIManager.GetInstance().HasStopTaskPanel()) {
			return true;
		}
		return false;

			
	}

	#region 怪物题目
	/// <summary>
	/// Stores a title id for a monster in mMap.mGhosts, keyed by the id's string form. A
	/// placeholder ghost is created if none exists, so the second check always finds it.
	/// </summary>
	void S_C_Monster_Title_Info_Ntfy(ByteArray mMsg)
	{
		uint monsterId = mMsg.readUnsignedInt();

		int title_id = mMsg.readInt();

		if(!mMap.mGhosts.ContainsKey(monsterId.ToString())){
			mMap.mGhosts[monsterId.ToString()] = new InterGhost();
		}

		if(mMap.mGhosts.ContainsKey(monsterId.ToString()))		
		{
			mMap.mGhosts[monsterId.ToString()].mUsedTitles[0] = (short)title_id;
		}
	}
	#endregion

	/// <summary>
	/// Reads per-system stat records for a unit and dispatches them keyed by systemid. unitId is
	/// read only to advance past it.
	/// </summary>
	private void netNotifyPlayerSystemInfo(ByteArray mMsg) {
		uint unitId = mMsg.readUnsignedInt();
		int info_count = mMsg.readInt();
		Dictionary<long, Dictionary<string, long>> result_dic = new Dictionary<long, Dictionary<string, long>>();
		for (int i = 0; i < info_count; i++)
		{
			Dictionary<string,long> info_dic = new Dictionary<string, long>();
			info_dic.Add("systemid",mMsg.readInt());
			info_dic.Add("attriid",mMsg.readInt());
			info_dic.Add("ce",mMsg.readInt64());
			info_dic.Add("lowmedicaluse",mMsg.readInt());
			info_dic.Add("highmedicaluse",mMsg.readInt());
			info_dic.Add("iPower",  mMsg.readInt()); 
			info_dic.Add("iAccuracy",  mMsg.readInt()); 
			info_dic.Add("iDodge",  mMsg.readInt()); 
			info_dic.Add("iCritRate",  mMsg.readInt()); 
			info_dic.Add("iDefence",  mMsg.readInt()); 
			info_dic.Add("iMagicDefence",  mMsg.readInt()); 
			info_dic.Add("iMaxVitality",  mMsg.readInt64()); 
			info_dic.Add("iAntiCritRate",  mMsg.readInt()); 
			info_dic.Add("iCritDmgRate",  mMsg.readInt()); 
			info_dic.Add("iDmgAddRate",  mMsg.readInt()); 
			info_dic.Add("iDmgReduceRate",  mMsg.readInt()); 
			info_dic.Add("iReduceDefenceRate",  mMsg.readInt()); 
			info_dic.Add("iSacredDmgs",  mMsg.readInt()); 
			info_dic.Add("iSacredDmgAntiRate",  mMsg.readInt()); 
			info_dic.Add("iSacredAddRate",  mMsg.readInt()); 
			info_dic.Add("iSacredDefence",  mMsg.readInt()); 
			info_dic.Add("god_power_boss_dmg_add",  mMsg.readInt()); 
			info_dic.Add("god_power_boss_dmg_reduce",  mMsg.readInt()); 
			
			// Dictionary.Add throws if two records share a systemid, which stops the method before
			// dispatch.
			result_dic.Add(info_dic["systemid"],info_dic);
		}
		dispatchMsg(InterProtocol.cNotifyPlayerSystemInfo,result_dic);
	}
	
	/// <summary>
	/// Applies avatar ids per system type to the main character or to a scene ghost, depending on
	/// whether unitId matches the main character.
	/// </summary>
	void netNotifyPlayerSystem(ByteArray mMsg){

		uint unitId = mMsg.readUnsignedInt();
		
		int info_count = mMsg.readInt();
		// cNotifyPlayerSystemData is dispatched once per entry inside the loop, each time with
		// that entry's type and avatar id.
		for (int i = 0; i < info_count; i++)
		{
			int mType = mMsg.readInt();
			int avatarId = mMsg.readInt();	
			Dictionary<string,int> mPayload = new Dictionary<string, int>();
			mPayload.Add("mtype",mType);
			mPayload.Add("avatarid",avatarId);
			
			if(unitId == mMainCharacter.mID)   //获得玩家自己的系统信息
			{
				if(mMainCharacter.mPlayerSystem.ContainsKey(mType))
				{
					mMainCharacter.mPlayerSystem[mType] = avatarId;
				}
				else
				{
					mMainCharacter.mPlayerSystem.Add(mType,avatarId);
				}
				
			}
			else 	//获得同场景玩家的系统信息
			{
				InterGhost mGhost = null;
				if(mMap.mGhosts.ContainsKey(unitId.ToString()))
				{
					mGhost = mMap.mGhosts[unitId.ToString()];
					if(mGhost.mPlayerSystem.ContainsKey(mType))
					{
						mGhost.mPlayerSystem[mType] = avatarId;
					}
					else
					{
						mGhost.mPlayerSystem.Add(mType,avatarId);
					}
				}
				else         //没有创建mGhost对象，则创建mGhost后赋值
				{
					// A ghost created here holds only its id and system entries until other
					// messages fill it in.
					mGhost = new InterGhost();
					mGhost.mID = unitId;
					
					mGhost.mPlayerSystem.Add(mType,avatarId);
					mMap.mGhosts.Add(unitId.ToString(),mGhost);
				}
			}
		dispatchMsg(InterProtocol.cNotifyPlayerSystemData,mPayload);	
		}
		// After all entries are applied, FreshSJSPDic runs only for the main character.
		// cNotifyPlayerChange is dispatched for any unit, even when the count is zero.
		if(unitId == mMainCharacter.mID)   //获得玩家自己的系统信息
		{
			FreshSJSPDic ();		
		}
		dispatchMsg(InterProtocol.cNotifyPlayerChange,unitId);
	}
	
	/// <summary>
	/// Records open or closed state per server system id, then dispatches cNotifyWindowIcon once
	/// after the loop.
	/// </summary>
	void netNotifyWindowIcon(ByteArray mMsg){
		int sys_count = mMsg.readInt();
		for (int i = 0; i < sys_count; i++) {
			int sys_id = mMsg.readInt();
			int sys_state = mMsg.readInt();
			
			// System 139 only shows a tip and is not recorded in serverSystemOpenDic.
			if (sys_id == 139)
			{
				Global.Alert(Global.GetTip("I_C_10228"));
				continue;
			}

			if (serverSystemOpenDic.ContainsKey(sys_id))
			{
				serverSystemOpenDic[sys_id] = sys_state;
			} else {
				serverSystemOpenDic.Add(sys_id, sys_state);
			}			
			//关闭系统，删除小icon表现
			if (sys_state == 0)
			{
				// A closed system loses its open effect, and an ICON_OPEN_EFFECT refresh is sent.
				// Any exception from these two calls is swallowed, so the loop continues.
				try
				{
					Global.mInterClient.serverOpenEffectDic.Remove(sys_id);
                    MsgDispatch.SendMsg(LocalMsgType.ICON_OPEN_EFFECT, null, true);
				}
				catch
				{
				}	
			}
		}
		dispatchMsg(InterProtocol.cNotifyWindowIcon);
	}
	
	#region Lua消息统一异步通讯
	/// <summary>
	/// Forwards a window/talk message with an optional body to listeners and then to TranslateMsg.
	/// </summary>
	private void netResCommonLuaMsg(ByteArray mMsg)
	{
		int windowid = mMsg.readInt();
		int talkid = mMsg.readInt();
		int length = mMsg.readInt();
		Stream mBuffer = null;
		
		// A zero or negative length leaves the body null, and the message is still dispatched. An
		// overlong length drops the message.
		if (length > 0)
		{
			if (!HasRemainingBytes(mMsg, length))
			{
				return;
			}
			mBuffer = ByteArray.BytesToStream(mMsg.bytes,mMsg.rpos,length);
			mMsg.rpos += length;
		}

		Dictionary<object,object> mPayload = new Dictionary<object, object>();
		mPayload.Add("windowid",windowid);
		mPayload.Add("talkid",talkid);
		mPayload.Add("msg",mBuffer);
		if (GameConfigManager.IS_AF_DEMO()) {
			LoggerHelper.Debug ("收到 lua消息===" + windowid.ToString () + "==" + talkid.ToString ());
		}
		// dispatchMsg and TranslateMsg receive the same Stream instance, in that order.
		dispatchMsg(InterProtocol.cResCommonLuaMsg,mPayload);

		TranslateMsg (windowid,talkid,mBuffer);
	}


	/// <summary>
	/// Reads an optional length-prefixed body and passes it to UpdateItemSystemDate. The body is
	/// null when the length is zero or negative, and nothing is passed when the length overruns the
	/// buffer.
	/// </summary>
	void netcResCommonItemMsg(ByteArray mMsg)
	{
		int length = mMsg.readInt();
		Stream mBuffer = null;

		if (length > 0)
		{
			if (!HasRemainingBytes(mMsg, length))
			{
				return;
			}
			mBuffer = ByteArray.BytesToStream(mMsg.bytes,mMsg.rpos,length);
			mMsg.rpos += length;
		}
		UpdateItemSystemDate (mBuffer);
	}
	#endregion
}

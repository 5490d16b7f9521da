/*
 * Player-character record that extends InterGhost. It adds currencies and scores, reborn and
 * attribute-point settings, item, equipment, consignment, skill, task, friend and private-list
 * tables, and bag and depot sizes, all serialized by protobuf-net and the binary formatter. The
 * constructor sets the per-point increments and gives each of the nine dictionaries and the group
 * member list an empty instance, so they start non-null. CopyItems takes a snapshot of mItems
 * while holding a lock on that same dictionary, and IsStatus reads the inherited mStatus table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace InterMsg
{
	[Serializable]
	[ProtoContract]
	public class InterCharacter : InterGhost
	{
		/// <summary>
		/// Returns a new dictionary with the same keys, where each value is a clone of the matching
		/// item. Callers can change the copy without touching mItems. The keys are shared
		/// references and are not copied. A hard cast to InterItem happens before Clone, so a value
		/// of any other type throws InvalidCastException.
		/// </summary>
		public Dictionary<object, object> CopyItems()
		{
			// The lock target is the mItems instance read once here, so any writer that locks the
			// same dictionary waits until the copy finishes.
			object mItems = this.mItems;
			Dictionary<object, object> result;
			lock (mItems)
			{
				Dictionary<object, object> dictionary = new Dictionary<object, object>();
				foreach (KeyValuePair<object, object> current in this.mItems)
				{
					InterItem value = ((InterItem)current.Value).Clone() as InterItem;
					// Add cannot meet a duplicate key, because every key comes from an existing
					// dictionary.
					dictionary.Add(current.Key, value);
				}
				result = dictionary;
			}
			return result;
		}

		/// <summary>
		/// True only when mStatus holds id and that entry's dura is greater than 1. For example,
		/// dura 2 gives true, while dura 1 or 0 gives false, as if the status were absent. Because
		/// mStatus is keyed by object, id is boxed and matches only keys stored as a boxed int.
		/// </summary>
		public bool IsStatus(int id)
		{
			return this.mStatus.ContainsKey(id) && ((this.mStatus[id] as InterStatus)).dura > 1;
		}

		/// <summary>
		/// The increments are DC 17, MC and SC 20, AC and MAC 40, accuracy 400, dodge 1000, HP max
		/// 10 and MP max 20. They and the empty collections are starting values that later
		/// assignment or deserialization replaces.
		/// </summary>
		public InterCharacter()
		{
			this.mGroupMembers = new List<Dictionary<object, object>>();
			this.IncrDCPoint = 17;
			this.IncrMCPoint = 20;
			this.IncrSCPoint = 20;
			this.IncrACPoint = 40;
			this.IncrMACPoint = 40;
			this.IncrAccuracyPoint = 400;
			this.IncrDodgePoint = 1000;
			this.IncrHPMAXPoint = 10;
			this.IncrMPMAXPoint = 20;
			this.mItems = new Dictionary<object, object>();
			this.mEquipWindows = new Dictionary<object, object>();
			this.mConsignSellItems = new Dictionary<object, object>();
			this.mConsignSellItemsInfo = new Dictionary<object, object>();
			this.mConsignBuyItems = new Dictionary<object, object>();
			this.mSkills = new Dictionary<object, object>();
			this.mTasks = new Dictionary<object, object>();
			this.mFriends = new Dictionary<object, object>();
			this.mListPrivate = new Dictionary<object, object>();
		}

		public int GetMarriageStatus()
		{
			return this.mMarryState;
		}

		/// <summary>
		/// Tag numbers count from 1 within this class. Each number identifies its field on the
		/// wire, so existing numbers must not be changed or reused for another field.
		/// </summary>
		[ProtoMember(1)]
		public long mMarryRoleID;

		[ProtoMember(2)]
		public int mMarryState;

		[ProtoMember(3)]
		public long mExperience;

		[ProtoMember(4)]
		public long mExperienceNext;

		[ProtoMember(5)]
		public int mGoldBind;

		[ProtoMember(6)]
		public int mDiamond;

		[ProtoMember(7)]
		public int mDiamondBind;

		[ProtoMember(8)]
		public int mYinzi;

		[ProtoMember(9)]
		public int mSkillPotential;

		[ProtoMember(10)]
		public int mCourage;

		[ProtoMember(11)]
		public int mHonor;

		[ProtoMember(12)]
		public int mConsignGameMoney;

		[ProtoMember(13)]
		public int mConsignVcoin;

		[ProtoMember(14)]
		public int mBangGong;

		[ProtoMember(15)]
		public int mHuntingIntegrate;

		[ProtoMember(16)]
		public int mGangMoney;

		[ProtoMember(17)]
		public int mGangConstruction;

		[ProtoMember(18)]
		public int mShengWang;

		[ProtoMember(19)]
		public int mGongXun;

		[ProtoMember(20)]
		public int mMaxBurden;

		[ProtoMember(21)]
		public int mBurden;

		[ProtoMember(22)]
		public int mMaxLoad;

		[ProtoMember(23)]
		public int mLoad;

		[ProtoMember(24)]
		public int mMaxBrawn;

		[ProtoMember(25)]
		public int mBrawn;

		[ProtoMember(26)]
		public int mAchievePoint;

		[ProtoMember(27)]
		public int mBossTreasureScore;

		[ProtoMember(28)]
		public int mGodPowerScore;

		[ProtoMember(29)]
		public int mSpiritValue;

		[ProtoMember(30)]
		public int mBloodValue;

		[ProtoMember(31)]
		public int mRedPacketIntegral;

		[ProtoMember(32)]
		public int mDragonSuol;

		[ProtoMember(33)]
		public int mDragonCrystal;

		[ProtoMember(34)]
		public int mGnosisValue;

		[ProtoMember(35)]
		public int mFashionClothCoin;

		[ProtoMember(36)]
		public int mAnchorScore;

		[ProtoMember(37)]
		public int mElreFen;

		[ProtoMember(38)]
		public int mDiamondTreasureHuntScore;

		[ProtoMember(39)]
		public int mEquipTreasureHuntScore;

		[ProtoMember(40)]
		public int mJob;

		[ProtoMember(41)]
		public int mGender;

		[ProtoMember(42)]
		public int mAllyNation;

		[ProtoMember(43)]
		public int mGhostMode;

		[ProtoMember(44)]
		public int officeId;

		[ProtoMember(45)]
		public int mGroupPickMode;

		/// <summary>
		/// Each group member is an untyped object-to-object dictionary, and the list starts empty.
		/// </summary>
		[ProtoMember(46)]
		public List<Dictionary<object, object>> mGroupMembers;

		[ProtoMember(47)]
		public int mAttackMode;

		[ProtoMember(48)]
		public int mRebornPropsPoint;

		[ProtoMember(49)]
		public int mDCReb;

		[ProtoMember(50)]
		public int mMCReb;

		[ProtoMember(51)]
		public int mSCReb;

		[ProtoMember(52)]
		public int mACReb;

		[ProtoMember(53)]
		public int mMACReb;

		[ProtoMember(54)]
		public int mAccuracyReb;

		[ProtoMember(55)]
		public int mDodgeReb;

		[ProtoMember(56)]
		public int mHPMAXReb;

		[ProtoMember(57)]
		public int mMPMAXReb;

		[ProtoMember(58)]
		public int mRebornSuccessProb;

		[ProtoMember(59)]
		public int mGiftRebornTimes;

		[ProtoMember(60)]
		public int mRemainRebornTimes;

		[ProtoMember(61)]
		public int mRebornNeedGameMoney;

		[ProtoMember(62)]
		public int mRebornNeedVCoin;

		[ProtoMember(63)]
		public int mRemainAliveTimes;

		[ProtoMember(64)]
		public int mSpecialDead;

		[ProtoMember(65)]
		public int mNeedLevel;

		[ProtoMember(66)]
		public int mDownLevel;

		[ProtoMember(67)]
		public int mAddAttrPoint;

		/// <summary>
		/// These increment fields are serialized like any other member, so a received value
		/// replaces the constructor default.
		/// </summary>
		[ProtoMember(68)]
		public int IncrDCPoint;

		[ProtoMember(69)]
		public int IncrMCPoint;

		[ProtoMember(70)]
		public int IncrSCPoint;

		[ProtoMember(71)]
		public int IncrACPoint;

		[ProtoMember(72)]
		public int IncrMACPoint;

		[ProtoMember(73)]
		public int IncrAccuracyPoint;

		[ProtoMember(74)]
		public int IncrDodgePoint;

		[ProtoMember(75)]
		public int IncrHPMAXPoint;

		[ProtoMember(76)]
		public int IncrMPMAXPoint;

		/// <summary>
		/// CopyItems expects every value here to be an InterItem, and it locks this dictionary
		/// instance while copying it.
		/// </summary>
		[ProtoMember(77)]
		public Dictionary<object, object> mItems;

		[ProtoMember(78)]
		public Dictionary<object, object> mEquipWindows;

		[ProtoMember(79)]
		public Dictionary<object, object> mConsignSellItems;

		[ProtoMember(80)]
		public Dictionary<object, object> mConsignSellItemsInfo;

		[ProtoMember(81)]
		public Dictionary<object, object> mConsignBuyItems;

		[ProtoMember(82)]
		public Dictionary<object, object> mSkills;

		[ProtoMember(83)]
		public Dictionary<object, object> mTasks;

		[ProtoMember(84)]
		public Dictionary<object, object> mFriends;

		[ProtoMember(85)]
		public Dictionary<object, object> mListPrivate;

		/// <summary>
		/// The basic sizes and the SlotAdd fields are stored separately, and this class never
		/// combines them into a total.
		/// </summary>
		[ProtoMember(86)]
		public int mBagBasicSize;

		[ProtoMember(87)]
		public int mDepotBasicSize;

		[ProtoMember(88)]
		public int mBagSlotAdd;

		[ProtoMember(89)]
		public int mDepotSlotAdd;

		[ProtoMember(90)]
		public int mLoadtime;

		[ProtoMember(91)]
		public uint mCreatTime;

		[ProtoMember(92)]
		public int mFromServerID;

		[ProtoMember(93)]
		public uint mLevelUpTime;
	}
}

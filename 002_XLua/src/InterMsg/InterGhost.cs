/*
 * Base serializable record shared by the entity kinds named in the GHOST_TYPE codes: NPC, player,
 * monster, map item, slave, neutral, plant and ghost item. It carries identity, position, combat
 * stats, guild and group data, display names and several integer-keyed lookup tables, all
 * serialized by protobuf-net and the binary formatter. A few helpers read this data:
 * GetAppearanceID and HasMountAvata query mPlayerSystem, GetTalismanItemID resolves mTalismanLevel
 * through JsonDB, and mUniqueID falls back to mName. The constructor gives most strings empty text
 * and creates most collections. Fields it leaves alone, such as mNpcGoods, mCoupleName, mCoutry
 * and flagParam, stay null until assigned.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace InterMsg
{
	[Serializable]
	[ProtoContract]
	public class InterGhost
	{
		/// <summary>
		/// Type codes run from 500 to 509 with 506 and 508 left undefined, while GHOST_TYPE_THIS
		/// sits apart at 999. As const values, they are compiled into any code that reads them.
		/// </summary>
		public const int GHOST_TYPE_NPC = 500;

		public const int GHOST_TYPE_PLAYER = 501;

		public const int GHOST_TYPE_MONSTER = 502;

		public const int GHOST_TYPE_MAP_ITEM = 503;

		public const int GHOST_TYPE_SLAVE = 504;

		public const int GHOST_TYPE_NEUTRAL = 505;

		public const int GHOST_TYPE_PLANT = 507;

		public const int GHOST_TYPE_GHOST_ITEM = 509;

		public const int GHOST_TYPE_THIS = 999;

		/// <summary>
		/// The setter stores the value as given. The getter returns it only when it is neither null
		/// nor empty, and otherwise returns mName. For example, after setting null on an entity
		/// named "A", the getter returns "A".
		/// </summary>
		public string mUniqueID
		{
			set
			{
				this._mUniqueID = value;
			}
			get
			{
				if (!string.IsNullOrEmpty(this._mUniqueID))
				{
					return this._mUniqueID;
				}
				return this.mName;
			}
		}

		/// <summary>
		/// Returns the value stored in mPlayerSystem under playerSystemTypeID. When the key is
		/// absent, it logs a debug message and returns 0, so a 0 result cannot tell a missing entry
		/// from a stored 0.
		/// </summary>
		public int GetAppearanceID(int playerSystemTypeID)
		{
			if (this.mPlayerSystem.ContainsKey(playerSystemTypeID))
			{
				return this.mPlayerSystem[playerSystemTypeID];
			}
			LoggerHelper.Debug("外观数据==不存在==mtype-->" + playerSystemTypeID, null, false);
			return 0;
		}

		/// <summary>
		/// True only when mPlayerSystem has an entry under key 200, the same table that
		/// GetAppearanceID reads.
		/// </summary>
		public bool HasMountAvata()
		{
			return this.mPlayerSystem.ContainsKey(200);
		}

		/// <summary>
		/// Looks up the table row for the current mTalismanLevel and returns its _itemID, or 0 when
		/// JsonDB returns no row for that level.
		/// </summary>
		public int GetTalismanItemID()
		{
			achieve_amuletDB achieve_amuletDB = JsonDB.Get_achieve_amuletDB(this.mTalismanLevel);
			return (achieve_amuletDB == null) ? 0 : achieve_amuletDB._itemID;
		}

		/// <summary>
		/// Returns false for every instance.
		/// </summary>
		[Obsolete]
		public bool IsHookMonster()
		{
			return false;
		}

		/// <summary>
		/// Returns false for every instance, whatever the entity's type or stats.
		/// </summary>
		public bool IsCruiseMonster()
		{
			return false;
		}

		/// <summary>
		/// The range is inclusive at both ends. For example, 2300001 and 2399999 return true, while
		/// 2300000 and 2400000 return false. The method is static, so it needs only the ID and no
		/// instance.
		/// </summary>
		public static bool IsRobotMonster(int id)
		{
			return id >= 2300001 && id <= 2399999;
		}

		/// <summary>
		/// mUsedTitles gets a fixed length of 3, mNameHeight starts at 108, and
		/// mDoubleMountFollowInfo gets a fresh instance. Fields that are not assigned afterwards
		/// keep these starting values.
		/// </summary>
		public InterGhost()
		{
			this.mAttriDic = new Dictionary<int, object>();
			this.mGuildName = string.Empty;
			this.mGroupName = string.Empty;
			this.mOwnerName = string.Empty;
			this.mStatus = new Dictionary<object, object>();
			this.mInfoItems = new Dictionary<object, object>();
			this.mNamePre = string.Empty;
			this.mNamePro = string.Empty;
			this.mTeamName = string.Empty;
			this.mAI = string.Empty;
			this.mNameHeight = 108;
			this.mDoubleMountFollowInfo = new DoubleMountFollowInfo();
			this.mEquipGemInfoDic = new Dictionary<int, EquipGemInfo>();
			this.mTitleAttributeDic = new Dictionary<object, object>();
			this.mUsedTitles = new short[3];
			this.mPlayerSystem = new Dictionary<int, int>();
			this.mPlayerSystemDic = new Dictionary<int, int>();
			this.mPlayerSystemLevelDic = new Dictionary<int, int>();
		}

		/// <summary>
		/// Tag numbers identify each field on the wire, so existing numbers must not be renumbered
		/// or given to a different field.
		/// </summary>
		[ProtoMember(1)]
		public uint mID;

		[ProtoMember(2)]
		public long roleID;

		[ProtoMember(3)]
		public uint mPetID;

		[ProtoMember(4)]
		public int mOwnerID;

		[ProtoMember(5)]
		public int mPetQuality;

		[ProtoMember(6)]
		public int mPetAwakeLevel;

		[ProtoMember(7)]
		public long escortCarOwnerId;

		[ProtoMember(8)]
		public int escortCarStatus;

		[ProtoMember(9)]
		public int escortCarQuality;

		[ProtoMember(10)]
		public int mBattleState;

		[ProtoMember(11)]
		public int escortCarState;

		[ProtoMember(12)]
		public int mMonsterTypeID;

		[ProtoMember(13)]
		public int mNpcDefId;

		/// <summary>
		/// This backing field has no ProtoMember, so tag 14 stays unused and a value set through
		/// mUniqueID is not carried by protobuf serialization.
		/// </summary>
		string _mUniqueID;

		[ProtoMember(15)]
		public int mType;

		/// <summary>
		/// mUniqueID returns this name when its own backing value is null or empty.
		/// </summary>
		[ProtoMember(16)]
		public string mName;

		[ProtoMember(17)]
		public int mCloth;

		[ProtoMember(18)]
		public int mWeapon;

		[ProtoMember(19)]
		public int mGodWeapon;

		[ProtoMember(20)]
		public int mHair;

		[ProtoMember(21)]
		public string mCoutry;

		[ProtoMember(22)]
		public int mGhostGender;

		[ProtoMember(23)]
		public int mGhostJob;

		[ProtoMember(24)]
		public int mNation;

		[ProtoMember(25)]
		public long mGuildId;

		[ProtoMember(26)]
		public int mIsBeHurt;

		[ProtoMember(27)]
		public int officeId;

		[ProtoMember(28)]
		public int mVip;

		[ProtoMember(29)]
		public int mVipLevel;

		[ProtoMember(30)]
		public int mWing;

		[ProtoMember(31)]
		public float mX;

		[ProtoMember(32)]
		public float mY;

		[ProtoMember(33)]
		public int mDir;

		[ProtoMember(34)]
		public long mHp;

		[ProtoMember(35)]
		public long mMp;

		[ProtoMember(36)]
		public int mBossDieCountDown;

		/// <summary>
		/// GetTalismanItemID uses this level as the JsonDB lookup key.
		/// </summary>
		[ProtoMember(37)]
		public int mTalismanLevel;

		[ProtoMember(38)]
		public int mForceLevel;

		[ProtoMember(39)]
		public int mVein;

		[ProtoMember(40)]
		public long mAttackMin;

		[ProtoMember(41)]
		public long mAttackMax;

		[ProtoMember(42)]
		public int mArmor_penetration;

		[ProtoMember(43)]
		public int mCrit_rate;

		[ProtoMember(44)]
		public int mResist_crit_rate;

		[ProtoMember(45)]
		public int mSmite_power;

		[ProtoMember(46)]
		public int mSmite_resist;

		[ProtoMember(47)]
		public int mHarm_bounce;

		[ProtoMember(48)]
		public int mSuck_blood_rate;

		[ProtoMember(49)]
		public int mWA;

		[ProtoMember(50)]
		public int mFA;

		[ProtoMember(51)]
		public int mTA;

		[ProtoMember(52)]
		public int mWAR;

		[ProtoMember(53)]
		public int mFAR;

		[ProtoMember(54)]
		public int mTAR;

		[ProtoMember(55)]
		public int mCorrosion_rate;

		[ProtoMember(56)]
		public int mMagicMax;

		[ProtoMember(57)]
		public int mWalkSpeed_0;

		[ProtoMember(58)]
		public int attack_speed_0;

		[ProtoMember(59)]
		public int mTitleID;

		[ProtoMember(60)]
		public int mAtkAdd;

		[ProtoMember(61)]
		public int mAtkMinus;

		[ProtoMember(62)]
		public int mAtk;

		[ProtoMember(63)]
		public int mEAtk;

		[ProtoMember(64)]
		public int mEResi;

		[ProtoMember(65)]
		public int mAnger;

		[ProtoMember(66)]
		public int mAngerMax;

		[ProtoMember(67)]
		public int mShenshi;

		[ProtoMember(68)]
		public int mZhenqi;

		[ProtoMember(69)]
		public long mMaxHp;

		[ProtoMember(70)]
		public long mMaxMp;

		[ProtoMember(71)]
		public long mNowExp;

		[ProtoMember(72)]
		public long mMaxExp;

		[ProtoMember(73)]
		public int mMaxAC;

		[ProtoMember(74)]
		public int mAC;

		[ProtoMember(75)]
		public int mMaxMAC;

		[ProtoMember(76)]
		public int mMAC;

		[ProtoMember(77)]
		public int mMaxDC;

		[ProtoMember(78)]
		public int mDC;

		[ProtoMember(79)]
		public int mMaxMC;

		[ProtoMember(80)]
		public int mMC;

		[ProtoMember(81)]
		public int mMaxSC;

		[ProtoMember(82)]
		public int mSC;

		[ProtoMember(83)]
		public int mAccuracy;

		[ProtoMember(84)]
		public int mDodge;

		[ProtoMember(85)]
		public long vitality;

		[ProtoMember(86)]
		public int power;

		[ProtoMember(87)]
		public int denfence;

		[ProtoMember(88)]
		public int magic_defence;

		[ProtoMember(89)]
		public int crit_dmg_rate;

		[ProtoMember(90)]
		public int anti_crit_dmg_rate;

		[ProtoMember(91)]
		public int mCritRate;

		[ProtoMember(92)]
		public int anti_crit_rate;

		[ProtoMember(93)]
		public int mLuckyValue;

		[ProtoMember(94)]
		public int dmg_reduce_rate;

		[ProtoMember(95)]
		public int reduce_defence_rate;

		[ProtoMember(96)]
		public int anti_reduce_defence_rate;

		[ProtoMember(97)]
		public int sacred_dmg;

		[ProtoMember(98)]
		public int sacred_dmg_anti_rate;

		[ProtoMember(99)]
		public int mWalkSpeed;

		[ProtoMember(100)]
		public int attack_speed;

		/// <summary>
		/// The values are untyped objects keyed by int, so readers must cast each value to whatever
		/// type they expect.
		/// </summary>
		[ProtoMember(101)]
		public Dictionary<int, object> mAttriDic;

		[ProtoMember(102)]
		public int mNpcGoodPage;

		/// <summary>
		/// Unlike most collections here, the constructor does not create this list, so it is null
		/// until it is assigned or deserialized.
		/// </summary>
		[ProtoMember(103)]
		public List<InterGoods> mNpcGoods;

		[ProtoMember(104)]
		public int mNpcShowFlags;

		[ProtoMember(105)]
		public int mShowFlags;

		[ProtoMember(106)]
		public string mGuildName;

		[ProtoMember(107)]
		public int mGuildTitle;

		[ProtoMember(108)]
		public int GuildDonation;

		/// <summary>
		/// Tags go from 108 straight to 110, and no field uses 109.
		/// </summary>
		[ProtoMember(110)]
		public int MemberDonation;

		[ProtoMember(111)]
		public uint mGuildSet;

		[ProtoMember(112)]
		public int mReqGuildTime;

		[ProtoMember(113)]
		public int mGuildLimitLevel;

		[ProtoMember(114)]
		public long mGuildLimitPower;

		[ProtoMember(115)]
		public int mRealm;

		[ProtoMember(116)]
		public int mSittingState;

		[ProtoMember(117)]
		public string mCoupleName;

		[ProtoMember(118)]
		public string mGroupName;

		[ProtoMember(119)]
		public long mGroupLeader;

		[ProtoMember(120)]
		public int mGroupID;

		[ProtoMember(121)]
		public int mNameColor;

		[ProtoMember(122)]
		public int mMapItemOwner;

		[ProtoMember(123)]
		public int mMapItemType;

		[ProtoMember(124)]
		public int mFromSrcid;

		[ProtoMember(125)]
		public int mNumber;

		[ProtoMember(126)]
		public int mPKState;

		[ProtoMember(127)]
		public int mPKValue;

		[ProtoMember(128)]
		public int mDead;

		[ProtoMember(129)]
		public int mLevel;

		[ProtoMember(130)]
		public int mRebornLevel;

		[ProtoMember(131)]
		public int mTeXiao;

		[ProtoMember(132)]
		public int mEquipEffect;

		[ProtoMember(133)]
		public int mBossEnhancementLevel;

		[ProtoMember(134)]
		public string mOwnerName;

		[ProtoMember(135)]
		public int mOwnerGroupFlag;

		[ProtoMember(136)]
		public int mOwnerType;

		[ProtoMember(137)]
		public int mDiamondAccu;

		/// <summary>
		/// InterCharacter.IsStatus casts values from this table to InterStatus and looks them up by
		/// boxed int keys.
		/// </summary>
		[ProtoMember(138)]
		public Dictionary<object, object> mStatus;

		[ProtoMember(139)]
		public Dictionary<object, object> mInfoItems;

		[ProtoMember(140)]
		public string mNamePre;

		[ProtoMember(141)]
		public string mNamePro;

		[ProtoMember(142)]
		public int mIconAdd;

		[ProtoMember(143)]
		public int mGold;

		[ProtoMember(144)]
		public int mTeamID;

		[ProtoMember(145)]
		public string mTeamName;

		[ProtoMember(146)]
		public int mSumCharm;

		[ProtoMember(147)]
		public int mWeekCharm;

		[ProtoMember(148)]
		public int mMianZuo;

		[ProtoMember(149)]
		public string mAI;

		[ProtoMember(150)]
		public long mAllce;

		[ProtoMember(151)]
		public int mNameHeight;

		[ProtoMember(152)]
		public int mGemStone;

		[ProtoMember(153)]
		public int mInsignia;

		[ProtoMember(154)]
		public bool mSpecialMonster;

		[ProtoMember(155)]
		public int jimaoxin;

		[ProtoMember(156)]
		public int qiyun;

		[ProtoMember(157)]
		public DoubleMountFollowInfo mDoubleMountFollowInfo;

		[ProtoMember(158)]
		public int mShipID;

		[ProtoMember(159)]
		public int hardenEffectId;

		[ProtoMember(160)]
		public int godPowerLevel;

		/// <summary>
		/// The constructor does not create this object, so it can be null.
		/// </summary>
		[ProtoMember(161)]
		public UtilDomainFlagParam flagParam;

		[ProtoMember(162)]
		public int ThreeBoundaryFlag;

		[ProtoMember(163)]
		public Dictionary<int, EquipGemInfo> mEquipGemInfoDic;

		[ProtoMember(164)]
		public Dictionary<object, object> mTitleAttributeDic;

		/// <summary>
		/// The array is created with length 3 in the constructor.
		/// </summary>
		[ProtoMember(165)]
		public short[] mUsedTitles;

		/// <summary>
		/// GetAppearanceID and HasMountAvata both read this table, keyed by player-system type.
		/// </summary>
		[ProtoMember(166)]
		public Dictionary<int, int> mPlayerSystem;

		[ProtoMember(167)]
		public Dictionary<int, int> mPlayerSystemDic;

		[ProtoMember(168)]
		public Dictionary<int, int> mPlayerSystemLevelDic;
	}
}

/*
 * Holds the client's item, equipment, auction, consignment, chart and activity tables, and parses
 * a group of server notifications about items attached to mail, reborn attributes, map owners and
 * equipment combat values. Each handler reads fields from an InterMsg.ByteArray in a fixed order,
 * then writes them into the main character, the map's ghosts or the items, or packs them into a
 * string-keyed dictionary, and hands the command and payload to dispatchMsg. The read order must
 * match the order the server wrote in, because one missing or extra read shifts every field after
 * it. It also sends a flying-shoes request and starts and stops countdown coroutines.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using InterMsg;
using UnityEngine;
using ConsignmentAuction;
using Country;
using FlyingShoes;
using GameActivity;




public partial class InterClient : MonoBehaviour
{
	/// <summary>
	/// Static fields belong to the class, so every InterClient instance shares them and they
	/// outlive any single instance.
	/// </summary>
	private static int mBeautyFlag = 0;
	private static int mOldCloth = 0;
	private static int mWeapon = 0;
	private static int mTexiao = 0;
	private static int mEquipef = 0;
	public static int chatMaxLength = 2047;
	public static Dictionary<int, List<int>> ItemPriceInShopDic = new Dictionary<int, List<int>>();
	public static Dictionary<int, InterMsg.InterItemDef> mItemDesp2 = new Dictionary<int, InterMsg.InterItemDef>();
	public static Dictionary<int, GodSkillData> GodSkillDataDic = new Dictionary<int, GodSkillData>();
	public static Dictionary<string, slave_awakeDB> slaveAwakeDataByIdAndLvDic = new Dictionary<string, slave_awakeDB>();

    /// <summary>
    /// Two-level tables keyed by two ints; the mail item handlers below pass their data on through
    /// dispatchMsg and do not fill these.
    /// </summary>
    public Dictionary<int, Dictionary<int, item.ExtraAttr>> EmailItemAttrInfos = new Dictionary<int, Dictionary<int, item.ExtraAttr>>();
    public Dictionary<int, Dictionary<int, item.ExtraData>> EmailItemOtherInfos = new Dictionary<int, Dictionary<int, item.ExtraData>>();
    public Dictionary<int, InterItem> BaGuaItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> LingFuBagItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, item.ExtraAttr> LingFuItemAttrInfos = new Dictionary<int, item.ExtraAttr>();
    public Dictionary<int, item.ExtraData> LingFuItemOtherInfos = new Dictionary<int, item.ExtraData>();
    public Dictionary<int, InterItem> ShenBing_BaGuaItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> ShenBing_LingFuBagItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, item.ExtraAttr> ShenBing_LingFuItemAttrInfos = new Dictionary<int, item.ExtraAttr>();
    public Dictionary<int, item.ExtraData> ShenBing_LingFuItemOtherInfos = new Dictionary<int, item.ExtraData>();
    public Dictionary<long, LianLingItemData> LingFuItemData_JiShouHang = new Dictionary<long, LianLingItemData>();
    public Dictionary<long, ShenBingLianLingItemData> ShenBing_LingFuItemData_JiShouHang = new Dictionary<long, ShenBingLianLingItemData>();
    public Dictionary<int, InterItem> MeiRenSkillItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> DragonBeadBagItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> EquipDragonBeadItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> CardBagItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, int> CardBagNumDic = new Dictionary<int, int>();
    public Dictionary<int, InterItem> MountSkillBookItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> MountSkilItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> BagItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> DepotItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> UnionDepotItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> DigDepotItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> PetItemDic = new Dictionary<int, InterItem>();
    public Dictionary<int, int> BagItemNumDic = new Dictionary<int, int>();
    public Dictionary<int, int> CurrencyNumDic = new Dictionary<int, int>();
    public Dictionary<int, InterItem> EquipInRole = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> EquipInBag = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> ShengJieDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> ShengPinDic = new Dictionary<int, InterItem>();
    public Dictionary<int, InterItem> FourSysEquipInBag = new Dictionary<int, InterItem>();
    public Dictionary<uint, MapItemOwner> mMapItemOwnerIdDic = new Dictionary<uint, MapItemOwner>();

    public Dictionary<long, List<int>> mEquipRefineDataDic = new Dictionary<long, List<int>>();
    /// <summary>
    /// Same shape as mEquipRefineDataDic, with an extra uint key in front of the long key.
    /// </summary>
    public Dictionary<uint, Dictionary<long, List<int>>> mOtherPlayerEquipRefineDataTb = new Dictionary<uint, Dictionary<long, List<int>>>();

    public Dictionary<long, SCMsg_Good> mAuctionItemDataDic = new Dictionary<long, SCMsg_Good>();
    public List<SCMsg_Event> mAuctionSaleRecordList = new List<SCMsg_Event>();
    public List<SCMsg_Event> mAuctionAucRecordList = new List<SCMsg_Event>();
    public Dictionary<long, bool> mAuctionAttenIDDic = new Dictionary<long, bool>();
    public Dictionary<long, InterItem> mConsignEquipInfoMsgTb = new Dictionary<long, InterItem>();
    public Dictionary<long, Dictionary<string, int>> mConsignEquipStrongMsgDic = new Dictionary<long, Dictionary<string, int>>();
    public Dictionary<long, Dictionary<string, int>> mConsignEquipWashPrayMsgDic = new Dictionary<long, Dictionary<string, int>>();
    public List<AuctionUIPanelState> mReqAuctionDataPanelState = new List<AuctionUIPanelState>();
    public Dictionary<int, king_data_node> countryKingDic = new Dictionary<int, king_data_node>();
    /// <summary>
    /// Public, mutable defaults rather than constants, so whatever code last assigned one decides
    /// its value.
    /// </summary>
    public int mSteelEquipCostBase = 1000;
    public int mSteelEquipCostMul = 2;
    public int mMaxMagicAnti = 10;
	public int mWalkSpeedWarriorClientParam = 3;
	public int mStandRelivePrice = 100;
    public int mChartOpenLimitLevel = 20;
    public int mAddDepotPrice = 100;
    public int mExchangeUpdProbBase = 50;
    public int mExchangeUpdProbGap = 5;
    public int mExchangeUpdDropMax = 3;
    public int mExchangeUpdCostGM = 1000;
    public int mExchangeUpdCostBV = 100;
    public int mDirectFlyPrice = 10;
    public List<long> mSubParamRank = new List<long>();
    public int mHuntPage = 1;
    public int mCurHuntPage = 1;
    public int mSkillSendTag = 100;
    public int mUseItemSendTag = 100;
	public int mPlayerNameHeight = 80;
	public int mNpcNameHeight = 80;
	public int godSkillAppearanceType = 1;
    public List<string> applyGuildNameList = new List<string>();

    public Dictionary<int, uint> mSkillTimeRecord = new Dictionary<int, uint>();

    /// <summary>
    /// Created with the client, so the handlers here can reach mMap.mGhosts without first checking
    /// mMap for null.
    /// </summary>
    public InterMap mMap = new InterMap();

    public string _mInfoItemExchangeMsg = "";

    public string _mBlackBoardTitle = "";

    public string _mBlackBoardMsg = "";

    public string _mResPath = "";

    private List<InterChar> _mCharList = new List<InterChar>();

    private InterCharacter _mMainCharacter = new InterCharacter();

    private List<int> _mStrongData = new List<int>();

    /// <summary>
    /// Keys and values are typed as object, so entries need casts on the way out, and a lookup only
    /// hits when the key's boxed type matches the stored one (a boxed int key does not equal a
    /// boxed long).
    /// </summary>
    private Dictionary<object, object> _mGemList = new Dictionary<object, object>();

    private Dictionary<object, object> _mEquipWindow = new Dictionary<object, object>();
    private Dictionary<int, Dictionary<int, InterEquipWindow>> _mTargetEquipWindow = new Dictionary<int, Dictionary<int, InterEquipWindow>>();

    private Dictionary<object, object> _mSkillDesp = new Dictionary<object, object>();

    private Dictionary<int, object> _mSuitSetDesp = new Dictionary<int, object>();

    private Dictionary<object, object> _mVcoinShopItemList = new Dictionary<object, object>();

    private Dictionary<string, object> _mEnable_Window = new Dictionary<string, object>();

    private Dictionary<object, object> _mCountDownTime = new Dictionary<object, object>();

    public Dictionary<int, int> _mRedPointDic = new Dictionary<int, int>();

    private List<object> _mTreasureList = new List<object>();

    private List<object> _mTreasureRecentList = new List<object>();

    private List<object> _mTreasureFindResult = new List<object>();

    private List<object> _mTreasureFindNews = new List<object>();

    private Dictionary<string, InterGuild> _mGuildList = new Dictionary<string, InterGuild>();

    private InterGhost _mVcoinShopNpc = new InterGhost();

    private Dictionary<string, List<string>> _mMiniMapConn = new Dictionary<string, List<string>>();

    private List<object> _mChatHistroy = new List<object>();

    public List<object> mDelayMsg = new List<object>();

    private List<Dictionary<object, object>> _mChartData = new List<Dictionary<object, object>>();

    private List<object> _mConsignBuyData = new List<object>();

    private Dictionary<object, object> _mHuntLifeDesp = new Dictionary<object, object>();

    private List<object> _mHuntData = new List<object>();

    /// <summary>
    /// Arrays of 256 ints each, all zero until something fills them.
    /// </summary>
    private int[] mDict = new int[256];

    private int[] mDict2 = new int[256];

    private bool threadRecflag = true;

    /// <summary>
    /// Three tables of the same nested int to int to int shape.
    /// </summary>
    public Dictionary<int, Dictionary<int, int>> SoldiersStrengthen = new Dictionary<int, Dictionary<int, int>>();

    public Dictionary<int, Dictionary<int, int>> MasterStrengthen = new Dictionary<int, Dictionary<int, int>>();

    public Dictionary<int, Dictionary<int, int>> PriestsStrengthen = new Dictionary<int, Dictionary<int, int>>();

    public Dictionary<int, int> serverSystemOpenDic = new Dictionary<int, int>();
    public Dictionary<int, int> serverOpenEffectDic = new Dictionary<int, int>();

    public int HDUID = 9999;

    public int MergeUid1 = 9998;

    public int MergeUid2 = 9997;

    public Dictionary<int, GameActivity.IconPic> mSubIcons = new Dictionary<int, GameActivity.IconPic>();

    public Dictionary<int, bool> BigNewStateDic = new Dictionary<int, bool>();

    public Dictionary<int, Dictionary<string, object>> BigNewEventDic = new Dictionary<int, Dictionary<string, object>>();

    public Dictionary<int, Dictionary<int, GameActivity.IconPic>> iconEnterIdDic = new Dictionary<int, Dictionary<int, GameActivity.IconPic>>();

    private List<InterGroupMember> _GroupMemberList = new List<InterGroupMember>();

    public Dictionary<int, object> ChatShowDic = new Dictionary<int, object>();

    // The socket component messages are sent through and read from; LoginController sets it.
    public AFSocket socket;

    // Session id handed over in Authenticate, returned by SessionID().
    private string mSessionID = "";

    // Used by ProcessDelayTimerSteps to publish the client that runs the timers.
    public static InterClient Instance;

    // Every server message is handed on through this (LoginController adds MsgDispatch.SendMsg).
    public System.Action<object, object, bool> fdispatchmsg;

    // Request ids are written as innerMsgBase plus the request type's own value.
    private const int innerMsgBase = 0;

    // Start size of the walk message buffer: a two-byte id and five four-byte fields.
    private const int en_MapMsgBufferLenth = 22;

    // Time base of getcurtime(); reset when the server accepts the character (case 10).
    public System.DateTime startdt = System.DateTime.Now;
    public uint mPingTick = 0;
    // Pings sent and not yet answered (158 resets it).
    public uint mPingWatchDog = 0;

    // The last command parsed, logged when a message does not end with the end tag.
    public int mLastCommand = 0;

    // Walk steps sent (mMoveStep) and the last step the server answered (mMoveStepRes).
    public int mMoveStep = 0;
    public int mMoveStepRes = 0;
    public int mRunTag = 0;

    public int mCharListChinaLimit = 0;
    public uint mCharListChinaLimitTick = 0;

    // Object id of the main character (case 11) or of the last player profile looked at.
    public uint mTempSrcId = 0;
    public uint mBeautySrcId = 0;

    // Game parameters from netNotifyGameParam.
    public int mServerPayType = 0;
    public int mDieDropBagProb = 0;
    public int mIfSceenModelBlock = 0;
    public int mMaxWarEmailNum = 0;
    public int mInpositionReliveLevel = 0;

    // The upgrade count that mStrongData's first entry stands for; no C# code sets it.
    public int mUpstoneSuitSetMinLevel = 0;

    // War state and the king's guild from netNotifyWarInfo.
    public int mWarState = 0;
    public string mKingGuild = "";

    // The chart page last received (UpdateGetchartInfo).
    public int mChartType = 0;
    public int mChartPage = 0;
    public int mChartMyRank = 0;
    public long mChartMyParam = 0;
    public int mCmpLastRank = 0;

    // Set once the client has finished entering the game.
    public bool isEnterGameOver = false;

    // Version the server sent (S2C_SendVersion); system-open and guide entries need at least theirs.
    public int nVersion = 0;

    // The coroutine holding back an NPC dialog until it can be shown.
    private Coroutine NPCPanelCoroutine;

    // The last soul discount the server sent; LeftTopControllerView sends it on again.
    public funcsystem.s_c_soul_discount soulDiscountInfo;

	/// <summary>
	/// The first int works as a switch. Below 100000 it is the main character's reborn level,
	/// followed by 27 more ints read in a fixed order into the main character, and the handler
	/// dispatches with a null payload. At 100000 or above it carries the level plus 100000, and an
	/// object id follows. Example: 100005 with id 0 sets the main character's level to 5 with no
	/// dispatch. With a known nonzero id it sets that ghost's level to 5 and dispatches the id. An
	/// unknown id changes nothing.
	/// </summary>
	private void Character_NotifyRebornAttributeChange(InterMsg.ByteArray mMsg, int command)
	{
		int rebornLevel = mMsg.readInt();
		// The threshold decides whether a second field is an id or the first of the 27 attribute
		// ints, so the server must use the same cut-off.
		if (rebornLevel < 100000)
		{
			this.mMainCharacter.mRebornLevel = rebornLevel;
			this.mMainCharacter.mRebornPropsPoint = mMsg.readInt();
			this.mMainCharacter.mDCReb = mMsg.readInt();
			this.mMainCharacter.mMCReb = mMsg.readInt();
			this.mMainCharacter.mSCReb = mMsg.readInt();
			this.mMainCharacter.mACReb = mMsg.readInt();
			this.mMainCharacter.mMACReb = mMsg.readInt();
			this.mMainCharacter.mAccuracyReb = mMsg.readInt();
			this.mMainCharacter.mDodgeReb = mMsg.readInt();
			this.mMainCharacter.mHPMAXReb = mMsg.readInt();
			this.mMainCharacter.mMPMAXReb = mMsg.readInt();
			this.mMainCharacter.mRebornSuccessProb = mMsg.readInt();
			this.mMainCharacter.mGiftRebornTimes = mMsg.readInt();
			this.mMainCharacter.mRemainRebornTimes = mMsg.readInt();
			this.mMainCharacter.mRebornNeedGameMoney = mMsg.readInt();
			this.mMainCharacter.mRebornNeedVCoin = mMsg.readInt();
			this.mMainCharacter.mNeedLevel = mMsg.readInt();
			this.mMainCharacter.mDownLevel = mMsg.readInt();
			this.mMainCharacter.mAddAttrPoint = mMsg.readInt();
			this.mMainCharacter.IncrDCPoint = mMsg.readInt();
			this.mMainCharacter.IncrMCPoint = mMsg.readInt();
			this.mMainCharacter.IncrSCPoint = mMsg.readInt();
			this.mMainCharacter.IncrACPoint = mMsg.readInt();
			this.mMainCharacter.IncrMACPoint = mMsg.readInt();
			this.mMainCharacter.IncrHPMAXPoint = mMsg.readInt();
			this.mMainCharacter.IncrMPMAXPoint = mMsg.readInt();
			this.mMainCharacter.IncrAccuracyPoint = mMsg.readInt();
			this.mMainCharacter.IncrDodgePoint = mMsg.readInt();
			// The payload is null; listeners find the new values on mMainCharacter.
			this.dispatchMsg(command, null, false);
		}
		else
		{
			// This id is read only in this branch; in the other branch the same bytes are
			// attribute data.
			uint id = mMsg.readUnsignedInt();
			if (id == 0u)
			{
				if (this.mMainCharacter != null)
				{
					// Strip the 100000 offset to get the plain level.
					this.mMainCharacter.mRebornLevel = rebornLevel - 100000;
				}
			}
			else if (this.mMap.mGhosts != null && this.mMap.mGhosts.ContainsKey(id.ToString()))
			{
				// mGhosts is keyed by the decimal string of the id, so the uint is turned into a
				// string for both the lookup and the write.
				this.mMap.mGhosts[id.ToString()].mRebornLevel = rebornLevel - 100000;
				this.dispatchMsg(command, id, false);
			}
		}
	}
	/// <summary>
	/// Reads 12 ints and one int64, with the int64 vitality as the sixth field, and dispatches them
	/// as 13 named entries.
	/// </summary>
	private void netNotifyEmailItemStrongInfo(InterMsg.ByteArray mMsg, int command)
	{
		int emailIndex = mMsg.readInt();
		int subEmailIndex = mMsg.readInt();
		int itemType = mMsg.readInt();
		int upgradeCount = mMsg.readInt();
		int subUpgradeCount = mMsg.readInt();
		long vitality = mMsg.readInt64();
		int def = mMsg.readInt();
		int mDef = mMsg.readInt();
		int power = mMsg.readInt();
		int accuracy = mMsg.readInt();
		int dodge = mMsg.readInt();
		int critRate = mMsg.readInt();
		int antiCritRate = mMsg.readInt();
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("mailIndex", emailIndex);
		hashtable.Add("subItemIndex", subEmailIndex);
		hashtable.Add("itemTypeId", itemType);
		hashtable.Add("upgrade_count", upgradeCount);
		hashtable.Add("sub_upgrade_count", subUpgradeCount);
		// The value stored under strongVitality is a boxed long and the others are boxed ints, so
		// a reader that casts must use the matching type.
		hashtable.Add("strongVitality", vitality);
		hashtable.Add("strongDef", def);
		hashtable.Add("strongMDef", mDef);
		hashtable.Add("strongPower", power);
		hashtable.Add("strongAccuracy", accuracy);
		hashtable.Add("strongDodge", dodge);
		hashtable.Add("strongCritRate", critRate);
		hashtable.Add("strongAntiCritRate", antiCritRate);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Sends a request through Global.SendLuaMsg under the "flying_shoes" channel with 100 as its
	/// id, passing the target map, position and an optional task id that defaults to 0.
	/// </summary>
	public void Send_C_S_UseFlyingShoes(string mapId, float x, float y, int taskId = 0)
	{
		// The flag is raised before the request goes out, whatever the server later answers.
		DisplayMap.mIsFlyTo = true;
		FlyingShoes.C_S_UseFlyingShoes cMsg = new FlyingShoes.C_S_UseFlyingShoes();
		cMsg.sMapId = mapId;
		cMsg.nX = x;
		cMsg.nY = y;
		cMsg.nTaskId = taskId;
		Global.SendLuaMsg<FlyingShoes.C_S_UseFlyingShoes>("flying_shoes", 100, cMsg);
	}
	/// <summary>
	/// After the mail and sub-item indices, it reads six add/flag pairs, each add followed by its
	/// flag, and dispatches them under keys numbered 1 to 6.
	/// </summary>
	private void netNotifyEmailItemWashPrayInfo(InterMsg.ByteArray mMsg, int command)
	{
		int emailIndex = mMsg.readInt();
		int subEmailIndex = mMsg.readInt();
		// This int is read and thrown away only to move the cursor past it; dropping the read
		// would shift all twelve values by one.
		mMsg.readInt();
		int WashPrayAdd1 = mMsg.readInt();
		int WashPrayflags1 = mMsg.readInt();
		int WashPrayAdd2 = mMsg.readInt();
		int WashPrayflags2 = mMsg.readInt();
		int WashPrayAdd3 = mMsg.readInt();
		int WashPrayflags3 = mMsg.readInt();
		int WashPrayAdd4 = mMsg.readInt();
		int WashPrayflags4 = mMsg.readInt();
		int WashPrayAdd5 = mMsg.readInt();
		int WashPrayflags5 = mMsg.readInt();
		int WashPrayAdd6 = mMsg.readInt();
		int WashPrayflags6 = mMsg.readInt();
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("mailIndex", emailIndex);
		hashtable.Add("subItemIndex", subEmailIndex);
		hashtable.Add("WashPrayAdd1", WashPrayAdd1);
		hashtable.Add("WashPrayflags1", WashPrayflags1);
		hashtable.Add("WashPrayAdd2", WashPrayAdd2);
		hashtable.Add("WashPrayflags2", WashPrayflags2);
		hashtable.Add("WashPrayAdd3", WashPrayAdd3);
		hashtable.Add("WashPrayflags3", WashPrayflags3);
		hashtable.Add("WashPrayAdd4", WashPrayAdd4);
		hashtable.Add("WashPrayflags4", WashPrayflags4);
		hashtable.Add("WashPrayAdd5", WashPrayAdd5);
		hashtable.Add("WashPrayflags5", WashPrayflags5);
		hashtable.Add("WashPrayAdd6", WashPrayAdd6);
		hashtable.Add("WashPrayflags6", WashPrayflags6);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Reads a list of ints prefixed by its count and dispatches it under attrTb with the mail and
	/// sub-item indices. Example: a count of 3 reads three ints; a count of zero or less yields an
	/// empty list.
	/// </summary>
	private void netNotifyEmailItemRefineInfo(InterMsg.ByteArray msg, int command)
	{
		int emailIndex = msg.readInt();
		int subEmailIndex = msg.readInt();
		// Discarded so the count is read from the right position.
		msg.readInt();
		int attrCount = msg.readInt();
		List<int> attrList = new List<int>();
		if (attrCount > 0)
		{
			for (int i = 0; i < attrCount; i++)
			{
				int attr = msg.readInt();
				attrList.Add(attr);
			}
		}
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("mailIndex", emailIndex);
		hashtable.Add("subItemIndex", subEmailIndex);
		hashtable.Add("attrTb", attrList);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Unlike the other mail handlers, this payload uses the keys ItemTypeId and PurifyLevel with a
	/// capital first letter, so readers must use that exact spelling.
	/// </summary>
	private void netNotifyEmailItemPurifyInfo(InterMsg.ByteArray mMsg, int command)
	{
		int emailIndex = mMsg.readInt();
		int subEmailIndex = mMsg.readInt();
		int itemTypeId = mMsg.readInt();
		int purifyLevel = mMsg.readInt();
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("mailIndex", emailIndex);
		hashtable.Add("subItemIndex", subEmailIndex);
		hashtable.Add("ItemTypeId", itemTypeId);
		hashtable.Add("PurifyLevel", purifyLevel);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Reads infoCount blocks. Each block has a type, a value count, then that many key/string
	/// pairs. Types 3, 5 and 7 are turned into named fields, but only the last block's type decides
	/// which fields reach the payload, along with type, mail and sub-item indices and item type.
	/// Example: blocks of type 3 then 7 give a payload with excellentStar and type 7, without the
	/// pet fields. An infoCount of 0 gives type 0 and only the four base entries.
	/// </summary>
	private void netNotifyEmailItemCommonInfoInfo(InterMsg.ByteArray mMsg, int command)
	{
		bool petLockFlag = false;
		int petUpgradeCount = 0;
		int petMainAttributeKey = 0;
		int petExp = 0;
		int sysEqpState = 0;
		int excellentStar = 0;
		int emailIndex = mMsg.readInt();
		int subEmailIndex = mMsg.readInt();
		int itemTypeId = mMsg.readInt();
		int infoCount = mMsg.readInt();
		int infoType = 0;
		for (int i = 0; i < infoCount; i++)
		{
			infoType = mMsg.readInt();
			int valueCount = mMsg.readInt();
			switch (infoType)
			{
			case 3:
				for (int k = 0; k < valueCount; k++)
				{
					int valueKey = mMsg.readInt();
					string valueStr = this.readString(mMsg);
					switch (valueKey)
					{
					case 101:
						// petLockFlag is true only when the parsed value equals 1.
						petLockFlag = (StringExpand.AFToInt(valueStr, 0) == 1);
						break;
					case 102:
						petUpgradeCount = StringExpand.AFToInt(valueStr, 0);
						break;
					case 103:
						petMainAttributeKey = StringExpand.AFToInt(valueStr, 0);
						break;
					case 104:
						petExp = StringExpand.AFToInt(valueStr, 0);
						break;
					}
				}
				break;
			case 5:
				for (int j = 0; j < valueCount; j++)
				{
					// The key is read and ignored, and each value overwrites sysEqpState, so the
					// last pair wins.
					mMsg.readInt();
					sysEqpState = StringExpand.AFToInt(this.readString(mMsg), 0);
				}
				break;
			case 7:
				for (int j = 0; j < valueCount; j++)
				{
					int valueKey = mMsg.readInt();
					string valueStr = this.readString(mMsg);
					// Only key 201 is kept, but every other pair is still read so the cursor
					// advances past it.
					if (valueKey == 201)
					{
						excellentStar = StringExpand.AFToInt(valueStr, 0);
					}
				}
				break;
			}
		}
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		// The branch follows the type of the last block read, not of every block.
		if (infoType == 3)
		{
			hashtable.Add("petLockFlag", petLockFlag);
			hashtable.Add("petUpgradeCount", petUpgradeCount);
			hashtable.Add("petMainAttributeKey", petMainAttributeKey);
			hashtable.Add("petExp", petExp);
		}
		else if (infoType == 5)
		{
			hashtable.Add("sysEqpState", sysEqpState);
		}
		else if (infoType == 7)
		{
			hashtable.Add("excellentStar", excellentStar);
		}
		hashtable.Add("type", infoType);
		hashtable.Add("mailIndex", emailIndex);
		hashtable.Add("subItemIndex", subEmailIndex);
		hashtable.Add("itemTypeId", itemTypeId);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Flattens the properties of every type block into two parallel lists: the id at index i pairs
	/// with the int64 value at index i. The type entry holds only the last block's type. A
	/// typeCount of 0 gives type 0 and two empty lists.
	/// </summary>
	private void netNotifyEmailItemAttrInfoInfo(InterMsg.ByteArray mMsg, int command)
	{
		List<int> propIdList = new List<int>();
		List<long> propValList = new List<long>();
		int attrType = 0;
		int mailIndex = mMsg.readInt();
		int subItemIndex = mMsg.readInt();
		int itemTypeId = mMsg.readInt();
		int typeCount = mMsg.readInt();
		for (int i = 0; i < typeCount; i++)
		{
			attrType = mMsg.readInt();
			int propCount = mMsg.readInt();
			for (int j = 0; j < propCount; j++)
			{
				int propId = mMsg.readInt();
				propIdList.Add(propId);
				long propVal = mMsg.readInt64();
				propValList.Add(propVal);
			}
		}
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("type", attrType);
		hashtable.Add("mailIndex", mailIndex);
		hashtable.Add("subItemIndex", subItemIndex);
		hashtable.Add("itemTypeId", itemTypeId);
		hashtable.Add("propIDList", propIdList);
		hashtable.Add("propValList", propValList);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Updates the owner fields of the ghost with this id, or creates a ghost holding only the id
	/// and owner fields when none exists. In both cases it then dispatches the four values under
	/// the keys below.
	/// </summary>
	private void netNotifyDynamicOwnerInfoChange(InterMsg.ByteArray mMsg, int command)
	{
		int nMID = mMsg.readInt();
		int ownerType = mMsg.readInt();
		string ownerName = this.readString(mMsg);
		int nOwnerGroupFlag = mMsg.readInt();
		string key = nMID.ToString();
		if (this.mMap.mGhosts.ContainsKey(key))
		{
			this.mMap.mGhosts[key].mOwnerType = ownerType;
			this.mMap.mGhosts[key].mOwnerName = ownerName;
			this.mMap.mGhosts[key].mOwnerGroupFlag = nOwnerGroupFlag;
		}
		else
		{
			// A new ghost receives only the id and the three owner fields; everything else keeps
			// the InterGhost defaults.
			InterGhost interGhost = new InterGhost();
			interGhost.mID = (uint)nMID;
			interGhost.mOwnerName = ownerName;
			interGhost.mOwnerType = ownerType;
			interGhost.mOwnerGroupFlag = nOwnerGroupFlag;
			this.mMap.mGhosts[interGhost.mID.ToString()] = interGhost;
		}
		Dictionary<string, object> hashtable = new Dictionary<string, object>();
		hashtable.Add("nSrcID", nMID);
		hashtable.Add("nType", ownerType);
		hashtable.Add("strOwnerName", ownerName);
		hashtable.Add("nOwnerGroupFlag", nOwnerGroupFlag);
		this.dispatchMsg(command, hashtable, false);
	}
	/// <summary>
	/// Reads count pairs of item position and int64 combat value. It sets serverEquipCE on each
	/// item found at that position in mMainCharacter.mItems, skips positions that are not present,
	/// then dispatches once with a null payload after all pairs are read.
	/// </summary>
	private void netNotifyEquipCEChange(InterMsg.ByteArray mMsg, int command)
	{
		int count = mMsg.readInt();
		for (int i = 0; i < count; i++)
		{
			int itemPos = mMsg.readInt();
			long equipCE = mMsg.readInt64();
			object itemObj = null;
			if (this.mMainCharacter.mItems.TryGetValue(itemPos, out itemObj))
			{
				InterItem interItem = (InterItem)itemObj;
				if (interItem != null)
				{
					interItem.serverEquipCE = equipCE;
				}
			}
		}
		this.dispatchMsg(command, null, false);
	}


    /// <summary>
    /// Stops a countdown started by SetDownTime; a null handle is ignored, so a caller can pass a
    /// handle that was never set.
    /// </summary>
    public void StopDownTime(Coroutine coroutine)
	{
		if (coroutine != null)
		{
			base.StopCoroutine(coroutine);
		}
	}

    /// <summary>
    /// Starts DownTime on this MonoBehaviour and returns the handle that StopDownTime needs. As
    /// with any Unity coroutine, it stops on its own when this component's GameObject is
    /// deactivated or destroyed.
    /// </summary>
    public Coroutine SetDownTime(int mCDTime, UILabel Text)
	{
		return base.StartCoroutine(this.DownTime(mCDTime, Text));
    }
}

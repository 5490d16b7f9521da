/*
 * Defines protobuf-net message contracts for guild war data: position records (ID, maximum and
 * current health, owner, owner camp), grid coordinates, ranking rows, and server-to-client replies
 * for the main screen, awards, joining, war state and scores. Each class keeps its values in
 * private backing fields and exposes them through properties whose ProtoMember numbers fix the
 * wire tags. Reply messages hold the row types in lists that are created once and only exposed
 * through getters. Every class implements IExtensible, so fields with tags it does not declare are
 * kept in its extension object rather than dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using CommonSpace;

namespace GuildWar
{
	/// <summary>
	/// 工会战据点信息
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "sGuildWarColumnInfo")]
	public class sGuildWarColumnInfo : IExtensible
	{
		/// <summary>
		/// Tags 1 to 5 below must match the peer's schema; renumbering a member changes which wire
		/// field fills it.
		/// </summary>
		private int _nID;
		private long _nMaxHp;
		private long _nCurHp;
		private string _strOwner;
		private int _nOwnerCamp;
		/// <summary>
		/// Created on demand by Extensible.GetExtensionObject and holds any fields read from the
		/// stream whose tags this class does not declare.
		/// </summary>
		private IExtension extensionObject;


		
		/// <summary>
		/// 位置编号
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nID")]
		public int nID
		{
			// TwosComplement writes a plain varint, so a small non-negative nID such as 5 takes
			// one byte, while any negative value takes ten.
			get { return _nID; }
			set { _nID = value; }
		}

		
		/// <summary>
		/// 最大血量
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nMaxHp")]
		public long nMaxHp
		{
			get { return _nMaxHp; }
			set { _nMaxHp = value; }
		}

		
		/// <summary>
		/// 当前血量
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nCurHp")]
		public long nCurHp
		{
			get { return _nCurHp; }
			set { _nCurHp = value; }
		}

		
		/// <summary>
		/// 角色Guid
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = "strOwner", DataFormat = DataFormat.Default)]
        public string strOwner
		{
			get { return _strOwner; }
            set { _strOwner = value; }
		}

		
		/// <summary>
		/// 所属阵营
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nOwnerCamp")]
		public int nOwnerCamp
		{
			get { return _nOwnerCamp; }
			set { _nOwnerCamp = value; }
		}

		/// <summary>
		/// Explicit interface member used by protobuf-net; with createIfMissing false it can return
		/// a null extension when no unknown fields were read.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// 工会战地格子信息
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "sGuildWarColumnPosInfo")]
	public class sGuildWarColumnPosInfo : IExtensible
	{
		/// <summary>
		/// nID here carries the same "position number" meaning as in sGuildWarColumnInfo; by those
		/// doc comments, a grid record and a position record with the same nID describe the same
		/// spot.
		/// </summary>
		private int _nID;
		private int _nPosX;
		private int _nPosY;
		private IExtension extensionObject;


		
		/// <summary>
		/// 位置编号
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nID")]
		public int nID
		{
			get { return _nID; }
			set { _nID = value; }
		}

		
		/// <summary>
		/// 位置X
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nPosX")]
		public int nPosX
		{
			get { return _nPosX; }
			set { _nPosX = value; }
		}

        /// <summary>
        /// The Y coordinate on tag 3 pairs with nPosX on tag 2, giving one grid point per record.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nPosY")]
		public int nPosY
		{
			get { return _nPosY; }
			set { _nPosY = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// 排行榜
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "sGuildWarScoreInfo")]
	public class sGuildWarScoreInfo : IExtensible
	{
		/// <summary>
		/// One ranking row; the order inside a list comes from the sender, and nothing here sorts
		/// by nRank.
		/// </summary>
		private int _nRank;
		private string _strGuildName;
		private int _nScore;
		private IExtension extensionObject;


		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it holds the default 0, so a
		/// rank of 0 still appears on the wire.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nRank")]
		public int nRank
		{
			get { return _nRank; }
			set { _nRank = value; }
		}

		
		[ProtoMember(2, IsRequired = true, Name = "strGuildName", DataFormat = DataFormat.Default)]
        public string strGuildName
		{
			get { return _strGuildName; }
            set { _strGuildName = value; }
		}

        [ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nScore")]
		public int nScore
		{
			get { return _nScore; }
			set { _nScore = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	///  工会战主界面信息
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "Msg_S2C_GuildWar_Answer_Main_Info")]
	public class Msg_S2C_GuildWar_Answer_Main_Info : IExtensible
	{
		/// <summary>
		/// Strings and flags for the main guild war screen; the two bools on tags 6 and 7 are
		/// separate values, so entry can be allowed or refused whether or not the battle is open.
		/// </summary>
		private string _strOwnerGuild;
		private string _strOwnerRoleID;
		private string _strOwner;
		private string _strBeginTime;
		private int _nFirstWinItemID;
		private bool _bCanEnter;
		private bool _bIsOpen;
		/// <summary>
		/// The list is readonly and never null. Because it has no setter, protobuf-net adds the
		/// decoded items to this instance, and an empty list writes nothing for tag 8.
		/// </summary>
		private readonly List<PlayerFacadeInfo> _facadeList = new List<PlayerFacadeInfo>();
		private IExtension extensionObject;


		/// <summary>
		/// 霸主工会
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "strOwnerGuild", DataFormat = DataFormat.Default)]
        public string strOwnerGuild
		{
			get { return _strOwnerGuild; }
            set { _strOwnerGuild = value; }
		}


		/// <summary>
		/// Tag 2 sits between the owner guild on tag 1 and the owner's name on tag 3; all three are
		/// strings and are written on every send because they are marked required.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = "strOwnerRoleID", DataFormat = DataFormat.Default)]
        public string strOwnerRoleID
		{
			get { return _strOwnerRoleID; }
            set { _strOwnerRoleID = value; }
		}

		
		/// <summary>
		/// 霸主玩家名字
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "strOwner", DataFormat = DataFormat.Default)]
        public string strOwner
		{
			get { return _strOwner; }
            set { _strOwner = value; }
		}

		
		/// <summary>
		/// 开启时间
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = "strBeginTime", DataFormat = DataFormat.Default)]
        public string strBeginTime
		{
			get { return _strBeginTime; }
            set { _strBeginTime = value; }
		}

		/// <summary>
		/// 奖励物品的ItemID
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nFirstWinItemID")]
		public int nFirstWinItemID
		{
			get { return _nFirstWinItemID; }
			set { _nFirstWinItemID = value; }
		}

		
		/// <summary>
		/// 是否允许进入
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = "bCanEnter", DataFormat = DataFormat.Default)]
        public bool bCanEnter
		{
			get { return _bCanEnter; }
            set { _bCanEnter = value; }
		}

		
		/// <summary>
		/// 战斗是否开启
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = "bIsOpen", DataFormat = DataFormat.Default)]
        public bool bIsOpen
		{
			get { return _bIsOpen; }
            set { _bIsOpen = value; }
		}

		
		/// <summary>
		/// 外观列表
		/// </summary>
		[ProtoMember(8, Name = "facadeList", DataFormat = DataFormat.Default)]
        public List<PlayerFacadeInfo> facadeList
		{
			get { return _facadeList; }
		}

		/// <summary>
		/// Same extension handling as the other contracts; unknown tags on this reply are kept
		/// rather than lost when it is deserialized.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// 奖励列表
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "Msg_S2C_GuildWar_Answer_Total_Award_Info")]
	public class Msg_S2C_GuildWar_Answer_Total_Award_Info : IExtensible
	{
		/// <summary>
		/// The repeated field carries no IsRequired flag, so an empty award list produces no bytes
		/// for tag 1 and decodes as an empty list.
		/// </summary>
		private readonly List<sGuildWarAwardInfo> _awardList = new List<sGuildWarAwardInfo>();
		private IExtension extensionObject;


		
		/// <summary>
		/// 奖励信息列表
		/// </summary>
		[ProtoMember(1, Name = "awardList", DataFormat = DataFormat.Default)]
        public List<sGuildWarAwardInfo> awardList
		{
			get { return _awardList; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// 参战列表
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "Msg_S2C_GuildWar_Answer_Join_Info")]
	public class Msg_S2C_GuildWar_Answer_Join_Info : IExtensible
	{
		/// <summary>
		/// nRank and nAllceDiff use varint encoding, so nAllceDiff as a long costs up to ten bytes,
		/// and ten for any negative value.
		/// </summary>
		private int _nRank;
		private long _nAllceDiff;
		private string _strWarTime;
		private readonly List<sGuildWarJoinInfo> _joinList = new List<sGuildWarJoinInfo>();
		private bool _bHaveOwner;
		private bool _bCanJoin;
		private IExtension extensionObject;


		
		/// <summary>
		/// 排名
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nRank")]
		public int nRank
		{
			get { return _nRank; }
			set { _nRank = value; }
		}

		
		/// <summary>
		/// A 64-bit value on tag 2; reading it into a narrower type would cut off values above int
		/// range.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nAllceDiff")]
		public long nAllceDiff
		{
			get { return _nAllceDiff; }
			set { _nAllceDiff = value; }
		}

		
		/// <summary>
		/// 战斗开始时间
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "strWarTime", DataFormat = DataFormat.Default)]
        public string strWarTime
		{
			get { return _strWarTime; }
            set { _strWarTime = value; }
		}

		
		/// <summary>
		/// 参战列表排名
		/// </summary>
		[ProtoMember(4, Name = "joinList", DataFormat = DataFormat.Default)]
        public List<sGuildWarJoinInfo> joinList
		{
			get { return _joinList; }
		}
		
		/// <summary>
		/// 是否拥有霸主工会
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = "bHaveOwner", DataFormat = DataFormat.Default)]
        public bool bHaveOwner
		{
			get { return _bHaveOwner; }
            set { _bHaveOwner = value; }
		}

		/// <summary>
		/// bCanJoin on tag 6 is separate from bHaveOwner on tag 5, so a message can report that an
		/// owner exists while joining is still allowed or refused.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = "bCanJoin", DataFormat = DataFormat.Default)]
        public bool bCanJoin
		{
			get { return _bCanJoin; }
            set { _bCanJoin = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A war-state update that pairs the receiver's camp number with the current state of each
	/// position.
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "Msg_S2C_GuildWar_Update_War_Info")]
	public class Msg_S2C_GuildWar_Update_War_Info : IExtensible
	{
		private int _nSelfCamp;
		/// <summary>
		/// Filled by protobuf-net through the getter; a reused instance that is deserialized into
		/// again gets new rows appended after the old ones, so clear it first or use a fresh
		/// object.
		/// </summary>
		private readonly List<sGuildWarColumnInfo> _columnlist = new List<sGuildWarColumnInfo>();
		private IExtension extensionObject;


		
		/// <summary>
		/// 自己阵营
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true, Name = "nSelfCamp")]
		public int nSelfCamp
		{
			get { return _nSelfCamp; }
			set { _nSelfCamp = value; }
		}

		
		/// <summary>
		/// 目前的占领信息
		/// </summary>
		[ProtoMember(2, Name = "columnlist", DataFormat = DataFormat.Default)]
        public List<sGuildWarColumnInfo> columnlist
		{
			get { return _columnlist; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A score reply that carries only the ranking rows of sGuildWarScoreInfo.
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "Msg_S2C_GuildWar_Answer_Score")]
	public class Msg_S2C_GuildWar_Answer_Score : IExtensible
	{
		private readonly List<sGuildWarScoreInfo> _scoreList = new List<sGuildWarScoreInfo>();
		private IExtension extensionObject;


		[ProtoMember(1, Name = "scoreList", DataFormat = DataFormat.Default)]
        public List<sGuildWarScoreInfo> scoreList
		{
			get { return _scoreList; }
		}

		/// <summary>
		/// Unknown fields on the score reply are stored here the same way as in the other
		/// contracts.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

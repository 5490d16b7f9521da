/*
 * Protobuf-net message contracts carrying integer and string values. S_C_TopInfo and
 * S_C_WalkLeftPanel both report a wedding type and a countdown, and the latter also sends a walk
 * count, an experience number and a list of WalkAwardState entries that each hold one state code.
 * S_C_WalkPanel pairs the wedding type with two names, and S_C_Wedding_Send_Cruise_Info gives an
 * object ID, a map ID string and X/Y grid coordinates. The classes share no state, and each keeps
 * undeclared wire fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 婚宴副本相关的协议
/// </summary>
namespace WeddingParty
{
	[Serializable, ProtoContract(Name = @"S_C_TopInfo")]
	public partial class S_C_TopInfo : IExtensible
	{
		/// <summary>
		/// nWeddingType is field 1 in three of these messages, but each class is a separate
		/// contract, so changing its number here leaves the others unchanged.
		/// </summary>
		private int _nWeddingType;
		
		/// <summary>
		/// 婚宴类型
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nWeddingType", DataFormat = DataFormat.TwosComplement)]
		public int nWeddingType
		{
			get { return _nWeddingType; }
			set { _nWeddingType = value; }
		}
	
		private int _nMood;
		
		/// <summary>
		/// 气氛值
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"nMood", DataFormat = DataFormat.TwosComplement)]
		public int nMood
		{
			get { return _nMood; }
			set { _nMood = value; }
		}
	
		/// <summary>
		/// The field is a plain int, so a code outside the documented ones, such as 3, still
		/// deserializes without error and reaches callers as is.
		/// </summary>
		private int _nActState;
		
		/// <summary>
		/// 活动状态，0 无进行中活动 1 婚宴进行中 2 离开行走中
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"nActState", DataFormat = DataFormat.TwosComplement)]
		public int nActState
		{
			get { return _nActState; }
			set { _nActState = value; }
		}
	
		private int _nCountDown;
		
		/// <summary>
		/// 倒计时（秒）
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
	
		/// <summary>
		/// Holds fields this contract does not declare, so they survive being read and written
		/// again; it is created only when protobuf-net asks with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S_C_WalkLeftPanel")]
	public partial class S_C_WalkLeftPanel : IExtensible
	{
		private int _nWeddingType;
		
		/// <summary>
		/// 婚宴类型
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nWeddingType", DataFormat = DataFormat.TwosComplement)]
		public int nWeddingType
		{
			get { return _nWeddingType; }
			set { _nWeddingType = value; }
		}
	
		private int _nMyWalkTime;
		
		/// <summary>
		/// 累计走动次数
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"nMyWalkTime", DataFormat = DataFormat.TwosComplement)]
		public int nMyWalkTime
		{
			get { return _nMyWalkTime; }
			set { _nMyWalkTime = value; }
		}
	
		/// <summary>
		/// protobuf-net fills this list by appending each WalkAwardState it reads. An empty list
		/// sends nothing and still arrives as an empty list, never null, because the initializer
		/// always creates it.
		/// </summary>
		private readonly List<WalkAwardState> _listAwardState = new List<WalkAwardState>();
		
		/// <summary>
		/// 多次走动奖励领取状态列表
		/// </summary>
		[ProtoMember(3, Name = @"listAwardState", DataFormat = DataFormat.Default)]
		public List<WalkAwardState> listAwardState
		{
			get { return _listAwardState; }
		}
	
		private int _nExpNum;
		
		/// <summary>
		/// 魅力值(经验值)
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"nExpNum", DataFormat = DataFormat.TwosComplement)]
		public int nExpNum
		{
			get { return _nExpNum; }
			set { _nExpNum = value; }
		}
	
		private int _nCountDown;
		
		/// <summary>
		/// 倒计时（秒）
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"WalkAwardState")]
	public partial class WalkAwardState : IExtensible
	{
		/// <summary>
		/// nState is the only field of an element, so which walk reward an element refers to can
		/// come only from its position in listAwardState.
		/// </summary>
		private int _nState;
		
		/// <summary>
		/// 0 不可领取 1 可领取 2 已领取
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S_C_WalkPanel")]
	public partial class S_C_WalkPanel : IExtensible
	{
		private int _nWeddingType;
		
		/// <summary>
		/// 婚宴类型
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nWeddingType", DataFormat = DataFormat.TwosComplement)]
		public int nWeddingType
		{
			get { return _nWeddingType; }
			set { _nWeddingType = value; }
		}
	
		/// <summary>
		/// Strings with DataFormat.Default are written as length-prefixed UTF-8, and IsRequired
		/// sends the field even when the string is empty.
		/// </summary>
		private string _strHusbanName;
		
		/// <summary>
		/// 新人1
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"strHusbanName", DataFormat = DataFormat.Default)]
		public string strHusbanName
		{
			get { return _strHusbanName; }
			set { _strHusbanName = value; }
		}
	
		private string _strWifeName;
		
		/// <summary>
		/// 新人2
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"strWifeName", DataFormat = DataFormat.Default)]
		public string strWifeName
		{
			get { return _strWifeName; }
			set { _strWifeName = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S_C_Wedding_Send_Cruise_Info")]
	public partial class S_C_Wedding_Send_Cruise_Info : IExtensible
	{
		private int _nObjID;
		
		/// <summary>
		/// 返回玩家指向NPC的对象ID
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nObjID", DataFormat = DataFormat.TwosComplement)]
		public int nObjID
		{
			get { return _nObjID; }
			set { _nObjID = value; }
		}
	
		/// <summary>
		/// The map ID travels as a string while the object ID and coordinates are varint ints, so
		/// map IDs are not limited to numeric values.
		/// </summary>
		private string _strMapID;
		
		/// <summary>
		/// 返回玩家指向NPC的地图ID
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"strMapID", DataFormat = DataFormat.Default)]
		public string strMapID
		{
			get { return _strMapID; }
			set { _strMapID = value; }
		}
	
		/// <summary>
		/// With TwosComplement encoding, a cell such as (12, 40) costs one byte per coordinate,
		/// while a negative coordinate costs ten.
		/// </summary>
		private int _nPosX;
		
		/// <summary>
		/// 寻路地图格子坐标X
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"nPosX", DataFormat = DataFormat.TwosComplement)]
		public int nPosX
		{
			get { return _nPosX; }
			set { _nPosX = value; }
		}
	
		private int _nPosY;
		
		/// <summary>
		/// 寻路地图格子坐标Y
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"nPosY", DataFormat = DataFormat.TwosComplement)]
		public int nPosY
		{
			get { return _nPosY; }
			set { _nPosY = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

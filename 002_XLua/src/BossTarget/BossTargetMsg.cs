/*
 * Defines protobuf-net contracts for award claims, lottery draws, lottery records, a point value
 * and task updates, plus one message that carries a role id with item and count lists. Scalar
 * fields are required varints, so they are written even when zero. Each repeated field is a
 * readonly list created in the constructor and exposed without a setter, so callers fill it rather
 * than replace it. Every class keeps an extension object so that undeclared tags survive a round
 * trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace BossTarget
{
	[Serializable, ProtoContract(Name = @"C_S_GetBossTargetAward")]
	public class C_S_GetBossTargetAward : IExtensible
	{
		private int _nPrivilegeId;
		/// <summary>
		/// Both request fields use tags 1 and 2 with IsRequired, so a request always carries them,
		/// even as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nPrivilegeId", DataFormat = DataFormat.TwosComplement)]
		public int nPrivilegeId
		{
			get
			{
				return _nPrivilegeId;
			}
			set
			{
				_nPrivilegeId = value;
			}
		}
		
		private int _nTaskId;
		[ProtoMember(2, IsRequired = true, Name = @"nTaskId", DataFormat = DataFormat.TwosComplement)]
		public int nTaskId
		{
			get
			{
				return _nTaskId;
			}
			set
			{
				_nTaskId = value;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"S_C_GetBossTargetAwardResult")]
	public class S_C_GetBossTargetAwardResult : IExtensible
	{
		/// <summary>
		/// The list exists from construction, so a reply with no tag 4 entries reads back as an
		/// empty list, not null.
		/// </summary>
		public S_C_GetBossTargetAwardResult()
		{
			this._list = new List<BossTargetNode>();
		}
		
		private int _nPrivilegeId;
		/// <summary>
		/// nPrivilegeId keeps tag 1 here as in the request, but the tag numbers of the two classes
		/// are independent contracts.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nPrivilegeId", DataFormat = DataFormat.TwosComplement)]
		public int nPrivilegeId
		{
			get
			{
				return _nPrivilegeId;
			}
			set
			{
				_nPrivilegeId = value;
			}
		}
		
		private int _nLevel;
		[ProtoMember(2, IsRequired = true, Name = @"nLevel", DataFormat = DataFormat.TwosComplement)]
		public int nLevel
		{
			get
			{
				return _nLevel;
			}
			set
			{
				_nLevel = value;
			}
		}
		
		private int _nExp;
		[ProtoMember(3, IsRequired = true, Name = @"nExp", DataFormat = DataFormat.TwosComplement)]
		public int nExp
		{
			get
			{
				return _nExp;
			}
			set
			{
				_nExp = value;
			}
		}
		
		/// <summary>
		/// Tag 4 has no setter. Decoding appends each length-delimited node to this list in wire
		/// order.
		/// </summary>
		private readonly List<BossTargetNode> _list;

		[ProtoMember(4, Name = @"list", DataFormat = DataFormat.Default)]
		public List<BossTargetNode> list
		{
			get
			{
				return _list;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"C_S_Lottery")]
	public class C_S_Lottery : IExtensible
	{
		private int _nType;
		/// <summary>
		/// Tags 1 and 2 are required varints. A negative nType or nCount would still encode, taking
		/// ten bytes each.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get
			{
				return _nType;
			}
			set
			{
				_nType = value;
			}
		}
		
		private int _nCount;
		[ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
		public int nCount
		{
			get
			{
				return _nCount;
			}
			set
			{
				_nCount = value;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"S_C_LotteryResult")]
	public class S_C_LotteryResult : IExtensible
	{
		public S_C_LotteryResult()
		{
			this._nPos = new List<int>();
		}
		
		/// <summary>
		/// Packing is not enabled, so protobuf-net writes each int as its own tag 1 varint. For
		/// example, positions 3 and 7 become two separate tag 1 entries, and the list keeps them in
		/// wire order.
		/// </summary>
		private readonly List<int> _nPos;
		[ProtoMember(1, Name = @"nPos", DataFormat = DataFormat.TwosComplement)]
		public List<int> nPos
		{
			get
			{
				return _nPos;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name = @"C_S_GetLotteryRecord")]
	public class C_S_GetLotteryRecord : IExtensible
	{
		/// <summary>
		/// This constructor creates the only list instance. Code that builds this message adds
		/// records to it before serializing.
		/// </summary>
		public C_S_GetLotteryRecord()
		{
			this._list = new List<LotteryRecordNode>();
		}
		
		private readonly List<LotteryRecordNode> _list;

		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<LotteryRecordNode> list
		{
			get
			{
				return _list;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name = @"S_C_BossTargetPoint")]
	public class S_C_BossTargetPoint : IExtensible
	{
		private int _nPoint;
		/// <summary>
		/// This is the lone field: a required tag 1 varint, always present on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nPoint", DataFormat = DataFormat.TwosComplement)]
		public int nPoint
		{
			get
			{
				return _nPoint;
			}
			set
			{
				_nPoint = value;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"S_C_UpdateBossTargetTask")]
	public class S_C_UpdateBossTargetTask : IExtensible
	{
		/// <summary>
		/// A message with an empty list still serializes, producing only whatever the extension
		/// object holds.
		/// </summary>
		public S_C_UpdateBossTargetTask()
		{
			this._list = new List<BossTargetNode>();
		}
		
		private readonly List<BossTargetNode> _list;

		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<BossTargetNode> list
		{
			get
			{
				return _list;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"Cross_RecordLotteryAchieve")]
	public class Cross_RecordLotteryAchieve : IExtensible
	{
		/// <summary>
		/// Both int lists are created here and have no setters. Nothing in this class ties their
		/// lengths together, so code that pairs nItemId with nCount by index must keep them aligned
		/// itself.
		/// </summary>
		public Cross_RecordLotteryAchieve()
		{
			this._nItemId = new List<int>();
			this._nCount = new List<int>();
		}
		private string _sRoleId;
		/// <summary>
		/// The role id is a required string, length-delimited as UTF-8 on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"sRoleId", DataFormat = DataFormat.Default)]
		public string sRoleId
		{
			get
			{
				return _sRoleId;
			}
			set
			{
				_sRoleId = value;
			}
		}
		
		private readonly List<int> _nItemId;

		[ProtoMember(2, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
		public List<int> nItemId
		{
			get
			{
				return _nItemId;
			}
		}
		
		private readonly List<int> _nCount;

		/// <summary>
		/// Tag 3 is unpacked like tag 2, so each count is a separate tag 3 varint appended in order
		/// on decode.
		/// </summary>
		[ProtoMember(3, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
		public List<int> nCount
		{
			get
			{
				return _nCount;
			}
		}

		private IExtension extensionObject;
		/// <summary>
		/// Fields with unknown tags are kept here and written back out on re-encode.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

}

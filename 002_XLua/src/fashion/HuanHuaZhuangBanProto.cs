/*
 * Declares the protobuf-net contracts for fashion messages: FashionData, RedPointData and AttrData
 * records, requests prefixed C_S_ that carry an id, a type or a count, and a response holding a
 * list of FashionData. Every class uses the same pattern. Each wire field has a private backing
 * field and a property tagged with ProtoMember. Before touching its field, each accessor checks a
 * static XLua delegate and calls it instead when it is set. Unknown wire data is kept through
 * IExtensible. protobuf-net reads and writes through these properties, so an assigned delegate
 * also governs encoding and decoding.
 */
using System;
using XLua;
using ProtoBuf;
using System.Collections.Generic;
namespace fashion
{
	
	/// <summary>
	/// Four required ints at tags 1 to 4. IsRequired makes protobuf-net write each one even when it
	/// is zero, so a freshly constructed instance still encodes four varint fields. Tags, not
	/// property names, decide wire compatibility.
	/// </summary>
	[Serializable, ProtoContract(Name = @"FashionData")]
	public class FashionData : IExtensible
	{
		/// <summary>
		/// The constructor delegate runs after every backing field has its default zero, so it can
		/// inspect or overwrite a blank instance.
		/// </summary>
		public FashionData()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nID;
		/// <summary>
		/// TwosComplement selects a plain varint, so a negative nID costs ten bytes on the wire.
		/// Switching to ZigZag would change the bytes that both ends expect.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
		public int nID
		{
			// With a getter delegate assigned, _nID is never read. A value stored earlier by the
			// field path stays hidden until the delegate is cleared.
			get { return __Hotfix0_get_nID != null ? __Hotfix0_get_nID.Invoke(this) : _nID; }
			// With a setter delegate in place, _nID is left untouched and the delegate alone
			// decides where the value goes. This includes the assignment protobuf-net makes while
			// decoding.
			set { if (__Hotfix0_set_nID != null) { __Hotfix0_set_nID.Invoke(this, value); } else { _nID = value; } }
		}
		
		private int _nStar;
		[ProtoMember(2, IsRequired = true, Name=@"nStar", DataFormat = DataFormat.TwosComplement)]
		public int nStar
		{
			// Same routing as nID: the getter delegate, when present, fully replaces reading
			// _nStar.
			get { return __Hotfix0_get_nStar != null ? __Hotfix0_get_nStar.Invoke(this) : _nStar; }
			set { if (__Hotfix0_set_nStar != null) { __Hotfix0_set_nStar.Invoke(this, value); } else { _nStar = value; } }
		}
		
		private int _nState;
		[ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			// nState follows the same rule; its value is sent as tag 3 even when zero.
			get { return __Hotfix0_get_nState != null ? __Hotfix0_get_nState.Invoke(this) : _nState; }
			set { if (__Hotfix0_set_nState != null) { __Hotfix0_set_nState.Invoke(this, value); } else { _nState = value; } }
		}
		
		private int _nTime;
		[ProtoMember(4, IsRequired = true, Name=@"nTime", DataFormat = DataFormat.TwosComplement)]
		public int nTime
		{
			// nTime is a 32-bit int at tag 4; as with the other fields, its getter delegate takes
			// precedence over the backing field.
			get { return __Hotfix0_get_nTime != null ? __Hotfix0_get_nTime.Invoke(this) : _nTime; }
			set { if (__Hotfix0_set_nTime != null) { __Hotfix0_set_nTime.Invoke(this, value); } else { _nTime = value; } }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so they survive a decode and
		/// re-encode round trip. It stays null until something asks with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, reachable only through IExtensible.
		/// Without a delegate, it defers to Extensible.GetExtensionObject, which creates the store
		/// on demand when createIfMissing is true and otherwise may hand back null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// These static delegates are shared by every FashionData instance, so assigning one
		/// redirects that member for all objects at once. Each starts null, which leaves the plain
		/// field behaviour in force.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nID = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStar = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStar = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTime = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTime = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// Pairs an id with a count at tags 1 and 2. Both are required ints, so a count of zero is
	/// still sent explicitly rather than omitted.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RedPointData")]
	public class RedPointData : IExtensible
	{
		public RedPointData()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nID;
		[ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
		public int nID
		{
			get { return __Hotfix0_get_nID != null ? __Hotfix0_get_nID.Invoke(this) : _nID; }
			// When the setter delegate exists, _nID is not written, so the value survives only if
			// the delegate stores it somewhere.
			set { if (__Hotfix0_set_nID != null) { __Hotfix0_set_nID.Invoke(this, value); } else { _nID = value; } }
		}
		
		private int _nRPNum;
		[ProtoMember(2, IsRequired = true, Name=@"nRPNum", DataFormat = DataFormat.TwosComplement)]
		public int nRPNum
		{
			get { return __Hotfix0_get_nRPNum != null ? __Hotfix0_get_nRPNum.Invoke(this) : _nRPNum; }
			set { if (__Hotfix0_set_nRPNum != null) { __Hotfix0_set_nRPNum.Invoke(this, value); } else { _nRPNum = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Same extension handling as FashionData: it falls back to the shared protobuf-net
			// helper when no delegate is assigned.
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nID = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRPNum = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRPNum = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// Attribute record whose value is a long. With TwosComplement, a value of 5000000000 fits a
	/// five-byte varint (35 bits of payload), which is beyond the range of an int.
	/// </summary>
	[Serializable, ProtoContract(Name = @"AttrData")]
	public class AttrData : IExtensible
	{
		public AttrData()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nAttrCode;
		[ProtoMember(1, IsRequired = true, Name=@"nAttrCode", DataFormat = DataFormat.TwosComplement)]
		public int nAttrCode
		{
			get { return __Hotfix0_get_nAttrCode != null ? __Hotfix0_get_nAttrCode.Invoke(this) : _nAttrCode; }
			// nAttrCode stays an int at tag 1, so only nAttrValue has the wider encoding.
			set { if (__Hotfix0_set_nAttrCode != null) { __Hotfix0_set_nAttrCode.Invoke(this, value); } else { _nAttrCode = value; } }
		}
		
		private long _nAttrValue;
		[ProtoMember(2, IsRequired = true, Name=@"nAttrValue", DataFormat = DataFormat.TwosComplement)]
		public long nAttrValue
		{
			get { return __Hotfix0_get_nAttrValue != null ? __Hotfix0_get_nAttrValue.Invoke(this) : _nAttrValue; }
			// The long setter takes a long value, so its delegate must accept a long; writing to
			// _nAttrValue is skipped when that delegate exists.
			set { if (__Hotfix0_set_nAttrValue != null) { __Hotfix0_set_nAttrValue.Invoke(this, value); } else { _nAttrValue = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrCode = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrCode = null;
		/// <summary>
		/// The long accessors use delegate types different from the int fields' because the
		/// delegate signature has to match the property type.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nAttrValue = null;
		private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nAttrValue = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// A request carrying a type and one parameter at tags 1 and 2. Both are required, so a zero
	/// nParam1 is still encoded.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqInterfaceInfo")]
	public class C_S_ReqInterfaceInfo : IExtensible
	{
		public C_S_ReqInterfaceInfo()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nType;
		[ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return __Hotfix0_get_nType != null ? __Hotfix0_get_nType.Invoke(this) : _nType; }
			// A set delegate replaces the write to _nType, including the write made by
			// protobuf-net during decoding.
			set { if (__Hotfix0_set_nType != null) { __Hotfix0_set_nType.Invoke(this, value); } else { _nType = value; } }
		}
		
		private int _nParam1;
		[ProtoMember(2, IsRequired = true, Name=@"nParam1", DataFormat = DataFormat.TwosComplement)]
		public int nParam1
		{
			get { return __Hotfix0_get_nParam1 != null ? __Hotfix0_get_nParam1.Invoke(this) : _nParam1; }
			set { if (__Hotfix0_set_nParam1 != null) { __Hotfix0_set_nParam1.Invoke(this, value); } else { _nParam1 = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nParam1 = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nParam1 = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// A request with a single required nType. An instance left at default still serializes tag 1
	/// with the value 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqInterfaceRedPointInfo")]
	public class C_S_ReqInterfaceRedPointInfo : IExtensible
	{
		public C_S_ReqInterfaceRedPointInfo()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nType;
		[ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return __Hotfix0_get_nType != null ? __Hotfix0_get_nType.Invoke(this) : _nType; }
			set { if (__Hotfix0_set_nType != null) { __Hotfix0_set_nType.Invoke(this, value); } else { _nType = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// A single required fashion id at tag 1. It has the same shape as C_S_ReqUpStar, so the same
	/// id produces the same bytes in both messages.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqDressFashion")]
	public class C_S_ReqDressFashion : IExtensible
	{
		public C_S_ReqDressFashion()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nFashionID;
		[ProtoMember(1, IsRequired = true, Name=@"nFashionID", DataFormat = DataFormat.TwosComplement)]
		public int nFashionID
		{
			get { return __Hotfix0_get_nFashionID != null ? __Hotfix0_get_nFashionID.Invoke(this) : _nFashionID; }
			set { if (__Hotfix0_set_nFashionID != null) { __Hotfix0_set_nFashionID.Invoke(this, value); } else { _nFashionID = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFashionID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFashionID = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// Carries only nSuitID at tag 1, written even when zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqDressSuit")]
	public class C_S_ReqDressSuit : IExtensible
	{
		public C_S_ReqDressSuit()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nSuitID;
		[ProtoMember(1, IsRequired = true, Name=@"nSuitID", DataFormat = DataFormat.TwosComplement)]
		public int nSuitID
		{
			get { return __Hotfix0_get_nSuitID != null ? __Hotfix0_get_nSuitID.Invoke(this) : _nSuitID; }
			set { if (__Hotfix0_set_nSuitID != null) { __Hotfix0_set_nSuitID.Invoke(this, value); } else { _nSuitID = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// It has the same field, tag and encoding as C_S_ReqDressSuit, so the two messages are
	/// byte-identical for a given suit id. Only the contract type used by sender and receiver tells
	/// them apart.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqDressHalo")]
	public class C_S_ReqDressHalo : IExtensible
	{
		public C_S_ReqDressHalo()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nSuitID;
		[ProtoMember(1, IsRequired = true, Name=@"nSuitID", DataFormat = DataFormat.TwosComplement)]
		public int nSuitID
		{
			get { return __Hotfix0_get_nSuitID != null ? __Hotfix0_get_nSuitID.Invoke(this) : _nSuitID; }
			set { if (__Hotfix0_set_nSuitID != null) { __Hotfix0_set_nSuitID.Invoke(this, value); } else { _nSuitID = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// It is wire-identical to C_S_ReqDressFashion: nFashionID at tag 1 as a plain varint.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqUpStar")]
	public class C_S_ReqUpStar : IExtensible
	{
		public C_S_ReqUpStar()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nFashionID;
		[ProtoMember(1, IsRequired = true, Name=@"nFashionID", DataFormat = DataFormat.TwosComplement)]
		public int nFashionID
		{
			get { return __Hotfix0_get_nFashionID != null ? __Hotfix0_get_nFashionID.Invoke(this) : _nFashionID; }
			set { if (__Hotfix0_set_nFashionID != null) { __Hotfix0_set_nFashionID.Invoke(this, value); } else { _nFashionID = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFashionID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFashionID = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// Suit id at tag 1 and nActNum at tag 2, both required ints. For example, suit 3 with count 2
	/// encodes as two short varint fields.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqActSuitAttr")]
	public class C_S_ReqActSuitAttr : IExtensible
	{
		public C_S_ReqActSuitAttr()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _nSuitID;
		[ProtoMember(1, IsRequired = true, Name=@"nSuitID", DataFormat = DataFormat.TwosComplement)]
		public int nSuitID
		{
			get { return __Hotfix0_get_nSuitID != null ? __Hotfix0_get_nSuitID.Invoke(this) : _nSuitID; }
			set { if (__Hotfix0_set_nSuitID != null) { __Hotfix0_set_nSuitID.Invoke(this, value); } else { _nSuitID = value; } }
		}
		
		private int _nActNum;
		[ProtoMember(2, IsRequired = true, Name=@"nActNum", DataFormat = DataFormat.TwosComplement)]
		public int nActNum
		{
			get { return __Hotfix0_get_nActNum != null ? __Hotfix0_get_nActNum.Invoke(this) : _nActNum; }
			// Like every setter here, a non-null delegate takes over and _nActNum keeps its
			// previous value.
			set { if (__Hotfix0_set_nActNum != null) { __Hotfix0_set_nActNum.Invoke(this, value); } else { _nActNum = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSuitID = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nActNum = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nActNum = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	/// <summary>
	/// A response holding FashionData entries as a repeated field at tag 1. The field is not
	/// required, so an empty list writes nothing and decodes back to the empty list made by the
	/// constructor.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_ResHuanHuaZhuangBanInfo")]
	public class S_C_ResHuanHuaZhuangBanInfo : IExtensible
	{
		public S_C_ResHuanHuaZhuangBanInfo()
		{
			// The list is created before the constructor delegate runs, so that delegate and the
			// decoder both find a non-null list to add entries to.
			this._fashionList = new List<fashion.FashionData>();
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		/// <summary>
		/// It is readonly and the property has no setter, so protobuf-net fills this one list
		/// instead of replacing it. Merging further data into the same object appends entries
		/// rather than overwriting them.
		/// </summary>
		private readonly List<fashion.FashionData> _fashionList;
		[ProtoMember(1, Name=@"fashionList", DataFormat = DataFormat.Default)]
		public List<fashion.FashionData> fashionList
		{
			// When a getter delegate is set, the list it returns is the one serialization reads
			// and fills, and _fashionList is bypassed.
			get { return __Hotfix0_get_fashionList != null ? __Hotfix0_get_fashionList.Invoke(this) : _fashionList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate1869 __Hotfix0_get_fashionList = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
}

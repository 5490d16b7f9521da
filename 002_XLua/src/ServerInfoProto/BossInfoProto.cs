/*
 * Defines protobuf-net message contracts for boss status records, two list windows that wrap those
 * records, and a record in the Country namespace. Each contract routes every property access, its
 * constructor and its extension lookup through an optional static xLua hotfix delegate. When that
 * delegate is null, the code falls back to a private backing field or to protobuf-net's Extensible
 * helper. Because protobuf-net reads and writes through the public properties, a hook that is set
 * also changes what gets serialized and what deserialization stores.
 */
using System;

namespace ServerInfoProto
{
	/// <summary>
	/// The contract name SC_BossInfo identifies this message in the schema. All five fields are
	/// required ints, and IsRequired makes protobuf-net write each one even when its value is zero.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"SC_BossInfo")]
	public class SC_BossInfo : global::ProtoBuf.IExtensible
	{
		private int _iServerID;
		/// <summary>
		/// Tag 1 with TwosComplement is a plain int32 varint. For example, 5 takes one byte after
		/// the tag, while -1 is sign-extended to 64 bits and takes ten bytes. Changing a tag number
		/// breaks agreement with any peer that encodes this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iServerID
		{
			// The getter tests the static hook first. Because the hook is shared by the class,
			// setting it redirects reads for every SC_BossInfo instance, including the reads
			// protobuf-net makes while serializing.
			get { return __Hotfix0_get_iServerID != null ? __Hotfix0_get_iServerID(this) : _iServerID; }
			// When a setter hook is present, the backing field is not written here, so _iServerID
			// keeps its old value unless the hook itself changes it.
			set { if (__Hotfix0_set_iServerID != null) { __Hotfix0_set_iServerID(this, value); } else { _iServerID = value; } }
		}
		
		private int _iBossIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iBossIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iBossIndex
		{
			get { return __Hotfix0_get_iBossIndex != null ? __Hotfix0_get_iBossIndex(this) : _iBossIndex; }
			set { if (__Hotfix0_set_iBossIndex != null) { __Hotfix0_set_iBossIndex(this, value); } else { _iBossIndex = value; } }
		}
		
		private int _iState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iState
		{
			get { return __Hotfix0_get_iState != null ? __Hotfix0_get_iState(this) : _iState; }
			set { if (__Hotfix0_set_iState != null) { __Hotfix0_set_iState(this, value); } else { _iState = value; } }
		}
		
		private int _iStartTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iStartTime
		{
			get { return __Hotfix0_get_iStartTime != null ? __Hotfix0_get_iStartTime(this) : _iStartTime; }
			set { if (__Hotfix0_set_iStartTime != null) { __Hotfix0_set_iStartTime(this, value); } else { _iStartTime = value; } }
		}
		
		private int _iCountDown;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCountDown
		{
			get { return __Hotfix0_get_iCountDown != null ? __Hotfix0_get_iCountDown(this) : _iCountDown; }
			set { if (__Hotfix0_set_iCountDown != null) { __Hotfix0_set_iCountDown(this, value); } else { _iCountDown = value; } }
		}
		
		/// <summary>
		/// Holds extension data for protobuf-net. It starts null and is only filled through
		/// GetExtensionObject below.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Field initializers run before this body, so a constructor hook receives an object whose
		/// fields are already at their defaults. With no hook, every int is left at zero.
		/// </summary>
		public SC_BossInfo()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		/// <summary>
		/// The hook slots are per class and start null. Every accessor checks its slot on each
		/// call, so a null slot gives the plain backing-field behaviour.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iServerID = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iServerID = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iBossIndex = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iBossIndex = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iState = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iState = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iStartTime = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iStartTime = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iCountDown = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iCountDown = null;
		/// <summary>
		/// This slot has no explicit initializer, but as a static reference it is still null until
		/// something assigns it.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// This is an explicit interface implementation, so it is reached only through IExtensible,
		/// as protobuf-net calls it, and not as a public member.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Passing extensionObject by ref lets the helper store an extension it creates when
			// createIfMissing is true, so later calls reuse that same object.
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same pattern as SC_BossInfo, with three required fields. Here iBossIndex is tag 1 rather
	/// than tag 2, so the two types cannot be decoded as each other.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"SC_PanelBossInfo")]
	public class SC_PanelBossInfo : global::ProtoBuf.IExtensible
	{
		private int _iBossIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBossIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iBossIndex
		{
			get { return __Hotfix0_get_iBossIndex != null ? __Hotfix0_get_iBossIndex(this) : _iBossIndex; }
			set { if (__Hotfix0_set_iBossIndex != null) { __Hotfix0_set_iBossIndex(this, value); } else { _iBossIndex = value; } }
		}
		
		private int _iState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iState
		{
			get { return __Hotfix0_get_iState != null ? __Hotfix0_get_iState(this) : _iState; }
			set { if (__Hotfix0_set_iState != null) { __Hotfix0_set_iState(this, value); } else { _iState = value; } }
		}
		
		private int _iReliveSec;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iReliveSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iReliveSec
		{
			get { return __Hotfix0_get_iReliveSec != null ? __Hotfix0_get_iReliveSec(this) : _iReliveSec; }
			set { if (__Hotfix0_set_iReliveSec != null) { __Hotfix0_set_iReliveSec(this, value); } else { _iReliveSec = value; } }
		}
		
		private ProtoBuf.IExtension extensionObject;

		public SC_PanelBossInfo()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		/// <summary>
		/// These statics are separate from SC_BossInfo's slots even where the names match, so a
		/// hook on SC_BossInfo.iState leaves this class unaffected.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iBossIndex = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iBossIndex = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iState = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iState = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iReliveSec = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iReliveSec = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Wraps two repeated lists, panel entries under tag 1 and full boss records under tag 2.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"SC_BossStateWindow")]
	public class SC_BossStateWindow : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created with the object and the field is readonly, so the property returns
		/// null only if a getter hook does. With no setter, protobuf-net deserializes tag 1 by
		/// adding each decoded SC_PanelBossInfo to the list the getter returns.
		/// </summary>
		private readonly System.Collections.Generic.List<SC_PanelBossInfo> _aPanelInfo = new System.Collections.Generic.List<SC_PanelBossInfo>();
		/// <summary>
		/// Not required and repeated. An empty list writes nothing for tag 1, and each element is
		/// written as its own length-prefixed sub-message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"aPanelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SC_PanelBossInfo> aPanelInfo
		{
			// If a getter hook returns a different list, both serialization and deserialization
			// use that list and _aPanelInfo is bypassed.
			get { return __Hotfix0_get_aPanelInfo != null ? __Hotfix0_get_aPanelInfo(this) : _aPanelInfo; }
		}
		
		/// <summary>
		/// Works like the panel list but uses tag 2. Merging a message into an existing instance
		/// appends to entries already present rather than replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<SC_BossInfo> _aBossInfo = new System.Collections.Generic.List<SC_BossInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"aBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SC_BossInfo> aBossInfo
		{
			get { return __Hotfix0_get_aBossInfo != null ? __Hotfix0_get_aBossInfo(this) : _aBossInfo; }
		}
		
		private ProtoBuf.IExtension extensionObject;

		public SC_BossStateWindow()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		/// <summary>
		/// Only getter hooks exist here because the lists have no setters. The lists' contents can
		/// still be changed by anyone holding the returned reference.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate2206 __Hotfix0_get_aPanelInfo = null;
		private static XLua.__XLua_Gen_Delegate2207 __Hotfix0_get_aBossInfo = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Seven required fields, with a string name followed by six ints.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"LeftBossInfo")]
	public class LeftBossInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unlike the int fields, this starts as null rather than a zero value. Its Default format
		/// writes the string as length-prefixed UTF-8.
		/// </summary>
		private string _sBossName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sBossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sBossName
		{
			get { return __Hotfix0_get_sBossName != null ? __Hotfix0_get_sBossName(this) : _sBossName; }
			set { if (__Hotfix0_set_sBossName != null) { __Hotfix0_set_sBossName(this, value); } else { _sBossName = value; } }
		}
		
		private int _iState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iState
		{
			get { return __Hotfix0_get_iState != null ? __Hotfix0_get_iState(this) : _iState; }
			set { if (__Hotfix0_set_iState != null) { __Hotfix0_set_iState(this, value); } else { _iState = value; } }
		}
		
		private int _iReliveSec;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iReliveSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iReliveSec
		{
			get { return __Hotfix0_get_iReliveSec != null ? __Hotfix0_get_iReliveSec(this) : _iReliveSec; }
			set { if (__Hotfix0_set_iReliveSec != null) { __Hotfix0_set_iReliveSec(this, value); } else { _iReliveSec = value; } }
		}
		
		private int _iX;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iX
		{
			get { return __Hotfix0_get_iX != null ? __Hotfix0_get_iX(this) : _iX; }
			set { if (__Hotfix0_set_iX != null) { __Hotfix0_set_iX(this, value); } else { _iX = value; } }
		}
		
		private int _iY;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iY
		{
			get { return __Hotfix0_get_iY != null ? __Hotfix0_get_iY(this) : _iY; }
			set { if (__Hotfix0_set_iY != null) { __Hotfix0_set_iY(this, value); } else { _iY = value; } }
		}
		
		private int _iLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iLevel
		{
			get { return __Hotfix0_get_iLevel != null ? __Hotfix0_get_iLevel(this) : _iLevel; }
			set { if (__Hotfix0_set_iLevel != null) { __Hotfix0_set_iLevel(this, value); } else { _iLevel = value; } }
		}
		
		private int _bossDefId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"bossDefId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bossDefId
		{
			get { return __Hotfix0_get_bossDefId != null ? __Hotfix0_get_bossDefId(this) : _bossDefId; }
			set { if (__Hotfix0_set_bossDefId != null) { __Hotfix0_set_bossDefId(this, value); } else { _bossDefId = value; } }
		}
		
		private ProtoBuf.IExtension extensionObject;

		public LeftBossInfo()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		/// <summary>
		/// The string accessors use their own delegate types, which differ from the int accessor
		/// types used for the remaining fields.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sBossName = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sBossName = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iState = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iState = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iReliveSec = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iReliveSec = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iX = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iX = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iY = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iY = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iLevel = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iLevel = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bossDefId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bossDefId = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Holds LeftBossInfo records as repeated tag 1. The readonly list follows the same
	/// add-on-deserialize rule as the lists in SC_BossStateWindow.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"SC_LeftBossWindow")]
	public class SC_LeftBossWindow : global::ProtoBuf.IExtensible
	{
		private readonly System.Collections.Generic.List<LeftBossInfo> _LeftBossInfoList = new System.Collections.Generic.List<LeftBossInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"LeftBossInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<LeftBossInfo> LeftBossInfoList
		{
			// A getter hook here replaces the list seen by both callers and the serializer.
			get { return __Hotfix0_get_LeftBossInfoList != null ? __Hotfix0_get_LeftBossInfoList(this) : _LeftBossInfoList; }
		}
		
		private ProtoBuf.IExtension extensionObject;

		public SC_LeftBossWindow()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate2208 __Hotfix0_get_LeftBossInfoList = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
namespace Country
{
	/// <summary>
	/// Three required fields: two ints and a CountryState value, following the same hook-or-field
	/// pattern as the boss contracts.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"ApplyNode")]
	public class ApplyNode : global::ProtoBuf.IExtensible
	{
		private int _applyCountryId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"applyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int applyCountryId
		{
			get { return __Hotfix0_get_applyCountryId != null ? __Hotfix0_get_applyCountryId(this) : _applyCountryId; }
			set { if (__Hotfix0_set_applyCountryId != null) { __Hotfix0_set_applyCountryId(this, value); } else { _applyCountryId = value; } }
		}
		
		/// <summary>
		/// Stored as a signed 32-bit int, so any value carried here is limited to the int range.
		/// </summary>
		private int _applyTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"applyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int applyTime
		{
			get { return __Hotfix0_get_applyTime != null ? __Hotfix0_get_applyTime(this) : _applyTime; }
			set { if (__Hotfix0_set_applyTime != null) { __Hotfix0_set_applyTime(this, value); } else { _applyTime = value; } }
		}
		
		/// <summary>
		/// Defaults to the zero value of CountryState until set. Its hooks use CountryState-typed
		/// delegates rather than the int ones.
		/// </summary>
		private CountryState _state;
		/// <summary>
		/// Tag 3 carries the CountryState value as an integer varint, so the numbering of
		/// CountryState decides what a peer reads.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public CountryState state
		{
			get { return __Hotfix0_get_state != null ? __Hotfix0_get_state(this) : _state; }
			set { if (__Hotfix0_set_state != null) { __Hotfix0_set_state(this, value); } else { _state = value; } }
		}
		
		private ProtoBuf.IExtension extensionObject;

		public ApplyNode()
		{
			if(null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_applyCountryId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_applyCountryId = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_applyTime = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_applyTime = null;
		/// <summary>
		/// The state hooks are typed for CountryState, so a replacement must take and return that
		/// enum rather than an int.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate2209 __Hotfix0_get_state = null;
		private static XLua.__XLua_Gen_Delegate2210 __Hotfix0_set_state = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Behaves like the other contracts: the hook takes over when set, and otherwise the
			// ref field keeps any extension created on demand.
			return null != __Hotfix0_GetExtensionObject ? __Hotfix0_GetExtensionObject(this, createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

}

/*
 * Declares protocol-buffer message types for a purchase-and-reward activity and for a gift box
 * panel. protobuf-net serializes them using the field numbers given in the ProtoMember attributes.
 * Every constructor, property accessor and GetExtensionObject first reads a static delegate field
 * of its own class. When that delegate is set, the call is handed to it; otherwise the plain field
 * read, field write or extension lookup runs. These static fields are shared by all instances, so
 * assigning one changes the behavior of every object of that type at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using CommonSpace;
using XLua;

using GameActivity2;

namespace GameActivity2
{
	
	/// <summary>
	/// Message with one repeated field of ZeroToBuyLeftLabelStruct at tag 1. With no entries the
	/// field is left out of the wire data, and with the default accessors the list stays empty,
	/// never null, after decoding.
	/// </summary>
	[Serializable, ProtoContract(Name=@"S_C_ZeroToBuyLeftLabel")]
	public class S_C_ZeroToBuyLeftLabel : IExtensible
	{
		/// <summary>
		/// The list is created before the hook delegate is invoked, so a hook sees an empty list
		/// rather than null. Copying the static delegate into a local before testing it means a
		/// delegate cleared between the test and the call cannot cause a null invocation.
		/// </summary>
		public S_C_ZeroToBuyLeftLabel() {_list = new System.Collections.Generic.List<ZeroToBuyLeftLabelStruct>(); var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		/// <summary>
		/// Readonly, with no property setter. protobuf-net fills a get-only list by adding to the
		/// instance the getter returns, so this one list object belongs to the message for its
		/// whole lifetime.
		/// </summary>
		private readonly System.Collections.Generic.List<ZeroToBuyLeftLabelStruct> _list;
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<ZeroToBuyLeftLabelStruct> list
		{
			// When the getter hook is set, both the serializer and other callers work with
			// whatever list the hook returns instead of _list.
			get { var hotfix = __Hotfix0_get_list; return hotfix != null ? hotfix(this) : _list; }
		}
		
		/// <summary>
		/// Holds fields met during deserialization that no ProtoMember here maps, so they can be
		/// written back when the message is serialized again. It stays null until something asks
		/// for it with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference such
		/// as the one protobuf-net uses.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			// Passes the field by ref so the helper can create the extension store lazily and keep
			// it on this instance. With createIfMissing false and no store yet, nothing is
			// allocated.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// Hook slots are null by default, and then every member falls back to its plain behavior.
		/// Each slot's delegate type fixes what it receives: the instance for constructors and
		/// getters, and the instance plus the new value for setters.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate2114 __Hotfix0_get_list;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Single-field message carrying an activity type number. Field 1 is required, so protobuf-net
	/// writes it even when the value is zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C_S_GetZeroToBuyAwards")]
	public class C_S_GetZeroToBuyAwards : IExtensible
	{
		public C_S_GetZeroToBuyAwards() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint. Small non-negative values take one
		/// byte, while any negative value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Panel message with seven scalar fields and two repeated lists. Field numbers 1 to 9 are the
	/// wire tags, so renumbering or reusing one breaks decoding of data written with the current
	/// numbers.
	/// </summary>
	[Serializable, ProtoContract(Name=@"S_C_ZeroToBuyAwardsPanel")]
	public class S_C_ZeroToBuyAwardsPanel : IExtensible
	{
		/// <summary>
		/// Both lists are allocated up front, so deserialization can append to them and callers can
		/// iterate them without a null check.
		/// </summary>
		public S_C_ZeroToBuyAwardsPanel() {_buyIitems = new System.Collections.Generic.List<CommonSpace.ItemNode>();_dailyList = new System.Collections.Generic.List<ZeroToBuyAwardsStruct>(); var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nRemainTime;
		[ProtoMember(1, IsRequired = true, Name=@"nRemainTime", DataFormat = DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get { var hotfix = __Hotfix0_get_nRemainTime; return hotfix != null ? hotfix(this) : _nRemainTime; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nRemainTime; if (hotfix != null) hotfix(this, value); else _nRemainTime = value; }
		}
		
		/// <summary>
		/// Required string field: an empty string is still written as tag 2 with zero length rather
		/// than skipped.
		/// </summary>
		private string _sModelId;
		[ProtoMember(2, IsRequired = true, Name=@"sModelId", DataFormat = DataFormat.Default)]
		public string sModelId
		{
			get { var hotfix = __Hotfix0_get_sModelId; return hotfix != null ? hotfix(this) : _sModelId; }
			[param: System.ComponentModel.DefaultValue(default(string))]
			set { var hotfix = __Hotfix0_set_sModelId; if (hotfix != null) hotfix(this, value); else _sModelId = value; }
		}
		
		private int _nPrice;
		[ProtoMember(3, IsRequired = true, Name=@"nPrice", DataFormat = DataFormat.TwosComplement)]
		public int nPrice
		{
			get { var hotfix = __Hotfix0_get_nPrice; return hotfix != null ? hotfix(this) : _nPrice; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nPrice; if (hotfix != null) hotfix(this, value); else _nPrice = value; }
		}
		
		private int _nCurrencyId;
		[ProtoMember(4, IsRequired = true, Name=@"nCurrencyId", DataFormat = DataFormat.TwosComplement)]
		public int nCurrencyId
		{
			get { var hotfix = __Hotfix0_get_nCurrencyId; return hotfix != null ? hotfix(this) : _nCurrencyId; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nCurrencyId; if (hotfix != null) hotfix(this, value); else _nCurrencyId = value; }
		}
		
		private int _nBuyState;
		[ProtoMember(5, IsRequired = true, Name=@"nBuyState", DataFormat = DataFormat.TwosComplement)]
		public int nBuyState
		{
			get { var hotfix = __Hotfix0_get_nBuyState; return hotfix != null ? hotfix(this) : _nBuyState; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nBuyState; if (hotfix != null) hotfix(this, value); else _nBuyState = value; }
		}
		
		private string _sNoBuyButtleDesc;
		[ProtoMember(6, IsRequired = true, Name=@"sNoBuyButtleDesc", DataFormat = DataFormat.Default)]
		public string sNoBuyButtleDesc
		{
			get { var hotfix = __Hotfix0_get_sNoBuyButtleDesc; return hotfix != null ? hotfix(this) : _sNoBuyButtleDesc; }
			[param: System.ComponentModel.DefaultValue(default(string))]
			set { var hotfix = __Hotfix0_set_sNoBuyButtleDesc; if (hotfix != null) hotfix(this, value); else _sNoBuyButtleDesc = value; }
		}
		
		/// <summary>
		/// Repeated field 7 of CommonSpace.ItemNode. Each entry is written as its own
		/// length-delimited tag 7 record, and decoding appends them in the order received.
		/// </summary>
		private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _buyIitems;
		[ProtoMember(7, Name=@"buyIitems", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<CommonSpace.ItemNode> buyIitems
		{
			// The same ItemNode element type also backs S_C_GetRareGiftBoxPanel.itemList, and both
			// getters use the same hook delegate type.
			get { var hotfix = __Hotfix0_get_buyIitems; return hotfix != null ? hotfix(this) : _buyIitems; }
		}
		
		/// <summary>
		/// The list is only created in the constructor and is never cleared here. Decoding into an
		/// instance that already holds entries adds to them rather than replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<ZeroToBuyAwardsStruct> _dailyList;
		[ProtoMember(8, Name=@"dailyList", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<ZeroToBuyAwardsStruct> dailyList
		{
			get { var hotfix = __Hotfix0_get_dailyList; return hotfix != null ? hotfix(this) : _dailyList; }
		}
		
		/// <summary>
		/// Tag 9 comes after the two list fields. protobuf-net matches fields by tag rather than by
		/// position, so the order of declarations in the class does not change the wire format.
		/// </summary>
		private int _nRechargeType;
		[ProtoMember(9, IsRequired = true, Name=@"nRechargeType", DataFormat = DataFormat.TwosComplement)]
		public int nRechargeType
		{
			get { var hotfix = __Hotfix0_get_nRechargeType; return hotfix != null ? hotfix(this) : _nRechargeType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nRechargeType; if (hotfix != null) hotfix(this, value); else _nRechargeType = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// One hook slot per accessor. Accessors of the same shape share a delegate type across all
		/// classes here: every int getter uses __XLua_Gen_Delegate55, every int setter
		/// __XLua_Gen_Delegate4, every string getter __XLua_Gen_Delegate25 and every string setter
		/// __XLua_Gen_Delegate5.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nRemainTime;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nRemainTime;
		private static __XLua_Gen_Delegate25 __Hotfix0_get_sModelId;
		private static __XLua_Gen_Delegate5 __Hotfix0_set_sModelId;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nPrice;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nPrice;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nCurrencyId;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nCurrencyId;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nBuyState;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nBuyState;
		private static __XLua_Gen_Delegate25 __Hotfix0_get_sNoBuyButtleDesc;
		private static __XLua_Gen_Delegate5 __Hotfix0_set_sNoBuyButtleDesc;
		private static __XLua_Gen_Delegate1878 __Hotfix0_get_buyIitems;
		private static __XLua_Gen_Delegate2115 __Hotfix0_get_dailyList;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nRechargeType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nRechargeType;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Same shape as C_S_GetZeroToBuyAwards, with a required nActType at tag 1. It has a distinct
	/// contract name, so the serializer treats the two as separate message types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C_S_ZeroToBuyBuy")]
	public class C_S_ZeroToBuyBuy : IExtensible
	{
		public C_S_ZeroToBuyBuy() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Another single-int message with its own hook slots. Hooks installed for C_S_ZeroToBuyBuy or
	/// C_S_GetZeroToBuyAwards do not apply here, because each class declares its own static fields.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C_S_ZeroToBuyGetAwards")]
	public class C_S_ZeroToBuyGetAwards : IExtensible
	{
		public C_S_ZeroToBuyGetAwards() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Pairs nActType at tag 1 with nState at tag 2. Both are required, so a serialized instance
	/// always contains both tags, even when they are zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"S_C_GetZeroToBuyAwardsResult")]
	public class S_C_GetZeroToBuyAwardsResult : IExtensible
	{
		public S_C_GetZeroToBuyAwardsResult() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private int _nState;
		[ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { var hotfix = __Hotfix0_get_nState; return hotfix != null ? hotfix(this) : _nState; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nState; if (hotfix != null) hotfix(this, value); else _nState = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Adds nIndex at tag 2 beside nActType. Both are plain varints, so an index of 3 encodes as
	/// the key byte 0x10 followed by 0x03.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C_S_GetZeroToBuyDailyAwards")]
	public class C_S_GetZeroToBuyDailyAwards : IExtensible
	{
		public C_S_GetZeroToBuyDailyAwards() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private int _nIndex;
		[ProtoMember(2, IsRequired = true, Name=@"nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get { var hotfix = __Hotfix0_get_nIndex; return hotfix != null ? hotfix(this) : _nIndex; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nIndex; if (hotfix != null) hotfix(this, value); else _nIndex = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Three required ints at tags 1 to 3. A message with nActType 1, nIndex 0 and nState 0 still
	/// writes all three fields: key and value bytes 0x08 0x01, 0x10 0x00, 0x18 0x00, six bytes in
	/// total.
	/// </summary>
	[Serializable, ProtoContract(Name=@"S_C_GetZeroToBuyDailyAwardsResult")]
	public class S_C_GetZeroToBuyDailyAwardsResult : IExtensible
	{
		public S_C_GetZeroToBuyDailyAwardsResult() {var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nActType;
		[ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get { var hotfix = __Hotfix0_get_nActType; return hotfix != null ? hotfix(this) : _nActType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nActType; if (hotfix != null) hotfix(this, value); else _nActType = value; }
		}
		
		private int _nIndex;
		[ProtoMember(2, IsRequired = true, Name=@"nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get { var hotfix = __Hotfix0_get_nIndex; return hotfix != null ? hotfix(this) : _nIndex; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nIndex; if (hotfix != null) hotfix(this, value); else _nIndex = value; }
		}
		
		private int _nState;
		[ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { var hotfix = __Hotfix0_get_nState; return hotfix != null ? hotfix(this) : _nState; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nState; if (hotfix != null) hotfix(this, value); else _nState = value; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nActType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nActType;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	/// <summary>
	/// Panel message mixing required ints and strings with two repeated lists: ItemNode entries at
	/// tag 5 and plain strings at tag 9.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_GetRareGiftBoxPanel")]
	public class S_C_GetRareGiftBoxPanel : IExtensible
	{
		/// <summary>
		/// Both lists exist before the hook runs. _sActDesc is a list of strings, filled with one
		/// entry per tag 9 record.
		/// </summary>
		public S_C_GetRareGiftBoxPanel() {_itemList = new System.Collections.Generic.List<CommonSpace.ItemNode>();_sActDesc = new System.Collections.Generic.List<string>(); var hotfix = _c__Hotfix0_ctor; if (hotfix != null) hotfix(this);}
		private int _nCountDown;
		[ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { var hotfix = __Hotfix0_get_nCountDown; return hotfix != null ? hotfix(this) : _nCountDown; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nCountDown; if (hotfix != null) hotfix(this, value); else _nCountDown = value; }
		}
		
		private int _nRemainCnt;
		[ProtoMember(2, IsRequired = true, Name=@"nRemainCnt", DataFormat = DataFormat.TwosComplement)]
		public int nRemainCnt
		{
			get { var hotfix = __Hotfix0_get_nRemainCnt; return hotfix != null ? hotfix(this) : _nRemainCnt; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nRemainCnt; if (hotfix != null) hotfix(this, value); else _nRemainCnt = value; }
		}
		
		private int _nState;
		[ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { var hotfix = __Hotfix0_get_nState; return hotfix != null ? hotfix(this) : _nState; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nState; if (hotfix != null) hotfix(this, value); else _nState = value; }
		}
		
		private string _sButtonDesc;
		[ProtoMember(4, IsRequired = true, Name=@"sButtonDesc", DataFormat = DataFormat.Default)]
		public string sButtonDesc
		{
			get { var hotfix = __Hotfix0_get_sButtonDesc; return hotfix != null ? hotfix(this) : _sButtonDesc; }
			[param: System.ComponentModel.DefaultValue(default(string))]
			set { var hotfix = __Hotfix0_set_sButtonDesc; if (hotfix != null) hotfix(this, value); else _sButtonDesc = value; }
		}
		
		/// <summary>
		/// Tag 5 sits between the required string at tag 4 and the required int at tag 6. It is not
		/// marked required, so an empty list produces no bytes at all.
		/// </summary>
		private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _itemList;
		[ProtoMember(5, Name=@"itemList", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<CommonSpace.ItemNode> itemList
		{
			get { var hotfix = __Hotfix0_get_itemList; return hotfix != null ? hotfix(this) : _itemList; }
		}
		
		private int _nBuyPrice;
		[ProtoMember(6, IsRequired = true, Name=@"nBuyPrice", DataFormat = DataFormat.TwosComplement)]
		public int nBuyPrice
		{
			get { var hotfix = __Hotfix0_get_nBuyPrice; return hotfix != null ? hotfix(this) : _nBuyPrice; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nBuyPrice; if (hotfix != null) hotfix(this, value); else _nBuyPrice = value; }
		}
		
		private int _nRechargeType;
		[ProtoMember(7, IsRequired = true, Name=@"nRechargeType", DataFormat = DataFormat.TwosComplement)]
		public int nRechargeType
		{
			get { var hotfix = __Hotfix0_get_nRechargeType; return hotfix != null ? hotfix(this) : _nRechargeType; }
			[param: System.ComponentModel.DefaultValue(default(int))]
			set { var hotfix = __Hotfix0_set_nRechargeType; if (hotfix != null) hotfix(this, value); else _nRechargeType = value; }
		}
		
		private string _sActName;
		[ProtoMember(8, IsRequired = true, Name=@"sActName", DataFormat = DataFormat.Default)]
		public string sActName
		{
			get { var hotfix = __Hotfix0_get_sActName; return hotfix != null ? hotfix(this) : _sActName; }
			[param: System.ComponentModel.DefaultValue(default(string))]
			set { var hotfix = __Hotfix0_set_sActName; if (hotfix != null) hotfix(this, value); else _sActName = value; }
		}
		
		/// <summary>
		/// The field is typed System.Collections.Generic.List&lt;string&gt; and the property plain
		/// List&lt;string&gt;. These are the same type through the using directive, so the getter
		/// can return the field directly.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _sActDesc;
		[ProtoMember(9, Name=@"sActDesc", DataFormat = DataFormat.Default)]
		public List<string> sActDesc
		{
			// A getter hook may return a list other than _sActDesc, and protobuf-net then adds
			// decoded strings to that list instead.
			get { var hotfix = __Hotfix0_get_sActDesc; return hotfix != null ? hotfix(this) : _sActDesc; }
		}
		
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
		{
			if (__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// Every int and string property here has both a getter slot and a setter slot. The two
		/// list properties have only getter slots, matching their get-only declarations.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nCountDown;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nCountDown;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nRemainCnt;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nRemainCnt;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;
		private static __XLua_Gen_Delegate25 __Hotfix0_get_sButtonDesc;
		private static __XLua_Gen_Delegate5 __Hotfix0_set_sButtonDesc;
		private static __XLua_Gen_Delegate1878 __Hotfix0_get_itemList;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nBuyPrice;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nBuyPrice;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nRechargeType;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_nRechargeType;
		private static __XLua_Gen_Delegate25 __Hotfix0_get_sActName;
		private static __XLua_Gen_Delegate5 __Hotfix0_set_sActName;
		private static __XLua_Gen_Delegate1546 __Hotfix0_get_sActDesc;

		/// <summary>
		/// This slot takes the instance and the createIfMissing flag and returns the IExtension to
		/// use. When set, it fully replaces the lazy store kept in extensionObject.
		/// </summary>
		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
}

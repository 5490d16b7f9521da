/*
 * Defines five protobuf-net message contracts: ConsumeInfo with four optional ints, ItemInfo with
 * an item id and a count, Recode with a player name, an item id and a count, and two wrappers,
 * TreasureResult and TreasureRecode, that each carry a list of ItemInfo or Recode. Every
 * constructor, accessor, ShouldSerialize/Reset helper and extension lookup first copies a static
 * XLua delegate field of its class into a local; when that is non-null the call goes to the
 * delegate with this as its first argument, otherwise the built-in body runs. Optional scalars are
 * kept in nullable backing fields where null means absent, and each field's Specified property,
 * ShouldSerialize method and Reset method all read or clear that one field. The delegate fields
 * are static, so one assignment changes behaviour for every instance of that class.
 */
namespace Treasure
{
	/// <summary>
	/// Message named ConsumeInfo with int fields under tags 1 to 4, none required; with no hooks
	/// set and no field assigned, no field is written.
	/// </summary>
	[global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"ConsumeInfo")]
	public class ConsumeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Static hook slots, one per member below and shared by all instances; a null slot means
		/// that member's own body runs. Each member reads its slot into a local once, so a single
		/// call uses one consistent delegate even if the slot is reassigned meanwhile.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nButtonKey;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nButtonKey;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nButtonKeySpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nButtonKeySpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenButtonKey;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnButtonKey;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTreasureType;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTreasureType;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nTreasureTypeSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nTreasureTypeSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenTreasureType;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnTreasureType;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNeedMoney;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNeedMoney;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nNeedMoneySpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nNeedMoneySpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNeedMoney;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnNeedMoney;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountDown;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountDown;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCountDownSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCountDownSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCountDown;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCountDown;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// Runs the constructor hook, if one is set, while all four nullable fields are still null,
		/// so the hook sees an empty message and may fill it.
		/// </summary>
		public ConsumeInfo() {
		 XLua.__XLua_Gen_Delegate0 a__Hotfix0 = null;
		 a__Hotfix0 = _c__Hotfix0_ctor;
		 a__Hotfix0?.Invoke(this);
		}

		/// <summary>
		/// Backing store for tag 1: null means absent; any value, 0 included, means present and is
		/// written.
		/// </summary>
		private int? _nButtonKey;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes the full
		/// ten-byte encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nButtonKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nButtonKey
		{
			// Without a hook an absent value reads as 0, so this getter alone can't tell absent
			// from an explicit 0; nButtonKeySpecified can.
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nButtonKey;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nButtonKey ?? default(int));
			}
			// Any assignment, 0 included, makes the field present; only the Specified setter or
			// ResetnButtonKey make it absent again.
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nButtonKey;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nButtonKey = value;
		            }
			}
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids; it
		/// has no storage of its own and only reflects whether _nButtonKey holds a value.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nButtonKeySpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nButtonKeySpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nButtonKey != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nButtonKeySpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Changes state only when the requested one differs from the current one.
			            // Example: _nButtonKey = 7 and value = false gives false == false, so the
			            // field becomes null; value = true on a null field gives true == true and
			            // stores this.nButtonKey, which is 0 without a get hook, or whatever the
			            // get hook returns. Setting true while 7 is stored leaves 7 in place.
			            if(value == (_nButtonKey == null))
				            _nButtonKey = value ? this.nButtonKey : (int?)null;
		            }
			}
		}
		/// <summary>
		/// Matches protobuf-net's ShouldSerialize naming pattern; returning false leaves tag 1 out
		/// of the output.
		/// </summary>
		private bool ShouldSerializenButtonKey()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenButtonKey;
		            return a__Hotfix != null ? a__Hotfix(this) : nButtonKeySpecified;
		}
		/// <summary>
		/// Clears through the Specified setter rather than the field, so with no Reset hook a
		/// nButtonKeySpecified set hook still sees the reset.
		/// </summary>
		private void ResetnButtonKey()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnButtonKey;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nButtonKeySpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 2, with the same null-means-absent rule as _nButtonKey.
		/// </summary>
		private int? _nTreasureType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTreasureType
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nTreasureType;
		            // Absent reads as 0 here too; check nTreasureTypeSpecified to tell absent from
		            // 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nTreasureType ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nTreasureType;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nTreasureType = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTreasureTypeSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nTreasureTypeSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nTreasureType != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nTreasureTypeSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Same state-change test as nButtonKeySpecified: false on a stored value
			            // nulls it, true on null stores the getter's value.
			            if(value == (_nTreasureType == null))
				            _nTreasureType = value ? this.nTreasureType : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 2 from the output.
		/// </summary>
		private bool ShouldSerializenTreasureType()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenTreasureType;
		            return a__Hotfix != null ? a__Hotfix(this) : nTreasureTypeSpecified;
		}
		/// <summary>
		/// Routed through nTreasureTypeSpecified so that setter's hook applies.
		/// </summary>
		private void ResetnTreasureType()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnTreasureType;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nTreasureTypeSpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 3, null meaning absent.
		/// </summary>
		private int? _nNeedMoney;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedMoney
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nNeedMoney;
		            // An absent amount reads as 0, the same as an explicit 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNeedMoney ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nNeedMoney;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nNeedMoney = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedMoneySpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nNeedMoneySpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNeedMoney != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nNeedMoneySpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Example: with _nNeedMoney null, setting true stores 0 (without a get
			            // hook) and tag 3 will then be written as 0.
			            if(value == (_nNeedMoney == null))
				            _nNeedMoney = value ? this.nNeedMoney : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 3 from the output.
		/// </summary>
		private bool ShouldSerializenNeedMoney()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenNeedMoney;
		            return a__Hotfix != null ? a__Hotfix(this) : nNeedMoneySpecified;
		}
		/// <summary>
		/// Clears _nNeedMoney to null via the Specified setter.
		/// </summary>
		private void ResetnNeedMoney()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnNeedMoney;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nNeedMoneySpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 4, null meaning absent.
		/// </summary>
		private int? _nCountDown;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nCountDown;
		            // An absent value reads as 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nCountDown ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nCountDown;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nCountDown = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCountDownSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nCountDownSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nCountDown != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nCountDownSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Only acts when the request differs from the current presence state; true
			            // on a stored value keeps it.
			            if(value == (_nCountDown == null))
				            _nCountDown = value ? this.nCountDown : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 4 from the output.
		/// </summary>
		private bool ShouldSerializenCountDown()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenCountDown;
		            return a__Hotfix != null ? a__Hotfix(this) : nCountDownSpecified;
		}
		/// <summary>
		/// Clears _nCountDown to null via the Specified setter.
		/// </summary>
		private void ResetnCountDown()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnCountDown;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nCountDownSpecified = false;
		        }
		}

		/// <summary>
		/// Store for wire fields this contract doesn't declare, so they survive a read followed by
		/// a write; it starts null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Without a hook, protobuf-net's Extensible.GetExtensionObject returns the existing store,
		/// or creates one and assigns it back through the ref when createIfMissing is true; with
		/// false and nothing stored it returns null.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
		            XLua.__XLua_Gen_Delegate1815  a__Hotfix = __Hotfix0_GetExtensionObject;
		            return a__Hotfix != null ? a__Hotfix(this,createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
namespace Treasure
{
	/// <summary>
	/// Message with one repeated field, a list of ItemInfo under tag 1; there are no scalars, so no
	/// presence tracking is needed.
	/// </summary>
	[global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"TreasureResult")]
	public class TreasureResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Hook slots for the constructor, the list getter and the extension lookup; null slots
		/// mean the built-in bodies run.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate1909 __Hotfix0_get_listItem;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// Field initializers run before the constructor body, so the hook already sees the empty
		/// _listItem.
		/// </summary>
		public TreasureResult() {
		 XLua.__XLua_Gen_Delegate0 a__Hotfix0 = null;
		 a__Hotfix0 = _c__Hotfix0_ctor;
		 a__Hotfix0?.Invoke(this);
		}

		/// <summary>
		/// readonly with no setter: the list instance is never replaced, and protobuf-net adds
		/// decoded items into this same list; an empty list writes nothing for tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Treasure.ItemInfo> _listItem = new global::System.Collections.Generic.List<Treasure.ItemInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"listItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Treasure.ItemInfo> listItem
		{
			// A get hook may hand back a different list; then reads and writes through listItem no
			// longer touch _listItem.
			get {
		            XLua.__XLua_Gen_Delegate1909  a__Hotfix = __Hotfix0_get_listItem;
		            return a__Hotfix != null ? a__Hotfix(this) : this._listItem;
			}
		}

		/// <summary>
		/// Starts null and is filled only on demand through GetExtensionObject.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same extension lookup as ConsumeInfo, against this message's own store.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
		            XLua.__XLua_Gen_Delegate1815  a__Hotfix = __Hotfix0_GetExtensionObject;
		            return a__Hotfix != null ? a__Hotfix(this,createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
namespace Treasure
{
	/// <summary>
	/// Message with an optional item id under tag 1 and an optional count under tag 2.
	/// </summary>
	[global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
	public class ItemInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Hook slots for each member below, shared by all ItemInfo instances.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nNumSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nNumSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNum;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnNum;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// Runs the constructor hook, if set, while both fields are still absent.
		/// </summary>
		public ItemInfo() {
		 XLua.__XLua_Gen_Delegate0 a__Hotfix0 = null;
		 a__Hotfix0 = _c__Hotfix0_ctor;
		 a__Hotfix0?.Invoke(this);
		}

		/// <summary>
		/// Backing store for tag 1; null means absent, and 0 is a real stored value.
		/// </summary>
		private int? _nItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nItemId;
		            // An absent id reads as 0; use nItemIdSpecified to tell the two apart.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nItemId ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nItemId;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nItemId = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nItemIdSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nItemId != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nItemIdSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Example: _nItemId = 12 and value = false nulls it; value = true on null
			            // stores the getter's result, 0 without a hook.
			            if(value == (_nItemId == null))
				            _nItemId = value ? this.nItemId : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 1 from the output.
		/// </summary>
		private bool ShouldSerializenItemId()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenItemId;
		            return a__Hotfix != null ? a__Hotfix(this) : nItemIdSpecified;
		}
		/// <summary>
		/// Clears _nItemId through the Specified setter so that setter's hook applies.
		/// </summary>
		private void ResetnItemId()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnItemId;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nItemIdSpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 2, the count; null means absent.
		/// </summary>
		private int? _nNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNum
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nNum;
		            // An absent count reads as 0, the same as an explicit 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNum ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nNum;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nNum = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNumSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nNumSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNum != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nNumSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Same state-change test as nItemIdSpecified; a request matching the
			            // current state does nothing.
			            if(value == (_nNum == null))
				            _nNum = value ? this.nNum : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 2 from the output.
		/// </summary>
		private bool ShouldSerializenNum()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenNum;
		            return a__Hotfix != null ? a__Hotfix(this) : nNumSpecified;
		}
		/// <summary>
		/// Clears _nNum to null via the Specified setter.
		/// </summary>
		private void ResetnNum()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnNum;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nNumSpecified = false;
		        }
		}

		/// <summary>
		/// Holds undeclared wire fields for round trips; starts null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Creates the store only when createIfMissing is true, unless a hook takes over.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
		            XLua.__XLua_Gen_Delegate1815  a__Hotfix = __Hotfix0_GetExtensionObject;
		            return a__Hotfix != null ? a__Hotfix(this,createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
namespace Treasure
{
	/// <summary>
	/// Message with one repeated field, a list of Recode under tag 1.
	/// </summary>
	[global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"TreasureRecode")]
	public class TreasureRecode : global::ProtoBuf.IExtensible
	{
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate1910 __Hotfix0_get_listRecode;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// The list initializer has already run, so a constructor hook can add entries to
		/// _listRecode.
		/// </summary>
		public TreasureRecode() {
		 XLua.__XLua_Gen_Delegate0 a__Hotfix0 = null;
		 a__Hotfix0 = _c__Hotfix0_ctor;
		 a__Hotfix0?.Invoke(this);
		}

		/// <summary>
		/// Never replaced; protobuf-net appends decoded Recode entries to this instance, and an
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Treasure.Recode> _listRecode = new global::System.Collections.Generic.List<Treasure.Recode>();
		[global::ProtoBuf.ProtoMember(1, Name=@"listRecode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Treasure.Recode> listRecode
		{
			// With a get hook set, the returned list may differ from _listRecode.
			get {
		            XLua.__XLua_Gen_Delegate1910  a__Hotfix = __Hotfix0_get_listRecode;
		            return a__Hotfix != null ? a__Hotfix(this) : this._listRecode;
			}
		}

		/// <summary>
		/// Holds undeclared wire fields; starts null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same lazy extension lookup as the other contracts, bypassed when a hook is set.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
		            XLua.__XLua_Gen_Delegate1815  a__Hotfix = __Hotfix0_GetExtensionObject;
		            return a__Hotfix != null ? a__Hotfix(this,createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
namespace Treasure
{
	/// <summary>
	/// Message with an optional player name under tag 1, item id under tag 2 and count under tag 3;
	/// the name is a reference type, so null itself marks absence without a Nullable wrapper.
	/// </summary>
	[global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"Recode")]
	public class Recode : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Hook slots for each member below; the string members use different delegate types from
		/// the int ones.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strPlayerName;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strPlayerName;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strPlayerNameSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strPlayerNameSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrPlayerName;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrPlayerName;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nNumSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nNumSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNum;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnNum;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// Runs the constructor hook, if set, while the name and both ints are still absent.
		/// </summary>
		public Recode() {
		 XLua.__XLua_Gen_Delegate0 a__Hotfix0 = null;
		 a__Hotfix0 = _c__Hotfix0_ctor;
		 a__Hotfix0?.Invoke(this);
		}

		/// <summary>
		/// Backing store for tag 1: null means absent, while an empty string is present and is
		/// written with zero length.
		/// </summary>
		private string _strPlayerName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strPlayerName
		{
			get {
		            XLua.__XLua_Gen_Delegate25  a__Hotfix = __Hotfix0_get_strPlayerName;
		            // Without a hook an absent name reads as an empty string, never null; check
		            // strPlayerNameSpecified to tell absent from empty.
		            return a__Hotfix != null ? a__Hotfix(this) : (_strPlayerName ?? "");
			}
			// Unlike the int setters, assigning null here also clears presence.
			set {
		            XLua.__XLua_Gen_Delegate5  a__Hotfix = __Hotfix0_set_strPlayerName;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _strPlayerName = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strPlayerNameSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_strPlayerNameSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_strPlayerName != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_strPlayerNameSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Example: with a null name, value = true stores the getter's result, an
			            // empty string without a hook, so the name becomes present and empty;
			            // value = false on a set name nulls it.
			            if(value == (_strPlayerName == null))
				            _strPlayerName = value ? this.strPlayerName : (string)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 1 from the output.
		/// </summary>
		private bool ShouldSerializestrPlayerName()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializestrPlayerName;
		            return a__Hotfix != null ? a__Hotfix(this) : strPlayerNameSpecified;
		}
		/// <summary>
		/// Clears the name to null via the Specified setter so that setter's hook applies.
		/// </summary>
		private void ResetstrPlayerName()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetstrPlayerName;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.strPlayerNameSpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 2; null means absent, and 0 is a real stored value.
		/// </summary>
		private int? _nItemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nItemId;
		            // An absent id reads as 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nItemId ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nItemId;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nItemId = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nItemIdSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nItemId != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nItemIdSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Same state-change test as the other Specified setters; true on a stored
			            // value keeps it.
			            if(value == (_nItemId == null))
				            _nItemId = value ? this.nItemId : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 2 from the output.
		/// </summary>
		private bool ShouldSerializenItemId()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenItemId;
		            return a__Hotfix != null ? a__Hotfix(this) : nItemIdSpecified;
		}
		/// <summary>
		/// Clears _nItemId to null via the Specified setter.
		/// </summary>
		private void ResetnItemId()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnItemId;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nItemIdSpecified = false;
		        }
		}

		/// <summary>
		/// Backing store for tag 3, the count; null means absent.
		/// </summary>
		private int? _nNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNum
		{
			get {
		            XLua.__XLua_Gen_Delegate55  a__Hotfix = __Hotfix0_get_nNum;
		            // An absent count reads as 0, the same as an explicit 0.
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNum ?? default(int));
			}
			set {
		            XLua.__XLua_Gen_Delegate4  a__Hotfix = __Hotfix0_set_nNum;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            _nNum = value;
		            }
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNumSpecified
		{
			get {
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_get_nNumSpecified;
		            return a__Hotfix != null ? a__Hotfix(this) : (_nNum != null);
			}
			set {
		            XLua.__XLua_Gen_Delegate24  a__Hotfix = __Hotfix0_set_nNumSpecified;
		            if (a__Hotfix != null) {
		                a__Hotfix(this,value);
		            } else { 
			            // Example: _nNum = 3 and value = false nulls it; value = true while 3 is
			            // stored changes nothing.
			            if(value == (_nNum == null))
				            _nNum = value ? this.nNum : (int?)null;
		            }
			}
		}
		/// <summary>
		/// False drops tag 3 from the output.
		/// </summary>
		private bool ShouldSerializenNum()
		{
		            XLua.__XLua_Gen_Delegate1  a__Hotfix = __Hotfix0_ShouldSerializenNum;
		            return a__Hotfix != null ? a__Hotfix(this) : nNumSpecified;
		}
		/// <summary>
		/// Clears _nNum to null via the Specified setter.
		/// </summary>
		private void ResetnNum()
		{
		        XLua.__XLua_Gen_Delegate0 a__Hotfix = __Hotfix0_ResetnNum;
		        if (a__Hotfix != null)
		        {
		            a__Hotfix(this);
		        }
		        else
		        {
				    this.nNumSpecified = false;
		        }
		}

		/// <summary>
		/// Holds undeclared wire fields for round trips; starts null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Without a hook, returns the existing store, or creates one only when createIfMissing is
		/// true, otherwise null.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
		            XLua.__XLua_Gen_Delegate1815  a__Hotfix = __Hotfix0_GetExtensionObject;
		            return a__Hotfix != null ? a__Hotfix(this,createIfMissing) : ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

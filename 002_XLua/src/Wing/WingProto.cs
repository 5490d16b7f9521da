/*
 * Declares the protobuf-net message classes that the Wing feature sends to and receives from the
 * server: click requests and results, wing data, and gossip-array levels with their experience
 * lists. Each class keeps its values in private fields behind properties tagged with protobuf
 * field numbers, and the serializer reads and writes through those properties. Each member first
 * checks a private static hook delegate of its class; when that hook is assigned, the member hands
 * off to it and skips its own body. Because the hooks are static, assigning one changes the
 * behaviour of every instance of that class at once.
 */
namespace Wing
{
	/// <summary>
	/// Two-flag result message: field 1 is bSuccess and field 2 is bContinue, both encoded as
	/// protobuf varint booleans.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"clickResult")]
	public class clickResult : global::ProtoBuf.IExtensible
	{
		private bool _bSuccess;
		private bool _bContinue;
		/// <summary>
		/// Holds fields read from the wire that match no ProtoMember here, so they can be written
		/// back out; it stays null until protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Field initializers have already run before this body, and the constructor hook runs in
		/// addition to them rather than instead. Any hook changes therefore layer on top of a fully
		/// initialized object.
		/// </summary>
		public clickResult()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is false, so field 1 is
		/// always present in the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSuccess {
			// While the getter hook is set, the serializer also reads through it, so the hook's
			// value is what goes on the wire, not _bSuccess.
			get {
					if (__Hotfix0_get_bSuccess != null)
						return __Hotfix0_get_bSuccess(this);
					
				return _bSuccess;
			}
			set {
					// The early return means the backing field is not updated while the hook is
					// set; a later read with the hook cleared still sees the old value.
					if (__Hotfix0_set_bSuccess != null)
					{
						__Hotfix0_set_bSuccess(this, value);
						return;
					}
				_bSuccess = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bContinue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bContinue {
			get {
					if (__Hotfix0_get_bContinue != null)
						return __Hotfix0_get_bContinue(this);
					
				return _bContinue;
			}
			set {
					if (__Hotfix0_set_bContinue != null)
					{
						__Hotfix0_set_bContinue(this, value);
						return;
					}
				_bContinue = value;
			}	
		}
		    
		/// <summary>
		/// Explicit interface implementation, so it is reached only through an IExtensible
		/// reference, which is how protobuf-net calls it. Without a hook,
		/// Extensible.GetExtensionObject creates the store in extensionObject on first use when
		/// createIfMissing is true. When createIfMissing is false, it returns whatever is stored,
		/// which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		/// <summary>
		/// These hooks start out null and are private to this class. clickResult's hooks are
		/// separate from the identically named hooks in the other classes below, so assigning one
		/// here affects only clickResult.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bSuccess = null;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bSuccess = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bContinue = null;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bContinue = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Client-to-server click request with two required int fields, nClickType (1) and bSelectBuy
	/// (2).
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"C_S_ClickButton")]
	public class C_S_ClickButton : global::ProtoBuf.IExtensible
	{
		private int _nClickType;
		private int _bSelectBuy;
		private global::ProtoBuf.IExtension extensionObject;

		public C_S_ClickButton()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		/// <summary>
		/// TwosComplement encodes the int as a plain varint: small non-negative values such as 3
		/// take one byte, while any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nClickType {
			get {
					if (__Hotfix0_get_nClickType != null)
						return __Hotfix0_get_nClickType(this);
					
				return _nClickType;
			}
			set {
					if (__Hotfix0_set_nClickType != null)
					{
						__Hotfix0_set_nClickType(this, value);
						return;
					}
				_nClickType = value;
			}	
		}
		    
		
		/// <summary>
		/// Although it is exposed as an int, this field is encoded exactly like nClickType, as a
		/// required varint under field number 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bSelectBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bSelectBuy {
			get {
					if (__Hotfix0_get_bSelectBuy != null)
						return __Hotfix0_get_bSelectBuy(this);
					
				return _bSelectBuy;
			}
			set {
					if (__Hotfix0_set_bSelectBuy != null)
					{
						__Hotfix0_set_bSelectBuy(this, value);
						return;
					}
				_bSelectBuy = value;
			}	
		}
		    
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nClickType = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nClickType = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bSelectBuy = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bSelectBuy = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Request carrying a single required int, nClickResult, as field 1.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"C_S_ClickHideButton")]
	public class C_S_ClickHideButton : global::ProtoBuf.IExtensible
	{
		private int _nClickResult;
		private global::ProtoBuf.IExtension extensionObject;

		public C_S_ClickHideButton()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		/// <summary>
		/// Required, so a value of 0 is still written as field 1 followed by a zero varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nClickResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nClickResult {
			get {
					if (__Hotfix0_get_nClickResult != null)
						return __Hotfix0_get_nClickResult(this);
					
				return _nClickResult;
			}
			set {
					if (__Hotfix0_set_nClickResult != null)
					{
						__Hotfix0_set_nClickResult(this, value);
						return;
					}
				_nClickResult = value;
			}	
		}
		    
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nClickResult = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nClickResult = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Server-to-client wing data with five required numeric fields, numbered 1 to 5 in declaration
	/// order.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"S_C_ResWing_data")]
	public class S_C_ResWing_data : global::ProtoBuf.IExtensible
	{
		private int _nUiId;
		private int _nAttriId;
		/// <summary>
		/// In this message nCe is a long, unlike the int nCe in S_C_RefineSpiritPanel and
		/// S_C_GossipLevel. Values that do not fit in an int survive here but would not fit those
		/// other messages.
		/// </summary>
		private long _nCe;
		private int _nWingAdd;
		private int _nWingId;
		private global::ProtoBuf.IExtension extensionObject;

		public S_C_ResWing_data()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nUiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUiId {
			get {
					if (__Hotfix0_get_nUiId != null)
						return __Hotfix0_get_nUiId(this);
					
				return _nUiId;
			}
			set {
					if (__Hotfix0_set_nUiId != null)
					{
						__Hotfix0_set_nUiId(this, value);
						return;
					}
				_nUiId = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAttriId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAttriId {
			get {
					if (__Hotfix0_get_nAttriId != null)
						return __Hotfix0_get_nAttriId(this);
					
				return _nAttriId;
			}
			set {
					if (__Hotfix0_set_nAttriId != null)
					{
						__Hotfix0_set_nAttriId(this, value);
						return;
					}
				_nAttriId = value;
			}	
		}
		    
		
		/// <summary>
		/// The long is encoded as a varint under field 3. A value such as 5,000,000,000 takes five
		/// bytes, because each varint byte carries seven bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nCe {
			get {
					if (__Hotfix0_get_nCe != null)
						return __Hotfix0_get_nCe(this);
					
				return _nCe;
			}
			set {
					if (__Hotfix0_set_nCe != null)
					{
						__Hotfix0_set_nCe(this, value);
						return;
					}
				_nCe = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nWingAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nWingAdd {
			get {
					if (__Hotfix0_get_nWingAdd != null)
						return __Hotfix0_get_nWingAdd(this);
					
				return _nWingAdd;
			}
			set {
					if (__Hotfix0_set_nWingAdd != null)
					{
						__Hotfix0_set_nWingAdd(this, value);
						return;
					}
				_nWingAdd = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nWingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nWingId {
			get {
					if (__Hotfix0_get_nWingId != null)
						return __Hotfix0_get_nWingId(this);
					
				return _nWingId;
			}
			set {
					if (__Hotfix0_set_nWingId != null)
					{
						__Hotfix0_set_nWingId(this, value);
						return;
					}
				_nWingId = value;
			}	
		}
		    
		/// <summary>
		/// Same fallback to Extensible.GetExtensionObject as the other messages; the extension
		/// store is per instance even though the hook is per class.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nUiId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nUiId = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttriId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttriId = null;
		private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nCe = null;
		private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nCe = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nWingAdd = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nWingAdd = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nWingId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nWingId = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Pairs an id with an experience amount, both as required varints; gossipArrayData carries a
	/// list of these.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"expData")]
	public class expData : global::ProtoBuf.IExtensible
	{
		private int _nId;
		private int _nExp;
		private global::ProtoBuf.IExtension extensionObject;

		public expData()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId {
			get {
					if (__Hotfix0_get_nId != null)
						return __Hotfix0_get_nId(this);
					
				return _nId;
			}
			set {
					if (__Hotfix0_set_nId != null)
					{
						__Hotfix0_set_nId(this, value);
						return;
					}
				_nId = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nExp {
			get {
					if (__Hotfix0_get_nExp != null)
						return __Hotfix0_get_nExp(this);
					
				return _nExp;
			}
			set {
					if (__Hotfix0_set_nExp != null)
					{
						__Hotfix0_set_nExp(this, value);
						return;
					}
				_nExp = value;
			}	
		}
		    
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nExp = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nExp = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Holds one gossip-array entry: its level, its id and a repeated list of expData records.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"gossipArrayData")]
	public class gossipArrayData : global::ProtoBuf.IExtensible
	{
		private int _nLevel;
		private int _nId;
		/// <summary>
		/// The list is readonly and created once per instance. During deserialization protobuf-net
		/// adds incoming expData items to this existing list rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<expData> _expList = new global::System.Collections.Generic.List<expData>();
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// _expList is already allocated when the constructor hook runs, so the hook can read or
		/// fill the list.
		/// </summary>
		public gossipArrayData()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel {
			get {
					if (__Hotfix0_get_nLevel != null)
						return __Hotfix0_get_nLevel(this);
					
				return _nLevel;
			}
			set {
					if (__Hotfix0_set_nLevel != null)
					{
						__Hotfix0_set_nLevel(this, value);
						return;
					}
				_nLevel = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId {
			get {
					if (__Hotfix0_get_nId != null)
						return __Hotfix0_get_nId(this);
					
				return _nId;
			}
			set {
					if (__Hotfix0_set_nId != null)
					{
						__Hotfix0_set_nId(this, value);
						return;
					}
				_nId = value;
			}	
		}
		    
		
		/// <summary>
		/// A repeated field with no setter, so it has no IsRequired: an empty list writes nothing
		/// for field 3, and each element is written as its own length-prefixed expData message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"expList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<expData> expList {
			get {
					// With the getter hook set, both reading and deserializing go through whatever
					// list the hook returns, and _expList is bypassed.
					if (__Hotfix0_get_expList != null)
						return __Hotfix0_get_expList(this);
					
				return _expList;
			}
		}
		    
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId = null;
		private static XLua.__XLua_Gen_Delegate1896 __Hotfix0_get_expList = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Refine-spirit panel data: an int nCe (1), a repeated list of gossipArrayData entries (2) and
	/// an int nWingAdd (3).
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"S_C_RefineSpiritPanel")]
	public class S_C_RefineSpiritPanel : global::ProtoBuf.IExtensible
	{
		private int _nCe;
		/// <summary>
		/// As with expList, the list is created once and only filled in place; its property has no
		/// setter, so the instance cannot be swapped.
		/// </summary>
		private readonly global::System.Collections.Generic.List<gossipArrayData> _gossipArrayList = new global::System.Collections.Generic.List<gossipArrayData>();
		private int _nWingAdd;
		private global::ProtoBuf.IExtension extensionObject;

		public S_C_RefineSpiritPanel()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCe {
			get {
					if (__Hotfix0_get_nCe != null)
						return __Hotfix0_get_nCe(this);
					
				return _nCe;
			}
			set {
					if (__Hotfix0_set_nCe != null)
					{
						__Hotfix0_set_nCe(this, value);
						return;
					}
				_nCe = value;
			}	
		}
		    
		
		/// <summary>
		/// Each gossipArrayData in this list is written as a nested length-prefixed message, and
		/// each of those in turn carries its own repeated expList.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"gossipArrayList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<gossipArrayData> gossipArrayList {
			get {
					if (__Hotfix0_get_gossipArrayList != null)
						return __Hotfix0_get_gossipArrayList(this);
					
				return _gossipArrayList;
			}
		}
		    
		
		/// <summary>
		/// The field number is 3 even though it follows the list, so the wire order matches the
		/// ProtoMember numbers, not the alphabetical order of the names.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nWingAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nWingAdd {
			get {
					if (__Hotfix0_get_nWingAdd != null)
						return __Hotfix0_get_nWingAdd(this);
					
				return _nWingAdd;
			}
			set {
					if (__Hotfix0_set_nWingAdd != null)
					{
						__Hotfix0_set_nWingAdd(this, value);
						return;
					}
				_nWingAdd = value;
			}	
		}
		    
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCe = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCe = null;
		private static XLua.__XLua_Gen_Delegate1897 __Hotfix0_get_gossipArrayList = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nWingAdd = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nWingAdd = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Request that takes two required ints, nId and nType, plus two optional fields, nItemId and
	/// bSelectAll, whose presence is tracked separately from their values.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"C_S_ClickGossipLevel")]
	public class C_S_ClickGossipLevel : global::ProtoBuf.IExtensible
	{
		private int _nId;
		private int _nType;
		/// <summary>
		/// Null in these nullable fields means "not set", which keeps an unset field apart from one
		/// set to 0 or false.
		/// </summary>
		private int? _nItemId;
		private bool? _bSelectAll;
		private global::ProtoBuf.IExtension extensionObject;

		public C_S_ClickGossipLevel()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId {
			get {
					if (__Hotfix0_get_nId != null)
						return __Hotfix0_get_nId(this);
					
				return _nId;
			}
			set {
					if (__Hotfix0_set_nId != null)
					{
						__Hotfix0_set_nId(this, value);
						return;
					}
				_nId = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType {
			get {
					if (__Hotfix0_get_nType != null)
						return __Hotfix0_get_nType(this);
					
				return _nType;
			}
			set {
					if (__Hotfix0_set_nType != null)
					{
						__Hotfix0_set_nType(this, value);
						return;
					}
				_nType = value;
			}	
		}
		    
		
		/// <summary>
		/// IsRequired is false, so protobuf-net writes field 3 only when ShouldSerializenItemId
		/// returns true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get {
					if (__Hotfix0_get_nItemId != null)
						return __Hotfix0_get_nItemId(this);
					
				// Reading an unset field yields 0, so callers must check nItemIdSpecified to tell
				// "absent" from an explicit 0.
				return _nItemId ?? default(int);
			}
			set {
					if (__Hotfix0_set_nItemId != null)
					{
						__Hotfix0_set_nItemId(this, value);
						return;
					}
				// Any assignment, even of 0, makes the field present; the only way back to absent
				// is setting nItemIdSpecified to false or calling ResetnItemId.
				_nItemId = value;
			}	
		}
			
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
		/// property grids; it exists for the protobuf presence logic.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get {
					if (__Hotfix0_get_nItemIdSpecified != null)
						return __Hotfix0_get_nItemIdSpecified(this);
					
				return _nItemId != null;
			}
			set 
			{
					if (__Hotfix0_set_nItemIdSpecified != null)
					{
						__Hotfix0_set_nItemIdSpecified(this, value);
						return;
					}
				// The field changes only when the requested state differs from the current one.
				// Example: with _nItemId null, setting true assigns this.nItemId, which is 0
				// without a hook, so the field becomes present as 0. With _nItemId at 5, setting
				// false clears it to null, and setting true leaves the 5 untouched.
				if (value == (_nItemId == null))
					_nItemId = value ? this.nItemId : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by name, which is why these work
		/// while private. Renaming the property without renaming them would drop the presence
		/// check.
		/// </summary>
		private bool ShouldSerializenItemId()
		{
			    if (__Hotfix0_ShouldSerializenItemId != null)
				return __Hotfix0_ShouldSerializenItemId(this);
			
			return nItemIdSpecified;
		}
		/// <summary>
		/// Goes through the nItemIdSpecified setter rather than nulling the field, so an installed
		/// nItemIdSpecified setter hook also applies here.
		/// </summary>
		private void ResetnItemId()
		{
				if (__Hotfix0_ResetnItemId != null)
				{
					__Hotfix0_ResetnItemId(this);
					return;
				}
			nItemIdSpecified = false;
		}
		
		
		/// <summary>
		/// Optional field 4, written only when bSelectAllSpecified is true; reading it while unset
		/// returns false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bSelectAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSelectAll
		{
			get {
					if (__Hotfix0_get_bSelectAll != null)
						return __Hotfix0_get_bSelectAll(this);
					
				return _bSelectAll ?? default(bool);
			}
			set {
					if (__Hotfix0_set_bSelectAll != null)
					{
						__Hotfix0_set_bSelectAll(this, value);
						return;
					}
				_bSelectAll = value;
			}	
		}
			
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bSelectAllSpecified
		{
			get {
					if (__Hotfix0_get_bSelectAllSpecified != null)
						return __Hotfix0_get_bSelectAllSpecified(this);
					
				// Presence is judged only by null. A bSelectAll explicitly set to false still
				// counts as specified and is written as field 4.
				return _bSelectAll != null;
			}
			set 
			{
					if (__Hotfix0_set_bSelectAllSpecified != null)
					{
						__Hotfix0_set_bSelectAllSpecified(this, value);
						return;
					}
				// Same toggle as nItemIdSpecified. Starting from null, setting true stores false
				// as present; starting from true, setting false clears the field back to null.
				if (value == (_bSelectAll == null))
					_bSelectAll = value ? this.bSelectAll : (bool?)null;
			}
		}
		/// <summary>
		/// Consulted by protobuf-net before writing field 4; it returns the presence flag, not the
		/// value, so an explicit false is still sent.
		/// </summary>
		private bool ShouldSerializebSelectAll()
		{
			    if (__Hotfix0_ShouldSerializebSelectAll != null)
				return __Hotfix0_ShouldSerializebSelectAll(this);
			
			return bSelectAllSpecified;
		}
		/// <summary>
		/// Clears the field through bSelectAllSpecified, so afterwards ShouldSerializebSelectAll
		/// returns false and field 4 is left off the wire.
		/// </summary>
		private void ResetbSelectAll()
		{
				if (__Hotfix0_ResetbSelectAll != null)
				{
					__Hotfix0_ResetbSelectAll(this);
					return;
				}
			bSelectAllSpecified = false;
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		/// <summary>
		/// Besides the getters and setters, the optional fields have hooks for their Specified
		/// flags, ShouldSerialize and Reset methods. Any step of the presence logic can therefore
		/// be taken over on its own.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified = null;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId = null;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bSelectAll = null;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bSelectAll = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bSelectAllSpecified = null;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bSelectAllSpecified = null;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializebSelectAll = null;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetbSelectAll = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

	/// <summary>
	/// Server-to-client gossip level message carrying one nested gossipArrayData plus an int nCe
	/// and nType.
	/// </summary>
	[global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"S_C_GossipLevel")]
	public class S_C_GossipLevel : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No initializer, so the nested message stays null until it is assigned or filled by
		/// deserialization.
		/// </summary>
		private gossipArrayData _gossipArray;
		private int _nCe;
		private int _nType;
		private global::ProtoBuf.IExtension extensionObject;

		public S_C_GossipLevel()
		{
				if (_c__Hotfix0_ctor != null)
					_c__Hotfix0_ctor(this);
		}
		
		
		/// <summary>
		/// The nested gossipArrayData is written length-prefixed under field 1; assigning a new
		/// object replaces the reference rather than copying its contents.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gossipArray", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public gossipArrayData gossipArray {
			get {
					if (__Hotfix0_get_gossipArray != null)
						return __Hotfix0_get_gossipArray(this);
					
				return _gossipArray;
			}
			set {
					if (__Hotfix0_set_gossipArray != null)
					{
						__Hotfix0_set_gossipArray(this, value);
						return;
					}
				_gossipArray = value;
			}	
		}
		    
		
		/// <summary>
		/// Int here, so values that fit S_C_ResWing_data's long nCe may not fit this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCe {
			get {
					if (__Hotfix0_get_nCe != null)
						return __Hotfix0_get_nCe(this);
					
				return _nCe;
			}
			set {
					if (__Hotfix0_set_nCe != null)
					{
						__Hotfix0_set_nCe(this, value);
						return;
					}
				_nCe = value;
			}	
		}
		    
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType {
			get {
					if (__Hotfix0_get_nType != null)
						return __Hotfix0_get_nType(this);
					
				return _nType;
			}
			set {
					if (__Hotfix0_set_nType != null)
					{
						__Hotfix0_set_nType(this, value);
						return;
					}
				_nType = value;
			}	
		}
		    
		/// <summary>
		/// Unmatched wire fields of this message are kept in extensionObject; those of the nested
		/// gossipArray are kept in that object's own store.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		
		
		#region Hotfix
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate1898 __Hotfix0_get_gossipArray = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_gossipArray = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCe = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCe = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
		#endregion
	}

}

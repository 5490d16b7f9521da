/*
 * Defines five protobuf-net message contracts: EverydayAward, SundayAward, LastWeekFirst,
 * dischoose and C_S_Select_Answer. Each is serialized by the field numbers in its ProtoMember
 * tags. Every optional scalar lives in a backing field that can be null, so a message can tell an
 * unset field from one holding zero or an empty string. The Specified, ShouldSerialize and Reset
 * members all derive presence from that one null check. Each constructor, accessor and helper
 * first checks its own static XLua delegate field; when one is assigned, it hands the call the
 * instance and returns the delegate's result instead of running the C# body.
 */
namespace QuanMinDaTiSpace
{
    /// <summary>
    /// Carries two optional ints on tags 1 and 2; a message read with neither tag present yields 0
    /// for both but reports both Specified flags as false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EverydayAward")]
    public class EverydayAward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Static, so one assigned delegate overrides construction for every instance; while it is
        /// null the constructor does nothing and every backing field starts null.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        
        public EverydayAward()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        
        /// <summary>
        /// Null means never set or reset; the Specified flag and ShouldSerializenItemId read only
        /// this, so writing 0 through the setter still marks the field present and gets it written.
        /// </summary>
        private int? _nItemId;
        
        /// <summary>
        /// Checked before the C# body on every read; when assigned, its return value replaces the
        /// stored one and _nItemId is not consulted at all.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId = null;
        
        /// <summary>
        /// TwosComplement writes the value as a plain varint, so a negative id takes ten bytes on
        /// the wire; IsRequired = false lets the ShouldSerialize check leave it out when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get { if (__Hotfix0_get_nItemId != null) return __Hotfix0_get_nItemId(this);
                // An unset field reads as 0, so code that must tell 0 from missing checks
                // nItemIdSpecified instead of the value.
                return _nItemId.GetValueOrDefault(); }
            set { if (__Hotfix0_set_nItemId != null) { __Hotfix0_set_nItemId(this, value); return; } 
					_nItemId = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { if (__Hotfix0_get_nItemIdSpecified != null) return __Hotfix0_get_nItemIdSpecified(this);
                return _nItemId != null; }
            set { if (__Hotfix0_set_nItemIdSpecified != null) { __Hotfix0_set_nItemIdSpecified(this, value); return; }
					// Acts only when the request disagrees with the current state: true while null
					// stores the getter's value (0 unless a hotfix getter says otherwise), and
					// false while set clears to null. Example: with _nItemId = 7, setting true
					// leaves 7, and setting false makes it null so the getter then returns 0.
					if (value == (_nItemId == null)) _nItemId = value ? nItemId : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId = null;
        
        /// <summary>
        /// Matches the ShouldSerialize naming pattern that serializers look up by reflection rather
        /// than calling it here; returning false keeps tag 1 out of the output.
        /// </summary>
        private bool ShouldSerializenItemId()
        {
            if (__Hotfix0_ShouldSerializenItemId != null) return __Hotfix0_ShouldSerializenItemId(this);
                return nItemIdSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId = null;
        
        /// <summary>
        /// Matches the Reset naming pattern; clearing through the Specified setter rather than the
        /// field means an assigned hotfix for that setter also takes effect here.
        /// </summary>
        private void ResetnItemId()
        {
            if (__Hotfix0_ResetnItemId != null) { __Hotfix0_ResetnItemId(this); return; }
					nItemIdSpecified = false; 
        }

        /// <summary>
        /// Same presence rules as _nItemId, applied to tag 2.
        /// </summary>
        private int? _nNum;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNum
        {
            get { if (__Hotfix0_get_nNum != null) return __Hotfix0_get_nNum(this);
                return _nNum.GetValueOrDefault(); }
            set { if (__Hotfix0_set_nNum != null) { __Hotfix0_set_nNum(this, value); return; } 
					_nNum = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nNumSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nNumSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nNumSpecified
        {
            get { if (__Hotfix0_get_nNumSpecified != null) return __Hotfix0_get_nNumSpecified(this);
                return _nNum != null; }
            set { if (__Hotfix0_set_nNumSpecified != null) { __Hotfix0_set_nNumSpecified(this, value); return; }
					// Same flip-only-on-change rule as nItemIdSpecified: repeating a request that
					// already matches the state leaves _nNum untouched.
					if (value == (_nNum == null)) _nNum = value ? nNum : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNum = null;
        
        private bool ShouldSerializenNum()
        {
            if (__Hotfix0_ShouldSerializenNum != null) return __Hotfix0_ShouldSerializenNum(this);
                return nNumSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnNum = null;
        
        private void ResetnNum()
        {
            if (__Hotfix0_ResetnNum != null) { __Hotfix0_ResetnNum(this); return; }
					nNumSpecified = false; 
        }
		
		/// <summary>
		/// Holds unknown tags read off the wire so they survive a read and rewrite; stays null
		/// until protobuf-net asks for it with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;

		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; with createIfMissing false it can return null when nothing has been stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ if (__Hotfix0_GetExtensionObject != null) return __Hotfix0_GetExtensionObject(this, createIfMissing);
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same field layout and tag numbers as EverydayAward, so bytes written by one parse as the
    /// other; the two differ only in contract name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SundayAward")]
    public class SundayAward : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        
        public SundayAward()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        
        private int? _nItemId;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get { if (__Hotfix0_get_nItemId != null) return __Hotfix0_get_nItemId(this);
                return _nItemId.GetValueOrDefault(); }
            // A hotfix setter fully replaces the store, so with one assigned _nItemId stays as it
            // was and nItemIdSpecified may keep reporting false.
            set { if (__Hotfix0_set_nItemId != null) { __Hotfix0_set_nItemId(this, value); return; } 
					_nItemId = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { if (__Hotfix0_get_nItemIdSpecified != null) return __Hotfix0_get_nItemIdSpecified(this);
                return _nItemId != null; }
            set { if (__Hotfix0_set_nItemIdSpecified != null) { __Hotfix0_set_nItemIdSpecified(this, value); return; }
					if (value == (_nItemId == null)) _nItemId = value ? nItemId : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId = null;
        
        private bool ShouldSerializenItemId()
        {
            if (__Hotfix0_ShouldSerializenItemId != null) return __Hotfix0_ShouldSerializenItemId(this);
                return nItemIdSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId = null;
        
        private void ResetnItemId()
        {
            if (__Hotfix0_ResetnItemId != null) { __Hotfix0_ResetnItemId(this); return; }
					nItemIdSpecified = false; 
        }

        private int? _nNum;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNum
        {
            get { if (__Hotfix0_get_nNum != null) return __Hotfix0_get_nNum(this);
                return _nNum.GetValueOrDefault(); }
            set { if (__Hotfix0_set_nNum != null) { __Hotfix0_set_nNum(this, value); return; } 
					_nNum = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nNumSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nNumSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nNumSpecified
        {
            get { if (__Hotfix0_get_nNumSpecified != null) return __Hotfix0_get_nNumSpecified(this);
                return _nNum != null; }
            set { if (__Hotfix0_set_nNumSpecified != null) { __Hotfix0_set_nNumSpecified(this, value); return; }
					// Setting true on a fresh instance fixes nNum at 0 and makes tag 2 serialize
					// even though no value was ever assigned.
					if (value == (_nNum == null)) _nNum = value ? nNum : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNum = null;
        
        private bool ShouldSerializenNum()
        {
            if (__Hotfix0_ShouldSerializenNum != null) return __Hotfix0_ShouldSerializenNum(this);
                return nNumSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnNum = null;
        
        private void ResetnNum()
        {
            if (__Hotfix0_ResetnNum != null) { __Hotfix0_ResetnNum(this); return; }
					nNumSpecified = false; 
        }
		
		private global::ProtoBuf.IExtension extensionObject;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ if (__Hotfix0_GetExtensionObject != null) return __Hotfix0_GetExtensionObject(this, createIfMissing);
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional string on tag 1 with an optional int on tag 2; the string follows the same
    /// null-means-absent rule as the ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LastWeekFirst")]
    public class LastWeekFirst : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        
        public LastWeekFirst()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        
        /// <summary>
        /// Null marks the field absent; an empty string assigned through the setter counts as
        /// present and is written.
        /// </summary>
        private string _strRoleId;
        
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleId = null;
        
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleId = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRoleId
        {
            get { if (__Hotfix0_get_strRoleId != null) return __Hotfix0_get_strRoleId(this);
                // Absent reads as an empty string, so without a hotfix the getter never returns
                // null and its result cannot be used to test presence.
                return _strRoleId ?? ""; }
            set { if (__Hotfix0_set_strRoleId != null) { __Hotfix0_set_strRoleId(this, value); return; } 
					_strRoleId = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strRoleIdSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strRoleIdSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool strRoleIdSpecified
        {
            get { if (__Hotfix0_get_strRoleIdSpecified != null) return __Hotfix0_get_strRoleIdSpecified(this);
                return _strRoleId != null; }
            set { if (__Hotfix0_set_strRoleIdSpecified != null) { __Hotfix0_set_strRoleIdSpecified(this, value); return; }
					// Setting true while null stores the getter's fallback, so the field becomes
					// present with an empty value; setting false discards any stored string rather
					// than hiding it.
					if (value == (_strRoleId == null)) _strRoleId = value ? strRoleId : (string)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrRoleId = null;
        
        private bool ShouldSerializestrRoleId()
        {
            if (__Hotfix0_ShouldSerializestrRoleId != null) return __Hotfix0_ShouldSerializestrRoleId(this);
                return strRoleIdSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrRoleId = null;
        
        private void ResetstrRoleId()
        {
            if (__Hotfix0_ResetstrRoleId != null) { __Hotfix0_ResetstrRoleId(this); return; }
					strRoleIdSpecified = false; 
        }

        /// <summary>
        /// Int presence handled as in the two award contracts, on tag 2 with varint encoding.
        /// </summary>
        private int? _nRight;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRight = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRight = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRight
        {
            get { if (__Hotfix0_get_nRight != null) return __Hotfix0_get_nRight(this);
                return _nRight.GetValueOrDefault(); }
            set { if (__Hotfix0_set_nRight != null) { __Hotfix0_set_nRight(this, value); return; } 
					_nRight = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nRightSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nRightSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nRightSpecified
        {
            get { if (__Hotfix0_get_nRightSpecified != null) return __Hotfix0_get_nRightSpecified(this);
                // Reports only whether a value is stored; nRight can read 0 both when unset and
                // when 0 was assigned.
                return _nRight != null; }
            set { if (__Hotfix0_set_nRightSpecified != null) { __Hotfix0_set_nRightSpecified(this, value); return; }
					if (value == (_nRight == null)) _nRight = value ? nRight : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenRight = null;
        
        private bool ShouldSerializenRight()
        {
            if (__Hotfix0_ShouldSerializenRight != null) return __Hotfix0_ShouldSerializenRight(this);
                return nRightSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnRight = null;
        
        private void ResetnRight()
        {
            if (__Hotfix0_ResetnRight != null) { __Hotfix0_ResetnRight(this); return; }
					nRightSpecified = false; 
        }
		
		private global::ProtoBuf.IExtension extensionObject;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ if (__Hotfix0_GetExtensionObject != null) return __Hotfix0_GetExtensionObject(this, createIfMissing);
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional int on tag 1; because _nChoose starts null, a freshly built instance writes no
    /// fields until nChoose or nChooseSpecified is assigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dischoose")]
    public class dischoose : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        
        public dischoose()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        
        private int? _nChoose;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nChoose = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nChoose = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nChoose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChoose
        {
            get { if (__Hotfix0_get_nChoose != null) return __Hotfix0_get_nChoose(this);
                return _nChoose.GetValueOrDefault(); }
            set { if (__Hotfix0_set_nChoose != null) { __Hotfix0_set_nChoose(this, value); return; } 
					_nChoose = value; }
        }
        
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nChooseSpecified = null;
        
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nChooseSpecified = null;
        
        [global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
        public bool nChooseSpecified
        {
            get { if (__Hotfix0_get_nChooseSpecified != null) return __Hotfix0_get_nChooseSpecified(this);
                return _nChoose != null; }
            set { if (__Hotfix0_set_nChooseSpecified != null) { __Hotfix0_set_nChooseSpecified(this, value); return; }
					// Setting nChooseSpecified true on an empty instance fixes nChoose at 0 and
					// makes it serialize; setting it false later clears that 0 again.
					if (value == (_nChoose == null)) _nChoose = value ? nChoose : (int?)null; }
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenChoose = null;
        
        private bool ShouldSerializenChoose()
        {
            if (__Hotfix0_ShouldSerializenChoose != null) return __Hotfix0_ShouldSerializenChoose(this);
                return nChooseSpecified; 
        }

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnChoose = null;
        
        private void ResetnChoose()
        {
            if (__Hotfix0_ResetnChoose != null) { __Hotfix0_ResetnChoose(this); return; }
					nChooseSpecified = false; 
        }
		
		/// <summary>
		/// Same per-instance store for unknown tags as in the other contracts.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ if (__Hotfix0_GetExtensionObject != null) return __Hotfix0_GetExtensionObject(this, createIfMissing);
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike the other contracts, its single field is required and has no presence tracking, so it
    /// is written on every serialization, 0 included.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Select_Answer")]
    public class C_S_Select_Answer : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        
        public C_S_Select_Answer()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        
        /// <summary>
        /// Plain int, not nullable: there is no Specified, ShouldSerialize or Reset member, and an
        /// instance whose select was never assigned reads and writes 0.
        /// </summary>
        private int _select;
        
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_select = null;
        
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_select = null;
        
        /// <summary>
        /// IsRequired = true makes protobuf-net emit tag 1 even when the value is 0, since nothing
        /// here marks it absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int select
        {
            // Same hotfix-first pattern as every other accessor: an assigned getter delegate
            // decides the value that reads and serialization see.
            get { if (__Hotfix0_get_select != null) return __Hotfix0_get_select(this);
                return _select; }
            set { if (__Hotfix0_set_select != null) { __Hotfix0_set_select(this, value); return; } 
					_select = value; }
        }
		
		private global::ProtoBuf.IExtension extensionObject;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;

		/// <summary>
		/// Identical to the other contracts' implementations; the hotfix delegate, when assigned,
		/// decides whether and which extension object is returned.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ if (__Hotfix0_GetExtensionObject != null) return __Hotfix0_GetExtensionObject(this, createIfMissing);
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

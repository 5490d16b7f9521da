/*
 * Defines protobuf-net message contracts for guild info, a guild info update and a capture record
 * entry, where every member can be rerouted at run time through a static XLua hook. Each accessor,
 * constructor and helper first checks its matching static delegate field. When that field is
 * non-null the call goes to the delegate and the backing field is bypassed; otherwise the plain
 * field logic runs. Optional integers live in nullable backing fields, and the Specified,
 * ShouldSerialize and Reset members all read or write that same field, so presence is tracked in
 * one place.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using XLua;

namespace GuildDonate
{
	/// <summary>
	/// Tags 1 to 3 are required, while tags 4 to 7 are optional and are written only when their
	/// Specified property reports true through the ShouldSerialize method.
	/// </summary>
	[ProtoContract(Name = @"Msg_g2cr_Guild_Info")]
    [Serializable]
    public class Msg_g2cr_Guild_Info : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// Hook fields are static, so one assigned delegate affects every instance of this type.
        /// All of them start null, which keeps the plain field behavior. Getter hooks receive the
        /// instance, and setter hooks receive the instance plus the new value.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bGuildExist;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bGuildExist;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strGuildName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nGuildLevelSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nGuildLevelSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGuildLevel;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnGuildLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGuildMoney;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGuildMoney;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nGuildMoneySpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nGuildMoneySpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGuildMoney;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnGuildMoney;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGuildStruction;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGuildStruction;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nGuildStructionSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nGuildStructionSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGuildStruction;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnGuildStruction;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDonateType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDonateType;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nDonateTypeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nDonateTypeSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenDonateType;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnDonateType;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public Msg_g2cr_Guild_Info () {
            // Runs after field defaults are in place, so a hook sees an object whose optional
            // fields are all absent and whose required fields are false, zero or null.
            _c__Hotfix0_ctor?.Invoke(this);
        }
        
		private bool _bGuildExist;
		/// <summary>
		/// Tag numbers identify fields on the wire; changing or reusing one breaks compatibility
		/// with messages already encoded under the old numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bGuildExist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bGuildExist
		{
			get {
                // A non-null hook replaces the read completely; on this path _bGuildExist is never
                // consulted.
                if (__Hotfix0_get_bGuildExist != null) {
                    return __Hotfix0_get_bGuildExist(this);
                } else {
                    return _bGuildExist;
                }
            }
			set {
                // With a setter hook assigned, _bGuildExist is not updated, so if the hook is
                // later cleared the plain getter returns whatever the field held before.
                if (__Hotfix0_set_bGuildExist != null) {
                    __Hotfix0_set_bGuildExist(this, value);
                } else {
                    _bGuildExist = value;
                }
            }
		}		
		private int _nType;
		/// <summary>
		/// TwosComplement is plain varint encoding, so a negative nType takes ten bytes on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
		{
			get {
                if (__Hotfix0_get_nType != null) {
                    return __Hotfix0_get_nType(this);
                } else {
                    return _nType;
                }
            }
			set {
                if (__Hotfix0_set_nType != null) {
                    __Hotfix0_set_nType(this, value);
                } else {
                    _nType = value;
                }
            }
		}		
		private string _strGuildName;
		/// <summary>
		/// Required string with no default; an instance that never had it set holds null here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName
		{
			get {
                if (__Hotfix0_get_strGuildName != null) {
                    return __Hotfix0_get_strGuildName(this);
                } else {
                    return _strGuildName;
                }
            }
			set {
                if (__Hotfix0_set_strGuildName != null) {
                    __Hotfix0_set_strGuildName(this, value);
                } else {
                    _strGuildName = value;
                }
            }
		}		
		/// <summary>
		/// Null means the level is absent; any value, including 0, means it is present and will be
		/// serialized.
		/// </summary>
		private int? _nGuildLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLevel
		{
			get {
                if (__Hotfix0_get_nGuildLevel != null) {
                    return __Hotfix0_get_nGuildLevel(this);
                } else {
                    // An absent level reads as 0, so callers must check nGuildLevelSpecified to
                    // tell a missing level from an explicit 0.
                    return _nGuildLevel ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nGuildLevel != null) {
                    __Hotfix0_set_nGuildLevel(this, value);
                } else {
                    // Any plain assignment makes the field present, even assigning 0, which flips
                    // nGuildLevelSpecified to true.
                    _nGuildLevel = value;
                }
            }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this derived presence flag out of XML output and
		/// property grids; it has no storage of its own.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[System.ComponentModel.Browsable(false)]
        public bool nGuildLevelSpecified
		{
			get {
                if (__Hotfix0_get_nGuildLevelSpecified != null) {
                    return __Hotfix0_get_nGuildLevelSpecified(this);
                } else {
                    return _nGuildLevel != null;
                }
            }
			set {
                if (__Hotfix0_set_nGuildLevelSpecified != null) {
                    __Hotfix0_set_nGuildLevelSpecified(this, value);
                } else {
                    // Acts only when the requested state differs from the current one. Example
                    // with no hooks: field null and value true gives true == true, so the field
                    // becomes this.nGuildLevel, which is null ?? 0 = 0. Field 7 and value false
                    // gives false == false, so it becomes null. Field 7 and value true changes
                    // nothing.
                    if (value == (_nGuildLevel == null))
                        _nGuildLevel = value ? this.nGuildLevel : (int?)null;
                }
            }
		}
		/// <summary>
		/// Private, yet protobuf-net finds it through the ShouldSerialize name pattern and uses it
		/// to decide whether tag 4 is written.
		/// </summary>
		private bool ShouldSerializenGuildLevel() {
            if (__Hotfix0_ShouldSerializenGuildLevel != null) {
                return __Hotfix0_ShouldSerializenGuildLevel(this);
            } else {
                return nGuildLevelSpecified;
            }
        }
		/// <summary>
		/// Goes through the Specified setter rather than writing _nGuildLevel directly, so an
		/// assigned Specified-setter hook is honored here too.
		/// </summary>
		private void ResetnGuildLevel() {
            if (__Hotfix0_ResetnGuildLevel != null) {
                __Hotfix0_ResetnGuildLevel(this);
            } else {
                nGuildLevelSpecified = false;
            }
        }
		/// <summary>
		/// Same presence scheme as _nGuildLevel: null is absent, and any stored value is written as
		/// tag 5.
		/// </summary>
		private int? _nGuildMoney;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nGuildMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildMoney
		{
			get {
                if (__Hotfix0_get_nGuildMoney != null) {
                    return __Hotfix0_get_nGuildMoney(this);
                } else {
                    // Absent money reads as 0; check nGuildMoneySpecified to distinguish it from a
                    // real zero balance.
                    return _nGuildMoney ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nGuildMoney != null) {
                    __Hotfix0_set_nGuildMoney(this, value);
                } else {
                    _nGuildMoney = value;
                }
            }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
        public bool nGuildMoneySpecified
		{
			get {
                if (__Hotfix0_get_nGuildMoneySpecified != null) {
                    return __Hotfix0_get_nGuildMoneySpecified(this);
                } else {
                    return _nGuildMoney != null;
                }
            }
			set {
                if (__Hotfix0_set_nGuildMoneySpecified != null) {
                    __Hotfix0_set_nGuildMoneySpecified(this, value);
                } else {
                    // Turning the flag on for absent money stores 0 (null ?? 0 through the
                    // getter), and turning it off discards the stored amount.
                    if (value == (_nGuildMoney == null))
                        _nGuildMoney = value ? this.nGuildMoney : (int?)null;
                }
            }
		}
		/// <summary>
		/// Controls whether tag 5 is emitted, by reading the same nullable field that the getter
		/// uses.
		/// </summary>
		private bool ShouldSerializenGuildMoney() {
            if (__Hotfix0_ShouldSerializenGuildMoney != null) {
                return __Hotfix0_ShouldSerializenGuildMoney(this);
            } else {
                return nGuildMoneySpecified;
            }
        }
		/// <summary>
		/// After this runs, nGuildMoney reads 0 and the field is left out of the next
		/// serialization.
		/// </summary>
		private void ResetnGuildMoney() {
            if (__Hotfix0_ResetnGuildMoney != null) {
                __Hotfix0_ResetnGuildMoney(this);
            } else {
                nGuildMoneySpecified = false;
            }
        }
		/// <summary>
		/// Optional tag 6, using the same nullable presence scheme as the other optional integers.
		/// </summary>
		private int? _nGuildStruction;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nGuildStruction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildStruction
		{
			get {
                if (__Hotfix0_get_nGuildStruction != null) {
                    return __Hotfix0_get_nGuildStruction(this);
                } else {
                    // Returns 0 when absent, so a zero here does not by itself mean the value was
                    // sent.
                    return _nGuildStruction ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nGuildStruction != null) {
                    __Hotfix0_set_nGuildStruction(this, value);
                } else {
                    _nGuildStruction = value;
                }
            }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
        public bool nGuildStructionSpecified
		{
			get {
                if (__Hotfix0_get_nGuildStructionSpecified != null) {
                    return __Hotfix0_get_nGuildStructionSpecified(this);
                } else {
                    return _nGuildStruction != null;
                }
            }
			set {
                if (__Hotfix0_set_nGuildStructionSpecified != null) {
                    __Hotfix0_set_nGuildStructionSpecified(this, value);
                } else {
                    // Example with no hooks: with 12 stored, setting false clears it to null; with
                    // null stored, setting true stores 0.
                    if (value == (_nGuildStruction == null))
                        _nGuildStruction = value ? this.nGuildStruction : (int?)null;
                }
            }
		}
		/// <summary>
		/// Tag 6 is written only while _nGuildStruction is non-null, unless a hook decides
		/// otherwise.
		/// </summary>
		private bool ShouldSerializenGuildStruction() {
            if (__Hotfix0_ShouldSerializenGuildStruction != null) {
                return __Hotfix0_ShouldSerializenGuildStruction(this);
            } else {
                return nGuildStructionSpecified;
            }
        }
		/// <summary>
		/// Clears through the Specified setter, so its hook, if assigned, runs instead of the plain
		/// clear.
		/// </summary>
		private void ResetnGuildStruction() {
            if (__Hotfix0_ResetnGuildStruction != null) {
                __Hotfix0_ResetnGuildStruction(this);
            } else {
                nGuildStructionSpecified = false;
            }
        }
		/// <summary>
		/// Optional tag 7; absent and explicit 0 differ only through nDonateTypeSpecified.
		/// </summary>
		private int? _nDonateType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nDonateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDonateType
		{
			get {
                if (__Hotfix0_get_nDonateType != null) {
                    return __Hotfix0_get_nDonateType(this);
                } else {
                    // A missing donate type reads as 0, the same as an explicitly sent 0.
                    return _nDonateType ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nDonateType != null) {
                    __Hotfix0_set_nDonateType(this, value);
                } else {
                    _nDonateType = value;
                }
            }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
        public bool nDonateTypeSpecified
		{
			get {
                if (__Hotfix0_get_nDonateTypeSpecified != null) {
                    return __Hotfix0_get_nDonateTypeSpecified(this);
                } else {
                    return _nDonateType != null;
                }
            }
			set {
                if (__Hotfix0_set_nDonateTypeSpecified != null) {
                    __Hotfix0_set_nDonateTypeSpecified(this, value);
                } else {
                    // Only a change of presence writes the field; asking for the state it already
                    // has leaves the stored value as is.
                    if (value == (_nDonateType == null))
                        _nDonateType = value ? this.nDonateType : (int?)null;
                }
            }
		}
		/// <summary>
		/// Decides whether tag 7 is written, based on whether a donate type is present.
		/// </summary>
		private bool ShouldSerializenDonateType() {
            if (__Hotfix0_ShouldSerializenDonateType != null) {
                return __Hotfix0_ShouldSerializenDonateType(this);
            } else {
                return nDonateTypeSpecified;
            }
        }
		/// <summary>
		/// Leaves the donate type absent, so it reads 0 and is skipped on the next write.
		/// </summary>
		private void ResetnDonateType() {
            if (__Hotfix0_ResetnDonateType != null) {
                __Hotfix0_ResetnDonateType(this);
            } else {
                nDonateTypeSpecified = false;
            }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true; it then holds
        /// field data that this contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. With createIfMissing false it can return null when no extension data exists
		/// yet.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { 
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            } else {
                // Passing the field by ref lets the helper store a newly created extension on this
                // instance, so later calls reuse the same object.
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
            }
        }
    }
	/// <summary>
	/// Only the guild name is required; the money and donation amounts are optional and are left
	/// off the wire unless set.
	/// </summary>
	[ProtoContract(Name = @"Msg_cr2g_Guild_Info_Update")]
    [Serializable]
    public class Msg_cr2g_Guild_Info_Update : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// Static hooks shared by all instances of this message; null hooks keep the plain field
        /// behavior below.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strGuildName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAddMoney;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAddMoney;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nAddMoneySpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nAddMoneySpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAddMoney;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnAddMoney;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAddDonation;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAddDonation;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nAddDonationSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nAddDonationSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAddDonation;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnAddDonation;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public Msg_cr2g_Guild_Info_Update () {
            // Invoked after defaults are set, so both amounts are still absent when a hook sees
            // the new object.
            _c__Hotfix0_ctor?.Invoke(this);
        }
        
		private string _strGuildName;
		/// <summary>
		/// Required tag 1; an unset name stays null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName
		{
			get {
                if (__Hotfix0_get_strGuildName != null) {
                    return __Hotfix0_get_strGuildName(this);
                } else {
                    return _strGuildName;
                }
            }
			set {
                if (__Hotfix0_set_strGuildName != null) {
                    __Hotfix0_set_strGuildName(this, value);
                } else {
                    _strGuildName = value;
                }
            }
		}		
		/// <summary>
		/// Null means no money amount is present; a stored 0 is still present and is written as tag
		/// 2.
		/// </summary>
		private int? _nAddMoney;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nAddMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAddMoney
		{
			get {
                if (__Hotfix0_get_nAddMoney != null) {
                    return __Hotfix0_get_nAddMoney(this);
                } else {
                    // An absent amount reads as 0, so check nAddMoneySpecified before treating 0
                    // as an explicit zero increase.
                    return _nAddMoney ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nAddMoney != null) {
                    __Hotfix0_set_nAddMoney(this, value);
                } else {
                    _nAddMoney = value;
                }
            }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
        public bool nAddMoneySpecified
		{
			get {
                if (__Hotfix0_get_nAddMoneySpecified != null) {
                    return __Hotfix0_get_nAddMoneySpecified(this);
                } else {
                    return _nAddMoney != null;
                }
            }
			set {
                if (__Hotfix0_set_nAddMoneySpecified != null) {
                    __Hotfix0_set_nAddMoneySpecified(this, value);
                } else {
                    // Example with no hooks: absent amount and value true stores 0; a stored 50
                    // and value false clears it to null.
                    if (value == (_nAddMoney == null))
                        _nAddMoney = value ? this.nAddMoney : (int?)null;
                }
            }
		}
		/// <summary>
		/// protobuf-net calls this by name pattern to decide whether tag 2 is written.
		/// </summary>
		private bool ShouldSerializenAddMoney() {
            if (__Hotfix0_ShouldSerializenAddMoney != null) {
                return __Hotfix0_ShouldSerializenAddMoney(this);
            } else {
                return nAddMoneySpecified;
            }
        }
		/// <summary>
		/// Uses the Specified setter, so the amount becomes absent and that setter's hook, if any,
		/// is respected.
		/// </summary>
		private void ResetnAddMoney() {
            if (__Hotfix0_ResetnAddMoney != null) {
                __Hotfix0_ResetnAddMoney(this);
            } else {
                nAddMoneySpecified = false;
            }
        }
		/// <summary>
		/// Optional tag 3, tracked by nullability just like _nAddMoney.
		/// </summary>
		private int? _nAddDonation;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nAddDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAddDonation
		{
			get {
                if (__Hotfix0_get_nAddDonation != null) {
                    return __Hotfix0_get_nAddDonation(this);
                } else {
                    // Absent donation reads as 0 and cannot be told from a sent 0 without
                    // nAddDonationSpecified.
                    return _nAddDonation ?? default(int);
                }
            }
			set {
                if (__Hotfix0_set_nAddDonation != null) {
                    __Hotfix0_set_nAddDonation(this, value);
                } else {
                    _nAddDonation = value;
                }
            }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
        public bool nAddDonationSpecified
		{
			get {
                if (__Hotfix0_get_nAddDonationSpecified != null) {
                    return __Hotfix0_get_nAddDonationSpecified(this);
                } else {
                    return _nAddDonation != null;
                }
            }
			set {
                if (__Hotfix0_set_nAddDonationSpecified != null) {
                    __Hotfix0_set_nAddDonationSpecified(this, value);
                } else {
                    // Changes storage only when presence actually flips; turning it on for an
                    // absent donation stores 0.
                    if (value == (_nAddDonation == null))
                        _nAddDonation = value ? this.nAddDonation : (int?)null;
                }
            }
		}
		/// <summary>
		/// Tag 3 is written only while a donation value is present.
		/// </summary>
		private bool ShouldSerializenAddDonation() {
            if (__Hotfix0_ShouldSerializenAddDonation != null) {
                return __Hotfix0_ShouldSerializenAddDonation(this);
            } else {
                return nAddDonationSpecified;
            }
        }
		/// <summary>
		/// After this runs the donation reads 0 and is omitted from the next serialization.
		/// </summary>
		private void ResetnAddDonation() {
            if (__Hotfix0_ResetnAddDonation != null) {
                __Hotfix0_ResetnAddDonation(this);
            } else {
                nAddDonationSpecified = false;
            }
        }
        /// <summary>
        /// Holds undeclared field data for this message; created lazily by the Extensible helper
        /// below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { 
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            } else {
                // With createIfMissing true, the helper creates the extension and stores it in
                // extensionObject through the ref argument.
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
            }
        }
    }
}

namespace GuildDomainWar
{
	/// <summary>
	/// All three fields are required, so there are no Specified, ShouldSerialize or Reset members;
	/// unset integers read 0 and an unset name reads null.
	/// </summary>
	[ProtoContract(Name = @"CaptureRecordNode")]
    [Serializable]
    public class CaptureRecordNode : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// With no optional fields there are no presence hooks, only constructor, accessor and
        /// extension hooks.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTime;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountry;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountry;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public CaptureRecordNode () {
            _c__Hotfix0_ctor?.Invoke(this);
        }
        
		private int _nTime;
		/// <summary>
		/// Required integer tag 1, encoded as a plain varint under TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
		{
			get {
                if (__Hotfix0_get_nTime != null) {
                    return __Hotfix0_get_nTime(this);
                } else {
                    return _nTime;
                }
            }
			set {
                if (__Hotfix0_set_nTime != null) {
                    __Hotfix0_set_nTime(this, value);
                } else {
                    _nTime = value;
                }
            }
		}		
		private int _nCountry;
		/// <summary>
		/// Required integer tag 2; its accessors follow the same hook-or-field rule as nTime.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountry
		{
			get {
                if (__Hotfix0_get_nCountry != null) {
                    return __Hotfix0_get_nCountry(this);
                } else {
                    return _nCountry;
                }
            }
			set {
                if (__Hotfix0_set_nCountry != null) {
                    __Hotfix0_set_nCountry(this, value);
                } else {
                    _nCountry = value;
                }
            }
		}		
		private string _sGuildName;
		/// <summary>
		/// Required string tag 3; a setter hook, when assigned, bypasses _sGuildName entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
		{
			get {
                if (__Hotfix0_get_sGuildName != null) {
                    return __Hotfix0_get_sGuildName(this);
                } else {
                    return _sGuildName;
                }
            }
			set {
                if (__Hotfix0_set_sGuildName != null) {
                    __Hotfix0_set_sGuildName(this, value);
                } else {
                    _sGuildName = value;
                }
            }
		}
        /// <summary>
        /// Lazily created extension store, null until first requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { 
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            } else {
                // Same lazy creation as the other messages: the helper writes the new extension
                // into extensionObject through ref so later calls reuse it.
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
            }
        }
    }
}

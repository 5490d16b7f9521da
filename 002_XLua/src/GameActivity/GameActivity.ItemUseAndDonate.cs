/*
 * Defines protobuf-net message contracts for item-use counts, cross-server handling records, a
 * pass flash flag and a donation panel with its score totals. Each class is a plain data holder
 * that protobuf-net reads and writes by the numbered ProtoMember tags. Optional int fields are
 * kept in nullable backing fields, and the public int property, its Specified flag and the private
 * ShouldSerialize and Reset methods all read and write that one field, so presence decides whether
 * the field is written. Required fields and lists are plain fields, and lists are exposed through
 * getter-only properties over readonly instances. Every accessor and method first checks a static
 * XLua delegate of its own; when one is assigned, the call is handed to it and the C# body is
 * skipped, while constructors only pass the new instance to theirs. DonatePanel nests a ScoreInfo
 * and two DonateItem lists, and Cross_HandleRecordInfo carries a RecordInfo list.
 */
namespace GameActivity {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Message holding three optional ints for one item; any of them can be absent, and an absent
    /// field reads as 0 but is left out of the encoded message.
    /// </summary>
    [ProtoContractAttribute(Name="UseInfo")]
    [SerializableAttribute()]
    public class UseInfo : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Nullable backing fields where null means never set or reset, which is kept distinct from
        /// an explicit 0 even though both read as 0 through the int property.
        /// </summary>
        private int? _nItemID;
        private int? _nAlreadyUsed;
        private int? _nCanUse;
        /// <summary>
        /// Holds fields that protobuf-net met while reading but that have no declared member here;
        /// it is created lazily by GetExtensionObject so that unknown data can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Each static delegate below is a replacement hook for one member; while it is null, the
        /// C# body of that member runs. The same delegate type is shared by every member with the
        /// same shape, e.g. all int getters here use one type and all int setters another.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemID;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIDSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIDSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemID;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAlreadyUsed;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAlreadyUsed;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nAlreadyUsedSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nAlreadyUsedSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAlreadyUsed;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnAlreadyUsed;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCanUse;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCanUse;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCanUseSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCanUseSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCanUse;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCanUse;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// The constructor does no C# work of its own; it only hands the new instance to an
        /// assigned hook, after the field initializers have already run.
        /// </summary>
        public UseInfo() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) {
                hotfix.Invoke(this);
            }
        }
        
        /// <summary>
        /// Tag 1, written as a plain varint; with TwosComplement a negative value still encodes but
        /// takes ten bytes on the wire.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired=false, Name="nItemID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nItemID;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                // An unset field returns 0, so absent and zero are told apart only by
                // nItemIDSpecified.
                return this._nItemID ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nItemID;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Any assignment, including 0, marks the field present, so it will be serialized.
                this._nItemID = value;
            }
        }
        
        /// <summary>
        /// Presence flag paired with nItemID; the attributes keep it out of XmlSerializer output
        /// and property grids, since it describes nItemID instead of carrying data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nItemIDSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nItemIDSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nItemID != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nItemIDSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // needsChange is true only when the flag would actually flip: value true with a
                // null field, or value false with a stored value; asking for the state it already
                // has leaves the field untouched.
                bool needsChange = (value == (this._nItemID == null));
                // Turning presence on stores the current int reading, which for a null field is 0
                // (or whatever an assigned getter hook returns); e.g. null plus Specified=true
                // gives a present 0, and 7 plus Specified=false gives null, losing the 7.
                if (needsChange) this._nItemID = value ? this.nItemID : (int?)null;
            }
        }
        
        /// <summary>
        /// protobuf-net calls this name-matched method before writing tag 1 and skips the field
        /// when it returns false, so only a present value is written.
        /// </summary>
        private bool ShouldSerializenItemID() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenItemID;
            if (hotfix != null)  {
                return hotfix.Invoke(this);
            }
            return this.nItemIDSpecified;
        }
        
        /// <summary>
        /// Name-matched reset that clears the field by going through the Specified setter, which
        /// sets the backing field to null.
        /// </summary>
        private void ResetnItemID() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnItemID;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nItemIDSpecified = false;
        }
        
        /// <summary>
        /// Tag 2; same optional pattern as nItemID, with _nAlreadyUsed as the sole storage for the
        /// value, its Specified flag and the two private helpers below.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired=false, Name="nAlreadyUsed", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAlreadyUsed {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nAlreadyUsed;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nAlreadyUsed ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nAlreadyUsed;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nAlreadyUsed = value;
            }
        }
        
        /// <summary>
        /// Reports whether _nAlreadyUsed holds a value; it reads the field directly, not through
        /// the nAlreadyUsed getter hook.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nAlreadyUsedSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nAlreadyUsedSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nAlreadyUsed != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nAlreadyUsedSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Flips presence only on a real change: e.g. true on null stores 0, false on 3
                // clears it, and false on null does nothing.
                bool needsChange = (value == (this._nAlreadyUsed == null));
                if (needsChange) this._nAlreadyUsed = value ? this.nAlreadyUsed : (int?)null;
            }
        }
        
        /// <summary>
        /// Decides whether tag 2 is written; when a Specified getter hook is assigned, its answer
        /// is used instead of the null check.
        /// </summary>
        private bool ShouldSerializenAlreadyUsed() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenAlreadyUsed;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nAlreadyUsedSpecified;
        }
        
        /// <summary>
        /// Clears nAlreadyUsed to absent through the Specified setter, so a setter hook for that
        /// flag also receives this reset.
        /// </summary>
        private void ResetnAlreadyUsed() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnAlreadyUsed;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nAlreadyUsedSpecified = false;
        }
        
        /// <summary>
        /// Tag 3, the third optional count; it reads as 0 while absent.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired=false, Name="nCanUse", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCanUse {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCanUse;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nCanUse ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCanUse;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nCanUse = value;
            }
        }
        
        /// <summary>
        /// Presence flag for nCanUse; the getter tests only the backing field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nCanUseSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nCanUseSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nCanUse != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nCanUseSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Example: _nCanUse = null and value = true gives needsChange = true and stores 0;
                // _nCanUse = 5 and value = true gives needsChange = false, keeping 5.
                bool needsChange = (value == (this._nCanUse == null));
                if (needsChange) this._nCanUse = value ? this.nCanUse : (int?)null;
            }
        }
        
        /// <summary>
        /// Skips tag 3 when nCanUse is absent, so a message read without it is written back without
        /// it.
        /// </summary>
        private bool ShouldSerializenCanUse() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenCanUse;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nCanUseSpecified;
        }
        
        /// <summary>
        /// Resets nCanUse to absent; a later int read then yields 0.
        /// </summary>
        private void ResetnCanUse() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnCanUse;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nCanUseSpecified = false;
        }
        
        /// <summary>
        /// Explicit IExtensible implementation, reachable only through the interface; protobuf-net
        /// uses it to store and fetch unrecognized fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) {
                return hotfix.Invoke(this,createIfMissing);
            }
            // Extensible.GetExtensionObject creates the store in extensionObject only when
            // createIfMissing is true; otherwise it returns null while nothing unknown has been
            // read.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Message carrying a role id, two int kinds and a list of RecordInfo entries; the three
    /// scalars are required, so they are always written and have no presence flag.
    /// </summary>
    [ProtoContractAttribute(Name="Cross_HandleRecordInfo")]
    [SerializableAttribute()]
    public class Cross_HandleRecordInfo : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Plain fields: unset ints stay 0 and an unset role id stays null, with no separate unset
        /// state.
        /// </summary>
        private string _strRoleId;
        private int _nActType;
        private int _nRecodeType;
        /// <summary>
        /// The list is created once with the object and the field is readonly, so the instance
        /// can't be replaced; it starts empty, and reading a message adds entries to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RecordInfo> _ListRecord = new global::System.Collections.Generic.List<RecordInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nActType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nActType;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRecodeType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRecodeType;
        private static XLua.__XLua_Gen_Delegate2150 __Hotfix0_get_ListRecord;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// _ListRecord already exists when the hook runs, because field initializers execute before
        /// the constructor body.
        /// </summary>
        public Cross_HandleRecordInfo() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) {
                hotfix.Invoke(this);
            }
        }
        
        /// <summary>
        /// Tag 1, a string with the default length-prefixed encoding; IsRequired means the
        /// serializer writes it on every message instead of consulting a presence check.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired=true, Name="strRoleId", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string strRoleId {
            get {
                XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_strRoleId;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._strRoleId;
            }
            set {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_strRoleId;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._strRoleId = value;
            }
        }
        
        /// <summary>
        /// Tag 2, required varint int; 0 is written like any other value.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired=true, Name="nActType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nActType;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nActType;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nActType;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nActType = value;
            }
        }
        
        /// <summary>
        /// Tag 3, required varint int, read and written as is.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired=true, Name="nRecodeType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRecodeType {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nRecodeType;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nRecodeType;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nRecodeType;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nRecodeType = value;
            }
        }
        
        /// <summary>
        /// Tag 4, repeated; with no setter, callers change the contents through calls such as Add
        /// or Clear instead of assigning a new list, and an empty list writes no tag 4 entries.
        /// </summary>
        [ProtoMemberAttribute(4, Name="ListRecord", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RecordInfo> ListRecord {
            get {
                XLua.__XLua_Gen_Delegate2150 hotfix = __Hotfix0_get_ListRecord;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                // Returns the same list object on every call unless a getter hook is assigned, in
                // which case the hook's list is used and _ListRecord is bypassed.
                return this._ListRecord;
            }
        }
        
        /// <summary>
        /// Same lazy extension store as in UseInfo; a hook assigned here takes over the whole
        /// lookup, including creation.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) {
                return hotfix.Invoke(this,createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Two required ints sent as one message, tag 1 for nIconId and tag 2 for nPass; both are
    /// always written, 0 included.
    /// </summary>
    [ProtoContractAttribute(Name="C_S_ChangePassFlashFlag")]
    [SerializableAttribute()]
    public class C_S_ChangePassFlashFlag : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Both start at 0 and keep it if never assigned, so the message then carries zeros.
        /// </summary>
        private int _nIconId;
        private int _nPass;
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIconId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIconId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPass;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPass;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public C_S_ChangePassFlashFlag() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) {
                hotfix.Invoke(this);
            }
        }
        
        /// <summary>
        /// Tag 1; the getter returns the stored value with no fallback because the field is not
        /// nullable.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired=true, Name="nIconId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIconId {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nIconId;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nIconId;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nIconId;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nIconId = value;
            }
        }
        
        /// <summary>
        /// Tag 2, same required int pattern; when a setter hook is assigned, _nPass keeps its old
        /// value unless the hook writes it.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired=true, Name="nPass", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPass {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nPass;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nPass;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nPass;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nPass = value;
            }
        }
        
        /// <summary>
        /// Without a hook, passing false never allocates the extension store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) {
                return hotfix.Invoke(this,createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Message for a donation view: an optional nested ScoreInfo, an optional maximum server score,
    /// and two DonateItem lists that share one element type but use separate tags.
    /// </summary>
    [ProtoContractAttribute(Name="DonatePanel")]
    [SerializableAttribute()]
    public class DonatePanel : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Reference field for the nested message; null stands for absent, so no Specified flag is
        /// needed.
        /// </summary>
        private ScoreInfo _nScoreInfo;
        /// <summary>
        /// Nullable, so that absent is kept distinct from zero, as with UseInfo's counts.
        /// </summary>
        private int? _nMaxServerScore;
        /// <summary>
        /// Both lists are readonly and created empty with the object; they are separate instances,
        /// so adding to one never shows in the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DonateItem> _listDonateItem = new global::System.Collections.Generic.List<DonateItem>();
        private readonly global::System.Collections.Generic.List<DonateItem> _listScoreAward = new global::System.Collections.Generic.List<DonateItem>();
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2153 __Hotfix0_get_nScoreInfo;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_nScoreInfo;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMaxServerScore;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMaxServerScore;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nMaxServerScoreSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nMaxServerScoreSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenMaxServerScore;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnMaxServerScore;
        private static XLua.__XLua_Gen_Delegate2154 __Hotfix0_get_listDonateItem;
        private static XLua.__XLua_Gen_Delegate2154 __Hotfix0_get_listScoreAward;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Both lists already exist when the hook receives the instance.
        /// </summary>
        public DonatePanel() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) {
                hotfix.Invoke(this);
            }
        }
        
        /// <summary>
        /// Tag 1, nested message; DefaultValue marks null as the default, and a null ScoreInfo is
        /// left out of the encoded message.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired=false, Name="nScoreInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public ScoreInfo nScoreInfo {
            get {
                XLua.__XLua_Gen_Delegate2153 hotfix = __Hotfix0_get_nScoreInfo;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nScoreInfo;
            }
            set {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_nScoreInfo;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Stores the given reference, so later changes made through that ScoreInfo object
                // show up here.
                this._nScoreInfo = value;
            }
        }
        
        /// <summary>
        /// Tag 2, optional; it reads as 0 while unset.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired=false, Name="nMaxServerScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxServerScore {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nMaxServerScore;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nMaxServerScore ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nMaxServerScore;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nMaxServerScore = value;
            }
        }
        
        /// <summary>
        /// Presence flag for nMaxServerScore, driven only by whether the backing field is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nMaxServerScoreSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nMaxServerScoreSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nMaxServerScore != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nMaxServerScoreSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Example: 120 stored and value = false gives needsChange = true and clears it;
                // null and value = false gives needsChange = false.
                bool needsChange = (value == (this._nMaxServerScore == null));
                if (needsChange) this._nMaxServerScore = value ? this.nMaxServerScore : (int?)null;
            }
        }
        
        /// <summary>
        /// Leaves tag 2 out of the output while nMaxServerScore is absent.
        /// </summary>
        private bool ShouldSerializenMaxServerScore() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenMaxServerScore;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nMaxServerScoreSpecified;
        }
        
        /// <summary>
        /// Sets nMaxServerScore back to absent through the Specified setter.
        /// </summary>
        private void ResetnMaxServerScore() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnMaxServerScore;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nMaxServerScoreSpecified = false;
        }
        
        /// <summary>
        /// Tag 3, repeated DonateItem; getter-only over the readonly list, so the serializer adds
        /// into that list.
        /// </summary>
        [ProtoMemberAttribute(3, Name="listDonateItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DonateItem> listDonateItem {
            get {
                XLua.__XLua_Gen_Delegate2154 hotfix = __Hotfix0_get_listDonateItem;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._listDonateItem;
            }
        }
        
        /// <summary>
        /// Tag 4, a second repeated DonateItem list, kept apart from tag 3 by its own field number.
        /// </summary>
        [ProtoMemberAttribute(4, Name="listScoreAward", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DonateItem> listScoreAward {
            get {
                XLua.__XLua_Gen_Delegate2154 hotfix = __Hotfix0_get_listScoreAward;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._listScoreAward;
            }
        }
        
        /// <summary>
        /// Extension lookup for DonatePanel alone; a nested ScoreInfo keeps its own separate
        /// extension store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) {
                return hotfix.Invoke(this,createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Nested score message with three independent optional ints; each reads as 0 when absent and
    /// is written only when present.
    /// </summary>
    [ProtoContractAttribute(Name="ScoreInfo")]
    [SerializableAttribute()]
    public class ScoreInfo : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Null means absent for each of the three; the fields are independent, so any mix of
        /// present and absent is possible.
        /// </summary>
        private int? _nPersonScore;
        private int? _nPersonAccuScore;
        private int? _nAllServerScore;
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPersonScore;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPersonScore;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPersonScoreSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPersonScoreSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPersonScore;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPersonScore;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPersonAccuScore;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPersonAccuScore;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPersonAccuScoreSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPersonAccuScoreSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPersonAccuScore;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPersonAccuScore;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAllServerScore;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAllServerScore;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nAllServerScoreSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nAllServerScoreSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAllServerScore;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnAllServerScore;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public ScoreInfo() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) {
                hotfix.Invoke(this);
            }
        }
        
        /// <summary>
        /// Tag 1, optional varint; assigning any value, even 0, makes it present.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired=false, Name="nPersonScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPersonScore {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nPersonScore;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nPersonScore ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nPersonScore;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nPersonScore = value;
            }
        }
        
        /// <summary>
        /// True only when _nPersonScore holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nPersonScoreSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nPersonScoreSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nPersonScore != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nPersonScoreSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Turning presence on for a null field stores 0; turning it off discards the
                // stored score.
                bool needsChange = (value == (this._nPersonScore == null));
                if (needsChange) this._nPersonScore = value ? this.nPersonScore : (int?)null;
            }
        }
        
        /// <summary>
        /// Controls whether tag 1 is written, based on nPersonScoreSpecified.
        /// </summary>
        private bool ShouldSerializenPersonScore() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenPersonScore;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nPersonScoreSpecified;
        }
        
        /// <summary>
        /// Makes nPersonScore absent again.
        /// </summary>
        private void ResetnPersonScore() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnPersonScore;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nPersonScoreSpecified = false;
        }
        
        /// <summary>
        /// Tag 2, optional varint, with the same storage rules as nPersonScore.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired=false, Name="nPersonAccuScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPersonAccuScore {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nPersonAccuScore;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nPersonAccuScore ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nPersonAccuScore;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nPersonAccuScore = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nPersonAccuScoreSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nPersonAccuScoreSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nPersonAccuScore != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nPersonAccuScoreSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // Example: _nPersonAccuScore = 40 and value = false gives needsChange = true and
                // the field becomes null; repeating false then leaves it null.
                bool needsChange = (value == (this._nPersonAccuScore == null));
                if (needsChange) this._nPersonAccuScore = value ? this.nPersonAccuScore : (int?)null;
            }
        }
        
        /// <summary>
        /// Writes tag 2 only while a value is stored.
        /// </summary>
        private bool ShouldSerializenPersonAccuScore() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenPersonAccuScore;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nPersonAccuScoreSpecified;
        }
        
        private void ResetnPersonAccuScore() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnPersonAccuScore;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nPersonAccuScoreSpecified = false;
        }
        
        /// <summary>
        /// Tag 3, optional varint for the server-wide score.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired=false, Name="nAllServerScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAllServerScore {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nAllServerScore;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nAllServerScore ?? default(int);
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nAllServerScore;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                this._nAllServerScore = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool nAllServerScoreSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nAllServerScoreSpecified;
                if (hotfix != null) {
                    return hotfix.Invoke(this);
                }
                return this._nAllServerScore != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nAllServerScoreSpecified;
                if (hotfix != null) {
                    hotfix.Invoke(this,value);
                    return;
                }
                // needsChange is value == (field is null): true on null stores 0, false on a
                // stored value clears it, and the two matching cases change nothing.
                bool needsChange = (value == (this._nAllServerScore == null));
                if (needsChange) this._nAllServerScore = value ? this.nAllServerScore : (int?)null;
            }
        }
        
        /// <summary>
        /// Writes tag 3 only while present.
        /// </summary>
        private bool ShouldSerializenAllServerScore() {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenAllServerScore;
            if (hotfix != null) {
                return hotfix.Invoke(this);
            }
            return this.nAllServerScoreSpecified;
        }
        
        /// <summary>
        /// Clears nAllServerScore to absent.
        /// </summary>
        private void ResetnAllServerScore() {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnAllServerScore;
            if (hotfix != null) {
                hotfix.Invoke(this);
                return;
            }
            this.nAllServerScoreSpecified = false;
        }
        
        /// <summary>
        /// Hook-replaceable like the other extension lookups, with createIfMissing passed through
        /// unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) {
                return hotfix.Invoke(this,createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

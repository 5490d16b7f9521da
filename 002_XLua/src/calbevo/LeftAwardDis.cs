/*
 * Defines protobuf-net message contracts for a nested structure. A LeftAwardDis holds a list of
 * AwardDisInfo, each AwardDisInfo holds a text field and a list of AwardInfo, and each AwardInfo
 * carries two optional integers; HdTime carries one optional string. Every constructor, accessor
 * and helper first reads a static delegate field of its class. If that delegate is non-null, the
 * call is forwarded to it and the body below is skipped. Optional fields keep a nullable backing
 * value, so "never set" can be told apart from "set to the default", and a
 * Specified/ShouldSerialize/Reset trio reports and clears that state for the serializer.
 */
namespace calbevo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HdTime")]
    public class HdTime : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent, which is distinct from holding an empty string.
        /// strTimeSpecified and ShouldSerializestrTime both test exactly this null.
        /// </summary>
        private string _strTime;
        /// <summary>
        /// Holds wire fields that the contract does not declare. It stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// These static hook slots are shared by every HdTime instance. A non-null slot replaces
        /// the matching member's own body for all objects at once.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strTime;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strTime;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strTimeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strTimeSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrTime;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrTime;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public HdTime()
        {
            // The static field is copied to a local first, so the null test and the call use the
            // same delegate even if the field is reassigned in between.
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
        /// <summary>
        /// The field is optional, so it is only written when ShouldSerializestrTime returns true.
        /// Setting strTime to any non-null value, including "", makes it count as present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTime
        {
            get
            {
                var hotfix = __Hotfix0_get_strTime;
                if (hotfix != null) return hotfix(this);
                // This path never returns null. A fresh instance reads as "" even though
                // strTimeSpecified is false, so callers cannot use the getter to tell unset from
                // empty.
                return this._strTime ?? "";
            }
            set
            {
                var hotfix = __Hotfix0_set_strTime;
                if (hotfix != null) { hotfix(this, value); return; }
                // Assigning null here clears presence just as strTimeSpecified = false would.
                this._strTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTimeSpecified
        {
            get
            {
                var hotfix = __Hotfix0_get_strTimeSpecified;
                if (hotfix != null) return hotfix(this);
                return this._strTime != null;
            }
            set
            {
                var hotfix = __Hotfix0_set_strTimeSpecified;
                if (hotfix != null) { hotfix(this, value); return; }
                // The body only acts when the requested state differs from the current one.
                // Example: with _strTime null, setting true stores this.strTime, which is ""
                // through the getter (or whatever the getter hook returns), so the field becomes
                // present and empty. With a value stored, setting false nulls it. Requests that
                // match the current state leave the value untouched.
                if (value == (this._strTime == null))
                    this._strTime = value ? this.strTime : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net looks for the ShouldSerialize+name method and skips writing the member when
        /// it returns false, which ties serialization to the null test above.
        /// </summary>
        private bool ShouldSerializestrTime()
        {
            var hotfix = __Hotfix0_ShouldSerializestrTime;
            if (hotfix != null) return hotfix(this);
            return this.strTimeSpecified;
        }
        private void ResetstrTime()
        {
            var hotfix = __Hotfix0_ResetstrTime;
            if (hotfix != null) { hotfix(this); return; }
            // Routing through the property clears _strTime to null and also honours any
            // set_strTimeSpecified hook.
            this.strTimeSpecified = false;
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // protobuf-net's helper creates the extension on demand only when createIfMissing is
            // true. Otherwise it returns whatever is stored, which is null if nothing was created
            // yet. Passing the field by ref lets the helper store the new instance on this object.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>离线奖励总览结构体</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeftAwardDis")]
    public class LeftAwardDis : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created by the field initializer and is readonly, so each instance owns one
        /// list for its lifetime. Field initializers run before the constructor body, so the list
        /// already exists when a constructor hook runs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AwardDisInfo> _listInfo = new global::System.Collections.Generic.List<AwardDisInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1835 __Hotfix0_get_listInfo;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public LeftAwardDis()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
        /// <summary>
        /// This is a repeated field with no setter, so callers and deserialization add AwardDisInfo
        /// items to the existing list rather than swapping it out. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"listInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardDisInfo> listInfo
        {
            get
            {
                var hotfix = __Hotfix0_get_listInfo;
                if (hotfix != null) return hotfix(this);
                // The same list object is returned on every call, so changes made through it are
                // visible to the next serialization.
                return this._listInfo;
            }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>离线奖励结构体</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardDisInfo")]
    public class AwardDisInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// There is no nullable or Specified companion for this field. Null is the only way to
        /// express "not set" here.
        /// </summary>
        private string _strAwardDes;
        private readonly global::System.Collections.Generic.List<AwardInfo> _listAward = new global::System.Collections.Generic.List<AwardInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strAwardDes;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strAwardDes;
        private static XLua.__XLua_Gen_Delegate1836 __Hotfix0_get_listAward;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public AwardDisInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
        /// <summary>
        /// Field 2 is marked required, so protobuf-net writes it on every serialization, and a
        /// message that lacks it fails to deserialize.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"strAwardDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strAwardDes
        {
            get
            {
                var hotfix = __Hotfix0_get_strAwardDes;
                if (hotfix != null) return hotfix(this);
                // Unlike HdTime.strTime, there is no "" fallback, so a fresh instance returns
                // null.
                return this._strAwardDes;
            }
            set
            {
                var hotfix = __Hotfix0_set_strAwardDes;
                if (hotfix != null) { hotfix(this, value); return; }
                this._strAwardDes = value;
            }
        }
        /// <summary>奖励列表</summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"listAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardInfo> listAward
        {
            get
            {
                var hotfix = __Hotfix0_get_listAward;
                if (hotfix != null) return hotfix(this);
                // This works like LeftAwardDis.listInfo: one readonly list per instance, filled in
                // place, holding AwardInfo items under field number 3.
                return this._listAward;
            }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>离线奖励 结构体</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardInfo")]
    public class AwardInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A nullable backing lets an explicit 0 be told apart from an absent value. Both cases
        /// read as 0 through the public getter.
        /// </summary>
        private int? _nItemId;
        private int? _nCount;
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nItemIdSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nItemIdSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenItemId;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnItemId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCountSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCountSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCount;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCount;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public AwardInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
        /// <summary>
        /// TwosComplement writes a plain varint, so small non-negative ids are compact but any
        /// negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get
            {
                var hotfix = __Hotfix0_get_nItemId;
                if (hotfix != null) return hotfix(this);
                // An absent value reads as 0, so callers who need to know whether the value was
                // sent must check nItemIdSpecified.
                return this._nItemId ?? default(int);
            }
            set
            {
                var hotfix = __Hotfix0_set_nItemId;
                if (hotfix != null) { hotfix(this, value); return; }
                // Every assignment, 0 included, marks the field present, so it will be serialized.
                this._nItemId = new int?(value);
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get
            {
                var hotfix = __Hotfix0_get_nItemIdSpecified;
                if (hotfix != null) return hotfix(this);
                return this._nItemId.HasValue;
            }
            set
            {
                var hotfix = __Hotfix0_set_nItemIdSpecified;
                if (hotfix != null) { hotfix(this, value); return; }
                // The state changes only on a real transition. Example: with _nItemId unset,
                // setting true stores new int?(this.nItemId), which is 0 through the getter, so
                // the field becomes present with value 0. Setting false on a stored 7 discards the
                // 7. Repeating the current state leaves the value as it is.
                if (value == !this._nItemId.HasValue)
                    this._nItemId = value ? new int?(this.nItemId) : new int?();
            }
        }
        private bool ShouldSerializenItemId()
        {
            var hotfix = __Hotfix0_ShouldSerializenItemId;
            if (hotfix != null) return hotfix(this);
            // When this returns false, protobuf-net omits field 1 entirely instead of writing a 0.
            return this.nItemIdSpecified;
        }
        private void ResetnItemId()
        {
            var hotfix = __Hotfix0_ResetnItemId;
            if (hotfix != null) { hotfix(this); return; }
            // This goes through the Specified setter, so the value becomes null and any
            // set_nItemIdSpecified hook is honoured.
            this.nItemIdSpecified = false;
        }
        /// <summary>
        /// Field 2 mirrors nItemId: optional, varint-encoded and nullable-backed, with its own
        /// Specified, ShouldSerialize and Reset members and its own hook slots.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get
            {
                var hotfix = __Hotfix0_get_nCount;
                if (hotfix != null) return hotfix(this);
                return this._nCount ?? default(int);
            }
            set
            {
                var hotfix = __Hotfix0_set_nCount;
                if (hotfix != null) { hotfix(this, value); return; }
                this._nCount = new int?(value);
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
            get
            {
                var hotfix = __Hotfix0_get_nCountSpecified;
                if (hotfix != null) return hotfix(this);
                return this._nCount.HasValue;
            }
            set
            {
                var hotfix = __Hotfix0_set_nCountSpecified;
                if (hotfix != null) { hotfix(this, value); return; }
                // This applies the same transition rule as nItemIdSpecified to _nCount. For
                // example, setting true while unset stores 0.
                if (value == !this._nCount.HasValue)
                    this._nCount = value ? new int?(this.nCount) : new int?();
            }
        }
        private bool ShouldSerializenCount()
        {
            var hotfix = __Hotfix0_ShouldSerializenCount;
            if (hotfix != null) return hotfix(this);
            return this.nCountSpecified;
        }
        private void ResetnCount()
        {
            var hotfix = __Hotfix0_ResetnCount;
            if (hotfix != null) { hotfix(this); return; }
            // This clears _nCount to null, so nCount reads 0 and is no longer serialized.
            this.nCountSpecified = false;
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // This is the same lazy extension storage as the other contracts, held per instance in
            // extensionObject.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

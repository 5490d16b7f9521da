/*
 * Protobuf-net message contracts, three of which hold repeated fields of others: SingleRedPoint
 * entries in s_c_godBeast_redpoint, AttrNode entries in s_c_godBeast_summary_data, and PosInfo
 * entries plus an int list in s_c_godBeast_base_data. Each constructor, accessor and extension
 * lookup first checks its own static XLua hotfix delegate and, if one is set, returns the
 * delegate's result instead of running the default body. List members are readonly fields exposed
 * only through getters, so protobuf-net fills them by adding to the existing list, not by
 * assigning a new one.
 */
namespace GodBeast {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Two required varint ints; inside s_c_godBeast_redpoint each instance is one length-prefixed
    /// entry under tag 1. For example tp = 1, state = 0 gives the body 0x08 0x01 0x10 0x00, so the
    /// entry is 0x0A 0x04 followed by those four bytes.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"SingleRedPoint")]
    public class SingleRedPoint : ProtoBuf.IExtensible {
        
        private int _tp;
        private int _state;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Getter and setter hooks are separate fields, so hooking only one side leaves the other
        /// still reading or writing the private backing field directly.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_tp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_tp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_state;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_state;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public SingleRedPoint() {
            // With a hotfix assigned, the delegate receives the new instance after the field
            // initializers have already run, so _tp and _state are zero when it starts.
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        [ProtoMember(1, IsRequired=true, Name=@"tp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tp {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_tp;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._tp;
            }
            // A setter hotfix replaces the store entirely, and deserialization also assigns
            // through this setter, so an incoming tag 1 value reaches _tp only if the delegate
            // writes it.
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_tp;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._tp = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name=@"state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_state;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._state;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_state;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._state = value;
            }
        }
        
        /// <summary>
        /// The ref argument lets Extensible.GetExtensionObject put a newly created extension into
        /// extensionObject, so unknown fields read once are kept for later serialization of the
        /// same instance.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Holds only a repeated list of SingleRedPoint; an instance with an empty list serializes to
    /// zero bytes.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"s_c_godBeast_redpoint")]
    public class s_c_godBeast_redpoint : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Initialized at declaration, which runs before the constructor body, so the list exists
        /// even when the constructor hotfix returns early; being readonly, it stays the same list
        /// object for the life of the instance.
        /// </summary>
        private readonly System.Collections.Generic.List<SingleRedPoint> _list = new System.Collections.Generic.List<SingleRedPoint>();
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2072 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public s_c_godBeast_redpoint() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// Not required and not packed: each element is written as its own tag 1 entry, and an
        /// empty list writes nothing. Deserializing into an instance that already has entries
        /// appends the new ones after them.
        /// </summary>
        [ProtoMember(1, Name=@"list", DataFormat=ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SingleRedPoint> list {
            get {
                // A getter hotfix can return a different list; serialization and callers then see
                // that list, while _list stays untouched.
                XLua.__XLua_Gen_Delegate2072 hotfix = __Hotfix0_get_list;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._list;
            }
        }
        
        /// <summary>
        /// Same lazy extension storage as the other contracts; with createIfMissing false and no
        /// unknown fields read yet, the result can be null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// An int id paired with a long value, both required; used as the repeated element of
    /// s_c_godBeast_summary_data at tag 2.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"AttrNode")]
    public class AttrNode : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Holds the tag 1 value, written even when zero because the member is required.
        /// </summary>
        private int _attrId;
        private long _attrValue;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_attrId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_attrId;
        /// <summary>
        /// The long accessors use their own delegate fields and types, separate from the int ones,
        /// so a hotfix for attrValue must take and return long.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_attrValue;
        private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_attrValue;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public AttrNode() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        [ProtoMember(1, IsRequired=true, Name=@"attrId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int attrId {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_attrId;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._attrId;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_attrId;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._attrId = value;
            }
        }
        
        /// <summary>
        /// TwosComplement on a long is a plain varint: 2^35 takes six bytes (36 bits in 7-bit
        /// groups), and any negative value such as -1 takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name=@"attrValue", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long attrValue {
            get {
                XLua.__XLua_Gen_Delegate380 hotfix = __Hotfix0_get_attrValue;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._attrValue;
            }
            // A setter hotfix bypasses _attrValue, so a value decoded from the wire is lost unless
            // the delegate keeps it.
            set {
                XLua.__XLua_Gen_Delegate377 hotfix = __Hotfix0_set_attrValue;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._attrValue = value;
            }
        }
        
        /// <summary>
        /// Unknown fields inside an AttrNode entry are stored on that entry, not on the message
        /// that holds the list.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// A required int at tag 1, a repeated AttrNode list at tag 2 and a required bool at tag 3.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"s_c_godBeast_summary_data")]
    public class s_c_godBeast_summary_data : ProtoBuf.IExtensible {
        
        private int _stage;
        /// <summary>
        /// Created before the constructor body runs and never replaced, so attrList is never null
        /// unless a getter hotfix returns null.
        /// </summary>
        private readonly System.Collections.Generic.List<AttrNode> _attrList = new System.Collections.Generic.List<AttrNode>();
        /// <summary>
        /// Defaults to false until assigned or read from tag 3.
        /// </summary>
        private bool _canUpgradeStage;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_stage;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_stage;
        /// <summary>
        /// The list has a getter hook only; there is no setter to hook because callers change the
        /// list in place.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate2073 __Hotfix0_get_attrList;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_canUpgradeStage;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_canUpgradeStage;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// The constructor has no default body beyond the hotfix check; the list initializer has
        /// already run either way.
        /// </summary>
        public s_c_godBeast_summary_data() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// Required, so stage = 0 is still written as 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"stage", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int stage {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_stage;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._stage;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_stage;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._stage = value;
            }
        }
        
        /// <summary>
        /// Each AttrNode is a separate length-prefixed tag 2 entry; with no elements nothing is
        /// written for this tag.
        /// </summary>
        [ProtoMember(2, Name=@"attrList", DataFormat=ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<AttrNode> attrList {
            get {
                XLua.__XLua_Gen_Delegate2073 hotfix = __Hotfix0_get_attrList;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._attrList;
            }
        }
        
        /// <summary>
        /// DataFormat.Default on a bool writes a varint 0 or 1; because it is required, false is
        /// still sent as 0x18 0x00.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name=@"canUpgradeStage", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool canUpgradeStage {
            get {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_canUpgradeStage;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._canUpgradeStage;
            }
            set {
                // Assignments, including the one made during deserialization, go through this hook
                // first, so a hotfix that ignores value leaves _canUpgradeStage false.
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_canUpgradeStage;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._canUpgradeStage = value;
            }
        }
        
        /// <summary>
        /// Extension storage is created lazily only when protobuf-net or a caller asks with
        /// createIfMissing true.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Three required ints; used as the repeated element at tag 2 of s_c_godBeast_base_data.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"PosInfo")]
    public class PosInfo : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Backing fields start at zero; since all three members are required, even zeros are
        /// written on serialization.
        /// </summary>
        private int _pos;
        private int _state;
        private int _quality;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_pos;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_pos;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_state;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_state;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_quality;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_quality;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public PosInfo() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// Tag 1 key is 0x08; pos = 3 encodes as 0x08 0x03.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"pos", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int pos {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_pos;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._pos;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_pos;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._pos = value;
            }
        }
        
        /// <summary>
        /// Tag 2 varint; a value of 1 encodes as 0x10 0x01.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name=@"state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_state;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._state;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_state;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._state = value;
            }
        }
        
        /// <summary>
        /// Tag 3 varint, key 0x18, written even when quality is zero.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name=@"quality", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int quality {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_quality;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._quality;
            }
            // A setter hotfix decides whether _quality changes; this body is skipped entirely when
            // it is assigned.
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_quality;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._quality = value;
            }
        }
        
        /// <summary>
        /// Each PosInfo entry keeps its own unknown-field storage.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Two required ints at tags 1 and 2.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"c_s_godBeast_get_base_data")]
    public class c_s_godBeast_get_base_data : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Both backing fields start at zero, and both are sent even at zero because they are
        /// required.
        /// </summary>
        private int _tp;
        private int _stage;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_tp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_tp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_stage;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_stage;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public c_s_godBeast_get_base_data() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// Tag 1 varint; tp = 2 encodes as 0x08 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"tp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tp {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_tp;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._tp;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_tp;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._tp = value;
            }
        }
        
        /// <summary>
        /// stage is tag 2 here but tag 4 in s_c_godBeast_base_data, so each class must keep its own
        /// tag numbers; copying a ProtoMember line between them would change the wire layout.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name=@"stage", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int stage {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_stage;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._stage;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_stage;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._stage = value;
            }
        }
        
        /// <summary>
        /// Returns the delegate's result when hooked; otherwise the lazily stored extension.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Required ints at tags 1 and 4 surround two repeated fields at tags 2 and 3, each of which
    /// may be empty.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"s_c_godBeast_base_data")]
    public class s_c_godBeast_base_data : ProtoBuf.IExtensible {
        
        private int _tp;
        /// <summary>
        /// Readonly and initialized at declaration, so protobuf-net adds decoded PosInfo entries to
        /// this same list.
        /// </summary>
        private readonly System.Collections.Generic.List<PosInfo> _list = new System.Collections.Generic.List<PosInfo>();
        /// <summary>
        /// Also created before the constructor body, so suitIdList is available even after an early
        /// constructor hotfix return.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _suitIdList = new System.Collections.Generic.List<int>();
        private int _stage;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_tp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_tp;
        /// <summary>
        /// The two list getters have separate hooks, so hooking one leaves the other returning its
        /// private list.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate2074 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_suitIdList;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_stage;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_stage;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Field initializers for both lists have already run when this check happens.
        /// </summary>
        public s_c_godBeast_base_data() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        [ProtoMember(1, IsRequired=true, Name=@"tp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tp {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_tp;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._tp;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_tp;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._tp = value;
            }
        }
        
        /// <summary>
        /// Each PosInfo is a separate length-prefixed tag 2 entry, appended in wire order.
        /// </summary>
        [ProtoMember(2, Name=@"list", DataFormat=ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PosInfo> list {
            get {
                XLua.__XLua_Gen_Delegate2074 hotfix = __Hotfix0_get_list;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._list;
            }
        }
        
        /// <summary>
        /// Unpacked repeated varints: the list [5, 7] is written as 0x18 0x05 0x18 0x07, one key
        /// per element; an empty list writes nothing.
        /// </summary>
        [ProtoMember(3, Name=@"suitIdList", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> suitIdList {
            get {
                XLua.__XLua_Gen_Delegate452 hotfix = __Hotfix0_get_suitIdList;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._suitIdList;
            }
        }
        
        /// <summary>
        /// Tag 4 key is 0x20; stage = 0 is still written as 0x20 0x00 because the member is
        /// required.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name=@"stage", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int stage {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_stage;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._stage;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_stage;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._stage = value;
            }
        }
        
        /// <summary>
        /// Unknown tags beyond 1 to 4 land in extensionObject once it has been created.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One required varint at tag 1, so even a zero value gives the two bytes 0x08 0x00 and the
    /// serialized body is never empty.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"c_s_godBeast_active")]
    public class c_s_godBeast_active : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Starts at zero and is written at tag 1 whatever its value.
        /// </summary>
        private int _id;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public c_s_godBeast_active() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// The same tag, type and required flag as s_c_godBeast_refresh_quality_fail.id, so
        /// identical bytes decode as either class; which class to parse into has to be chosen
        /// before decoding.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_id;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._id;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_id;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._id = value;
            }
        }
        
        /// <summary>
        /// As in the other contracts, an assigned hotfix fully replaces the extension lookup.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Two required ints at tags 1 and 2.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"c_s_godBeast_refresh_quality")]
    public class c_s_godBeast_refresh_quality : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Both start at zero; with id = 4 and rtp = 1 the body is 0x08 0x04 0x10 0x01.
        /// </summary>
        private int _id;
        private int _rtp;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_rtp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_rtp;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public c_s_godBeast_refresh_quality() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        [ProtoMember(1, IsRequired=true, Name=@"id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_id;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._id;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_id;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._id = value;
            }
        }
        
        /// <summary>
        /// Tag 2 varint; a negative rtp would take ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name=@"rtp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int rtp {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_rtp;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._rtp;
            }
            // When hooked, the delegate receives value and this instance; _rtp is written only by
            // the default path.
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_rtp;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._rtp = value;
            }
        }
        
        /// <summary>
        /// The lookup stores into extensionObject through ref, so later calls on the same instance
        /// see the same object.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// A single required int at tag 1; its layout matches c_s_godBeast_active, so the message type
    /// must be fixed before the bytes are parsed.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"s_c_godBeast_refresh_quality_fail")]
    public class s_c_godBeast_refresh_quality_fail : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Default zero, and still serialized as 0x08 0x00 because the member is required.
        /// </summary>
        private int _id;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public s_c_godBeast_refresh_quality_fail() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// Deserialization assigns through this setter, so a setter hotfix also governs the value
        /// decoded from tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_id;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._id;
            }
            // A setter hotfix skips the assignment to _id below; the getter then reports whatever
            // _id already held unless it is also hooked.
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_id;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._id = value;
            }
        }
        
        /// <summary>
        /// Without a hotfix, unknown fields read for this message are kept in extensionObject,
        /// created only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

/*
 * Two protobuf-net message contracts whose constructors, property accessors and extension lookup
 * each first read a static XLua hotfix delegate and, when one is assigned, hand the whole call to
 * it and return. With no hotfix assigned, properties read and write private backing fields, and
 * fields the reader does not recognise are kept in a lazily created extension object. protobuf-net
 * reads and writes through the tagged properties, so an assigned hotfix also decides what is
 * serialized and deserialized. SrvAward carries a CommonSpace.ItemNode as an embedded message.
 */
namespace GameActivity2 {
    using System;
    using ProtoBuf;
    
    
    /// <summary>
    /// Three int fields at tags 1 to 3, all required, so each is written even when zero; for
    /// example nCount = 300 becomes 0x10 0xAC 0x02, the key (2 &lt;&lt; 3) | 0 followed by the
    /// varint of 300.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"CommonAwardStu")]
    public class CommonAwardStu : ProtoBuf.IExtensible {
        
        private int _nItemID;
        private int _nCount;
        private int _nBind;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// These delegates are static, so assigning one changes the member for every instance of
        /// the class at once; while a field stays null the default body below it runs.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBind;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBind;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public CommonAwardStu() {
            // Copying the static field into a local means the null check and the call use the same
            // delegate, even if the field is reassigned between them. Field initializers have
            // already run before this body, so returning early skips nothing.
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        /// <summary>
        /// TwosComplement writes a plain varint, so negative values take ten bytes; because the
        /// field is required, nItemID = 0 is still written as 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"nItemID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nItemID;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._nItemID;
            }
            set {
                // When a setter hotfix is assigned, _nItemID is not written here; unless the
                // delegate stores the value itself or a getter hotfix is also assigned, the getter
                // keeps returning the old field value.
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nItemID;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._nItemID = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name=@"nCount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nCount {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCount;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._nCount;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCount;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._nCount = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name=@"nBind", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nBind {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nBind;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._nBind;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nBind;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._nBind = value;
            }
        }
        
        /// <summary>
        /// protobuf-net calls this to hold fields it does not recognise; passing the field by ref
        /// lets Extensible.GetExtensionObject create and store the object only when createIfMissing
        /// is true, so a lookup with false before anything was stored can return null.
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
    /// Two required ints followed by one embedded message at tag 3.
    /// </summary>
    [Serializable()]
    [ProtoContract(Name=@"SrvAward")]
    public class SrvAward : ProtoBuf.IExtensible {
        
        private int _nActionCount;
        private int _nState;
        private CommonSpace.ItemNode _item;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nActionCount;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nActionCount;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate2075 __Hotfix0_get_item;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_item;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public SrvAward() {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if ((hotfix != null)) {
                hotfix(this);
                return;
            }
        }
        
        [ProtoMember(1, IsRequired=true, Name=@"nActionCount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nActionCount {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nActionCount;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._nActionCount;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nActionCount;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._nActionCount = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name=@"nState", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nState {
            get {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._nState;
            }
            set {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._nState = value;
            }
        }
        
        /// <summary>
        /// DataFormat.Default on a class type writes item as a length-prefixed embedded message;
        /// _item starts as null because the constructor never assigns it.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name=@"item", DataFormat=ProtoBuf.DataFormat.Default)]
        public CommonSpace.ItemNode item {
            get {
                XLua.__XLua_Gen_Delegate2075 hotfix = __Hotfix0_get_item;
                if ((hotfix != null)) {
                    return hotfix(this);
                }
                return this._item;
            }
            set {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_item;
                if ((hotfix != null)) {
                    hotfix(this, value);
                    return;
                }
                this._item = value;
            }
        }
        
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if ((hotfix != null)) {
                return hotfix(this, createIfMissing);
            }
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

/*
 * Defines three protobuf-net message contracts. One message carries two integers and a flag, and
 * the other two each carry a single integer under field number 1. Every field is marked required,
 * so each is written on every serialization even when it holds 0 or false. Each constructor and
 * accessor first checks a static delegate field of its class, forwards to it when it is non-null,
 * and otherwise reads or writes a plain backing field.
 */
namespace jqfb
{
    /// <summary>Msg_S2C_OpenPanel</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_OpenPanel")]
    public class Msg_S2C_OpenPanel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// These static slots apply to every instance of the class. When a slot is non-null, its
        /// delegate runs in place of the member's own body.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_enterNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_enterNum;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bSweep;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bSweep;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Because this field is required, the serializer always writes it, even a default of 0,
        /// and rejects incoming messages that lack it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int copyId
        {
            get
            {
                var hotfix = __Hotfix0_get_copyId;
                if (hotfix != null) return hotfix(this);
                // The backing field is a plain int, so an unset value and an explicit 0 look the
                // same to callers.
                return this._copyId;
            }
            set
            {
                var hotfix = __Hotfix0_set_copyId;
                if (hotfix != null) { hotfix(this, value); return; }
                this._copyId = value;
            }
        }
        /// <summary>
        /// Field 2 follows the same rules as copyId: required and varint-encoded, where a negative
        /// value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"enterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int enterNum
        {
            get
            {
                var hotfix = __Hotfix0_get_enterNum;
                if (hotfix != null) return hotfix(this);
                return this._enterNum;
            }
            set
            {
                var hotfix = __Hotfix0_set_enterNum;
                if (hotfix != null) { hotfix(this, value); return; }
                this._enterNum = value;
            }
        }
        /// <summary>是否已经扫荡</summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"bSweep", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bSweep
        {
            get
            {
                var hotfix = __Hotfix0_get_bSweep;
                if (hotfix != null) return hotfix(this);
                // The default is false until a value is assigned or read from the wire.
                return this._bSweep;
            }
            set
            {
                var hotfix = __Hotfix0_set_bSweep;
                if (hotfix != null) { hotfix(this, value); return; }
                this._bSweep = value;
            }
        }
        /// <summary>
        /// The backing fields have no initializers, so a new message holds 0, 0 and false.
        /// </summary>
        private int _copyId;
        private int _enterNum;
        private bool _bSweep;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // The extension store is created lazily, and only when createIfMissing is true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Since no field initializers exist, a constructor hook sees every backing field at its
        /// default.
        /// </summary>
        public Msg_S2C_OpenPanel()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    
    /// <summary>
    /// This request carries one required integer under field number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_EnterCopy")]
    public class Msg_C2S_EnterCopy : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int copyId
        {
            get
            {
                var hotfix = __Hotfix0_get_copyId;
                if (hotfix != null) return hotfix(this);
                // The getter hook, when present, fully replaces this read, so _copyId may be
                // bypassed.
                return this._copyId;
            }
            set
            {
                var hotfix = __Hotfix0_set_copyId;
                if (hotfix != null) { hotfix(this, value); return; }
                this._copyId = value;
            }
        }
        /// <summary>
        /// This backing field starts at 0. Being required, it is sent even when left at that value.
        /// </summary>
        private int _copyId;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        public Msg_C2S_EnterCopy()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    
    /// <summary>请求扫荡</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_SweepCopy")]
    public class Msg_C2S_SweepCopy : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class has the same shape as Msg_C2S_EnterCopy but is a separate contract with its
        /// own hook slots, so a hook installed on one does not affect the other.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int copyId
        {
            get
            {
                var hotfix = __Hotfix0_get_copyId;
                if (hotfix != null) return hotfix(this);
                return this._copyId;
            }
            set
            {
                var hotfix = __Hotfix0_set_copyId;
                if (hotfix != null) { hotfix(this, value); return; }
                this._copyId = value;
            }
        }
        /// <summary>
        /// As with the other messages, an unassigned copyId is sent as 0 rather than omitted.
        /// </summary>
        private int _copyId;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // Unknown fields read from the wire are kept in extensionObject through this helper.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        public Msg_C2S_SweepCopy()
        {
            // The hook, if set, runs after the backing fields are zeroed and can assign initial
            // values.
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    
}

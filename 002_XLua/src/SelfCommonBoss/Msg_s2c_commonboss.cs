/*
 * Defines two protobuf-net contracts. S_C_LeadPanleInfo carries a list of BossInfoStu records
 * together with a boss type and a current and maximum value. C_S_UseWearyItem carries only a boss
 * type. Every constructor and accessor first checks its static XLua delegate and, when that
 * delegate is set, returns or stores through it instead of the backing field.
 */
namespace SelfCommonBoss
{
    /// <summary>
    /// Tag 1 is the repeated list and tags 2 to 4 are required ints. Nothing here relates nCurWeary
    /// to nMaxWeary, so a current value above the maximum, or a negative one, passes through
    /// encoding and decoding unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_LeadPanleInfo")]
    public class S_C_LeadPanleInfo :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// There is only a getter hook for the list because the property has no setter; each of the
        /// three int fields has both hooks.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate1955 __Hotfix0_get_leadPanleInfo;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBossType;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBossType;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCurWeary;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCurWeary;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMaxWeary;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMaxWeary;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_LeadPanleInfo()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        /// <summary>
        /// The element layout on the wire comes from the BossInfoStu contract, not from this class.
        /// Each element is length-delimited under key byte 0x0A (tag 1, wire type 2), and the list
        /// starts empty and is never reassigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossInfoStu> _leadPanleInfo = new global::System.Collections.Generic.List<BossInfoStu>();

        [global::ProtoBuf.ProtoMember(1, Name = @"leadPanleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossInfoStu> leadPanleInfo
        {
            get
            {
                if (__Hotfix0_get_leadPanleInfo != null)
                {
                    return __Hotfix0_get_leadPanleInfo(this);
                }
                return _leadPanleInfo;
            }
        }

        private int _nBossType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nBossType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBossType
        {
            get
            {
                if (__Hotfix0_get_nBossType != null)
                {
                    return __Hotfix0_get_nBossType(this);
                }
                return _nBossType;
            }
            set
            {
                if (__Hotfix0_set_nBossType != null)
                {
                    __Hotfix0_set_nBossType(this, value);
                    return;
                }
                _nBossType = value;
            }
        }
        private int _nCurWeary;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCurWeary", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurWeary
        {
            get
            {
                if (__Hotfix0_get_nCurWeary != null)
                {
                    return __Hotfix0_get_nCurWeary(this);
                }
                return _nCurWeary;
            }
            set
            {
                if (__Hotfix0_set_nCurWeary != null)
                {
                    __Hotfix0_set_nCurWeary(this, value);
                    return;
                }
                _nCurWeary = value;
            }
        }
        private int _nMaxWeary;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nMaxWeary", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxWeary
        {
            get
            {
                if (__Hotfix0_get_nMaxWeary != null)
                {
                    return __Hotfix0_get_nMaxWeary(this);
                }
                return _nMaxWeary;
            }
            set
            {
                if (__Hotfix0_set_nMaxWeary != null)
                {
                    __Hotfix0_set_nMaxWeary(this, value);
                    return;
                }
                _nMaxWeary = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            // Unknown fields read while decoding are kept in this buffer, so re-encoding the
            // message writes them back out alongside the known ones.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Client-to-server request whose whole payload is the boss type on tag 1, so a value of 2
    /// encodes as the two bytes 0x08 0x02. It shares the nBossType name with S_C_LeadPanleInfo, but
    /// there the field sits on tag 2, so the two messages cannot be decoded as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_UseWearyItem")]
    public class C_S_UseWearyItem :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBossType;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBossType;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public C_S_UseWearyItem()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _nBossType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nBossType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBossType
        {
            get
            {
                if (__Hotfix0_get_nBossType != null)
                {
                    return __Hotfix0_get_nBossType(this);
                }
                return _nBossType;
            }
            set
            {
                if (__Hotfix0_set_nBossType != null)
                {
                    __Hotfix0_set_nBossType(this, value);
                    return;
                }
                // Reached only when no setter hook is assigned. This is the sole place the
                // unhooked path stores the value that the getter above returns.
                _nBossType = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Defines the protobuf-net contracts for secret-boss messages. sSecretBossInfo is the shared
 * record of three required ints. Two messages hold a repeated list of those records on tag 1, one
 * holds a single required record on tag 1, and the two C2S classes each hold only a required boss
 * id. Each constructor and accessor defers to its static XLua delegate when that delegate is set,
 * and otherwise reads or writes the instance's backing field.
 */
namespace SecretBoss
{
    /// <summary>
    /// Record reused by three of the messages below, either as a list element or as a single
    /// member, so changing its tags or field types changes the wire format of all three together.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSecretBossInfo")]
    public class sSecretBossInfo :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// Getter and setter hooks come in a pair for each scalar field, and each half is checked
        /// on its own, so hooking one does not affect the other.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nReliveTime;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nReliveTime;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIsRefresh;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIsRefresh;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public sSecretBossInfo()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _nSecretBossID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSecretBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSecretBossID
        {
            get
            {
                if (__Hotfix0_get_nSecretBossID != null)
                {
                    return __Hotfix0_get_nSecretBossID(this);
                }
                return _nSecretBossID;
            }
            set
            {
                if (__Hotfix0_set_nSecretBossID != null)
                {
                    __Hotfix0_set_nSecretBossID(this, value);
                    return;
                }
                _nSecretBossID = value;
            }
        }
        private int _nReliveTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nReliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReliveTime
        {
            get
            {
                if (__Hotfix0_get_nReliveTime != null)
                {
                    return __Hotfix0_get_nReliveTime(this);
                }
                return _nReliveTime;
            }
            set
            {
                if (__Hotfix0_set_nReliveTime != null)
                {
                    // protobuf-net reads and writes this member through the property, so a hooked
                    // setter also receives the values decoded from incoming bytes, and with the
                    // early return below those values never reach _nReliveTime.
                    __Hotfix0_set_nReliveTime(this, value);
                    return;
                }
                _nReliveTime = value;
            }
        }
        private int _nIsRefresh;

        /// <summary>
        /// Carried as an int rather than a bool, so any value the peer sends, not only 0 or 1, is
        /// kept as is. A value of 1 encodes as the two bytes 0x18 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nIsRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIsRefresh
        {
            get
            {
                if (__Hotfix0_get_nIsRefresh != null)
                {
                    return __Hotfix0_get_nIsRefresh(this);
                }
                return _nIsRefresh;
            }
            set
            {
                if (__Hotfix0_set_nIsRefresh != null)
                {
                    __Hotfix0_set_nIsRefresh(this, value);
                    return;
                }
                _nIsRefresh = value;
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

    /// <summary>
    /// Carries zero or more boss records on tag 1 and has no other fields. A message with no
    /// entries therefore encodes to zero bytes and decodes to an empty list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_SecretBoss_Notify_SecretBossInfo")]
    public class Msg_S2C_SecretBoss_Notify_SecretBossInfo :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// Same generated delegate type as the list getter hook in
        /// Msg_S2C_SecretBoss_LeadPanleInfo, because both properties return
        /// List&lt;sSecretBossInfo&gt;. The slots themselves are separate static fields.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate1956 __Hotfix0_get_secretBossInfo;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_SecretBoss_Notify_SecretBossInfo()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        /// <summary>
        /// Readonly and initialised here, so the reference cannot be swapped. Decoding into an
        /// existing instance appends to whatever the list already holds, so clear it first when
        /// reusing an instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSecretBossInfo> _secretBossInfo = new global::System.Collections.Generic.List<sSecretBossInfo>();

        [global::ProtoBuf.ProtoMember(1, Name = @"secretBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSecretBossInfo> secretBossInfo
        {
            get
            {
                if (__Hotfix0_get_secretBossInfo != null)
                {
                    return __Hotfix0_get_secretBossInfo(this);
                }
                return _secretBossInfo;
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

    /// <summary>
    /// Client-to-server request whose only content is the boss id on tag 1. An id of 5 encodes as
    /// 0x08 0x05, and because the field is required, an id of 0 still produces 0x08 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_SecretBoss_Notify_EnterScene")]
    public class Msg_C2S_SecretBoss_Notify_EnterScene :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_SecretBoss_Notify_EnterScene()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _nSecretBossID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSecretBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSecretBossID
        {
            get
            {
                if (__Hotfix0_get_nSecretBossID != null)
                {
                    return __Hotfix0_get_nSecretBossID(this);
                }
                return _nSecretBossID;
            }
            set
            {
                if (__Hotfix0_set_nSecretBossID != null)
                {
                    __Hotfix0_set_nSecretBossID(this, value);
                    return;
                }
                _nSecretBossID = value;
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

    /// <summary>
    /// Same field name, tag and format as the non-group request above, so their encoded bytes are
    /// identical and the payload alone cannot tell the two apart; which one is meant has to be
    /// known outside the message body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_SecretBoss_Notify_EnterScene_Group")]
    public class Msg_C2S_SecretBoss_Notify_EnterScene_Group :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSecretBossID;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_SecretBoss_Notify_EnterScene_Group()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _nSecretBossID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSecretBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSecretBossID
        {
            get
            {
                if (__Hotfix0_get_nSecretBossID != null)
                {
                    return __Hotfix0_get_nSecretBossID(this);
                }
                return _nSecretBossID;
            }
            set
            {
                if (__Hotfix0_set_nSecretBossID != null)
                {
                    __Hotfix0_set_nSecretBossID(this, value);
                    return;
                }
                _nSecretBossID = value;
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

    /// <summary>
    /// Same wire layout as Msg_S2C_SecretBoss_Notify_SecretBossInfo, a repeated sSecretBossInfo on
    /// tag 1; only the contract name and property name differ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_SecretBoss_LeadPanleInfo")]
    public class Msg_S2C_SecretBoss_LeadPanleInfo :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate1956 __Hotfix0_get_leadPanleInfo;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_SecretBoss_LeadPanleInfo()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        /// <summary>
        /// Each instance builds its own list here, and decoding creates new record objects. Records
        /// decoded into this message are therefore separate from those in any other message, even
        /// when their values are equal.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSecretBossInfo> _leadPanleInfo = new global::System.Collections.Generic.List<sSecretBossInfo>();

        [global::ProtoBuf.ProtoMember(1, Name = @"leadPanleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSecretBossInfo> leadPanleInfo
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

    /// <summary>
    /// Holds one boss record instead of a list. Unlike the list-based messages its backing field
    /// starts null, so code reading singleleadPanleInfo on a freshly constructed instance must
    /// expect null until a value is assigned or decoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_SecretBoss_SingleLeadPanleInfo")]
    public class Msg_S2C_SecretBoss_SingleLeadPanleInfo :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate1957 __Hotfix0_get_singleleadPanleInfo;
        /// <summary>
        /// Unlike the list messages, this member also has a setter hook, because the property can
        /// be replaced as a whole.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate5 __Hotfix0_set_singleleadPanleInfo;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_SecretBoss_SingleLeadPanleInfo()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private sSecretBossInfo _singleleadPanleInfo;

        /// <summary>
        /// DataFormat.Default writes the record as a length-delimited nested message: key byte 0x0A
        /// (tag 1, wire type 2), then a length, then the record's own tagged fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"singleleadPanleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sSecretBossInfo singleleadPanleInfo
        {
            get
            {
                if (__Hotfix0_get_singleleadPanleInfo != null)
                {
                    return __Hotfix0_get_singleleadPanleInfo(this);
                }
                return _singleleadPanleInfo;
            }
            set
            {
                if (__Hotfix0_set_singleleadPanleInfo != null)
                {
                    __Hotfix0_set_singleleadPanleInfo(this, value);
                    return;
                }
                // Stores the reference itself, so the record object is shared with the caller, and
                // later changes made through either reference show up in this message.
                _singleleadPanleInfo = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                // A hooked lookup bypasses extensionObject completely. Unknown fields stored
                // earlier by the default path stay in the field but are no longer returned.
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

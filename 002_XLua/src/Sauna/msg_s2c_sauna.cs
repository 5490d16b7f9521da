/*
 * Defines the protobuf-net contracts for a sauna main-info message and the boat entries it
 * carries. Decoding produces a Msg_S2C_Sauna_Update_Main_Info, and each repeated tag-4 entry on
 * the wire becomes one BoatInfo in its boatList. Every constructor, property accessor and
 * extension lookup first checks a matching static XLua delegate field. When that field is
 * assigned, the call and the instance go to the delegate instead of the backing field. Because the
 * delegate fields are static, assigning one changes the behaviour of every instance of that class
 * at once, including instances the serializer creates while decoding.
 */
namespace Sauna
{
    /// <summary>
    /// Three required int fields on tags 1 to 3, each written as a plain varint. IsRequired is
    /// true, so a zero is still emitted rather than left out: a boat with id 0 still puts the bytes
    /// 0x08 0x00 on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BoatInfo")]
    public class BoatInfo :
        global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Static hook slots shared by every BoatInfo. Each stays null until something assigns it,
        /// and while it is null the member it guards runs its own C# body.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// The int getter hooks here and in the other message classes share one generated delegate
        /// type that takes the instance and yields an int, so the type alone does not tie a hook to
        /// the field it replaces.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_remainTime;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_remainTime;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_dress;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_dress;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public BoatInfo()
        {
            // Field initializers have already run by this point, so a hooked constructor sees an
            // instance whose fields hold their defaults. The hook is the constructor's only work.
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                if (__Hotfix0_get_id != null)
                {
                    // When hooked, the delegate's result is what callers and the serializer see;
                    // _id is not read at all, so the two can differ.
                    return __Hotfix0_get_id(this);
                }
                return _id;
            }
            set
            {
                if (__Hotfix0_set_id != null)
                {
                    __Hotfix0_set_id(this, value);
                    // The early return means a hooked setter leaves _id untouched. If the getter
                    // is not hooked as well, reading id afterwards still returns the old field
                    // value.
                    return;
                }
                _id = value;
            }
        }
        private int _remainTime;

        /// <summary>
        /// Encoded as key byte 0x10 (tag 2, varint) followed by the value, so 300 becomes 0x10 0xAC
        /// 0x02. Under TwosComplement a negative value such as -1 is sign-extended to ten varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainTime
        {
            get
            {
                if (__Hotfix0_get_remainTime != null)
                {
                    return __Hotfix0_get_remainTime(this);
                }
                return _remainTime;
            }
            set
            {
                if (__Hotfix0_set_remainTime != null)
                {
                    __Hotfix0_set_remainTime(this, value);
                    return;
                }
                _remainTime = value;
            }
        }
        private int _dress;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"dress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dress
        {
            get
            {
                if (__Hotfix0_get_dress != null)
                {
                    return __Hotfix0_get_dress(this);
                }
                return _dress;
            }
            set
            {
                if (__Hotfix0_set_dress != null)
                {
                    __Hotfix0_set_dress(this, value);
                    return;
                }
                _dress = value;
            }
        }
        /// <summary>
        /// Holds fields the decoder does not recognise. It starts null and is created only on
        /// demand through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. The
        /// protobuf-net helper creates a buffer in extensionObject when it is null and
        /// createIfMissing is true; otherwise it returns whatever is stored, which may be null.
        /// </summary>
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
    /// Top-level message with four required ints on tags 1, 2, 3 and 5 plus the repeated boat list
    /// on tag 4. Fields are matched on the wire by tag number, not by declaration order, so
    /// renumbering any of them breaks agreement with the peer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Sauna_Update_Main_Info")]
    public class Msg_S2C_Sauna_Update_Main_Info :
        global::ProtoBuf.IExtensible
    {
        private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLoveSign;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLoveSign;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBoatSign;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBoatSign;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLoveRate;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLoveRate;
        /// <summary>
        /// The boat list has a getter hook but no setter hook, matching the get-only property
        /// below.
        /// </summary>
        private static global::XLua.__XLua_Gen_Delegate1958 __Hotfix0_get_boatList;
        private static global::XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bossRefreshTime;
        private static global::XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bossRefreshTime;
        private static global::XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Sauna_Update_Main_Info()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        private int _nLoveSign;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nLoveSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLoveSign
        {
            get
            {
                if (__Hotfix0_get_nLoveSign != null)
                {
                    return __Hotfix0_get_nLoveSign(this);
                }
                return _nLoveSign;
            }
            set
            {
                if (__Hotfix0_set_nLoveSign != null)
                {
                    __Hotfix0_set_nLoveSign(this, value);
                    return;
                }
                _nLoveSign = value;
            }
        }
        private int _nBoatSign;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nBoatSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBoatSign
        {
            get
            {
                if (__Hotfix0_get_nBoatSign != null)
                {
                    return __Hotfix0_get_nBoatSign(this);
                }
                return _nBoatSign;
            }
            set
            {
                if (__Hotfix0_set_nBoatSign != null)
                {
                    __Hotfix0_set_nBoatSign(this, value);
                    return;
                }
                _nBoatSign = value;
            }
        }
        private int _nLoveRate;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nLoveRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLoveRate
        {
            get
            {
                if (__Hotfix0_get_nLoveRate != null)
                {
                    return __Hotfix0_get_nLoveRate(this);
                }
                return _nLoveRate;
            }
            set
            {
                if (__Hotfix0_set_nLoveRate != null)
                {
                    __Hotfix0_set_nLoveRate(this, value);
                    return;
                }
                _nLoveRate = value;
            }
        }
        /// <summary>
        /// Created once per instance and never replaced, so without a hook boatList is never null
        /// and starts empty. A message with no tag-4 entries leaves it at zero items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BoatInfo> _boatList = new global::System.Collections.Generic.List<BoatInfo>();

        /// <summary>
        /// Each BoatInfo is written as its own length-delimited entry with key byte 0x22 (tag 4,
        /// wire type 2). With no setter, decoded boats are added to the list this getter returns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"boatList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoatInfo> boatList
        {
            get
            {
                if (__Hotfix0_get_boatList != null)
                {
                    return __Hotfix0_get_boatList(this);
                }
                return _boatList;
            }
        }

        private int _bossRefreshTime;

        /// <summary>
        /// Tag 5 is declared after the list, but class order has no effect on matching;
        /// protobuf-net writes members in ascending tag order, so this value follows the boat
        /// entries on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"bossRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossRefreshTime
        {
            get
            {
                if (__Hotfix0_get_bossRefreshTime != null)
                {
                    return __Hotfix0_get_bossRefreshTime(this);
                }
                return _bossRefreshTime;
            }
            set
            {
                if (__Hotfix0_set_bossRefreshTime != null)
                {
                    __Hotfix0_set_bossRefreshTime(this, value);
                    return;
                }
                _bossRefreshTime = value;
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

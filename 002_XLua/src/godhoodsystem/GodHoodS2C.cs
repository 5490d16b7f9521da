/*
 * Defines eight protobuf-net message types that nest into one another. Three panel messages each
 * carry a repeated list of posInfo entries, allLockInfo carries a repeated list of lockInfo
 * entries, and the rest hold only scalar integers. panelInfo_shehun alone has an optional field: a
 * nullable long whose presence is tracked by ceSpecified and read through protobuf-net's
 * ShouldSerialize and Reset naming convention. Every accessor, extension lookup and constructor
 * reads its own private static XLua delegate into a local; when that delegate is non-null, the
 * whole call goes to it and the backing field is bypassed. With all delegates null, the types
 * behave as ordinary serializable records.
 */
namespace godhoodsystem
{
    /// <summary>
    /// 打开界面的  
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"panelInfo_liehun")]
    public class panelInfo_liehun : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created with the instance and the readonly field is never rebound, so there
        /// is no setter. protobuf-net fills a get-only list by adding to it, so reading a second
        /// payload into the same object appends rather than replaces. As a repeated field it has no
        /// IsRequired, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<posInfo> _info = new global::System.Collections.Generic.List<posInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<posInfo> info
        {
            get
            {
                // A get hotfix may return a list other than _info. Callers that add or remove
                // through info then change that list, and _info is left as it was.
                var hotfix = __Hotfix0_get_info;
                if (hotfix != null) return hotfix(this);
                return _info;
            }
        }

        private int _consumegold;
        /// <summary>
        /// Required, so zero is still written. The setter accepts negative amounts, and each costs
        /// ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"consumegold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int consumegold
        {
            get
            {
                var hotfix = __Hotfix0_get_consumegold;
                if (hotfix != null) return hotfix(this);
                return _consumegold;
            }
            set
            {
                var hotfix = __Hotfix0_set_consumegold;
                // When a set hotfix is present the backing field is not touched, so a later get
                // without a get hotfix returns the old value.
                if (hotfix != null) { hotfix(this, value); return; }
                _consumegold = value;
            }
        }
        private int _consumecrystal;
        /// <summary>
        /// Same pattern as consumegold under tag 3; the two amounts are independent and no code
        /// here relates them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"consumecrystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int consumecrystal
        {
            get
            {
                var hotfix = __Hotfix0_get_consumecrystal;
                if (hotfix != null) return hotfix(this);
                return _consumecrystal;
            }
            set
            {
                var hotfix = __Hotfix0_set_consumecrystal;
                if (hotfix != null) { hotfix(this, value); return; }
                _consumecrystal = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// extensionObject stays null until the protobuf-net helper is called with createIfMissing
        /// true. It then holds fields this contract does not declare so they can be written back
        /// out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// get_info's delegate returns a list of posInfo; the liehun, cangku and shehun types all
        /// declare this same delegate type for it.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1861 __Hotfix0_get_info;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_consumegold;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_consumegold;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_consumecrystal;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_consumecrystal;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public panelInfo_liehun()
        {
            // Field initializers, including the new _info list, run before this body, so a
            // constructor hotfix receives an object whose list already exists.
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// Holds nothing but the repeated posInfo list, so an instance with an empty list serializes to
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"panelInfo_cangku")]
    public class panelInfo_cangku : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<posInfo> _info = new global::System.Collections.Generic.List<posInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<posInfo> info
        {
            get
            {
                var hotfix = __Hotfix0_get_info;
                if (hotfix != null) return hotfix(this);
                return _info;
            }
        }

        /// <summary>
        /// As in the other types, this slot is per instance and stays null unless an extension is
        /// requested with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1861 __Hotfix0_get_info;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public panelInfo_cangku()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// posInfo is the element type shared by the liehun, cangku and shehun lists. All nine of its
    /// integers are required, so each entry carries every tag from 1 to 9 even when a value is
    /// zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"posInfo")]
    public class posInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each backing field starts at zero, and the setters store any int without range checks.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                var hotfix = __Hotfix0_get_type;
                if (hotfix != null) return hotfix(this);
                return _type;
            }
            set
            {
                var hotfix = __Hotfix0_set_type;
                if (hotfix != null) { hotfix(this, value); return; }
                _type = value;
            }
        }
        private int _pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get
            {
                var hotfix = __Hotfix0_get_pos;
                if (hotfix != null) return hotfix(this);
                return _pos;
            }
            set
            {
                var hotfix = __Hotfix0_set_pos;
                if (hotfix != null) { hotfix(this, value); return; }
                _pos = value;
            }
        }
        /// <summary>
        /// The TwosComplement varint grows with magnitude: an item id under 128 fits in one byte,
        /// and one from 128 up to 16383 takes two.
        /// </summary>
        private int _itemid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemid
        {
            get
            {
                var hotfix = __Hotfix0_get_itemid;
                if (hotfix != null) return hotfix(this);
                return _itemid;
            }
            set
            {
                var hotfix = __Hotfix0_set_itemid;
                if (hotfix != null) { hotfix(this, value); return; }
                _itemid = value;
            }
        }
        /// <summary>
        /// level, like every field here, is held as received; no code links it to curexp, maxexp or
        /// the lock fields.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get
            {
                var hotfix = __Hotfix0_get_level;
                if (hotfix != null) return hotfix(this);
                return _level;
            }
            set
            {
                var hotfix = __Hotfix0_set_level;
                if (hotfix != null) { hotfix(this, value); return; }
                _level = value;
            }
        }
        private int _curexp;
        /// <summary>
        /// Nothing ties curexp to maxexp: either can be set above, below or equal to the other, and
        /// a maxexp of zero is stored like any other value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"curexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curexp
        {
            get
            {
                var hotfix = __Hotfix0_get_curexp;
                if (hotfix != null) return hotfix(this);
                return _curexp;
            }
            set
            {
                var hotfix = __Hotfix0_set_curexp;
                if (hotfix != null) { hotfix(this, value); return; }
                _curexp = value;
            }
        }
        private int _maxexp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"maxexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxexp
        {
            get
            {
                var hotfix = __Hotfix0_get_maxexp;
                if (hotfix != null) return hotfix(this);
                return _maxexp;
            }
            set
            {
                var hotfix = __Hotfix0_set_maxexp;
                if (hotfix != null) { hotfix(this, value); return; }
                _maxexp = value;
            }
        }
        private int _locklevel;
        /// <summary>
        /// locklevel, lockvip and lockachievement are three independent required ints under tags 7,
        /// 8 and 9; the class holds them without interpreting them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"locklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int locklevel
        {
            get
            {
                var hotfix = __Hotfix0_get_locklevel;
                if (hotfix != null) return hotfix(this);
                return _locklevel;
            }
            set
            {
                var hotfix = __Hotfix0_set_locklevel;
                if (hotfix != null) { hotfix(this, value); return; }
                _locklevel = value;
            }
        }
        private int _lockvip;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"lockvip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lockvip
        {
            get
            {
                var hotfix = __Hotfix0_get_lockvip;
                if (hotfix != null) return hotfix(this);
                return _lockvip;
            }
            set
            {
                var hotfix = __Hotfix0_set_lockvip;
                if (hotfix != null) { hotfix(this, value); return; }
                _lockvip = value;
            }
        }
        private int _lockachievement;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"lockachievement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lockachievement
        {
            get
            {
                var hotfix = __Hotfix0_get_lockachievement;
                if (hotfix != null) return hotfix(this);
                return _lockachievement;
            }
            set
            {
                var hotfix = __Hotfix0_set_lockachievement;
                if (hotfix != null) { hotfix(this, value); return; }
                _lockachievement = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        /// <summary>
        /// Each property has its own get and set delegate. The int getters share one delegate type
        /// (instance in, int out) and the setters share another (instance and int in, nothing out).
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_type;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_type;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_pos;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_pos;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_itemid;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_itemid;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_level;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_level;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_curexp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_curexp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_maxexp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_maxexp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_locklevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_locklevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_lockvip;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_lockvip;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_lockachievement;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_lockachievement;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public posInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// Its first two fields reuse the names and tags of posInfo's type and pos, and lockState sits
    /// at tag 3. The two types share no base, and nothing in these classes links entries of one
    /// list to the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"lockInfo")]
    public class lockInfo : global::ProtoBuf.IExtensible
    {
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                var hotfix = __Hotfix0_get_type;
                if (hotfix != null) return hotfix(this);
                return _type;
            }
            set
            {
                var hotfix = __Hotfix0_set_type;
                if (hotfix != null) { hotfix(this, value); return; }
                _type = value;
            }
        }
        /// <summary>
        /// pos carries tag 2 exactly as in posInfo, so the two encodings line up on their first two
        /// fields.
        /// </summary>
        private int _pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get
            {
                var hotfix = __Hotfix0_get_pos;
                if (hotfix != null) return hotfix(this);
                return _pos;
            }
            set
            {
                var hotfix = __Hotfix0_set_pos;
                if (hotfix != null) { hotfix(this, value); return; }
                _pos = value;
            }
        }
        /// <summary>
        /// lockState is required, written even at zero, and accepts any int.
        /// </summary>
        private int _lockState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lockState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lockState
        {
            get
            {
                var hotfix = __Hotfix0_get_lockState;
                if (hotfix != null) return hotfix(this);
                return _lockState;
            }
            set
            {
                var hotfix = __Hotfix0_set_lockState;
                if (hotfix != null) { hotfix(this, value); return; }
                _lockState = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_type;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_type;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_pos;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_pos;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_lockState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_lockState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public lockInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// Combines the repeated posInfo list with ce, the only optional field in the file. ce is held
    /// as a nullable long so an absent value can be told apart from zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"panelInfo_shehun")]
    public class panelInfo_shehun : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list behaves as in panelInfo_liehun: it is created with the object, filled by
        /// appending, and writes nothing when empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<posInfo> _info = new global::System.Collections.Generic.List<posInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<posInfo> info
        {
            get
            {
                var hotfix = __Hotfix0_get_info;
                if (hotfix != null) return hotfix(this);
                return _info;
            }
        }

        /// <summary>
        /// null means ce was never set or was cleared; any stored value, zero included, counts as
        /// present.
        /// </summary>
        private long? _ce;
        /// <summary>
        /// IsRequired = false lets protobuf-net skip the field; ShouldSerializece below decides
        /// whether it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ce
        {
            get
            {
                var hotfix = __Hotfix0_get_ce;
                if (hotfix != null) return hotfix(this);
                // An absent value reads as 0, the same as a stored 0; ceSpecified is the way to
                // tell the two apart.
                return _ce ?? default(long);
            }
            set
            {
                var hotfix = __Hotfix0_set_ce;
                if (hotfix != null) { hotfix(this, value); return; }
                // Storing any value, even 0, marks the field present, since _ce becomes non-null.
                _ce = value;
            }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property
        /// grids; it reports presence rather than data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ceSpecified
        {
            get
            {
                var hotfix = __Hotfix0_get_ceSpecified;
                if (hotfix != null) return hotfix(this);
                return _ce != null;
            }
            set
            {
                var hotfix = __Hotfix0_set_ceSpecified;
                if (hotfix != null) { hotfix(this, value); return; }
                // The test is true only when the request differs from the current state. With _ce
                // null, setting true stores this.ce, which reads 0 without a get hotfix, so the
                // field becomes present with 0. With _ce at 5, setting true leaves 5 and setting
                // false clears it to null. Setting false when _ce is already null does nothing.
                if (value == (_ce == null)) _ce = value ? this.ce : (long?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method by the ShouldSerialize-plus-member-name
        /// convention and writes ce only when it returns true, that is, when a value is stored.
        /// </summary>
        private bool ShouldSerializece()
        {
            var hotfix = __Hotfix0_ShouldSerializece;
            if (hotfix != null) return hotfix(this);
            return ceSpecified;
        }

        /// <summary>
        /// Found by the Reset-plus-member-name convention. Going through the ceSpecified setter
        /// turns any stored value back into null, after which ce reads 0 and is not written.
        /// </summary>
        private void Resetce()
        {
            var hotfix = __Hotfix0_Resetce;
            if (hotfix != null) { hotfix(this); return; }
            ceSpecified = false;
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1861 __Hotfix0_get_info;
        /// <summary>
        /// The ce delegates have their own types because the value is a long. The ceSpecified
        /// getter and ShouldSerializece share one type, as both are instance-in, bool-out calls.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_ce;
        private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_ce;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_ceSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_ceSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializece;
        /// <summary>
        /// Resetce shares the constructor's delegate type, since both take only the instance and
        /// return nothing.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Resetce;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public panelInfo_shehun()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// Holds two required ints only; the setters accept any value, and zero is still written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"panelInfo_duihun")]
    public class panelInfo_duihun : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// moneynum is tag 1; like the other required ints it is written for every instance, zero
        /// included.
        /// </summary>
        private int _moneynum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"moneynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int moneynum
        {
            get
            {
                var hotfix = __Hotfix0_get_moneynum;
                if (hotfix != null) return hotfix(this);
                return _moneynum;
            }
            set
            {
                var hotfix = __Hotfix0_set_moneynum;
                if (hotfix != null) { hotfix(this, value); return; }
                _moneynum = value;
            }
        }
        /// <summary>
        /// nBagNum sits at tag 2 and is stored without bounds, so a negative count is kept and
        /// serialized as ten bytes.
        /// </summary>
        private int _nBagNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nBagNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBagNum
        {
            get
            {
                var hotfix = __Hotfix0_get_nBagNum;
                if (hotfix != null) return hotfix(this);
                return _nBagNum;
            }
            set
            {
                var hotfix = __Hotfix0_set_nBagNum;
                if (hotfix != null) { hotfix(this, value); return; }
                _nBagNum = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        /// <summary>
        /// There are four accessor delegates plus the constructor and extension ones. Each is
        /// independent, so hotfixing the getter alone leaves the setter writing the backing field.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_moneynum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_moneynum;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBagNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBagNum;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public panelInfo_duihun()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    /// <summary>
    /// Wraps a repeated list of lockInfo in the same get-only way the panel types wrap posInfo; the
    /// list is appended to on deserialization and never replaced.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"allLockInfo")]
    public class allLockInfo : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<lockInfo> _info = new global::System.Collections.Generic.List<lockInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lockInfo> info
        {
            // A non-null get hotfix can return a different list of lockInfo, and additions made
            // through info then go to that list.
            get
            {
                var hotfix = __Hotfix0_get_info;
                if (hotfix != null) return hotfix(this);
                return _info;
            }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// This list getter's delegate type differs from the posInfo panels' because it returns a
        /// list of lockInfo.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1862 __Hotfix0_get_info;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public allLockInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }

    /// <summary>
    /// A message with a single required int under tag 1. An instance holding 0 still writes the tag
    /// and a zero byte, two bytes in all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_GodHoodsystem_liehunInfo")]
    public class Msg_S2C_GodHoodsystem_liehunInfo : global::ProtoBuf.IExtensible
    {
        private int _nIsCanliehun;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIsCanliehun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIsCanliehun
        {
            get
            {
                // nIsCanliehun is an int, not a bool, so any value can be stored and sent.
                var hotfix = __Hotfix0_get_nIsCanliehun;
                if (hotfix != null) return hotfix(this);
                return _nIsCanliehun;
            }
            set
            {
                var hotfix = __Hotfix0_set_nIsCanliehun;
                if (hotfix != null) { hotfix(this, value); return; }
                // As with the other setters, a non-null set hotfix replaces this store entirely.
                _nIsCanliehun = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIsCanliehun;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIsCanliehun;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public Msg_S2C_GodHoodsystem_liehunInfo()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }

}

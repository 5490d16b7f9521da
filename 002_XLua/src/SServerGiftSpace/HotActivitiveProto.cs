/*
 * Defines two protobuf-net message contracts: ActivitybtList carries a repeated field of btState
 * entries, and each btState carries one string and two int fields, all marked required. Every
 * constructor, property accessor and extension lookup first reads a private static XLua delegate
 * kept for that member. When the delegate is set it does the work, and for accessors and
 * GetExtensionObject it replaces the C# body entirely. When it is null, the plain field-backed
 * behaviour runs. Both classes keep unknown wire fields in a lazily created extension object, so
 * those fields survive a decode followed by a re-encode.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace SServerGiftSpace
{
    /// <summary>
    /// Marked Serializable for .NET serialization and exposed to protobuf-net under the wire name
    /// ActivitybtList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivitybtList")]
    public class ActivitybtList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists when
        /// the constructor hook sees the object. It is readonly, so the list can be cleared or
        /// filled but never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<btState> _btList = new global::System.Collections.Generic.List<btState>();

        /// <summary>
        /// Holds unknown fields met while decoding. It stays null until GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The delegate is static, so one assignment affects every instance. While it is set, the
        /// btList getter returns whatever the delegate returns instead of the backing list.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1960 __Hotfix0_get_btList;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public ActivitybtList()
        {
            // The hook is copied to a local before the null test, so a concurrent reset to null
            // cannot slip in between the test and the call. This hook only adds work, because the
            // object is already initialised when it runs.
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is repeated and not required, so an empty list writes nothing. There is no
        /// setter, so protobuf-net adds decoded btState items into the list this getter returns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"btList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<btState> btList
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_btList;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._btList;
            }
        }

        /// <summary>
        /// Implemented explicitly, so callers reach it only through the IExtensible interface, as
        /// protobuf-net does, and not on the class itself.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var gen_is_c_f = __Hotfix0_GetExtensionObject;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this, createIfMissing);
            }
            // Passing the field by ref lets the library store a newly made extension in it when
            // createIfMissing is true. When createIfMissing is false and nothing is stored yet, no
            // object is created.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One entry of ActivitybtList. All three fields are required, so protobuf-net writes them even
    /// when they hold defaults such as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"btState")]
    public class btState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Sent as field 1, a length-prefixed UTF-8 string.
        /// </summary>
        private string _strLua;

        private int _btID;

        private int _btLock;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strLua;

        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strLua;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_btID;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_btID;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_btLock;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_btLock;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public btState()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strLua", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strLua
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_strLua;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._strLua;
            }

            // When the setter hook is set, the backing field is not written. Unless the getter is
            // hooked too, a later read returns the previous value.
            set
            {
                var gen_is_c_f = __Hotfix0_set_strLua;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._strLua = value;
            }
        }

        /// <summary>
        /// TwosComplement is the plain varint form. A small positive value takes one or two bytes,
        /// but any negative value takes ten, because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"btID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int btID
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_btID;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._btID;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_btID;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._btID = value;
            }
        }

        /// <summary>
        /// Field 3 uses the same required varint encoding as btID, so a 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"btLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int btLock
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_btLock;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._btLock;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_btLock;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._btLock = value;
            }
        }

        /// <summary>
        /// Same lazy extension store as ActivitybtList; the hook, when set, decides what extension
        /// object protobuf-net sees.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var gen_is_c_f = __Hotfix0_GetExtensionObject;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

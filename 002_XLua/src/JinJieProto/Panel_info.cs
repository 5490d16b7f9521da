/*
 * Holds seven repeated protobuf-net fields, numbered 1 to 7, of ints, strings and bools. Each one
 * is exposed through a getter-only property over a readonly list. The constructor allocates every
 * list before it invokes the constructor hook, so neither the hook nor the deserializer starts
 * from a null backing list. protobuf-net fills these lists by adding to the existing instances
 * rather than replacing them. Each getter and the extension accessor defer to their own static
 * hook delegate when it is non-null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace JinJieProto
{
    [Serializable, ProtoContract(Name = @"Panel_info")]
    public class Panel_info : IExtensible
    {
        /// <summary>
        /// Readonly with no setter, so callers and the serializer change contents in place, and a
        /// reference taken from the getter stays the live list.
        /// </summary>
        private readonly List<int> _mConsume;
        /// <summary>
        /// TwosComplement writes each int as a plain varint, so a negative element costs ten bytes
        /// on the wire while small positive ones cost one.
        /// </summary>
        [ProtoMember(1, Name = @"mConsume", DataFormat = DataFormat.TwosComplement)]
        public List<int> mConsume
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_mConsume;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mConsume;
            }
        }
        private readonly List<string> _mButton;
        /// <summary>
        /// Each string is written as its own length-prefixed entry under field 2; an empty list
        /// writes nothing for this field.
        /// </summary>
        [ProtoMember(2, Name = @"mButton", DataFormat = DataFormat.Default)]
        public List<string> mButton
        {
            get
            {
                XLua.__XLua_Gen_Delegate1546 lua_delegate = __Hotfix0_get_mButton;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mButton;
            }
        }
        private readonly List<int> _mButtonState;
        [ProtoMember(3, Name = @"mButtonState", DataFormat = DataFormat.TwosComplement)]
        public List<int> mButtonState
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_mButtonState;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mButtonState;
            }
        }
        private readonly List<int> _mTipWindId;
        [ProtoMember(4, Name = @"mTipWindId", DataFormat = DataFormat.TwosComplement)]
        public List<int> mTipWindId
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_mTipWindId;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mTipWindId;
            }
        }
        private readonly List<int> _mDouble;
        [ProtoMember(5, Name = @"mDouble", DataFormat = DataFormat.TwosComplement)]
        public List<int> mDouble
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_mDouble;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mDouble;
            }
        }
        private readonly List<string> _strLable;
        [ProtoMember(6, Name = @"strLable", DataFormat = DataFormat.Default)]
        public List<string> strLable
        {
            get
            {
                XLua.__XLua_Gen_Delegate1546 lua_delegate = __Hotfix0_get_strLable;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _strLable;
            }
        }
        private readonly List<bool> _bNeedDisPrice;
        /// <summary>
        /// Each bool goes out as a one-byte varint element under field 7.
        /// </summary>
        [ProtoMember(7, Name = @"bNeedDisPrice", DataFormat = DataFormat.Default)]
        public List<bool> bNeedDisPrice
        {
            get
            {
                // A non-null hook replaces the returned list, so what a caller sees may not be the
                // backing list.
                XLua.__XLua_Gen_Delegate1816 lua_delegate = __Hotfix0_get_bNeedDisPrice;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _bNeedDisPrice;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 lua_delegate = __Hotfix0_GetExtensionObject;
            if (lua_delegate != null)
            {
                return lua_delegate(this, createIfMissing);
            }
            // Preserves fields not declared above across a read and write; the holder is made only
            // on request when none exists.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        public Panel_info()
        {
            // All seven lists are created before the hook below, so the hook can fill or inspect
            // them.
            this._mConsume = new List<int>();
            this._mButton = new List<string>();
            this._mButtonState = new List<int>();
            this._mTipWindId = new List<int>();
            this._mDouble = new List<int>();
            this._strLable = new List<string>();
            this._bNeedDisPrice = new List<bool>();
            // Runs last, after the backing lists exist.
            XLua.__XLua_Gen_Delegate0 lua_delegate = _c__Hotfix0_ctor;
            if (lua_delegate != null)
            {
                lua_delegate(this);
            }
        }

        #region Method Override hooks
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mConsume;
        private static XLua.__XLua_Gen_Delegate1546 __Hotfix0_get_mButton;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mButtonState;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mTipWindId;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mDouble;
        private static XLua.__XLua_Gen_Delegate1546 __Hotfix0_get_strLable;
        private static XLua.__XLua_Gen_Delegate1816 __Hotfix0_get_bNeedDisPrice;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion Method Override hooks
    } // class Panel_info
} // namespace JinJieProto

/*
 * Holds one optional integer close flag as a protobuf-net message, keeping it in a nullable field
 * so that "never set" and "set to 0" stay distinct. Each member first checks its own static hook
 * delegate and, when it is non-null, returns or acts through it instead of running the C# body.
 * The Specified property, ShouldSerialize and Reset all read or clear that one nullable field, and
 * that is how the serializer decides whether field 1 is written.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace JinJieProto
{
    [Serializable, ProtoContract(Name = @"CloseWindowFlag")]
    public class CloseWindowFlag : IExtensible
    {
        /// <summary>
        /// Null means unset or reset; an explicit 0 is stored as a non-null 0.
        /// </summary>
        private int? _mCloseFlag;
        [ProtoMember(1, IsRequired = false, Name = @"mCloseFlag", DataFormat = DataFormat.TwosComplement)]
        public int mCloseFlag
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 lua_delegate = __Hotfix0_get_mCloseFlag;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                // An unset flag reads as 0, so this getter cannot tell unset from an explicit 0;
                // mCloseFlagSpecified can.
                return _mCloseFlag ?? default(int);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 lua_delegate = __Hotfix0_set_mCloseFlag;
                if (lua_delegate != null)
                {
                    lua_delegate(this, value);
                    return;
                }
                _mCloseFlag = value;
            }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mCloseFlagSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 lua_delegate = __Hotfix0_get_mCloseFlagSpecified;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _mCloseFlag != null;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 lua_delegate = __Hotfix0_set_mCloseFlagSpecified;
                if (lua_delegate != null)
                {
                    lua_delegate(this, value);
                    return;
                }
                // Acts only when the request changes state. Setting true on a null field stores
                // the getter's value (0 without a hook), and setting false on a set field clears
                // it to null. A field holding 5 stays 5 when set to true again.
                if (value == (this._mCloseFlag == null))
                    this._mCloseFlag = value ? this.mCloseFlag : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this by its name pattern and writes field 1 only when it returns
        /// true.
        /// </summary>
        private bool ShouldSerializemCloseFlag()
        {
            XLua.__XLua_Gen_Delegate1 lua_delegate = __Hotfix0_ShouldSerializemCloseFlag;
            if (lua_delegate != null)
            {
                return lua_delegate(this);
            }
            return this.mCloseFlagSpecified;
        }
        private void ResetmCloseFlag()
        {
            XLua.__XLua_Gen_Delegate0 lua_delegate = __Hotfix0_ResetmCloseFlag;
            if (lua_delegate != null)
            {
                lua_delegate(this);
                return;
            }
            // Routed through the Specified setter, so a set value is dropped back to null.
            this.mCloseFlagSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 lua_delegate = __Hotfix0_GetExtensionObject;
            if (lua_delegate != null)
            {
                return lua_delegate(this, createIfMissing);
            }
            // Keeps fields this contract does not know; the holder is created only when
            // createIfMissing is true and none exists yet.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        public CloseWindowFlag()
        {
            XLua.__XLua_Gen_Delegate0 lua_delegate = _c__Hotfix0_ctor;
            if (lua_delegate != null)
            {
                lua_delegate(this);
            }
        }

        #region Method Override hooks
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mCloseFlag;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mCloseFlag;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_mCloseFlagSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_mCloseFlagSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializemCloseFlag;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetmCloseFlag;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion Method Override hooks
    } // class CloseWindowFlag
} // namespace JinJieProto

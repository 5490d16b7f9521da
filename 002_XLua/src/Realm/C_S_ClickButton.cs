/*
 * Wraps a single required int, nClickType, as protobuf-net field 1, written as a varint. Static
 * hotfix hooks can replace the constructor, both accessors and the extension lookup. The click
 * type is stored and returned as given, with no range check.
 */
using System;
using ProtoBuf;

namespace Realm
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C_S_ClickButton")]
    public class C_S_ClickButton : global::ProtoBuf.IExtensible
    {
        private int _nClickType;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nClickType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nClickType;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public C_S_ClickButton()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            // With no hook, nClickType starts at 0, and IsRequired means that 0 is still written
            // when serialized.
            hotfix?.Invoke(this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nClickType
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nClickType;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nClickType;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nClickType;
                if (hotfix != null)
                {
                    // The hook runs in place of the assignment and returns, so _nClickType keeps
                    // its old value unless the hook sets it.
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._nClickType = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // protobuf-net stores fields it could not map in extensionObject; with createIfMissing
            // false this may return null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Reports a single required int, money, as protobuf-net field 1 written as a varint. Static hotfix
 * hooks can replace the constructor, both accessors and the extension lookup. The amount is stored
 * as given, with no sign or range check, and a negative amount takes ten bytes on the wire.
 */
using System;
using ProtoBuf;

namespace RechargePanelNamespace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "S_C_RechargeSuccess")]
    public class S_C_RechargeSuccess : global::ProtoBuf.IExtensible
    {
        private int _money;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_money;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_money;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public S_C_RechargeSuccess()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            // With no hook, money starts at 0, and since the field is required that 0 is still
            // serialized.
            hotfix?.Invoke(this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int money
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_money;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // The hooked getter's value, when set, is what callers and serialization see
                // instead of _money.
                return this._money;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_money;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._money = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // Unmapped wire fields are kept in extensionObject; with createIfMissing false the
            // result may be null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

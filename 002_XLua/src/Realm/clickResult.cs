/*
 * Forms a small protobuf-net message from two required flags, bSuccess and bContinue;
 * S_C_OpenPanel embeds it as its optional field 7. Each flag is written as a varint 0 or 1, and
 * both start false in a new instance. Static hotfix delegates can replace the constructor, the
 * four accessors and the extension lookup.
 */
using System;
using ProtoBuf;

namespace Realm
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "clickResult")]
    public class clickResult : global::ProtoBuf.IExtensible
    {
        private bool _bSuccess;
        private bool _bContinue;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// Bool hooks: the getter delegate returns bool and the setter delegate takes the instance
        /// and a bool; the same shapes serve both flags.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bSuccess;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bSuccess;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bContinue;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bContinue;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public clickResult()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        /// <summary>
        /// IsRequired writes the flag even when false, so each serialized instance carries both
        /// fields at two bytes apiece: one tag byte and one value byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bSuccess
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_bSuccess;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // Without a hook this reads false until set.
                return this._bSuccess;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_bSuccess;
                if (hotfix != null)
                {
                    // A hooked setter returns without touching _bSuccess, so the stored flag
                    // changes only if the hook sets it.
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._bSuccess = value;
            }
        }

        /// <summary>
        /// The two flags are independent; nothing here stops bContinue being true while bSuccess is
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bContinue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bContinue
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_bContinue;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._bContinue;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_bContinue;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._bContinue = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // protobuf-net keeps unmapped wire fields in extensionObject; with createIfMissing
            // false this may return null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

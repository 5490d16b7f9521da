/*
 * Stores one required string, sGuildName, as a protobuf-net message with field number 1. The
 * constructor, both accessors and the extension lookup each go through an optional static hotfix
 * delegate. Each member reads its hook into a local first. When the hook is set, it runs instead
 * of the built-in body, so a hooked setter never writes _sGuildName and a hooked getter never
 * reads it.
 */
using System;
using ProtoBuf;

namespace RaisePigs
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C_S_TalkWithPig")]
    public class C_S_TalkWithPig : global::ProtoBuf.IExtensible
    {
        private string _sGuildName;
        private IExtension extensionObject;
        /// <summary>
        /// Static, so one hook assigned here changes the constructor for every instance of the
        /// class, not just one object.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public C_S_TalkWithPig()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            // With no hook the object keeps its field defaults, so sGuildName reads as null until
            // it is assigned.
            hotfix?.Invoke(this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get
            {
                XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sGuildName;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._sGuildName;
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sGuildName;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._sGuildName = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // protobuf-net keeps fields it read from the wire but could not map in
            // extensionObject, creating it lazily; with createIfMissing false the call can return
            // null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

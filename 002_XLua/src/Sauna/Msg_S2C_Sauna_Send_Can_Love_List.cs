/*
 * Server-to-client protobuf-net message whose only field is a repeated list of
 * CommonSpace.PlayerFacadeInfo. The list is created with the instance and exposed through a
 * getter-only property. Like the other messages, each member defers to its static XLua delegate
 * when one is set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Sauna_Send_Can_Love_List")]
    public class Msg_S2C_Sauna_Send_Can_Love_List : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field initializer runs before the constructor hook, so the list is never null on a
        /// freshly built instance. The field is readonly, so its contents may change but the list
        /// object does not.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> _facadeList = new global::System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo>();

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate1959 __Hotfix0_get_facadeList;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Sauna_Send_Can_Love_List()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is repeated and not required, so an empty list produces no bytes. Without a
        /// setter, protobuf-net adds decoded items to the list returned here, and a getter hook
        /// therefore controls where they land.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"facadeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> facadeList
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_facadeList;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._facadeList;
            }
        }

        /// <summary>
        /// The extension object for unknown fields is created on first request with createIfMissing
        /// true.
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

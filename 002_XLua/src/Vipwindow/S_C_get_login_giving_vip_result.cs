/*
 * Protobuf-net message whose only content is a repeated list of LoginVipState entries at field 1,
 * under the XLua hotfix pattern.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_get_login_giving_vip_result")]
    public class S_C_get_login_giving_vip_result : IExtensible
    {
        /// <summary>
        /// Allocated in the constructor and never reassigned, so callers and the deserializer work
        /// on this one list.
        /// </summary>
        private readonly List<LoginVipState> _resultInfo;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate1906 __Hotfix0_get_resultInfo;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_get_login_giving_vip_result()
        {
            // Placed before the hotfix check, so the list is allocated even when a hotfix
            // constructor runs and returns early.
            this._resultInfo = new List<LoginVipState>();
            __XLua_Gen_Delegate0 action = _c__Hotfix0_ctor;
            if (action != null)
            {
                action(this);
                return;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 bridge = __Hotfix0_GetExtensionObject;
            if (bridge != null)
            {
                return bridge(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Getter only. An empty list encodes to no bytes, and each decoded entry is added to the
        /// existing list.
        /// </summary>
        [ProtoMember(1, Name="resultInfo", DataFormat=DataFormat.Default)]
        public List<LoginVipState> resultInfo
        {
            get
            {
                __XLua_Gen_Delegate1906 func = __Hotfix0_get_resultInfo;
                if (func != null)
                {
                    return func(this);
                }
                return this._resultInfo;
            }
        }
    }
}

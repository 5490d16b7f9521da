/*
 * Protobuf-net message with a required int at field 1 and a repeated list of LoginVipState entries
 * at field 2, the same element type used by the login VIP result message. Each accessor defers to
 * its static XLua hotfix delegate when one is set.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_login_giving_vip_info")]
    public class S_C_login_giving_vip_info : IExtensible
    {
        private int _nSchedule;
        /// <summary>
        /// Readonly and built in the constructor before any hotfix constructor runs, so infoList
        /// always has an instance to return by default.
        /// </summary>
        private readonly List<LoginVipState> _infoList;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nSchedule;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nSchedule;
        private static __XLua_Gen_Delegate1906 __Hotfix0_get_infoList;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_login_giving_vip_info()
        {
            this._infoList = new List<LoginVipState>();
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
        /// Required varint, so it is written even at 0 and the receiver gets an explicit value.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nSchedule", DataFormat=DataFormat.TwosComplement)]
        public int nSchedule
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nSchedule;
                if (func != null)
                {
                    return func(this);
                }
                return this._nSchedule;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nSchedule;
                if (action != null)
                {
                    // With a hotfix setter, _nSchedule is left unchanged unless the hotfix writes
                    // it.
                    action(this, value);
                }
                else
                {
                    this._nSchedule = value;
                }
            }
        }

        /// <summary>
        /// Field 2 holds repeated LoginVipState messages. Decoding appends to the existing list, so
        /// merging into an instance that already has entries keeps those entries.
        /// </summary>
        [ProtoMember(2, Name="infoList", DataFormat=DataFormat.Default)]
        public List<LoginVipState> infoList
        {
            get
            {
                __XLua_Gen_Delegate1906 func = __Hotfix0_get_infoList;
                if (func != null)
                {
                    return func(this);
                }
                return this._infoList;
            }
        }
    }
}

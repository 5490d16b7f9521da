/*
 * Protobuf-net message of two required ints, used as the element type for the lists in the login
 * VIP result and info messages. Each accessor loads its static XLua hotfix delegate into a local
 * and calls it when set; otherwise it reads or writes the backing field.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="LoginVipState")]
    public class LoginVipState : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        private int _nKey;
        private int _nState;
        /// <summary>
        /// Null until an XLua hotfix assigns it. All instances share each slot, so one assignment
        /// changes the behavior of every LoginVipState.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nKey;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nKey;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public LoginVipState()
        {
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
        /// Field 1 is required, so a key of 0 is still encoded and present on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nKey", DataFormat=DataFormat.TwosComplement)]
        public int nKey
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nKey;
                if (func != null)
                {
                    return func(this);
                }
                return this._nKey;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nKey;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nKey = value;
                }
            }
        }

        /// <summary>
        /// Tag numbers, not property order, decide where a value goes on the wire, so field 2 must
        /// match the peer's definition.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nState", DataFormat=DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nState;
                if (func != null)
                {
                    return func(this);
                }
                return this._nState;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nState;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    // Only reached when no hotfix setter exists; the hotfix path never updates
                    // _nState itself.
                    this._nState = value;
                }
            }
        }
    }
}

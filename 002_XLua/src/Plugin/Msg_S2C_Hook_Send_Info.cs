/*
 * Carries one required integer remaining time as a protobuf-net message. Every member can be
 * redirected through a static XLua hotfix delegate, which takes precedence over the backing field
 * when non-null.
 */
using Plugin;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace Plugin
{
    [Serializable, ProtoContract(Name="Msg_S2C_Hook_Send_Info")]
    public class Msg_S2C_Hook_Send_Info : IExtensible
    {
        private int _nRemainTime;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRemainTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRemainTime;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Hook_Send_Info()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Required, under key byte 0x08. TwosComplement sign-extends a negative remaining time to
        /// ten bytes, while 60 fits in the single byte 0x3C.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nRemainTime")]
        public int nRemainTime
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nRemainTime;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nRemainTime;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nRemainTime;
                if (delegate2 != null)
                {
                    // The value reaches only the delegate, and _nRemainTime keeps its previous
                    // value.
                    delegate2(this, value);
                }
                else
                {
                    this._nRemainTime = value;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 != null)
            {
                return delegate2(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

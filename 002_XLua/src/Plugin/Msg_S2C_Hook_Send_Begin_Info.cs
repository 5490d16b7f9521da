/*
 * Carries one required integer place id as a protobuf-net message. The constructor, its accessors
 * and GetExtensionObject hand off to a static XLua hotfix delegate whenever one is set.
 */
using Plugin;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace Plugin
{
    [Serializable, ProtoContract(Name="Msg_S2C_Hook_Send_Begin_Info")]
    public class Msg_S2C_Hook_Send_Begin_Info : IExtensible
    {
        private int _nPlaceID;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPlaceID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPlaceID;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Hook_Send_Begin_Info()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Key byte 0x08. A place id of 1001 becomes 08 E9 07, three bytes, since it exceeds 127.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nPlaceID")]
        public int nPlaceID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nPlaceID;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                // Reads the backing field only when no getter hotfix exists, so a zero here can
                // mean either never set or an explicit 0.
                return this._nPlaceID;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nPlaceID;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nPlaceID = value;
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

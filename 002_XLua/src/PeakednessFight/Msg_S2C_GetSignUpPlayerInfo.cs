/*
 * Carries a required integer status and a repeated list of sSignUpPlayerInfo entries as a
 * protobuf-net message. Every accessor, the constructor and GetExtensionObject check a static XLua
 * hotfix delegate first and use it instead of the backing field when it is set. The list is
 * created in the constructor and exposed without a setter, so decoding and callers fill that same
 * instance in place.
 */
using PeakednessFight;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace PeakednessFight
{
    [Serializable, ProtoContract(Name="Msg_S2C_GetSignUpPlayerInfo")]
    public class Msg_S2C_GetSignUpPlayerInfo : IExtensible
    {
        private int _nStatus;
        private readonly List<sSignUpPlayerInfo> _lstSignUpPlayerInfo;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStatus;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStatus;
        private static XLua.__XLua_Gen_Delegate1994 __Hotfix0_get_lstSignUpPlayerInfo;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_GetSignUpPlayerInfo()
        {
            // The list is allocated before the hotfix delegate runs, so a Lua replacement
            // constructor, and later deserialization, find a non-null list to add to.
            this._lstSignUpPlayerInfo = new List<sSignUpPlayerInfo>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// IsRequired makes nStatus be written even when it is 0. TwosComplement encodes it as a
        /// plain varint, so a status of 5 becomes the key byte 0x08 (tag 1, wire type 0) followed
        /// by 0x05.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nStatus")]
        public int nStatus
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nStatus;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nStatus;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nStatus;
                if (delegate2 != null)
                {
                    // When a setter hotfix is present the backing field is left untouched, so the
                    // Lua side alone decides where the value goes.
                    delegate2(this, value);
                }
                else
                {
                    this._nStatus = value;
                }
            }
        }

        /// <summary>
        /// Repeated field with tag 2: each element is written as its own length-delimited record
        /// with key byte 0x12, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, Name="lstSignUpPlayerInfo")]
        public List<sSignUpPlayerInfo> lstSignUpPlayerInfo
        {
            get
            {
                XLua.__XLua_Gen_Delegate1994 delegate2 = __Hotfix0_get_lstSignUpPlayerInfo;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._lstSignUpPlayerInfo;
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

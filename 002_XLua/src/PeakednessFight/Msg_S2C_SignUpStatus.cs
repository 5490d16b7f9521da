/*
 * Holds a single required integer status as a protobuf-net message. The constructor, the nStatus
 * getter and setter, and GetExtensionObject each route through a static XLua hotfix delegate when
 * one is assigned.
 */
using PeakednessFight;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace PeakednessFight
{
    [Serializable, ProtoContract(Name="Msg_S2C_SignUpStatus")]
    public class Msg_S2C_SignUpStatus : IExtensible
    {
        /// <summary>
        /// Starts at 0, and because the field is required, 0 is still serialized rather than
        /// omitted.
        /// </summary>
        private int _nStatus;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStatus;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStatus;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_SignUpStatus()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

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
                    // This path returns without storing anything. If a setter hotfix is installed
                    // without a matching getter hotfix, the getter keeps returning the old
                    // _nStatus.
                    delegate2(this, value);
                }
                else
                {
                    this._nStatus = value;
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

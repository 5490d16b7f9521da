/*
 * Packs three required integers, a system id, an attribute id and a level, into a protobuf-net
 * message that serves as the element type of PlayerSystemVec's list. Each getter and setter checks
 * its own static XLua hotfix delegate and bypasses the backing field when it is set. The
 * constructor runs an optional hotfix after the fields take their zero defaults.
 */
using PlayerSystemIDSpace;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace PlayerSystemIDSpace
{
    [Serializable, ProtoContract(Name="PlayerSystemInfo")]
    public class PlayerSystemInfo : IExtensible
    {
        private int _nSystemID;
        private int _nAttriID;
        private int _nSystemLevel;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSystemID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSystemID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttriID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttriID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSystemLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSystemLevel;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public PlayerSystemInfo()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Key bytes for the three tags are 0x08, 0x10 and 0x18. A record with id 2, attribute 7
        /// and level 15 encodes as 08 02 10 07 18 0F, six bytes in all.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nSystemID")]
        public int nSystemID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nSystemID;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nSystemID;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nSystemID;
                if (delegate2 != null)
                {
                    // The value goes only to the hotfix, leaving _nSystemID at whatever it held
                    // before.
                    delegate2(this, value);
                }
                else
                {
                    this._nSystemID = value;
                }
            }
        }

        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nAttriID")]
        public int nAttriID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nAttriID;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nAttriID;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nAttriID;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nAttriID = value;
                }
            }
        }

        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nSystemLevel")]
        public int nSystemLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nSystemLevel;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                // Falls back to the backing field, which is 0 on a new instance because ints
                // default to zero.
                return this._nSystemLevel;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nSystemLevel;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nSystemLevel = value;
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
            // Returns null when no extension exists yet and createIfMissing is false.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

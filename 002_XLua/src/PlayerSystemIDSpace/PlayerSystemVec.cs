/*
 * Wraps a repeated list of PlayerSystemInfo records as a protobuf-net message. The list is exposed
 * through a getter only, so it is filled in place rather than replaced.
 */
using PlayerSystemIDSpace;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace PlayerSystemIDSpace
{
    [Serializable, ProtoContract(Name="PlayerSystemVec")]
    public class PlayerSystemVec : IExtensible
    {
        /// <summary>
        /// Readonly, so this instance owns one list for its whole lifetime; callers clear or add to
        /// it rather than swap it.
        /// </summary>
        private readonly List<PlayerSystemInfo> _InfoList;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1993 __Hotfix0_get_InfoList;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public PlayerSystemVec()
        {
            // The list is created before the constructor hotfix runs, so deserialization, which
            // adds to the list the getter returns, never finds it null.
            this._InfoList = new List<PlayerSystemInfo>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Not marked required, so an empty list writes no bytes. Two entries are written as two
        /// separate tag-1 records, each with key byte 0x0A.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.Default, Name="InfoList")]
        public List<PlayerSystemInfo> InfoList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1993 delegate2 = __Hotfix0_get_InfoList;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._InfoList;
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

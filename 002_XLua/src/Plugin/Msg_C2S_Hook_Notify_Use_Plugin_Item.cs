/*
 * Sends a single required integer index as a protobuf-net message. Its constructor, index
 * accessors and extension lookup each yield to a static XLua hotfix delegate when one is assigned.
 */
using Plugin;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace Plugin
{
    [Serializable, ProtoContract(Name="Msg_C2S_Hook_Notify_Use_Plugin_Item")]
    public class Msg_C2S_Hook_Notify_Use_Plugin_Item : IExtensible
    {
        private int _nIndex;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIndex;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Hook_Notify_Use_Plugin_Item()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Required, with key byte 0x08. An index of 3 encodes as 08 03, and an index of 0 still
        /// produces 08 00.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nIndex")]
        public int nIndex
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nIndex;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nIndex;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nIndex;
                if (delegate2 != null)
                {
                    // Only the delegate sees the value here, so later reads return the unchanged
                    // _nIndex unless a getter hotfix is also installed.
                    delegate2(this, value);
                }
                else
                {
                    this._nIndex = value;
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
